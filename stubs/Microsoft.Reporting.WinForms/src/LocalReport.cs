// Stand-in for Microsoft.Reporting.WinForms (ReportViewer local mode). It does not interpret the
// RDLC layout: a report is the parameters it was given and the rows of each bound DataTable, laid
// out as lines of text on pages of the size the .rdlc asks for. Render writes that content as PDF,
// or as one image per page; GetTotalPages counts those pages.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);
    public delegate void ExportEventHandler(object sender, ReportExportEventArgs e);
    public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);
    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public sealed class Warning
    {
        public string Message { get; internal set; }
    }

    public sealed class RenderingExtension
    {
        internal RenderingExtension(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public sealed class ReportExportEventArgs : CancelEventArgs
    {
        internal ReportExportEventArgs(RenderingExtension extension) { Extension = extension; }
        public RenderingExtension Extension { get; private set; }
    }

    public sealed class ReportPrintEventArgs : CancelEventArgs
    {
        internal ReportPrintEventArgs(PrinterSettings settings) { PrinterSettings = settings; }
        public PrinterSettings PrinterSettings { get; set; }
    }

    public sealed class RenderingCompleteEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }
    }

    public sealed class ReportParameter
    {
        public ReportParameter() { Values = new List<string>(); Visible = true; }
        public ReportParameter(string name) : this() { Name = name; }
        public ReportParameter(string name, string value) : this(name) { Values.Add(value); }
        public ReportParameter(string name, string value, bool visible) : this(name, value) { Visible = visible; }
        public ReportParameter(string name, string[] values) : this(name) { Values.AddRange(values); }
        public string Name { get; set; }
        public List<string> Values { get; private set; }
        public bool Visible { get; set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, DataTable dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name] { get { return this.FirstOrDefault(d => d.Name == name); } }
    }

    /// <summary>Page size and margins in hundredths of an inch, as System.Drawing.Printing has them.</summary>
    public sealed class ReportPageSettings
    {
        internal ReportPageSettings(PaperSize paper, Margins margins)
        {
            PaperSize = paper;
            Margins = margins;
        }
        public PaperSize PaperSize { get; private set; }
        public Margins Margins { get; private set; }
        public bool IsLandscape { get { return PaperSize.Width > PaperSize.Height; } }
    }

    public sealed class LocalReport
    {
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();
        private const float FontPoints = 9f, LinePoints = 12f;

        public LocalReport() { DataSources = new ReportDataSourceCollection(); }

        public string ReportPath { get; set; }
        public string DisplayName { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }

        public void SetParameters(ReportParameter parameter) { SetParameters(new[] { parameter }); }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            // Any parameter name is accepted here, and a later parameter replaces an earlier one
            // with the same name; the real control checks names against the report definition and
            // throws for a name it does not define.
            foreach (ReportParameter p in parameters)
                this.parameters[p.Name] = p;
        }

        /// <summary>
        /// Refresh does nothing here, whereas the real LocalReport processes the report again.
        /// Content is rebuilt on every render here, so later changes to parameters or tables still
        /// appear.
        /// </summary>
        public void Refresh() { }

        internal void Reset()
        {
            parameters.Clear();
            DataSources.Clear();
            ReportPath = null;
        }

        /// <summary>Reads the page size and margins from the .rdlc (Page element of RDLC 2008+, or the
        /// report element of RDLC 2005); a report without a file gets Letter with 1 inch margins.</summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            int width = 850, height = 1100, left = 100, right = 100, top = 100, bottom = 100;
            if (!string.IsNullOrEmpty(ReportPath) && File.Exists(ReportPath))
            {
                try
                {
                    XDocument doc = XDocument.Load(ReportPath);
                    Func<string, int, int> read = (name, dflt) =>
                    {
                        XElement e = doc.Descendants().FirstOrDefault(x => x.Name.LocalName == name);
                        return e == null ? dflt : ToHundredths(e.Value, dflt);
                    };
                    width = read("PageWidth", width); height = read("PageHeight", height);
                    left = read("LeftMargin", left); right = read("RightMargin", right);
                    top = read("TopMargin", top); bottom = read("BottomMargin", bottom);
                }
                catch (System.Xml.XmlException) { }
            }
            PaperKind kind = KnownKind(Math.Min(width, height), Math.Max(width, height));
            PaperSize paper = new PaperSize(kind.ToString(), width, height);
            if (kind != PaperKind.Custom) paper.RawKind = (int)kind;
            return new ReportPageSettings(paper, new Margins(left, right, top, bottom));
        }

        private static PaperKind KnownKind(int w, int h)
        {
            Func<int, int, bool> near = (a, b) => Math.Abs(a - b) <= 2;
            if (near(w, 827) && near(h, 1169)) return PaperKind.A4;
            if (near(w, 583) && near(h, 827)) return PaperKind.A5;
            if (near(w, 1169) && near(h, 1654)) return PaperKind.A3;
            if (near(w, 850) && near(h, 1100)) return PaperKind.Letter;
            if (near(w, 850) && near(h, 1400)) return PaperKind.Legal;
            return PaperKind.Custom;
        }

        /// <summary>"21cm", "8.5in", "10mm", "72pt" in hundredths of an inch.</summary>
        internal static int ToHundredths(string size, int dflt)
        {
            string s = (size ?? "").Trim().ToLowerInvariant();
            double factor;
            if (s.EndsWith("in")) factor = 100;
            else if (s.EndsWith("cm")) factor = 100 / 2.54;
            else if (s.EndsWith("mm")) factor = 10 / 2.54;
            else if (s.EndsWith("pt")) factor = 100 / 72.0;
            else return dflt;
            double value;
            if (!double.TryParse(s.Substring(0, s.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return dflt;
            return (int)Math.Round(value * factor);
        }

        /// <summary>What the report shows: its name, each parameter, then each bound table's columns and rows.</summary>
        internal List<string> ContentLines()
        {
            List<string> lines = new List<string>();
            // A report with no ReportPath still renders here, headed by DisplayName or "Report";
            // the real control fails when no report definition has been set.
            lines.Add(string.IsNullOrEmpty(ReportPath) ? (DisplayName ?? "Report") : Path.GetFileNameWithoutExtension(ReportPath));
            foreach (ReportParameter p in parameters.Values)
                lines.Add(p.Name + " = " + string.Join(", ", p.Values));
            foreach (ReportDataSource ds in DataSources)
            {
                lines.Add("");
                lines.Add("[" + ds.Name + "]");
                DataTable table = ds.Value as DataTable;
                // A Value other than a DataTable, such as a list of objects that the real control
                // would bind, gives only its bracketed name and no rows here.
                if (table == null) continue;
                lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted)
                        lines.Add(string.Join(" | ", row.ItemArray.Select(v => Convert.ToString(v, CultureInfo.CurrentCulture))));
            }
            return lines;
        }

        private static ReportPageSettings FromDeviceInfo(string deviceInfo, ReportPageSettings dflt)
        {
            if (string.IsNullOrEmpty(deviceInfo)) return dflt;
            XElement info;
            try { info = XElement.Parse(deviceInfo); }
            catch (System.Xml.XmlException) { return dflt; }
            Func<string, int, int> read = (name, d) =>
            {
                XElement e = info.Element(name);
                return e == null ? d : ToHundredths(e.Value, d);
            };
            PaperSize paper = new PaperSize("Custom", read("PageWidth", dflt.PaperSize.Width), read("PageHeight", dflt.PaperSize.Height));
            Margins m = dflt.Margins;
            return new ReportPageSettings(paper, new Margins(read("MarginLeft", m.Left), read("MarginRight", m.Right), read("MarginTop", m.Top), read("MarginBottom", m.Bottom)));
        }

        internal List<List<string>> Pages(ReportPageSettings settings)
        {
            float usable = (settings.PaperSize.Height - settings.Margins.Top - settings.Margins.Bottom) * 0.72f;
            int perPage = Math.Max(1, (int)(usable / LinePoints));
            List<string> lines = ContentLines();
            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i < lines.Count; i += perPage)
                pages.Add(lines.Skip(i).Take(perPage).ToList());
            return pages;
        }

        internal int PageCount() { return Pages(GetDefaultPageSettings()).Count; }

        public byte[] Render(string format)
        {
            string mimeType, encoding, extension; string[] streams; Warning[] warnings;
            return Render(format, null, out mimeType, out encoding, out extension, out streams, out warnings);
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
                             out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // Warnings and streams are always empty and the encoding is always null here, whatever
            // the report holds; the real control reports its rendering warnings.
            encoding = null; streams = new string[0]; warnings = new Warning[0];
            ReportPageSettings settings = FromDeviceInfo(deviceInfo, GetDefaultPageSettings());
            List<List<string>> pages = Pages(settings);
            switch ((format ?? "").ToUpperInvariant())
            {
                case "PDF":
                    mimeType = "application/pdf"; fileNameExtension = "pdf";
                    return Pdf(pages, settings);
                // The real image renderer produces a multi-page TIFF by default; this overload
                // gives a PNG of the first page only and ignores any OutputFormat in deviceInfo.
                case "IMAGE":
                    mimeType = "image/png"; fileNameExtension = "png";
                    using (MemoryStream ms = new MemoryStream())
                    {
                        WritePage(ms, pages[0], settings, false);
                        return ms.ToArray();
                    }
                default:
                    // Excel, Word and any other format: the content as tab-separated text.
                    mimeType = "text/plain"; fileNameExtension = "txt";
                    return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, pages.SelectMany(p => p).Select(l => l.Replace(" | ", "\t"))));
            }
        }

        /// <summary>One stream per page from createStream, as the real control does for "Image"; EMF
        /// where the platform can record one (OutputFormat EMF), else PNG.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            ReportPageSettings settings = FromDeviceInfo(deviceInfo, GetDefaultPageSettings());
            bool emf = deviceInfo != null && deviceInfo.IndexOf("<OutputFormat>EMF</OutputFormat>", StringComparison.OrdinalIgnoreCase) >= 0;
            List<List<string>> pages = Pages(settings);
            for (int i = 0; i < pages.Count; i++)
            {
                Stream s = createStream("page" + (i + 1), emf ? "emf" : "png", null, emf ? "image/emf" : "image/png", true);
                WritePage(s, pages[i], settings, emf);
            }
        }

        private static void WritePage(Stream stream, List<string> lines, ReportPageSettings settings, bool emf)
        {
            int w = settings.PaperSize.Width, h = settings.PaperSize.Height;
            if (emf)
            {
                try
                {
                    using (Bitmap probe = new Bitmap(1, 1))
                    using (Graphics pg = Graphics.FromImage(probe))
                    {
                        IntPtr hdc = pg.GetHdc();
                        Metafile mf = new Metafile(stream, hdc, new RectangleF(0, 0, w / 100f, h / 100f), MetafileFrameUnit.Inch, EmfType.EmfOnly);
                        pg.ReleaseHdc(hdc);
                        using (Graphics g = Graphics.FromImage(mf)) DrawPage(g, lines, settings);
                        mf.Dispose();
                        // Mono's libgdiplus records nothing; a PNG page follows then.
                        if (stream.Length > 0) return;
                    }
                }
                catch (Exception ex) when (ex is NotImplementedException || ex is System.Runtime.InteropServices.ExternalException || ex is ArgumentException) { stream.SetLength(0); }
            }
            // 96 dpi bitmap of the page.
            using (Bitmap bmp = new Bitmap(Math.Max(1, w * 96 / 100), Math.Max(1, h * 96 / 100)))
            {
                bmp.SetResolution(96, 96);
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.White); DrawPage(g, lines, settings); }
                bmp.Save(stream, ImageFormat.Png);
            }
        }

        internal static void DrawPage(Graphics g, List<string> lines, ReportPageSettings settings)
        {
            g.PageUnit = GraphicsUnit.Point;
            using (Font font = new Font(FontFamily.GenericMonospace, FontPoints))
            {
                float x = settings.Margins.Left * 0.72f, y = settings.Margins.Top * 0.72f;
                foreach (string line in lines)
                {
                    g.DrawString(line, font, Brushes.Black, x, y);
                    y += LinePoints;
                }
            }
        }

        /// <summary>A plain PDF 1.4: one page object per page, Helvetica text lines.</summary>
        private static byte[] Pdf(List<List<string>> pages, ReportPageSettings settings)
        {
            float pw = settings.PaperSize.Width * 0.72f, ph = settings.PaperSize.Height * 0.72f;
            float x = settings.Margins.Left * 0.72f, top = ph - settings.Margins.Top * 0.72f - FontPoints;
            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add(null); // the page tree, written once the page numbers are known
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            List<int> kids = new List<int>();
            foreach (List<string> page in pages)
            {
                StringBuilder content = new StringBuilder();
                content.Append("BT /F1 ").Append(Num(FontPoints)).Append(" Tf ").Append(Num(LinePoints)).Append(" TL ")
                       .Append(Num(x)).Append(' ').Append(Num(top)).Append(" Td\n");
                foreach (string line in page)
                    content.Append('(').Append(PdfText(line)).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                int contentId = objects.Count;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(pw) + " " + Num(ph) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentId + " 0 R >>");
                kids.Add(objects.Count);
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids.Select(k => k + " 0 R")) + "] /Count " + kids.Count + " >>";

            Encoding latin = Encoding.GetEncoding(1252);
            using (MemoryStream ms = new MemoryStream())
            {
                Action<string> write = s => { byte[] b = latin.GetBytes(s); ms.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                List<long> offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(ms.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) write(o.ToString("D10") + " 00000 n \n");
                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return ms.ToArray();
            }
        }

        private static string Num(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

        private static string PdfText(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s ?? "")
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append(' ');
                else if (c > 255 && !"€‚ƒ„…†‡ˆ‰Š‹ŒŽ‘’“”•–—˜™š›œžŸ".Contains(c)) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
