/*
 * Turns queued cheque entries and XML layout metadata into printable cheque output for an RDLC
 * report. addCheque queues entries, and getChequeDS fills one data row per entry with formatted
 * date, payee and amount text (security characters added, long text split into three lines).
 * createMetadata writes the font, security, printer and alignment settings as XML. createChequeXml
 * reads that XML and emits one Textbox fragment per cheque field, shifted by printer displacement
 * and paper orientation. CreateChequeCoding puts those fragments into a report template and sizes
 * its page. Layouts are inline in the metadata or read from the jalrabexChequeWizard table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.IO;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Instance members hold cheques queued for one print run. The static members build and read
    /// metadata, layouts and report markup, and keep no state between calls.
    /// </summary>
    public class JALRABEXCheque
    {
        /// <summary>
        /// Filled only by addCheque and read in insertion order by getChequeDS, so the data rows
        /// follow the order cheques were added.
        /// </summary>
        private List<JALRABEXChequeInfo> infos = new List<JALRABEXChequeInfo>();

        public JALRABEXCheque()
        {
        }

        /// <summary>
        /// Queues one cheque. Nothing is formatted or checked here; currency, payee splitting and
        /// security characters are applied later in getChequeDS.
        /// </summary>
        public void addCheque(DateTime date, string payee, decimal amount, bool acpayee, bool bearer, string remark, string currency)
        {
            infos.Add(new JALRABEXChequeInfo(date, payee, amount, acpayee, bearer, remark, currency));
        }


        /// <summary>
        /// Builds its DataSet from the same column list as getChequeDS, so reports bound to either
        /// see the same field names.
        /// </summary>
        public DataSet getChequeDSBlank()
        {
            return JALRABEXUtility.createDataSet(new string[] { "Date", "Payee", "TextAmount", "Amount", "Remark", "isAC", "isBearer", "Payee1", "Payee2", "Payee3", "TextAmount1", "TextAmount2", "TextAmount3" });
        }


        /// <summary>
        /// Output columns must match the Fields! names in the Textbox markup from createChequeXml
        /// (Payee1..3, TextAmount1..3, isAC, isBearer and so on). sMeta is the XML from
        /// createMetadata. Its Cheque font and Security settings style every row. Its Alignment
        /// element gives the field layout, either inline or from the wizard table.
        /// </summary>
        public DataSet getChequeDS(string sMeta)
        {
            DataSet dsChq = JALRABEXUtility.createDataSet(new string[] { "Date", "Payee", "TextAmount", "Amount", "Remark", "isAC", "isBearer", "Payee1", "Payee2", "Payee3", "TextAmount1", "TextAmount2", "TextAmount3" });

            XmlDocument xmlMeta = new XmlDocument();
            xmlMeta.LoadXml(sMeta);
            // A missing Cheque element or Font attribute throws here, because the indexer and
            // Attributes lookup are not guarded.
            XmlNode xmlNode = xmlMeta.GetElementsByTagName("Cheque")[0];
            string sChqFont = xmlNode.Attributes["Font"].Value;
            xmlNode = xmlMeta.GetElementsByTagName("Alignment")[0];
            string sAdvance = xmlNode.InnerXml;
            // An empty Alignment body means no custom layout was stored in the metadata, so the
            // saved layout for this country, currency and bank pair is read instead.
            if (sAdvance == "")
            {
                // Single quotes in each value are doubled by escapeSql so they stay inside the SQL
                // string literals.
                string sSql = "SELECT * FROM jalrabexChequeWizard WHERE sCWCountry = '" + escapeSql(xmlNode.Attributes["Country"].Value)
                    + "' AND sCWCurrency = '" + escapeSql(xmlNode.Attributes["Currency"].Value) + "' AND sCWBank = '" + escapeSql(xmlNode.Attributes["Bank"].Value) + "'";
                // Takes the first matching row; with no match Rows[0] throws, so a layout must
                // exist for the combination.
                DataRow drw = JALRABEXUtility.getDataTable(sSql, false).Rows[0];
                sAdvance = string.Concat(drw["sChequeLayout"]);
            }


            // The layout document, inline or from the table, must contain Payee, Text and Date
            // elements with the attributes read below, or the lookups throw.
            XmlDocument xmlAdv = new XmlDocument();
            xmlAdv.LoadXml(sAdvance);

            // Payee width and font size feed splitLine so long payee names wrap onto three printed
            // lines.
            xmlNode = xmlAdv.GetElementsByTagName("Payee")[0];
            int mPayeeW = JALRABEXConvert.ToInt32(JALRABEXConvert.ToInt32(xmlNode.Attributes["Width"].Value));
            int iPayeeSize = JALRABEXConvert.ToInt32(JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value));

            // Text gives the width, size and first-line indent used to wrap the amount in words.
            xmlNode = xmlAdv.GetElementsByTagName("Text")[0];
            int mTextW = JALRABEXConvert.ToInt32(JALRABEXConvert.ToInt32(xmlNode.Attributes["Width"].Value));
            int iTextSize = JALRABEXConvert.ToInt32(JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value));
            int mIndent = JALRABEXConvert.ToInt32(JALRABEXConvert.ToInt32(xmlNode.Attributes["Indent"].Value));

            // bFormat chooses between a free-form date string and six fixed digits;
            // createChequeXml reads the same flag from the layout to pick one date box or six.
            xmlNode = xmlAdv.GetElementsByTagName("Date")[0];
            bool bFormat = JALRABEXConvert.ToBoolean(xmlNode.Attributes["bFormat"].Value);
            string sFormat = xmlNode.Attributes["Format"].Value;

            // Each queued cheque becomes one DataRow, and the report prints one cheque per row.
            foreach (JALRABEXChequeInfo cheque in infos)
            {
                DataRow newRw = dsChq.Tables[0].Rows.Add();
                // With bFormat false the date is always "ddMMyy", six characters, which the six
                // single-character boxes read by position with Mid(…, 1..6, 1).
                if (bFormat)
                    newRw["Date"] = cheque.Date.ToString(sFormat);
                else
                    newRw["Date"] = cheque.Date.ToString("ddMMyy");
                // All payee columns start empty so an empty payee still yields blank, non-null
                // fields in the report.
                newRw["Payee"] = "";
                newRw["Payee1"] = "";
                newRw["Payee2"] = "";
                newRw["Payee3"] = "";
                if (cheque.Payee != "")
                {
                    newRw["Payee"] = addChequeSecurity(cheque.Payee, sMeta, "Pay");
                    // The payee is split after the security characters are added, so those
                    // characters count toward the line width. Indexes 0 to 2 are read, so
                    // splitLine must return at least three entries.
                    string[] sTokens = JALRABEXUtility.splitLine(string.Concat(newRw["Payee"]), sChqFont, iPayeeSize, mPayeeW, 0);
                    newRw["Payee1"] = sTokens[0];
                    newRw["Payee2"] = sTokens[1];
                    newRw["Payee3"] = sTokens[2];
                }
                string mQty;
                string strCents, strCent, strFmt;
                // Looks the cheque currency up in the currency buffer to get the unit words and
                // decimal format used for the words and figures.
                try
                {
                    DataRow cur = CurrentAccess.buffer.bfCurrency.getRowByPK(cheque.Currency);
                    strCents = string.Concat(cur["sCurrencyCent"]);
                    strCent = string.Concat(cur["sCurrencyCents"]);
                    strFmt = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(cur["sCurrencyDecimals"]), true);
                }
                catch
                {
                    // Any lookup failure, such as an unknown currency code, falls back to empty
                    // unit words and an empty format string.
                    strCents = "";
                    strCent = "";
                    strFmt = "";
                }
                // An empty format string formats the decimal with its general format, so 1234.5
                // becomes "1234.5" with no grouping or fixed decimals.
                mQty = cheque.Amount.ToString(strFmt);
                // The words are built from the already-formatted figure string, so the words and
                // the printed figures come from the same value.
                newRw["TextAmount"] = addChequeSecurity(JALRABEXConvert.ConvertNumberToWords(mQty, strCents, strCent), sMeta, "Txt");
                // The Text indent goes to the split for the amount in words, while the payee split
                // passes 0.
                string[] sTkTxt = JALRABEXUtility.splitLine(string.Concat(newRw["TextAmount"]), sChqFont, iTextSize, mTextW, mIndent);
                newRw["TextAmount1"] = sTkTxt[0];
                newRw["TextAmount2"] = sTkTxt[1];
                newRw["TextAmount3"] = sTkTxt[2];
                // The figures amount gets its own "Amt" security setting, separate from the words
                // ("Txt") and the payee ("Pay").
                newRw["Amount"] = addChequeSecurity(mQty, sMeta, "Amt");
                newRw["Remark"] = cheque.Remark;
                // Flags are stored as the strings "1" and "0" because the report expressions
                // compare Fields!isAC and Fields!isBearer with "1".
                if (cheque.ACPayee)
                    newRw["isAC"] = "1";
                else
                    newRw["isAC"] = "0";
                if (cheque.Bearer)
                    newRw["isBearer"] = "1";
                else
                    newRw["isBearer"] = "0";
            }
            return dsChq;
        }

        /// <summary>
        /// Reads security settings from the metadata for one field type ("Pay", "Txt" or "Amt") and
        /// applies them. The attribute names are the type plus F for front or B for back, matching
        /// what createMetadata writes, such as PayF and PayB.
        /// </summary>
        public static string addChequeSecurity(string sText, string sMetaData, string sType)
        {
            string sChar = "";
            bool hasPrefix = false;
            bool hasSuffix = false;
            XmlDocument xmlMeta = new XmlDocument();
            xmlMeta.LoadXml(sMetaData);
            // Security settings apply only when exactly one Security element exists; with none or
            // several, the text is returned unchanged.
            if (xmlMeta.GetElementsByTagName("Security").Count == 1)
            {
                XmlNode xmlNode = xmlMeta.GetElementsByTagName("Security")[0];
                try
                {
                    // Each attribute read has its own catch, so a missing Character still lets the
                    // prefix and suffix flags be read and the reverse.
                    sChar = xmlNode.Attributes["Character"].Value;
                }
                catch
                {
                    sChar = "";
                }
                try
                {
                    if (JALRABEXConvert.ToBoolean(xmlNode.Attributes[sType + "F"].Value) == true)
                        hasPrefix = true;
                    else
                        hasPrefix = false;
                }
                catch
                {
                    hasPrefix = false;
                }
                try
                {
                    if (JALRABEXConvert.ToBoolean(xmlNode.Attributes[sType + "B"].Value) == true)
                        hasSuffix = true;
                    else
                        hasSuffix = false;
                }
                catch
                {
                    hasSuffix = false;
                }
            }
            // Even with no character found, the flags still pass through; adding an empty string
            // leaves the text unchanged.
            return addChequeSecurity(sText, sChar, hasPrefix, hasSuffix);
        }

        /// <summary>
        /// Adds sChar in front when bF is set and at the end when bB is set. For example "ABC" with
        /// "*", true, true gives "*ABC*".
        /// </summary>
        public static string addChequeSecurity(string sText, string sChar, bool bF, bool bB)
        {
            string sReturn = sText;
            if (bF == true)
            {
                sReturn = sChar + sReturn;
            }
            if (bB == true)
            {
                sReturn += sChar;
            }
            return sReturn;
        }

        /// <summary>
        /// Builds the RDLC Textbox for the crossing marks. The text and the top and bottom borders
        /// show only when isAC is "1". hasNeg adds a "NOT NEGOTIABLE" paragraph above "A/C  PAYEE
        /// ONLY" and doubles the box height.
        /// </summary>
        public static string xmlTextboxAC(decimal iLeft, decimal iTop, bool hasNeg)
        {
            string xmlResult = "<Textbox Name=\"txtAC\">";

            xmlResult += "\n<Paragraphs>";
            if (hasNeg)
            {
                xmlResult += "\n  <Paragraph>";
                xmlResult += "\n    <TextRuns><TextRun>";
                xmlResult += "\n      <Value>=IIF(Fields!isAC.Value = \"1\", \"NOT NEGOTIABLE\", \"\")</Value>";
                xmlResult += "\n      <Style><FontFamily>Arial</FontFamily><FontSize>8pt</FontSize></Style>";
                xmlResult += "\n    </TextRun></TextRuns>";
                xmlResult += "\n    <Style><TextAlign>Center</TextAlign></Style>";
                xmlResult += "\n  </Paragraph>";
            }
            xmlResult += "\n  <Paragraph>";
            xmlResult += "\n    <TextRuns><TextRun>";
            xmlResult += "\n      <Value>=IIF(Fields!isAC.Value = \"1\", \"A/C  PAYEE  ONLY\", \"\")</Value>";
            xmlResult += "\n      <Style><FontFamily>Arial</FontFamily><FontSize>8pt</FontSize></Style>";
            xmlResult += "\n    </TextRun></TextRuns>";
            xmlResult += "\n    <Style><TextAlign>Center</TextAlign></Style>";
            xmlResult += "\n  </Paragraph>";
            xmlResult += "\n</Paragraphs>";

            // Positions are in millimetres and already include any printer displacement added by
            // createChequeXml.
            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            // The height follows the paragraph count: two 8pt lines need 8mm, one needs 4mm.
            if (hasNeg)
                xmlResult += "\n<Height>8mm</Height>";
            else
                xmlResult += "\n<Height>4mm</Height>";
            xmlResult += "\n<Width>25mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            // Borders take their style from an expression, so a row with isAC not "1" gets an
            // empty style and no lines.
            xmlResult += "\n  <TopBorder><Style>=IIF(Fields!isAC.Value = \"1\", \"Solid\", \"\")</Style></TopBorder>";
            xmlResult += "\n  <BottomBorder><Style>=IIF(Fields!isAC.Value = \"1\", \"Solid\", \"\")</Style></BottomBorder>";
            xmlResult += "\n  <VerticalAlign>Middle</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }

        /// <summary>
        /// Builds the Textbox over the bearer wording, filled with a row of x characters only when
        /// isBearer is "1".
        /// </summary>
        public static string xmlTextboxBearer(decimal iLeft, decimal iTop)
        {
            string xmlResult = "<Textbox Name=\"txtBearer\">";
            xmlResult += "\n<Paragraphs>";
            xmlResult += "\n  <Paragraph>";
            xmlResult += "\n    <TextRuns><TextRun>";
            xmlResult += "\n      <Value>=IIF(Fields!isBearer.Value = \"1\", \"xxxxxxxxxx\", \"\")</Value>";
            xmlResult += "\n      <Style><FontFamily>Arial</FontFamily><FontSize>10pt</FontSize></Style>";
            xmlResult += "\n    </TextRun></TextRuns>";
            xmlResult += "\n    <Style><TextAlign>Center</TextAlign></Style>";
            xmlResult += "\n  </Paragraph>";
            xmlResult += "\n</Paragraphs>";

            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            xmlResult += "\n<Height>5mm</Height>";
            xmlResult += "\n<Width>20mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            xmlResult += "\n  <VerticalAlign>Middle</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }

        /// <summary>
        /// Single date box, used when the layout's bFormat is true, showing the whole Date field in
        /// the cheque font.
        /// </summary>
        public static string xmlTextboxDate(decimal iLeft, decimal iTop, string sFont, int iSize)
        {
            string xmlResult = "<Textbox Name=\"txtDate\">";
            xmlResult += "\n<Paragraphs>";
            xmlResult += "\n  <Paragraph>";
            xmlResult += "\n    <TextRuns><TextRun>";
            xmlResult += "\n      <Value>=Fields!Date.Value</Value>";
            xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
            xmlResult += "\n    </TextRun></TextRuns>";
            xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
            xmlResult += "\n  </Paragraph>";
            xmlResult += "\n</Paragraphs>";

            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            xmlResult += "\n<Height>6.5mm</Height>";
            xmlResult += "\n<Width>30mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            xmlResult += "\n  <VerticalAlign>Middle</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }

        /// <summary>
        /// One box for a single date character, used when bFormat is false. iType (1 to 6) gives
        /// both the box name suffix and the character position, and iSpace is the box width as well
        /// as the step between boxes.
        /// </summary>
        public static string xmlTextboxDate(decimal iLeft, decimal iTop, int iType, string sFont, int iSize, decimal iSpace)
        {
            string xmlResult = "<Textbox Name=\"txtDate" + iType.ToString() + "\">";
            xmlResult += "\n<Paragraphs>";
            xmlResult += "\n  <Paragraph>";
            xmlResult += "\n    <TextRuns><TextRun>";
            // Mid is 1-based, so iType 1 shows the first character of "ddMMyy" and iType 6 the
            // last.
            xmlResult += "\n      <Value>=Mid(Fields!Date.Value, " + iType.ToString() + ", 1)</Value>";
            xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
            xmlResult += "\n    </TextRun></TextRuns>";
            xmlResult += "\n    <Style><TextAlign>Center</TextAlign></Style>";
            xmlResult += "\n  </Paragraph>";
            xmlResult += "\n</Paragraphs>";

            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            xmlResult += "\n<Height>5mm</Height>";
            xmlResult += "\n<Width>" + iSpace.ToString() + "mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            xmlResult += "\n  <VerticalAlign>Middle</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }

        /// <summary>
        /// Box for the figures amount; its size is fixed at 38mm by 10mm, and only the font and
        /// position vary.
        /// </summary>
        public static string xmlTextboxAmount(decimal iLeft, decimal iTop, string sFont, int iSize)
        {
            string xmlResult = "<Textbox Name=\"txtAmount\">";
            xmlResult += "\n<Paragraphs>";
            xmlResult += "\n  <Paragraph>";
            xmlResult += "\n    <TextRuns><TextRun>";
            xmlResult += "\n      <Value>=Fields!Amount.Value</Value>";
            xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
            xmlResult += "\n    </TextRun></TextRuns>";
            xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
            xmlResult += "\n  </Paragraph>";
            xmlResult += "\n</Paragraphs>";

            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            xmlResult += "\n<Height>10mm</Height>";
            xmlResult += "\n<Width>38mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            xmlResult += "\n  <VerticalAlign>Top</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }

        /// <summary>
        /// Payee box. bLine chooses three fixed paragraphs fed by Payee1..3, each after the first
        /// spaced by iSpace points, or one paragraph with the whole Payee field.
        /// </summary>
        public static string xmlTextboxPayee(decimal iLeft, decimal iTop, decimal iWidth, bool bLine, string sFont, int iSize, int iSpace)
        {
            string xmlResult = "<Textbox Name=\"txtPayee\">";
            xmlResult += "\n<Paragraphs>";

            // The three-line form relies on getChequeDS having filled Payee1..3 through splitLine.
            if (bLine)
            {
                xmlResult += "\n  <Paragraph>";
                xmlResult += "\n    <TextRuns><TextRun>";
                xmlResult += "\n      <Value>=Fields!Payee1.Value</Value>";
                xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
                xmlResult += "\n    </TextRun></TextRuns>";
                xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
                xmlResult += "\n  </Paragraph>";

                xmlResult += "\n  <Paragraph>";
                xmlResult += "\n    <TextRuns><TextRun>";
                xmlResult += "\n      <Value>=Fields!Payee2.Value</Value>";
                xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
                xmlResult += "\n    </TextRun></TextRuns>";
                xmlResult += "\n    <SpaceBefore>" + iSpace.ToString() + "pt</SpaceBefore>";
                xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
                xmlResult += "\n  </Paragraph>";

                xmlResult += "\n  <Paragraph>";
                xmlResult += "\n    <TextRuns><TextRun>";
                xmlResult += "\n      <Value>=Fields!Payee3.Value</Value>";
                xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
                xmlResult += "\n    </TextRun></TextRuns>";
                xmlResult += "\n    <SpaceBefore>" + iSpace.ToString() + "pt</SpaceBefore>";
                xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
                xmlResult += "\n  </Paragraph>";
            }
            else
            {
                xmlResult += "\n  <Paragraph>";
                xmlResult += "\n    <TextRuns><TextRun>";
                xmlResult += "\n      <Value>=Fields!Payee.Value</Value>";
                xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
                xmlResult += "\n    </TextRun></TextRuns>";
                xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
                xmlResult += "\n  </Paragraph>";
            }

            xmlResult += "\n</Paragraphs>";

            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            xmlResult += "\n<Height>24mm</Height>";
            xmlResult += "\n<Width>" + iWidth.ToString() + "mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            // Lines split in advance start at the top of the box. A single unsplit payee sits at
            // the bottom of the 24mm box, close to the cheque's payee line.
            if (bLine)
                xmlResult += "\n  <VerticalAlign>Top</VerticalAlign>";
            else
                xmlResult += "\n  <VerticalAlign>Bottom</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }


        /// <summary>
        /// Amount-in-words box with three paragraphs bound to TextAmount1..3.
        /// </summary>
        public static string xmlTextboxText(decimal iLeft, decimal iTop, decimal iWidth, string sFont, int iSize, decimal iIndent, int iSpace)
        {
            string xmlResult = "<Textbox Name=\"txtTextAmt\">";
            xmlResult += "\n<Paragraphs>";
            // Loop runs for i = 1, 2 and 3, matching the three split columns in getChequeDS.
            for (int i = 1; i < 4; i++)
            {
                xmlResult += "\n  <Paragraph>";
                xmlResult += "\n    <TextRuns><TextRun>";
                xmlResult += "\n      <Value>=Fields!TextAmount" + i.ToString() + ".Value</Value>";
                xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
                xmlResult += "\n    </TextRun></TextRuns>";
                if (i == 1)
                    xmlResult += "\n    <HangingIndent>" + iIndent.ToString() + "mm</HangingIndent>";
                else
                    xmlResult += "\n    <SpaceBefore>" + iSpace.ToString() + "pt</SpaceBefore>";
                xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
                xmlResult += "\n  </Paragraph>";
            }
            xmlResult += "\n</Paragraphs>";

            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            xmlResult += "\n<Height>24mm</Height>";
            xmlResult += "\n<Width>" + iWidth.ToString() + "mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            xmlResult += "\n  <VerticalAlign>Top</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }


        /// <summary>
        /// Remark box. createChequeXml calls it either with the layout's own Remark settings or
        /// with the metadata's RemarkLeft and RemarkTop plus the Text element's width and size.
        /// </summary>
        public static string xmlTextboxRemark(decimal iLeft, decimal iTop, decimal iWidth, string sFont, int iSize)
        {
            string xmlResult = "<Textbox Name=\"txtRemark\">";
            xmlResult += "\n<Paragraphs>";
            xmlResult += "\n  <Paragraph>";
            xmlResult += "\n    <TextRuns><TextRun>";
            xmlResult += "\n      <Value>=Fields!Remark.Value</Value>";
            xmlResult += "\n      <Style><FontFamily>" + sFont + "</FontFamily><FontSize>" + iSize.ToString() + "pt</FontSize></Style>";
            xmlResult += "\n    </TextRun></TextRuns>";
            xmlResult += "\n    <Style><TextAlign>Left</TextAlign></Style>";
            xmlResult += "\n  </Paragraph>";
            xmlResult += "\n</Paragraphs>";

            xmlResult += "\n<Top>" + iTop.ToString() + "mm</Top>";
            xmlResult += "\n<Left>" + iLeft.ToString() + "mm</Left>";
            xmlResult += "\n<Height>10mm</Height>";
            xmlResult += "\n<Width>" + iWidth.ToString() + "mm</Width>";
            xmlResult += "\n<Style>";
            xmlResult += "\n  <Border><Style>None</Style></Border>";
            xmlResult += "\n  <VerticalAlign>Top</VerticalAlign>";
            xmlResult += "\n</Style>";

            xmlResult += "\n</Textbox>";

            return xmlResult;
        }


        /// <summary>
        /// Writes all cheque settings into one XML string, which getChequeDS, addChequeSecurity,
        /// createChequeXml and CreateChequeCoding read back. The root is Cheque, with Security,
        /// Printer and Alignment as children.
        /// </summary>
        public static string createMetadata(string sFont, bool bNeg, string sChar, bool bPayF, bool bPayB, bool bTxtF, bool bTxtB, bool bAmtF, bool bAmtB, string sBrand, string sModel, string sDisplaceX, string sDisplaceY, string sCountry, string sCurrency, string sBank, decimal nRmkLeft, decimal nRmkTop, string sAdvance)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The XML declaration node is added before the root element.
            xmlDoc.AppendChild(xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, null, null));

            XmlElement xmlCheque = xmlDoc.CreateElement("Cheque");
            xmlCheque.SetAttribute("Font", sFont);
            xmlCheque.SetAttribute("Negotiate", bNeg.ToString());
            xmlDoc.AppendChild(xmlCheque);

            // Attribute names here must stay in step with addChequeSecurity, which builds "Pay",
            // "Txt" or "Amt" plus "F" or "B". Booleans are written as "True" or "False".
            XmlElement xmlBadge = xmlDoc.CreateElement("Security");
            xmlBadge.SetAttribute("Character", sChar);
            xmlBadge.SetAttribute("PayF", bPayF.ToString());
            xmlBadge.SetAttribute("PayB", bPayB.ToString());
            xmlBadge.SetAttribute("TxtF", bTxtF.ToString());
            xmlBadge.SetAttribute("TxtB", bTxtB.ToString());
            xmlBadge.SetAttribute("AmtF", bAmtF.ToString());
            xmlBadge.SetAttribute("AmtB", bAmtB.ToString());
            xmlCheque.AppendChild(xmlBadge);

            XmlElement xmlPrinter = xmlDoc.CreateElement("Printer");
            // Brand and model are joined with "|", and getPaperXml later matches this exact string
            // against sCWDescription.
            xmlPrinter.SetAttribute("Name", sBrand + "|" + sModel);
            xmlPrinter.SetAttribute("DisplaceX", sDisplaceX);
            xmlPrinter.SetAttribute("DisplaceY", sDisplaceY);
            xmlCheque.AppendChild(xmlPrinter);

            // Alignment holds the bank lookup keys and the remark position. Its inner XML is the
            // custom layout, and when left empty the layout is read from the table instead.
            XmlElement xmlAdvance = xmlDoc.CreateElement("Alignment");
            xmlAdvance.SetAttribute("Country", sCountry);
            xmlAdvance.SetAttribute("Currency", sCurrency);
            xmlAdvance.SetAttribute("Bank", sBank);
            xmlAdvance.SetAttribute("RemarkLeft", nRmkLeft.ToString());
            xmlAdvance.SetAttribute("RemarkTop", nRmkTop.ToString());
            // InnerXml parses sAdvance as markup, so it must be well-formed XML or the assignment
            // throws.
            xmlAdvance.InnerXml = sAdvance;
            xmlCheque.AppendChild(xmlAdvance);

            // The document is written through XmlTextWriter into a string, which is what callers
            // pass around as metadata.
            StringWriter writer = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(writer);
            xmlDoc.WriteTo(xmlWriter);

            return writer.ToString();
        }

        /// <summary>
        /// Builds the Textbox markup for each cheque field from the metadata, for
        /// CreateChequeCoding to put into the report. Each position is the layout's offset plus a
        /// displacement. That displacement adds the user's printer offset, the printer record's
        /// offset and a centring or right-alignment shift based on paper orientation.
        /// </summary>
        public static string createChequeXml(string sChequeMetadata)
        {
            XmlDocument xmlMeta = new XmlDocument();
            xmlMeta.LoadXml(sChequeMetadata);
            XmlNode xmlNode = xmlMeta.GetElementsByTagName("Cheque")[0];
            string sChqFont = xmlNode.Attributes["Font"].Value;
            // Negotiate controls only whether the AC box gets the extra "NOT NEGOTIABLE" line.
            bool hasNeg = JALRABEXConvert.ToBoolean(xmlNode.Attributes["Negotiate"].Value);
            xmlNode = xmlMeta.GetElementsByTagName("Alignment")[0];
            decimal mRemarkLeft, mRemarkTop;
            // Missing or unreadable remark coordinates become 0,0. Further down, 0,0 means no
            // remark box when a custom layout is present.
            try
            {
                mRemarkLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["RemarkLeft"].Value);
                mRemarkTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["RemarkTop"].Value);
            }
            catch
            {
                mRemarkLeft = 0.00M;
                mRemarkTop = 0.00M;
            }
            // Passing the Alignment inner XML uses the custom layout when present; an empty string
            // makes getChequeXml read the layout from the table.
            XmlDocument xmlChq = getChequeXml(xmlNode.Attributes["Country"].Value, xmlNode.Attributes["Currency"].Value, xmlNode.Attributes["Bank"].Value, xmlNode.InnerXml);
            // The cheque size comes from the layout root's Width and Height attributes, in
            // millimetres like all positions here.
            SizeDouble sizChq = getChequeSize(xmlChq);

            xmlNode = xmlMeta.GetElementsByTagName("Printer")[0];
            decimal mDisplaceX = JALRABEXConvert.ToDecimal(xmlNode.Attributes["DisplaceX"].Value);
            decimal mDisplaceY = JALRABEXConvert.ToDecimal(xmlNode.Attributes["DisplaceY"].Value);
            // The printer record's layout holds the paper Type and the printer's own displacement.
            XmlDocument xmlPtr = getPaperXml(xmlNode.Attributes["Name"].Value);
            SizeDouble sizPtr = getPaperSize(xmlPtr);
            // Unknown paper types return -1,-1, and the paper is then taken as the cheque size, so
            // every size-difference shift below is 0.
            if (sizPtr.Width == -1)
                sizPtr = new SizeDouble(sizChq.Width, sizChq.Height);

            xmlNode = xmlPtr.GetElementsByTagName("Printer")[0];
            string sType = xmlNode.Attributes["Type"].Value;
            // The printer record's own offset adds to the user's DisplaceX and DisplaceY.
            mDisplaceX += JALRABEXConvert.ToDecimal(xmlNode.Attributes["DisplaceX"].Value);
            mDisplaceY += JALRABEXConvert.ToDecimal(xmlNode.Attributes["DisplaceY"].Value);
            // LM centres the cheque across the page. For a 180mm cheque on 210mm paper the shift
            // is 105 - 90 = 15mm. LR and the PLDF, PMDF and PRDF types push it to the right edge,
            // here 30mm. Other types get no horizontal shift.
            if (sType == "LM")
                mDisplaceX += (sizPtr.Width / 2) - (sizChq.Width / 2);
            else if (sType == "LR" || sType == "PLDF" || sType == "PMDF" || sType == "PRDF")
                mDisplaceX += (sizPtr.Width - sizChq.Width);
            // PMDF and PMDL centre the cheque vertically. For a 90mm cheque on 210mm-high paper
            // that is 105 - 45 = 60mm; PRDF and PRDL place it at the bottom, 120mm. Other types
            // get no vertical shift.
            if (sType == "PMDF" || sType == "PMDL")
                mDisplaceY += (sizPtr.Height / 2) - (sizChq.Height / 2);
            else if (sType == "PRDF" || sType == "PRDL")
                mDisplaceY += (sizPtr.Height - sizChq.Height);

            decimal mLeft, mTop, mWidth, mSpace, mIndent;
            int iSize;
            bool bLine;
            string sTxtBoxes = "";
            // Each required element (ACPayee, Bearer, Date, Payee, Text, Amount) must exist in the
            // layout with its attributes, or the reads throw.
            xmlNode = xmlChq.GetElementsByTagName("ACPayee")[0];
            mLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Left"].Value) + mDisplaceX;
            mTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Top"].Value) + mDisplaceY;
            sTxtBoxes += xmlTextboxAC(mLeft, mTop, hasNeg) + Environment.NewLine;
            xmlNode = xmlChq.GetElementsByTagName("Bearer")[0];
            mLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Left"].Value) + mDisplaceX;
            mTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Top"].Value) + mDisplaceY;
            sTxtBoxes += xmlTextboxBearer(mLeft, mTop) + Environment.NewLine;
            xmlNode = xmlChq.GetElementsByTagName("Date")[0];
            mLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Left"].Value) + mDisplaceX;
            mTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Top"].Value) + mDisplaceY;
            iSize = JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value);
            mSpace = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Space"].Value);
            // bFormat must agree with getChequeDS, which reads the same attribute from the same
            // layout to choose the date string.
            if (JALRABEXConvert.ToBoolean(xmlNode.Attributes["bFormat"].Value) == true)
                sTxtBoxes += xmlTextboxDate(mLeft, mTop, sChqFont, iSize) + Environment.NewLine;
            else
            {
                // Six boxes step right by Space millimetres. With Left 150 and Space 5 they start
                // at 150, 155, 160, 165, 170 and 175, each showing one character of "ddMMyy".
                for (int i = 0; i < 6; i++)
                    sTxtBoxes += xmlTextboxDate(mLeft + (mSpace * i), mTop, i + 1, sChqFont, iSize, mSpace) + Environment.NewLine;
            }
            xmlNode = xmlChq.GetElementsByTagName("Payee")[0];
            mLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Left"].Value) + mDisplaceX;
            mTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Top"].Value) + mDisplaceY;
            mWidth = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Width"].Value);
            iSize = JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value);
            bLine = JALRABEXConvert.ToBoolean(xmlNode.Attributes["bLine"].Value);
            // The payee and text Space values are read as integers and passed on as point spacing
            // between lines.
            mSpace = JALRABEXConvert.ToInt32(xmlNode.Attributes["Space"].Value);
            sTxtBoxes += xmlTextboxPayee(mLeft, mTop, mWidth, bLine, sChqFont, iSize, (int)mSpace) + Environment.NewLine;
            xmlNode = xmlChq.GetElementsByTagName("Text")[0];
            mLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Left"].Value) + mDisplaceX;
            mTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Top"].Value) + mDisplaceY;
            mWidth = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Width"].Value);
            iSize = JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value);
            mIndent = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Indent"].Value);
            mSpace = JALRABEXConvert.ToInt32(xmlNode.Attributes["Space"].Value);
            sTxtBoxes += xmlTextboxText(mLeft, mTop, mWidth, sChqFont, iSize, mIndent, (int)mSpace) + Environment.NewLine;
            xmlNode = xmlChq.GetElementsByTagName("Amount")[0];
            mLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Left"].Value) + mDisplaceX;
            mTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Top"].Value) + mDisplaceY;
            iSize = JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value);
            sTxtBoxes += xmlTextboxAmount(mLeft, mTop, sChqFont, iSize) + Environment.NewLine;
            xmlNode = xmlChq.GetElementsByTagName("Remark")[0];
            // An empty Remark element means the layout's own attributes describe the remark box. A
            // Remark element with content defers to the metadata's RemarkLeft and RemarkTop.
            if (xmlNode.InnerXml == "")
            {
                // Any failure reading the Remark attributes is swallowed, so the cheque is
                // produced without a remark box.
                try
                {
                    xmlNode = xmlChq.GetElementsByTagName("Remark")[0];
                    if (JALRABEXConvert.ToBoolean(xmlNode.Attributes["Visible"].Value))
                    {
                        mLeft = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Left"].Value) + mDisplaceX;
                        mTop = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Top"].Value) + mDisplaceY;
                        mWidth = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Width"].Value);
                        iSize = JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value);
                        sTxtBoxes += xmlTextboxRemark(mLeft, mTop, mWidth, sChqFont, iSize) + Environment.NewLine;
                    }
                }
                catch { }
            }
            else
            {
                // 0,0 is also the fallback from a failed read above, so in that case no remark box
                // is emitted.
                if (mRemarkLeft == 0.00M && mRemarkTop == 0.00M)
                { }
                else
                {
                    // The remark takes the width and font size of the amount-in-words element.
                    xmlNode = xmlChq.GetElementsByTagName("Text")[0];
                    mLeft = mRemarkLeft + mDisplaceX;
                    mTop = mRemarkTop + mDisplaceY;
                    mWidth = JALRABEXConvert.ToDecimal(xmlNode.Attributes["Width"].Value);
                    iSize = JALRABEXConvert.ToInt32(xmlNode.Attributes["Size"].Value);
                    sTxtBoxes += xmlTextboxRemark(mLeft, mTop, mWidth, sChqFont, iSize) + Environment.NewLine;
                }
            }
            return sTxtBoxes;
        }

        /// <summary>
        /// Loads the Cheque2.rdlc template from the application's bin path, puts sXml (the output
        /// of createChequeXml) inside it, sets the page size from the printer paper or the cheque
        /// size, and returns the report definition as a string.
        /// </summary>
        public static string CreateChequeCoding(string sChequeMetadata, string sXml)
        {
            XmlDocument xmlRpt = new XmlDocument();
            xmlRpt.Load(CurrentAccess.sBinPath + @"\Reports\Cheque2.rdlc");
            XmlNodeList xmlList = xmlRpt.GetElementsByTagName("ReportItems");
            // Only the first ReportItems whose parent is a Rectangle is replaced; the rest of the
            // template stays as loaded.
            foreach (XmlNode xmlNode in xmlList)
            {
                if (xmlNode.ParentNode.Name == "Rectangle")
                {
                    xmlNode.InnerXml = sXml;
                    break;
                }
            }

            XmlDocument xmlMeta = new XmlDocument();
            xmlMeta.LoadXml(sChequeMetadata);
            // The cheque size comes from the same layout choice as createChequeXml: the inline
            // Alignment layout, or else the wizard table.
            XmlNode xmlPaper = xmlMeta.GetElementsByTagName("Alignment")[0];
            SizeDouble sizChq = getChequeSize(xmlPaper.Attributes["Country"].Value, xmlPaper.Attributes["Currency"].Value, xmlPaper.Attributes["Bank"].Value, xmlPaper.InnerXml);

            xmlPaper = xmlMeta.GetElementsByTagName("Printer")[0];
            SizeDouble sizPtr = getPaperSize(xmlPaper.Attributes["Name"].Value);
            // Unknown paper types fall back to the cheque size here too, so the page matches the
            // cheque exactly.
            if (sizPtr.Width == -1)
                sizPtr = new SizeDouble(sizChq.Width, sizChq.Height);

            // The page takes the full paper size, while interactive and body sizes are 1mm
            // smaller. For 297 by 210 paper that is 296mm by 209mm.
            xmlRpt.GetElementsByTagName("PageWidth")[0].InnerText = sizPtr.Width.ToString() + "mm";
            xmlRpt.GetElementsByTagName("PageHeight")[0].InnerText = sizPtr.Height.ToString() + "mm";
            xmlRpt.GetElementsByTagName("InteractiveWidth")[0].InnerText = (sizPtr.Width - 1).ToString() + "mm";
            xmlRpt.GetElementsByTagName("InteractiveHeight")[0].InnerText = (sizPtr.Height - 1).ToString() + "mm";
            // Only Width elements under Report, Tablix or TablixColumn are resized, so the Width
            // elements of the textboxes just inserted keep their values.
            xmlList = xmlRpt.GetElementsByTagName("Width");
            foreach (XmlNode xmlNode in xmlList)
            {
                if (xmlNode.ParentNode.Name == "Report" || xmlNode.ParentNode.Name == "Tablix" || xmlNode.ParentNode.Name == "TablixColumn")
                    xmlNode.InnerText = (sizPtr.Width - 1).ToString() + "mm";
            }
            // Likewise only Body, Tablix and TablixRow heights change, leaving textbox heights as
            // built.
            xmlList = xmlRpt.GetElementsByTagName("Height");
            foreach (XmlNode xmlNode in xmlList)
            {
                if (xmlNode.ParentNode.Name == "Body" || xmlNode.ParentNode.Name == "Tablix" || xmlNode.ParentNode.Name == "TablixRow")
                    xmlNode.InnerText = (sizPtr.Height - 1).ToString() + "mm";
            }

            // The edited template is written out as a string, not saved back to the .rdlc file.
            StringWriter writer = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(writer);
            xmlRpt.WriteTo(xmlWriter);

            return writer.ToString();
        }

        /// <summary>
        /// Convenience overload that resolves the layout (inline or from the table) before reading
        /// its size.
        /// </summary>
        public static SizeDouble getChequeSize(string sCountry, string sCurrency, string sBank, string sLayout)
        {
            XmlDocument xmlChq = getChequeXml(sCountry, sCurrency, sBank, sLayout);
            return getChequeSize(xmlChq);
        }

        /// <summary>
        /// Reads Width and Height from the layout's first Cheque element; a layout without them
        /// throws.
        /// </summary>
        public static SizeDouble getChequeSize(XmlDocument xmlChq)
        {
            XmlNode xmlNode = xmlChq.GetElementsByTagName("Cheque")[0];
            return new SizeDouble(JALRABEXConvert.ToDecimal(xmlNode.Attributes["Width"].Value), JALRABEXConvert.ToDecimal(xmlNode.Attributes["Height"].Value));
        }

        /// <summary>
        /// An empty sLayout means the saved layout for the country, currency and bank is read from
        /// jalrabexChequeWizard. The first matching row is used, and with no match Rows[0] throws.
        /// </summary>
        public static XmlDocument getChequeXml(string sCountry, string sCurrency, string sBank, string sLayout)
        {
            string sChqLayout = sLayout;
            if (sChqLayout == "")
            {
                string sSql = "SELECT * FROM jalrabexChequeWizard WHERE sCWCountry = '" + escapeSql(sCountry) + "' AND sCWCurrency = '" + escapeSql(sCurrency) + "' AND sCWBank = '" + escapeSql(sBank) + "'";
                DataRow drw = JALRABEXUtility.getDataTable(sSql, false).Rows[0];
                sChqLayout = string.Concat(drw["sChequeLayout"]);
            }

            XmlDocument xmlChq = new XmlDocument();
            xmlChq.LoadXml(sChqLayout);
            return xmlChq;
        }

        /// <summary>
        /// Looks up the printer's record by name, then gets the paper size from its Type.
        /// </summary>
        public static SizeDouble getPaperSize(string sPrinter)
        {
            XmlDocument xmlPtr = getPaperXml(sPrinter);
            return getPaperSize(xmlPtr);
        }

        /// <summary>
        /// Paper size in millimetres, chosen only from the Printer element's Type. Types starting
        /// with L are 210 wide by 297 high, and the six P types 297 by 210.
        /// </summary>
        public static SizeDouble getPaperSize(XmlDocument xmlPtr)
        {
            XmlNode xmlNode = xmlPtr.GetElementsByTagName("Printer")[0];
            string sType = xmlNode.Attributes["Type"].Value;
            if (sType == "LL" || sType == "LM" || sType == "LR")
            {
                return new SizeDouble(210, 297);
            }
            else if (sType == "PLDF" || sType == "PMDF" || sType == "PRDF" || sType == "PLDL" || sType == "PMDL" || sType == "PRDL")
            {
                return new SizeDouble(297, 210);
            }
            else
            {
                // -1,-1 marks an unrecognised type; callers test Width == -1 and substitute the
                // cheque size.
                return new SizeDouble(-1, -1);
            }
        }

        /// <summary>
        /// Printer records share the jalrabexChequeWizard table with cheque layouts and are matched
        /// on sCWDescription, the "brand|model" string createMetadata writes. The first match is
        /// used.
        /// </summary>
        public static XmlDocument getPaperXml(string sPrinter)
        {
            string sSql = "SELECT * FROM jalrabexChequeWizard WHERE sCWDescription = '" + escapeSql(sPrinter) + "'";
            DataRow drw = JALRABEXUtility.getDataTable(sSql, false).Rows[0];
            XmlDocument xmlPtr = new XmlDocument();
            xmlPtr.LoadXml(string.Concat(drw["sChequeLayout"]));
            return xmlPtr;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside the quoted literals of the SQL
        /// strings above; null passes through as null.
        /// </summary>
        private static string escapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
