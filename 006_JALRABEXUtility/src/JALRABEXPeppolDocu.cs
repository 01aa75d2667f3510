/*
 * Records Peppol document sends per company in jalrabexPeppolDocu and creates the table on first
 * use. SaveStatus charges one Peppol credit the first time a document number is saved. It then
 * reads the stored UBL Invoice or CreditNote XML and inserts a row with the whole XML, the
 * customer party section and the given status.
 */
using System;
using System.Data;
using System.Xml;

namespace JALRABEX.Utility
{
    public class JALRABEXPeppolDocu
    {
        /// <summary>
        /// SCHEMA_ID() without an argument returns the caller's default schema, so a table of this
        /// name in any other schema is not found and a new one is created.
        /// </summary>
        public static void CheckTable()
        {
            string sql = "SELECT * FROM sys.tables where name = 'jalrabexPeppolDocu' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            if (dt.Rows.Count==0)
            {
                sql = "CREATE TABLE [jalrabexPeppolDocu](" + Environment.NewLine +
                    "  [sCompanyCode] [nvarchar](4) NOT NULL," + Environment.NewLine +
                    "  [sDocuType] [nvarchar](2) NOT NULL," + Environment.NewLine +
                    "  [sDocuNum] [nvarchar](20) NOT NULL," + Environment.NewLine +
                    "  [sPeppolType] [nvarchar](20) NOT NULL," + Environment.NewLine +
                    "  [sUID] [nvarchar](50) NOT NULL," + Environment.NewLine +
                    "  [dtDateTime] [datetime] NOT NULL," + Environment.NewLine +
                    "  [sBPInfo] [nvarchar](max) NOT NULL," + Environment.NewLine +
                    "  [sInfo] [nvarchar](max) NOT NULL," + Environment.NewLine +
                    "  [sStatus] [nvarchar](max) NOT NULL" + Environment.NewLine +
                    ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                JALRABEXUtility.executeSqlQuery(sql);
            }
        }
        /// <summary>
        /// Every call inserts a new row, so repeated status saves for one document build up a
        /// history instead of updating an existing row.
        /// </summary>
        public static void SaveStatus( string sDocuType, string sDocuNum, string sPeppolType, string uuid, string datetime, string status)
        {
            CheckTable();
            // Single quotes in the document type and number are doubled so they stay inside the
            // literals, and null values become empty strings.
            string sql = "SELECT TOP 1 * FROM [jalrabexPeppolDocu] WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = '" + (sDocuType ?? "").Replace("'", "''") + "' AND sDocuNum = '" + (sDocuNum ?? "").Replace("'", "''") + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            // A credit is taken only when no row exists yet for this company, type and number;
            // later saves for the same document insert rows without charging again.
            if (dt.Rows.Count == 0)
            {
                JALRABEXPeppolCredit peppolcredit = new JALRABEXPeppolCredit();
                peppolcredit.Load();
                peppolcredit.Credit--;
                peppolcredit.Save();
            }

            string data = "";
            string bpdata = "";
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            // The prefixes have to be registered here for the cac: XPath below to resolve inside
            // the UBL namespaces.
            nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");            
            // Only "IV" and "CN" read XML; any other type stores empty BPInfo and Info.
            if ( sDocuType == "IV")
            {
                XmlDocument doc1 = new XmlDocument();
                doc1.XmlResolver = null;
                // Reads the invoice XML from the location held in CurrentAccess.sPeppolInvoice,
                // and BPInfo keeps only the inner XML of the first AccountingCustomerParty.
                doc1.Load(CurrentAccess.sPeppolInvoice);
                data = doc1.OuterXml;
                XmlNode path = doc1.GetElementsByTagName("Invoice")[0];
                XmlNode cinfo = path.SelectNodes("cac:AccountingCustomerParty", nsmgr)[0];
                bpdata = cinfo.InnerXml;
            }
            else if ( sDocuType == "CN")
            {
                XmlDocument doc1 = new XmlDocument();
                doc1.XmlResolver = null;
                doc1.Load(CurrentAccess.sPeppolCredit);
                data = doc1.OuterXml;
                XmlNode path = doc1.GetElementsByTagName("CreditNote")[0];
                XmlNode cinfo = path.SelectNodes("cac:AccountingCustomerParty", nsmgr)[0];
                bpdata = cinfo.InnerXml;
            }
            sql = "INSERT INTO [jalrabexPeppolDocu] (sCompanyCode, sDocuType, sDocuNum, sPeppolType, sUID, dtDateTime, sBPInfo, sInfo, sStatus)" + Environment.NewLine +
                "VALUES( @CompanyCode, @DocuType, @DocuNum, @PeppolType, @uuid, @datetime, @BPInfo, @Info, @status)";

            System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> pList = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
            pList.Add(new System.Data.SqlClient.SqlParameter("CompanyCode", CurrentAccess.sCompanyCode));
            pList.Add(new System.Data.SqlClient.SqlParameter("DocuType", sDocuType));
            pList.Add(new System.Data.SqlClient.SqlParameter("DocuNum", sDocuNum ?? ""));
            pList.Add(new System.Data.SqlClient.SqlParameter("PeppolType", sPeppolType));
            pList.Add(new System.Data.SqlClient.SqlParameter("uuid", uuid));
            pList.Add(new System.Data.SqlClient.SqlParameter("datetime", datetime));
            pList.Add(new System.Data.SqlClient.SqlParameter("BPInfo", bpdata));
            pList.Add(new System.Data.SqlClient.SqlParameter("Info", data));
            pList.Add(new System.Data.SqlClient.SqlParameter("status", status));
            // All values go through parameters, and this single insert writes one row for each
            // call.
            JALRABEXUtility.executeSqlQuery(sql, pList.ToArray());            

        }
    }
}
