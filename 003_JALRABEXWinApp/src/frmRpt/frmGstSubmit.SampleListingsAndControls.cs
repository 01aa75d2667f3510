/*
 * Builds fixed sample transaction listings and wraps each one into JSON request pages, and also
 * keeps the form's GST boxes in step with the radio buttons and the numbers typed into them. Each
 * sample method writes two text sections into a StringBuilder, turns the whole text into one
 * Base64 page, then serializes each page with a Request block and a TransHeader block. All pages
 * from one call share one new session GUID and carry their page number and the page total. The UI
 * handlers enable, reset, copy and reformat the amount boxes, and store the rounded value in each
 * box's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmGstSubmit : ccForm
    {
        #region 自定义方法

        /// <summary>
        /// Returns one serialized JSON page whose content holds a long sample listing: a first
        /// section of 20 rows and a second section of 42 rows, each built as start line, header
        /// line, data rows, then end line.
        /// </summary>
        private List<string> getJsonTransactionListing_Test2()
        {
            List<string> jsonTransactionListing = new List<string>();

            StringBuilder TransId = new StringBuilder();
            // The true flag is passed to the start, header and end calls of the first section, and
            // false to those of the second section, so each section gets its own start, header and
            // end lines.
            TransId.AppendLine(OCACIAF.getDataStart(true));
            TransId.AppendLine(OCACIAF.getDataHeader(true));
            // Apart from the document number, these first-section rows differ from one another
            // mostly in a single column: blank or asterisk values, letters in numeric columns,
            // other tax codes or currency codes, and non-zero foreign amounts.
            TransId.AppendLine(" |198300477M|2017-10-28|1142||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES ||28!10-2017|1143||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1144||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|**||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M| | ||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1150||||30000.00|2100.00|SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1169||1|Consultancy services|0.0||SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1174||1|Consultancy services|30000.00|*|ZR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1188||1|Consultancy services|30000.00|2100.00|TX-RE|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1200||1|Consultancy services|30000.00|2100.00|*|XXX|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1222||1|Consultancy services|30000.00|2100.00|SR|XXX|1500.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1310||1|Consultancy services|30000.00|2100.00|TX|KRW|1500.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1410||1|Consultancy services|30000.00|2100.00|TX|KRW|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1444||1|Consultancy services|30000.00|2100.00|SR|USD|2000.00|200.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1500||1|Consultancy services|30000.00|2100.00|SR|USD|2000.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1556||1|Consultancy services|30000.00|2100.00|SR|*|2000.00| |");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1578||1|Consultancy services|30000.00|*.00|SR|SGD|0.00|**|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1600||1|Consultancy services|*.00|0.0|SR|SGD|0.00|0.0|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-11-28|1700||a|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            TransId.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477*|2018-10-28|**|*|*|Consultancy services|0.00|2100.00|SR|SGD|0.00|0.*0|");
            // The last argument is 20, which matches the 20 data rows appended above in this
            // section; the two amounts are passed through exactly as written.
            TransId.AppendLine(OCACIAF.getDataEnd(true, 600000, 39900, 20));
            // The empty line leaves a blank line between the end line of the first section and the
            // start line of the second.
            TransId.AppendLine("");
            // The second section takes the false flag, and its rows use a different column order
            // from the first section: after the document number there is no extra reference
            // column.
            TransId.AppendLine(OCACIAF.getDataStart(false));
            TransId.AppendLine(OCACIAF.getDataHeader(false));
            // These 42 rows alternate between two items and differ only in document number and
            // date, so the section has many lines of the same shape.
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00001|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00002|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00003|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00004|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00005|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00006|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00007|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00008|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00009|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00010|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00011|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00012|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00013|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00014|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00015|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00016|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00017|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00018|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00019|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00020|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00021|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00022|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00023|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00024|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00025|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00026|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00027|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00028|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00029|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00030|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00031|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00032|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00033|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00034|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00035|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00036|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00037|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00038|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00039|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00040|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|00041|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|00042|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // The row count passed here is 42, equal to the number of data rows appended to this
            // second section.
            TransId.AppendLine(OCACIAF.getDataEnd(false, 20000, 1400, 42));
            // All text in the builder, both sections included, becomes a single Base64 string, so
            // this list holds exactly one page.
            jsonTransactionListing.Add(ConvertStringToBase64String(TransId));//add to list


            // Total_Rows counts pages in the list and not listing lines, so here it is 1 even
            // though the text holds over sixty rows.
            int Total_Rows = jsonTransactionListing.Count();
            int jsonPageNumber = 1;

            // A single GUID is made before the loop, so every page from this call carries the same
            // SessionGuid; the next call gets a new one.
            Guid uniqueGIUD = Guid.NewGuid();
            string sessionId = uniqueGIUD.ToString();


            List<string> jsonTransactionListingReturn = new List<string>();
            // With one page the loop runs once and produces jsonPage "1" of TransPage "1"; with
            // more pages, numbering would run from 1 up to the list count.
            foreach (string col in jsonTransactionListing)// each col is a json Transaction page
            {

                // A serializer is created on every pass; nothing is kept between pages except
                // jsonPageNumber and sessionId.
                JavaScriptSerializer serializer = new JavaScriptSerializer();

                // The anonymous object serializes to nested Request and TransHeader objects, with
                // property names exactly as written; page number and page total are turned into
                // strings first, so every value in the JSON is a string.
                string jsonText = serializer.Serialize(new
                {
                    Request = new
                    {
                        GstRegNum = "198300477M",
                        TaxPayerRegNum = "198300477M",
                        Period_FromDate = "2017-10-01",//Period_FromDate
                        Period_ToDate = "2017-10-31"//To
                    },
                    TransHeader = new
                    {
                        SessionGuid = sessionId,// unique session id
                        jsonPage = jsonPageNumber.ToString(),//json page number
                        TransPage = Total_Rows.ToString(),// json page total
                        jsonContent = col,// json content
                        SystemDate = "2017-11-01",
                        BIZVersion = "IAFv2.0.1"
                    }

                });
                // Pages are added in input order, so the position of each page in the returned
                // list matches its jsonPage value.
                jsonTransactionListingReturn.Add(jsonText);
                // Incremented after the page is serialized, so the first page is numbered 1.
                jsonPageNumber++;

            }
            return jsonTransactionListingReturn;
        }
        /// <summary>
        /// Builds a short sample with two rows in each section and returns it as one JSON page. The
        /// period in Request differs from the Test2 one.
        /// </summary>
        private List<string> getJsonTransactionListing_Test3()
        {
            List<string> jsonTransactionListing = new List<string>();

            StringBuilder TransId = new StringBuilder();
            TransId.AppendLine(OCACIAF.getDataStart(true));
            TransId.AppendLine(OCACIAF.getDataHeader(true));
            // A first-section row has 13 fields: name, registration number, date, document number,
            // reference, line number, description, amount, tax, tax code, currency, foreign
            // amount, foreign tax.
            TransId.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-11-01|10142|A201701|1|Consultancy services|30500.00|0.00|OP|USD|25000.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-11-10|11245|1|1|PSS4 game sets|5000.00|350.00|TX|AUD|100.00|0.00|");
            // The arguments agree with the rows above: amounts 30500.00 + 5000.00 = 35500, tax
            // 0.00 + 350.00 = 350, and 2 rows.
            TransId.AppendLine(OCACIAF.getDataEnd(true, 35500, 350, 2));
            TransId.AppendLine("");
            TransId.AppendLine(OCACIAF.getDataStart(false));
            TransId.AppendLine(OCACIAF.getDataHeader(false));
            // Second-section rows also have 13 fields, but the registration column is blank and a
            // blank column comes before the XXX currency value.
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-11-15|10021|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-11-27|11101|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // The sums match here too: 15000.00 + 5000.00 = 20000, 1050.00 + 350.00 = 1400, and 2
            // rows.
            TransId.AppendLine(OCACIAF.getDataEnd(false, 20000, 1400, 2));
            jsonTransactionListing.Add(ConvertStringToBase64String(TransId));//add to list


            // Only one Base64 page was added, so the page total sent is "1".
            int Total_Rows = jsonTransactionListing.Count();
            int jsonPageNumber = 1;

            Guid uniqueGIUD = Guid.NewGuid();
            string sessionId = uniqueGIUD.ToString();


            List<string> jsonTransactionListingReturn = new List<string>();
            foreach (string col in jsonTransactionListing)// each col is a json Transaction page
            {

                JavaScriptSerializer serializer = new JavaScriptSerializer();

                // Only the period, SystemDate and listing content differ from the Test2 payload;
                // the registration numbers and page handling are the same.
                string jsonText = serializer.Serialize(new
                {
                    Request = new
                    {
                        GstRegNum = "198300477M",
                        TaxPayerRegNum = "198300477M",
                        Period_FromDate = "2017-11-01",//Period_FromDate
                        Period_ToDate = "2017-11-30"//To
                    },
                    TransHeader = new
                    {
                        SessionGuid = sessionId,// unique session id
                        jsonPage = jsonPageNumber.ToString(),//json page number
                        TransPage = Total_Rows.ToString(),// json page total
                        jsonContent = col,// json content
                        SystemDate = "2017-09-13",
                        BIZVersion = "IAFv2.0.1"
                    }

                });
                jsonTransactionListingReturn.Add(jsonText);
                jsonPageNumber++;

            }
            return jsonTransactionListingReturn;
        }
        /// <summary>
        /// Produces one JSON page with no listing text at all: jsonContent is empty, and the header
        /// still reports page 1 of 1.
        /// </summary>
        private List<string> getJsonTransactionListing_Test4()
        {
            List<string> jsonTransactionListing = new List<string>();

            // The empty string goes straight into the list without ConvertStringToBase64String, so
            // no sections, start or end lines are sent.
            jsonTransactionListing.Add("");

            // The list holds one entry, so Total_Rows is 1 and the loop still produces exactly one
            // JSON page.
            int Total_Rows = jsonTransactionListing.Count();
            int jsonPageNumber = 1;

            Guid uniqueGIUD = Guid.NewGuid();
            string sessionId = uniqueGIUD.ToString();


            List<string> jsonTransactionListingReturn = new List<string>();
            foreach (string col in jsonTransactionListing)// each col is a json Transaction page
            {

                JavaScriptSerializer serializer = new JavaScriptSerializer();

                // This payload uses a different BIZVersion value from Test2 and Test3; the other
                // TransHeader fields are filled the same way.
                string jsonText = serializer.Serialize(new
                {
                    Request = new
                    {
                        GstRegNum = "198300477M",
                        TaxPayerRegNum = "198300477M",
                        Period_FromDate = "2017-09-01",//Period_FromDate
                        Period_ToDate = "2017-09-30"//To
                    },
                    TransHeader = new
                    {
                        SessionGuid = sessionId,// unique session id
                        jsonPage = jsonPageNumber.ToString(),//json page number
                        TransPage = Total_Rows.ToString(),// json page total
                        jsonContent = col,// json content
                        SystemDate = "2017-10-01",
                        BIZVersion = "IAFv2.0.0"
                    }

                });
                jsonTransactionListingReturn.Add(jsonText);
                jsonPageNumber++;

            }
            return jsonTransactionListingReturn;
        }
        /// <summary>
        /// Builds the same two-section layout as Test3 with two rows per section, but with document
        /// numbers that contain letters and with blank registration fields in Request.
        /// </summary>
        private List<string> getJsonTransactionListing_Test5()
        {
            List<string> jsonTransactionListing = new List<string>();

            StringBuilder TransId = new StringBuilder();
            TransId.AppendLine(OCACIAF.getDataStart(true));
            TransId.AppendLine(OCACIAF.getDataHeader(true));
            TransId.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-09-28|1142|A201701|1|Consultancy services|30500.00|0.00|OP|USD|25000.00|0.00|");
            // The document number column here mixes letters and digits, and the reference column
            // holds 1 rather than a letter code.
            TransId.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-09-12|A1245|1|1|PSS4 game sets|5000.00|350.00|TX|AUD|100.00|0.00|");
            // The sums still match the rows: 30500.00 + 5000.00 = 35500, 0.00 + 350.00 = 350, and
            // 2 rows.
            TransId.AppendLine(OCACIAF.getDataEnd(true, 35500, 350, 2));
            TransId.AppendLine("");
            TransId.AppendLine(OCACIAF.getDataStart(false));
            TransId.AppendLine(OCACIAF.getDataHeader(false));
            // Document numbers in this second section end in letters, and two rows share the same
            // item layout as in Test3.
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-09-14|1002C|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-09-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine(OCACIAF.getDataEnd(false, 20000, 1400, 2));
            // As in the other samples, the whole text is encoded as a single page.
            jsonTransactionListing.Add(ConvertStringToBase64String(TransId));//add to list

            int Total_Rows = jsonTransactionListing.Count();
            int jsonPageNumber = 1;

            Guid uniqueGIUD = Guid.NewGuid();
            string sessionId = uniqueGIUD.ToString();


            List<string> jsonTransactionListingReturn = new List<string>();
            foreach (string col in jsonTransactionListing)// each col is a json Transaction page
            {

                JavaScriptSerializer serializer = new JavaScriptSerializer();

                // Request carries empty GstRegNum and TaxPayerRegNum, while the TransHeader fields
                // are filled as in the other samples.
                string jsonText = serializer.Serialize(new
                {
                    Request = new
                    {
                        GstRegNum = "",
                        TaxPayerRegNum = "",
                        Period_FromDate = "2017-09-01",//Period_FromDate
                        Period_ToDate = "2017-09-30"//To
                    },
                    TransHeader = new
                    {
                        SessionGuid = sessionId,// unique session id
                        jsonPage = jsonPageNumber.ToString(),//json page number
                        TransPage = Total_Rows.ToString(),// json page total
                        jsonContent = col,// json content
                        SystemDate = "2017-10-01",
                        BIZVersion = "IAFv2.0.0"
                    }

                });
                jsonTransactionListingReturn.Add(jsonText);
                jsonPageNumber++;

            }
            return jsonTransactionListingReturn;
        }
        /// <summary>
        /// Builds a listing whose first section has a start line and header line and then a literal
        /// end line with no data rows, followed by a second section of 20 rows with varied field
        /// contents.
        /// </summary>
        private List<string> getJsonTransactionListing_Test6()
        {
            List<string> jsonTransactionListing = new List<string>();

            StringBuilder TransId = new StringBuilder();
            TransId.AppendLine(OCACIAF.getDataStart(true));
            TransId.AppendLine(OCACIAF.getDataHeader(true));
            // This end line is written as a literal with empty fields instead of coming from
            // getDataEnd, so it carries no amounts or count.
            TransId.AppendLine("PurcDataEnd||||");
            TransId.AppendLine("");
            TransId.AppendLine(OCACIAF.getDataStart(false));
            TransId.AppendLine(OCACIAF.getDataHeader(false));
            // The first two rows share the 1110F style numbering, and the second one fills the
            // registration column that the other rows leave blank.
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002C|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-10-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // Rows from here on vary several columns at once: characters in identifiers, blank or
            // missing fields, a very long name, the word null, asterisks in dates and amounts, and
            // an overlong value in the blank column.
            TransId.AppendLine("TEST_COLUMBIA POINTE|200506924)| |1002*||Hitichi Television sets|15000.0|1050.00|SR||XXX|| |");
            TransId.AppendLine("OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO|**|28-10-2017|| | || |||null|| |");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-0*-14| |*|TV Monitors|0.00|.00|S*||XX*|0.0|0..0|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110A|1|SOFA|5*00.00|35*.00|SR|AAAAAAAAAABBBBBBBBBBCCCCCCCCCCAAAAAAAAAABBBBBBBBBBCCCCCCCCCC|KRW|0.00|0.**|");
            // The following rows go back to the common layout except for one changed field each,
            // such as a filled foreign amount, an SGD currency, an asterisk in an amount or a
            // letter as the line number.
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002B|1|Hitichi Television sets|15000.00|1050.00|SR|*|XXX|150.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110D|1|SOFA|5000.00|350.00|SR||SGD|50.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002E|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.*0|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002G|a|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110H|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002I|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110J|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002K|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110L|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002M|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110N|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|1002O|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            TransId.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|1110P|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");

            // The count argument is 20, equal to the number of rows appended to this second
            // section from the first TEST row onward.
            TransId.AppendLine(OCACIAF.getDataEnd(false, 20000, 1400, 20));
            jsonTransactionListing.Add(ConvertStringToBase64String(TransId));//add to list


            int Total_Rows = jsonTransactionListing.Count();
            int jsonPageNumber = 1;

            Guid uniqueGIUD = Guid.NewGuid();
            string sessionId = uniqueGIUD.ToString();


            List<string> jsonTransactionListingReturn = new List<string>();
            foreach (string col in jsonTransactionListing)// each col is a json Transaction page
            {

                JavaScriptSerializer serializer = new JavaScriptSerializer();

                // The period in Request spans three months, unlike the one-month periods used by
                // the other samples.
                string jsonText = serializer.Serialize(new
                {
                    Request = new
                    {
                        GstRegNum = "198300477M",
                        TaxPayerRegNum = "198300477M",
                        Period_FromDate = "2017-07-01",//Period_FromDate
                        Period_ToDate = "2017-09-30"//To
                    },
                    TransHeader = new
                    {
                        SessionGuid = sessionId,// unique session id
                        jsonPage = jsonPageNumber.ToString(),//json page number
                        TransPage = Total_Rows.ToString(),// json page total
                        jsonContent = col,// json content
                        SystemDate = "2017-11-01",
                        BIZVersion = "IAFv2.0.0"
                    }

                });
                jsonTransactionListingReturn.Add(jsonText);
                jsonPageNumber++;

            }
            return jsonTransactionListingReturn;
        }
        /// <summary>
        /// Turns the builder's full text into UTF-8 bytes and returns their standard Base64 form; n
        /// bytes give 4 × ceil(n/3) characters, so 10 bytes give 16 characters with padding.
        /// </summary>
        private string ConvertStringToBase64String(StringBuilder sb)
        {
            // UTF-8 encodes any non-ASCII characters as several bytes each, so the Base64 length
            // grows with the byte count and not with the character count.
            byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
            return Convert.ToBase64String(bytes);
        }
        #endregion

        #region 界面控制

        /// <summary>
        /// Both buttons of the refund pair run the same check on radRefundYes, so the box's state
        /// depends only on whether Yes is selected, whichever button was clicked.
        /// </summary>
        private void radRefundYes_Click(object sender, EventArgs e)
        {
            if (radRefundYes.Checked == true)
            {
                txtBox10.Enabled = true;
            }
            else
            {
                // The text is reset to 0.00 before the box is disabled, so a disabled box never
                // keeps an amount typed earlier.
                txtBox10.Text = "0.00";
                txtBox10.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the Yes button, not the No button that was clicked; after No is chosen, Yes is
        /// normally unchecked, so this path resets and disables txtBox10.
        /// </summary>
        private void radRefundNo_Click(object sender, EventArgs e)
        {
            if (radRefundYes.Checked == true)
            {
                txtBox10.Enabled = true;
            }
            else
            {
                txtBox10.Text = "0.00";
                txtBox10.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as the refund pair: txtBox11 is editable only while radBadYes is checked,
        /// and otherwise shows 0.00 and is disabled.
        /// </summary>
        private void radBadYes_Click(object sender, EventArgs e)
        {
            if (radBadYes.Checked == true)
            {
                txtBox11.Enabled = true;
            }
            else
            {
                txtBox11.Text = "0.00";
                txtBox11.Enabled = false;
            }
        }

        /// <summary>
        /// Tests radBadYes rather than the sender, so both handlers of this pair always leave
        /// txtBox11 in the same state for a given selection.
        /// </summary>
        private void radBadNo_Click(object sender, EventArgs e)
        {
            if (radBadYes.Checked == true)
            {
                txtBox11.Enabled = true;
            }
            else
            {
                txtBox11.Text = "0.00";
                txtBox11.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for txtBox12: it is enabled with Yes and reset to 0.00 and disabled
        /// otherwise.
        /// </summary>
        private void radPreYes_Click(object sender, EventArgs e)
        {
            if (radPreYes.Checked == true)
            {
                txtBox12.Enabled = true;
            }
            else
            {
                txtBox12.Text = "0.00";
                txtBox12.Enabled = false;
            }
        }

        /// <summary>
        /// Also reads radPreYes, so a click on No disables txtBox12 once Yes is no longer checked.
        /// </summary>
        private void radPreNo_Click(object sender, EventArgs e)
        {
            if (radPreYes.Checked == true)
            {
                txtBox12.Enabled = true;
            }
            else
            {
                txtBox12.Text = "0.00";
                txtBox12.Enabled = false;
            }
        }

        /// <summary>
        /// When Yes is selected, copies txtBox08 into txtBox14, normalizes txtBox15, shows 14 + 15
        /// in txtBox16 and unlocks 15 and 17; otherwise it clears all four boxes and locks 15 and
        /// 17.
        /// </summary>
        private void radIGDSYes_Click(object sender, EventArgs e)
        {
            if (radIGDSYes.Checked == true)
            {
                // txtBox14 takes txtBox08's text as it stands, without reformatting.
                txtBox14.Text = txtBox08.Text;
                // txtBox15 is reformatted before the sum is taken, so txtBox16 is computed from
                // the same value that txtBox15 now shows; for example 14 = 1000 and 15 = 70 give
                // 1,070.00 in 16.
                txtBox15.Text = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("#,##0.00");
                txtBox16.Text = (JALRABEXConvert.ToDecimal(txtBox14.Text) + JALRABEXConvert.ToDecimal(txtBox15.Text)).ToString("#,##0.00");
                // txtBox17 is read as a whole number through ToInt32 and shown with two decimals,
                // so a value such as 12 appears as 12.00.
                txtBox17.Text = JALRABEXConvert.ToInt32(txtBox17.Text).ToString("#,##0.00");
                txtBox15.Enabled = true;
                txtBox17.Enabled = true;
            }
            else
            {
                // The boxes are emptied rather than set to 0.00, unlike the refund, bad debt and
                // pre-registration boxes.
                txtBox14.Text = "";
                txtBox15.Text = "";
                txtBox16.Text = "";
                txtBox17.Text = "";
                txtBox15.Enabled = false;
                txtBox17.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the same check on radIGDSYes as the Yes handler, so both buttons produce the same
        /// box states for a given selection.
        /// </summary>
        private void radIGDSNo_Click(object sender, EventArgs e)
        {
            if (radIGDSYes.Checked == true)
            {
                txtBox14.Text = txtBox08.Text;
                txtBox15.Text = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("#,##0.00");
                txtBox16.Text = (JALRABEXConvert.ToDecimal(txtBox14.Text) + JALRABEXConvert.ToDecimal(txtBox15.Text)).ToString("#,##0.00");
                txtBox17.Text = JALRABEXConvert.ToInt32(txtBox17.Text).ToString("#,##0.00");
                txtBox15.Enabled = true;
                txtBox17.Enabled = true;
            }
            else
            {
                txtBox14.Text = "";
                txtBox15.Text = "";
                txtBox16.Text = "";
                txtBox17.Text = "";
                txtBox15.Enabled = false;
                txtBox17.Enabled = false;
            }
        }

        /// <summary>
        /// After validation, the typed text is turned into a decimal, rounded to 2 places and shown
        /// with grouping, e.g. 1234.5 shows as 1,234.50 in a culture that groups with commas.
        /// </summary>
        private void txtBox10_Validated(object sender, EventArgs e)
        {
            decimal decValue = JALRABEXConvert.ToDecimal(txtBox10.Text);
            decValue = JALRABEXMath.Round(decValue, 2);
            txtBox10.Text = decValue.ToString("#,##0.00");
            // Tag keeps the rounded decimal itself next to the formatted text, so the numeric
            // value can be read back without parsing the display string.
            txtBox10.Tag = decValue;
        }

        /// <summary>
        /// Same normalization as txtBox10: parse, round to 2 places, display with grouping and two
        /// decimals, and store the decimal in Tag.
        /// </summary>
        private void txtBox11_Validated(object sender, EventArgs e)
        {
            decimal decValue = JALRABEXConvert.ToDecimal(txtBox11.Text);
            decValue = JALRABEXMath.Round(decValue, 2);
            txtBox11.Text = decValue.ToString("#,##0.00");
            txtBox11.Tag = decValue;
        }

        /// <summary>
        /// Same normalization applied to txtBox12, the box enabled by radPreYes.
        /// </summary>
        private void txtBox12_Validated(object sender, EventArgs e)
        {
            decimal decValue = JALRABEXConvert.ToDecimal(txtBox12.Text);
            decValue = JALRABEXMath.Round(decValue, 2);
            txtBox12.Text = decValue.ToString("#,##0.00");
            txtBox12.Tag = decValue;
        }

        /// <summary>
        /// Besides normalizing its own value, this handler recomputes txtBox16, so the total
        /// follows every validated change to txtBox15.
        /// </summary>
        private void txtBox15_Validated(object sender, EventArgs e)
        {
            decimal decValue = JALRABEXConvert.ToDecimal(txtBox15.Text);
            decValue = JALRABEXMath.Round(decValue, 2);
            txtBox15.Text = decValue.ToString("#,##0.00");
            txtBox15.Tag = decValue;
            // The sum is taken after txtBox15's text has been rewritten, so it uses the rounded
            // two-decimal value; for example 1000.00 in 14 and 70.126 typed in 15 give 70.13 and a
            // total of 1,070.13.
            txtBox16.Text = (JALRABEXConvert.ToDecimal(txtBox14.Text) + JALRABEXConvert.ToDecimal(txtBox15.Text)).ToString("#,##0.00");
        }

        /// <summary>
        /// Runs on every text change; the value is read as a whole number through ToInt32, shown
        /// with grouping and no decimals, and stored in Tag as a decimal.
        /// </summary>
        private void txtBox17_TextChanged(object sender, EventArgs e)
        {
            // The Int32 result is widened to decimal, so Tag holds a decimal even though only
            // whole numbers come out; for example 1234 is shown as 1,234.
            decimal decValue = JALRABEXConvert.ToInt32(txtBox17.Text);
            txtBox17.Text = decValue.ToString("#,##0");
            txtBox17.Tag = decValue;
        }
        #endregion
    }
}
