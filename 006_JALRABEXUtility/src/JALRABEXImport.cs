/*
 * Builds and runs SQL that lets a document screen pull data from earlier documents of the same
 * company. loadDocument lists candidate source documents as two columns, ID and Document, filtered
 * by header flags and, for many codes, by how much of each source quantity other documents have
 * already used. loadDetail then turns the lines of one chosen source, found by that numeric ID,
 * into a fixed set of Import columns shaped for the target document type. A second loadDetail
 * overload lists open or settled ledger amounts for one business partner. Rows of the document
 * numbered sDocu are left out of every "already used" total that takes sDocu.
 */
using JALRABEX.BusinessLayer;
using System;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Holds no fields; every member is static, so results depend only on the arguments plus two
    /// shared values read at call time: CurrentAccess.sCompanyCode, which the list and ledger
    /// queries filter on, and the hasMultiUOM flag, which picks the detail column layout. Each
    /// public method builds its SQL by string concatenation and hands it to JALRABEXUtility.
    /// </summary>
    public class JALRABEXImport
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara. A null input returns null, and concatenating a null string in C# adds
        /// nothing, so a null code ends up compared with an empty literal.
        /// </summary>
        private static string escapeSQL(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the documents the user can import from, as an ID and Document column pair. sType
        /// picks the source-to-target pair and the variant; sBP, sCurrency and isInclusive must
        /// match the source header; sSearch narrows by document number; sDocu names the target
        /// document whose own detail lines are left out of the used-quantity totals. iTop caps the
        /// row count when it is positive.
        /// </summary>
        public static DataSet loadDocument(string sType, int iTop, string sBP, string sCurrency, bool isInclusive, string sSearch, string sDocu)
        {
            DataSet dataSet;
            string sql;
            // A single space keeps the SELECT keyword and the first column apart when no row limit
            // applies.
            string top = " ";
            // sBP, sCurrency and sDocu are placed inside quoted literals below, so they are
            // escaped first; sSearch is handled separately by ToSQLLikeString.
            sBP = escapeSQL(sBP);
            sCurrency = escapeSQL(sCurrency);
            sDocu = escapeSQL(sDocu);
            // Any iTop of zero or below means no limit; iTop = 25 gives "SELECT TOP(25) iQO_id
            // ...".
            if (iTop > 0) top = " TOP(" + iTop.ToString() + ") ";
            // Codes ending in _00 check only header flags. Codes ending in _10 or _0 keep sources
            // whose summed line quantity still differs from what other documents have taken, and
            // codes ending in _11 or _1 keep sources where the two totals are equal. Within each
            // pair the SQL differs only in that last comparison.
            switch (sType)
            {
                case "QO_PI":
                    //Quotation to Sales Invoice
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document FROM jalrabexQO ";
                    // Convert.ToByte turns the bool into 1 or 0 so it can be compared with the
                    // bit-style inclusive flag column.
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isQOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 ";
                    // An empty search string skips the number filter, so all matching documents
                    // are listed.
                    if (sSearch != "") sql += "AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    // With no aggregate in the select list, this GROUP BY only folds repeated ID
                    // and number pairs into one row.
                    sql += "GROUP BY iQO_id, sQONum ";
                    // Descending order on the number string puts the highest numbers first,
                    // subject to text rather than numeric ordering.
                    sql += "ORDER BY sQONum DESC ";
                    break;
                // Unlike QO_PI, this variant also requires isQOInvoice = 0 and isQOContract = 0,
                // so contract quotations only appear through the _10 and _11 codes.
                case "QO_DO_00":
                    //Purchase Quotation to Delivery Order (without reference)
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document FROM jalrabexQO ";
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isQOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 0 AND isQOContract = 0 ";
                    if (sSearch != "") sql += "AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iQO_id, sQONum ";
                    sql += "ORDER BY sQONum DESC ";
                    break;
                // Two derived tables are joined: a sums the quotation's own line quantities per
                // header, and b sums the delivery order quantities that point back at each
                // quotation number. The outer WHERE then compares the two totals.
                case "QO_DO_10":
                    //Purchase Quotation to Delivery Order (with reference, with outstanding qty)
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document ";
                    // The LEFT OUTER JOIN keeps a header that has no detail lines; its nQOQty is
                    // then NULL, which the ISNULL in the outer WHERE treats as zero.
                    sql += "FROM (SELECT iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode, SUM(nQODtlQty) AS nQOQty FROM jalrabexQO ";
                    sql += "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
                    sql += "WHERE jalrabexQO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isQOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 0 AND isQOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexQO.sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode) a ";
                    // Delivery order lines are grouped by the quotation number they reference, so
                    // b.nDOQty is the quantity already delivered against it. Lines of delivery
                    // order sDocu are excluded so the order being worked on does not count against
                    // its own source.
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sDODtlRefNum, SUM(nDODtlQty) AS nDOQty " +
                        " FROM jalrabexDODtl WHERE sDONum <> '" + sDocu + "' GROUP BY sCompanyCode, sDODtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sDODtlRefNum = a.sQONum ";
                    // Example: a quotation with lines of 6 and 4 gives nQOQty = 10; other delivery
                    // orders referencing it total 7, so 10 - 7 = 3 and the quotation is listed. A
                    // quotation nothing refers to has no b row, giving 10 - 0 = 10.
                    sql += "WHERE ISNULL(nQOQty, 0) - ISNULL(nDOQty, 0) <> 0 ";
                    sql += "ORDER BY sQONum DESC ";
                    break;
                // Same query as QO_DO_10 with the final test inverted, so it lists contract
                // quotations whose quantity is fully taken by other delivery orders.
                case "QO_DO_11":
                    //Purchase Quotation to Delivery Order (with reference, without outstanding qty)
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document ";
                    sql += "FROM (SELECT iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode, SUM(nQODtlQty) AS nQOQty FROM jalrabexQO ";
                    sql += "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
                    sql += "WHERE jalrabexQO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isQOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 0 AND isQOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexQO.sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sDODtlRefNum, SUM(nDODtlQty) AS nDOQty " +
                        " FROM jalrabexDODtl WHERE sDONum <> '" + sDocu + "' GROUP BY sCompanyCode, sDODtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sDODtlRefNum = a.sQONum ";
                    // Equal totals keep the row here; a quotation with 10 ordered and 10 delivered
                    // elsewhere shows up in this list but not in QO_DO_10.
                    sql += "WHERE ISNULL(nQOQty, 0) - ISNULL(nDOQty, 0) = 0 ";
                    sql += "ORDER BY sQONum DESC ";
                    break;

                // Requires isQOInvoice = 1 and isQOContract = 0 and does no quantity check,
                // mirroring QO_DO_00 for invoices.
                case "QO_IV_00":
                    //Purchase Quotation to Purchase Invoice (without reference)
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document FROM jalrabexQO ";
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isQOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 0 ";
                    if (sSearch != "") sql += "AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iQO_id, sQONum ";
                    sql += "ORDER BY sQONum DESC ";
                    break;
                // Same shape as QO_DO_10, but the used quantity comes from invoice detail lines
                // referencing the quotation, and the header must carry isQOInvoice = 1.
                case "QO_IV_10":
                    //Purchase Quotation to Purchase Invoice (with reference, with outstanding qty)
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document ";
                    sql += "FROM (SELECT iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode, SUM(nQODtlQty) AS nQOQty FROM jalrabexQO ";
                    sql += "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
                    sql += "WHERE jalrabexQO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isQOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexQO.sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode) a ";
                    // Invoice lines belonging to invoice sDocu are left out, so that invoice's own
                    // lines do not reduce the outstanding quantity.
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nIVQty " +
                        " FROM jalrabexIVDtl WHERE sIVNum <> '" + sDocu + "' GROUP BY sCompanyCode, sIVDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sIVDtlRefNum = a.sQONum ";
                    sql += "WHERE ISNULL(nQOQty, 0) - ISNULL(nIVQty, 0) <> 0 ";
                    sql += "ORDER BY sQONum DESC ";
                    break;
                // Lists invoice-type contract quotations whose full quantity is already covered by
                // other invoices.
                case "QO_IV_11":
                    //Purchase Quotation to Purchase Invoice (with reference, without outstanding qty)
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document ";
                    sql += "FROM (SELECT iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode, SUM(nQODtlQty) AS nQOQty FROM jalrabexQO ";
                    sql += "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
                    sql += "WHERE jalrabexQO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isQOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexQO.sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iQO_id, jalrabexQO.sQONum, jalrabexQO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nIVQty " +
                        " FROM jalrabexIVDtl WHERE sIVNum <> '" + sDocu + "' GROUP BY sCompanyCode, sIVDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sIVDtlRefNum = a.sQONum ";
                    sql += "WHERE ISNULL(nQOQty, 0) - ISNULL(nIVQty, 0) = 0 ";
                    sql += "ORDER BY sQONum DESC ";
                    break;

                // The delivery order header only has to be non-void and match partner, currency
                // and the inclusive flag; no approval, close or contract flag is tested. Its line
                // total is compared with invoice quantities that reference the delivery order
                // number.
                case "DO_IV_0":
                    //Delivery Order to Purchase Invoice (without reference)
                    sql = "SELECT" + top + "iDO_id AS ID, sDONum AS Document ";
                    sql += "FROM (SELECT iDO_id, jalrabexDO.sDONum, jalrabexDO.sCompanyCode, SUM(nDODtlQty) AS nDOQty FROM jalrabexDO ";
                    sql += "LEFT OUTER JOIN jalrabexDODtl ON jalrabexDO.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexDO.sDONum = jalrabexDODtl.sDONum ";
                    sql += "WHERE jalrabexDO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isDOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isDOVoid = 0 ";
                    if (sSearch != "") sql += "AND jalrabexDO.sDONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iDO_id, jalrabexDO.sDONum, jalrabexDO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nIVQty " +
                        " FROM jalrabexIVDtl WHERE sIVNum <> '" + sDocu + "' GROUP BY sCompanyCode, sIVDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sIVDtlRefNum = a.sDONum ";
                    // Example: a delivery order of 12 with 5 already invoiced elsewhere gives 12 -
                    // 5 = 7, so it stays in this list.
                    sql += "WHERE ISNULL(nDOQty, 0) - ISNULL(nIVQty, 0) <> 0 ";
                    sql += "ORDER BY sDONum DESC ";
                    break;
                // Lists delivery orders whose quantity is fully matched by other invoices; only
                // the final comparison differs from DO_IV_0.
                case "DO_IV_1":
                    //Delivery Order to Purchase Invoice (with reference)
                    sql = "SELECT" + top + "iDO_id AS ID, sDONum AS Document ";
                    sql += "FROM (SELECT iDO_id, jalrabexDO.sDONum, jalrabexDO.sCompanyCode, SUM(nDODtlQty) AS nDOQty FROM jalrabexDO ";
                    sql += "LEFT OUTER JOIN jalrabexDODtl ON jalrabexDO.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexDO.sDONum = jalrabexDODtl.sDONum ";
                    sql += "WHERE jalrabexDO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isDOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isDOVoid = 0 ";
                    if (sSearch != "") sql += "AND jalrabexDO.sDONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iDO_id, jalrabexDO.sDONum, jalrabexDO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nIVQty " +
                        " FROM jalrabexIVDtl WHERE sIVNum <> '" + sDocu + "' GROUP BY sCompanyCode, sIVDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sIVDtlRefNum = a.sDONum ";
                    sql += "WHERE ISNULL(nDOQty, 0) - ISNULL(nIVQty, 0) = 0 ";
                    sql += "ORDER BY sDONum DESC ";
                    break;

                // Non-contract, non-invoice purchase orders that are approved, open and not void;
                // no quantity check is made.
                case "PO_RO_00":
                    //Purchase Order to Returned Order (without reference)
                    sql = "SELECT" + top + "iPO_id AS ID, sPONum AS Document FROM jalrabexPO ";
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isPOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 0 AND isPOContract = 0 ";
                    if (sSearch != "") sql += "AND sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPO_id, sPONum ";
                    sql += "ORDER BY sPONum DESC ";
                    break;
                // Contract purchase orders with isPOInvoice = 0, kept while their line total
                // differs from the return order quantities referencing them.
                case "PO_RO_10":
                    //Purchase Order to Returned Order (with reference, with outstanding qty)
                    sql = "SELECT" + top + "iPO_id AS ID, sPONum AS Document ";
                    sql += "FROM (SELECT iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode, SUM(nPODtlQty) AS nPOQty FROM jalrabexPO ";
                    sql += "LEFT OUTER JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
                    sql += "WHERE jalrabexPO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isPOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 0 AND isPOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexPO.sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode) a ";
                    // Return order lines of document sDocu are excluded from the referenced total.
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sRODtlRefNum, SUM(nRODtlQty) AS nROQty " + 
                        " FROM jalrabexRODtl WHERE sRONum <> '" + sDocu + "' GROUP BY sCompanyCode, sRODtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sRODtlRefNum = a.sPONum ";
                    sql += "WHERE ISNULL(nPOQty, 0) - ISNULL(nROQty, 0) <> 0 ";
                    sql += "ORDER BY sPONum DESC ";
                    break;
                // Same as PO_RO_10 but keeps purchase orders whose referenced return quantity
                // equals their own total.
                case "PO_RO_11":
                    //Purchase Order to Returned Order (with reference, without outstanding qty)
                    sql = "SELECT" + top + "iPO_id AS ID, sPONum AS Document ";
                    sql += "FROM (SELECT iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode, SUM(nPODtlQty) AS nPOQty FROM jalrabexPO ";
                    sql += "LEFT OUTER JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
                    sql += "WHERE jalrabexPO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isPOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 0 AND isPOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexPO.sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sRODtlRefNum, SUM(nRODtlQty) AS nROQty " +
                        " FROM jalrabexRODtl WHERE sRONum <> '" + sDocu + "' GROUP BY sCompanyCode, sRODtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sRODtlRefNum = a.sPONum ";
                    sql += "WHERE ISNULL(nPOQty, 0) - ISNULL(nROQty, 0) = 0 ";
                    sql += "ORDER BY sPONum DESC ";
                    break;

                // Like PO_RO_00 except that isPOInvoice must be 1.
                case "PO_SI_00":
                    //Purchase Order to Sales Invoice (without reference)
                    sql = "SELECT" + top + "iPO_id AS ID, sPONum AS Document FROM jalrabexPO ";
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isPOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 1 AND isPOContract = 0 ";
                    if (sSearch != "") sql += "AND sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPO_id, sPONum ";
                    sql += "ORDER BY sPONum DESC ";
                    break;
                // Contract purchase orders with isPOInvoice = 1, compared against sales invoice
                // quantities referencing them, with sales invoice sDocu left out.
                case "PO_SI_10":
                    //Purchase Order to Sales Invoice (with reference, with outstanding qty)
                    sql = "SELECT" + top + "iPO_id AS ID, sPONum AS Document ";
                    sql += "FROM (SELECT iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode, SUM(nPODtlQty) AS nPOQty FROM jalrabexPO ";
                    sql += "LEFT OUTER JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
                    sql += "WHERE jalrabexPO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isPOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 1 AND isPOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexPO.sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sSIDtlRefNum, SUM(nSIDtlQty) AS nSIQty " +
                        " FROM jalrabexSIDtl WHERE sSINum <> '" + sDocu + "' GROUP BY sCompanyCode, sSIDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sSIDtlRefNum = a.sPONum ";
                    sql += "WHERE ISNULL(nPOQty, 0) - ISNULL(nSIQty, 0) <> 0 ";
                    sql += "ORDER BY sPONum DESC ";
                    break;
                // Keeps the purchase orders that PO_SI_10 drops, those whose quantity is fully
                // covered.
                case "PO_SI_11":
                    //Purchase Order to Sales Invoice (with reference, without outstanding qty)
                    sql = "SELECT" + top + "iPO_id AS ID, sPONum AS Document ";
                    sql += "FROM (SELECT iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode, SUM(nPODtlQty) AS nPOQty FROM jalrabexPO ";
                    sql += "LEFT OUTER JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
                    sql += "WHERE jalrabexPO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isPOInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 1 AND isPOContract = 1 ";
                    if (sSearch != "") sql += "AND jalrabexPO.sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPO_id, jalrabexPO.sPONum, jalrabexPO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sSIDtlRefNum, SUM(nSIDtlQty) AS nSIQty " +
                        " FROM jalrabexSIDtl WHERE sSINum <> '" + sDocu + "' GROUP BY sCompanyCode, sSIDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sSIDtlRefNum = a.sPONum ";
                    sql += "WHERE ISNULL(nPOQty, 0) - ISNULL(nSIQty, 0) = 0 ";
                    sql += "ORDER BY sPONum DESC ";
                    break;

                // Any non-void return order matching partner, currency and inclusive flag, kept
                // while its line total differs from the sales invoice quantities that reference
                // it.
                case "RO_SI_0":
                    //Returned Order to Sales Invoice (without reference)
                    sql = "SELECT" + top + "iRO_id AS ID, sRONum AS Document ";
                    sql += "FROM (SELECT iRO_id, jalrabexRO.sRONum, jalrabexRO.sCompanyCode, SUM(nRODtlQty) AS nROQty FROM jalrabexRO ";
                    sql += "LEFT OUTER JOIN jalrabexRODtl ON jalrabexRO.sCompanyCode = jalrabexRODtl.sCompanyCode AND jalrabexRO.sRONum = jalrabexRODtl.sRONum ";
                    sql += "WHERE jalrabexRO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isROInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isROVoid = 0 ";
                    if (sSearch != "") sql += "AND jalrabexRO.sRONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iRO_id, jalrabexRO.sRONum, jalrabexRO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sSIDtlRefNum, SUM(nSIDtlQty) AS nSIQty " +
                        " FROM jalrabexSIDtl WHERE sSINum <> '" + sDocu + "' GROUP BY sCompanyCode, sSIDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sSIDtlRefNum = a.sRONum ";
                    sql += "WHERE ISNULL(nROQty, 0) - ISNULL(nSIQty, 0) <> 0 ";
                    sql += "ORDER BY sRONum DESC ";
                    break;
                // Return orders whose full quantity is already matched by other sales invoices.
                case "RO_SI_1":
                    //Returned Order to Sales Invoice (with reference)
                    sql = "SELECT" + top + "iRO_id AS ID, sRONum AS Document ";
                    sql += "FROM (SELECT iRO_id, jalrabexRO.sRONum, jalrabexRO.sCompanyCode, SUM(nRODtlQty) AS nROQty FROM jalrabexRO ";
                    sql += "LEFT OUTER JOIN jalrabexRODtl ON jalrabexRO.sCompanyCode = jalrabexRODtl.sCompanyCode AND jalrabexRO.sRONum = jalrabexRODtl.sRONum ";
                    sql += "WHERE jalrabexRO.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isROInclusive = " + Convert.ToByte(isInclusive) + " ";
                    sql += "AND isROVoid = 0 ";
                    if (sSearch != "") sql += "AND jalrabexRO.sRONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iRO_id, jalrabexRO.sRONum, jalrabexRO.sCompanyCode) a ";
                    sql += "LEFT OUTER JOIN (SELECT sCompanyCode, sSIDtlRefNum, SUM(nSIDtlQty) AS nSIQty " +
                        " FROM jalrabexSIDtl WHERE sSINum <> '" + sDocu + "' GROUP BY sCompanyCode, sSIDtlRefNum) b ";
                    sql += "ON b.sCompanyCode = a.sCompanyCode AND b.sSIDtlRefNum = a.sRONum ";
                    sql += "WHERE ISNULL(nROQty, 0) - ISNULL(nSIQty, 0) = 0 ";
                    sql += "ORDER BY sRONum DESC ";
                    break;

                // Both targets share one query: non-void packing lists for the partner, currency
                // and inclusive flag, with no quantity check. The extra leading space before
                // iPI_id only adds whitespace to the SQL.
                case "PI_DO":
                case "PI_IV":
                    //Packing List to Delivery Order & Purchase Invoice 
                    sql = "SELECT" + top + " iPI_id AS ID, sPINum AS Document FROM jalrabexPI ";
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "' AND isPIInclusive = " + Convert.ToByte(isInclusive) + " AND isPIVoid = 0 ";
                    if (sSearch != "") sql += "AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPI_id, sPINum ";
                    sql += "ORDER BY sPINum DESC ";
                    break;

                // Unknown codes leave sql empty, which the check below turns into an empty result
                // instead of a query.
                default:
                    sql = "";
                    break;
            }
            // An empty sql means no known code matched; callers still get a DataSet with the same
            // ID and Document column names, only with no rows and without any database call.
            if (sql == "")
                dataSet = JALRABEXUtility.createDataSet(new string[] { "ID", "Document" });
            else
                dataSet = JALRABEXUtility.getDataSet(sql, false);
            return dataSet;
        }


        /// <summary>
        /// Lighter variant for codes where the source is not tied to a partner or currency: it
        /// takes no sBP, sCurrency or inclusive argument and filters only on company, status flags
        /// and the search text. sDocu is accepted but no case here uses it.
        /// </summary>
        public static DataSet loadDocument(string sType, int iTop, string sSearch, string sDocu)
        {
            DataSet dataSet;
            string sql;
            string top = " ";
            // Same TOP rule as the other overload: only a positive iTop adds a row limit.
            if (iTop > 0) top = " TOP(" + iTop.ToString() + ") ";
            switch (sType)
            {
                // Approved, open, non-void quotations of the company, with no partner, currency or
                // quantity filter.
                case "QO_PO":
                    //Quotation to Packing List
                    sql = "SELECT" + top + "iQO_id AS ID, sQONum AS Document FROM jalrabexQO ";
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 ";
                    if (sSearch != "") sql += "AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iQO_id, sQONum ";
                    sql += "ORDER BY sQONum DESC ";
                    break;
                // Every non-void packing list of the company, with only the optional number
                // search.
                case "PI_PO":
                case "PI_SI":
                    //Packing List to Purchase Order & Sales Invoice 
                    sql = "SELECT" + top + " iPI_id AS ID, sPINum AS Document FROM jalrabexPI ";
                    sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isPIVoid = 0 ";
                    if (sSearch != "") sql += "AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                    sql += "GROUP BY iPI_id, sPINum ";
                    sql += "ORDER BY sPINum DESC ";
                    break;

                default:
                    sql = "";
                    break;
            }
            // As in the other overload, an unmatched code returns the empty two-column shape with
            // no database call.
            if (sql == "")
                dataSet = JALRABEXUtility.createDataSet(new string[] { "ID", "Document" });
            else
                dataSet = JALRABEXUtility.getDataSet(sql, false);
            return dataSet;
        }

        /// <summary>
        /// Fills one table with the lines of the source header whose numeric ID is iId, reshaped
        /// into Import columns. The table layout comes from the target code, the two characters
        /// after the underscore in sType, and the query and column mapping come from the full
        /// five-character code. sDocu is left out of the consumed totals for codes that compute
        /// outstanding amounts.
        /// </summary>
        public static DataSet loadDetail(string sType, int iId, string sDocu)
        {
            DataSet dataSet;
            // Escaped because it is placed inside quoted literals in the subqueries that sum lines
            // of other documents.
            sDocu = escapeSQL(sDocu);
            // Two parallel layouts exist; the multi-UOM one adds an ImportUOMCode column and
            // otherwise keeps the same columns. Every case in the second switch that writes
            // ImportUOMCode checks this same flag, so it never writes to a column the single-UOM
            // layout lacks.
            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
            {//Multi Unit of Measurement
                // Reads characters 3 and 4, so "QO_DO" gives "DO" and "PI_SI" gives "SI". sType
                // must be at least five characters long, or Substring throws
                // ArgumentOutOfRangeException.
                switch (sType.Substring(3, 2))
                {
                    // Shape used by QO_PI: no ImportLine or ImportNum columns, so rows built for
                    // this target never carry a link back to a source line.
                    case "PI": //packing List
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportSN", "ImportItem", "ImportDescription",
                        "ImportQty", "ImportPrice",  "ImportTPrice", "ImportUOMCode", 
                        "ImportUOM", "ImportDiscPct", "ImportDiscAmt", "ImportTax",  "ImportJob", "ImportRemark", "ImportIsRemark" });
                        break;

                    // Shape used by QO_DO and PI_DO; it has ImportLine and ImportNum for the
                    // source link plus outstanding quantity, discount and total columns, but no
                    // ImportRefDocu.
                    case "DO": //delivery order
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportDescription", 
                        "ImportQty", "ImportPrice",  "ImportTPrice", "ImportUOMCode", 
                        "ImportUOM", "ImportDiscPct", "ImportDiscAmt", "ImportTax",  "ImportJob",
                        "ImportOutstandQty", "ImportOutstandDiscAmt", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark" });
                        break;

                    // Shape used by QO_IV, PI_IV and DO_IV; it adds lot, warehouse, location and
                    // ImportRefDocu, which records which kind of source a linked line came from.
                    case "IV": //purchase invoice
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportLot", "ImportDescription", 
                        "ImportQty", "ImportPrice",  "ImportTPrice", "ImportUOMCode", 
                        "ImportUOM", "ImportDiscPct", "ImportDiscAmt", "ImportTax",  "ImportJob", 
                        "ImportWarehouse", "ImportLocation",
                        "ImportOutstandQty", "ImportOutstandDiscAmt", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark", "ImportRefDocu"});
                        break;

                    // Shape used by QO_PO and PI_PO: quantities, units, job and remark only, with
                    // no price, tax or discount columns.
                    case "PO": //packing list
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportSN", "ImportItem", "ImportDescription", 
                        "ImportQty", "ImportUOMCode", "ImportUOM", "ImportJob", "ImportRemark", "ImportIsRemark" });
                        break;

                    // Shape used by PO_RO; it has no discount columns, so the PO_RO mapping writes
                    // none.
                    case "RO": //return order
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportDescription", 
                        "ImportQty", "ImportPrice",  "ImportTPrice", "ImportUOMCode", 
                        "ImportUOM", "ImportTax",  "ImportJob",
                        "ImportOutstandQty", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark" });
                        break;

                    // Shape used by PO_SI, RO_SI and PI_SI; like the RO shape it omits discounts
                    // but adds lot, warehouse, location and ImportRefDocu.
                    case "SI": //sale invoice
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportLot", "ImportDescription", 
                        "ImportQty", "ImportPrice",  "ImportTPrice", "ImportUOMCode", 
                        "ImportUOM", "ImportTax",  "ImportJob","ImportWarehouse","ImportLocation",
                        "ImportOutstandQty", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark","ImportRefDocu" });
                        break;

                    // An unknown target gives a DataSet with no tables. The second switch has no
                    // case whose target falls here, so that DataSet comes back unchanged.
                    default:
                        dataSet = new DataSet();
                        break;
                }
            }
            else
            {//Single Unit of Measurement
                // Same targets as the multi-UOM switch minus the ImportUOMCode column.
                switch (sType.Substring(3, 2))
                {
                    case "PI": //packing List
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportSN", "ImportItem", "ImportDescription", 
                        "ImportQty", "ImportPrice",  "ImportTPrice","ImportUOM", "ImportDiscPct", "ImportDiscAmt", "ImportTax",  "ImportJob", "ImportRemark", "ImportIsRemark" });
                        break;

                    case "DO": //delivery order
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportDescription", 
                        "ImportQty", "ImportPrice","ImportTPrice","ImportUOM", "ImportDiscPct", "ImportDiscAmt", "ImportTax",  "ImportJob", 
                        "ImportOutstandQty", "ImportOutstandDiscAmt", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark" });
                        break;

                    case "IV": //purchase invoice
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportLot", "ImportDescription", 
                        "ImportQty","ImportPrice",  "ImportTPrice", "ImportUOM", "ImportDiscPct", "ImportDiscAmt", "ImportTax",  "ImportJob", 
                        "ImportWarehouse", "ImportLocation",
                        "ImportOutstandQty", "ImportOutstandDiscAmt", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark", "ImportRefDocu" });
                        break;
                    // Case order does not matter in a C# switch, so this default placed before PO,
                    // RO and SI still only handles unknown targets.
                    default:
                        dataSet = new DataSet();
                        break;

                    case "PO": //packing list
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportSN", "ImportItem", "ImportDescription", 
                        "ImportQty", "ImportUOM",  "ImportJob", "ImportRemark", "ImportIsRemark" });
                        break;

                    case "RO": //return order
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportDescription", 
                        "ImportQty", "ImportPrice",  "ImportTPrice", "ImportUOM", "ImportTax",  "ImportJob",
                        "ImportOutstandQty", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark" });
                        break;

                    case "SI": //sale invoice
                        dataSet = JALRABEXUtility.createDataSet(new string[] { "ImportLine", "ImportNum", "ImportSN", "ImportItem", "ImportLot", "ImportDescription", 
                        "ImportQty", "ImportPrice",  "ImportTPrice", "ImportUOM", "ImportTax",  "ImportJob","ImportWarehouse","ImportLocation",
                        "ImportOutstandQty", "ImportOutstandTPrice", "ImportRemark", "ImportIsRemark","ImportRefDocu" });
                        break;
                }
            }

            string sql;
            DataTable dataTable;

            // Switches on the full code, so two codes sharing a target, such as QO_DO and PI_DO,
            // run different queries into the same layout. A code not listed here returns the empty
            // table built above.
            switch (sType)
            {
                case "QO_PI": //quotation to sales invoice
                    // Joins the quotation header to its lines to read the header currency for
                    // every line. The LEFT JOIN means a header with no lines still returns one
                    // row, with DBNull in every detail column.
                    sql = "SELECT jalrabexQOdtl.*, jalrabexQO.sCurrencyCode FROM jalrabexQO LEFT JOIN jalrabexQODtl " +
                        "ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum " +
                        "WHERE jalrabexQO.iQO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iQODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    // Each source line becomes one new row, in the iQODtl_id order set by the
                    // query.
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // Rows.Add() with no arguments appends an empty row to the first table,
                        // which the SetField calls then fill by column name.
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportSN", dr["sQODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                                           
                        drNew.SetField("ImportDescription", dr["sQODtlDescription"].ToString());
                        // Quantity stays a decimal value, while prices and amounts below are
                        // stored as formatted strings.
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nQODtlQty"]));
                        // Shows at least two and up to six decimals with a group separator in the
                        // current culture, e.g. 1234.5 becomes "1,234.50" and 2.125 becomes
                        // "2.125".
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nQODtlPrice"]).ToString("#,##0.00####"));
                        // The line amount is formatted with the source header's currency code, so
                        // different currencies can show different precision.
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlAmount"])));
                        // Only the multi-UOM layout has an ImportUOMCode column, so writing it
                        // without this check would fail under the single-UOM layout.
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sQODtlUOM"].ToString());                        
                        // Discount percent always shows two decimals, e.g. 7.5 becomes "7.50".
                        drNew.SetField("ImportDiscPct", JALRABEXConvert.ToDecimal(dr["nQODtlDiscPct"]).ToString("#,##0.00"));
                        drNew.SetField("ImportDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlDiscAmt"])));
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        // The remark flag is copied as the raw column value, not converted, so its
                        // type follows the database column.
                        drNew.SetField("ImportIsRemark", dr["isQOItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sQODtlRemark"].ToString());
                    }
                    break;

                case "QO_DO": //quotation to delivery order
                    // Besides the quotation lines, subquery a sums quantity, amount and discount
                    // of delivery order lines per referenced quotation number and line number.
                    // ISNULL turns a line nothing refers to into zero used.
                    sql = "SELECT jalrabexQOdtl.*, jalrabexQO.sCurrencyCode, jalrabexQO.isQOContract, ISNULL(a.nQty, 0) AS nQty, ISNULL(a.nPrice, 0) AS nPrice, ISNULL(a.nDiscAmt, 0) AS nDiscAmt FROM jalrabexQO ";
                    sql += "LEFT JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
                    // The grouping key sDODtlRefNum and iDODtlRefLine is the number and line pair
                    // that ImportNum and ImportLine carry below, which is how later delivery
                    // orders point back at these lines.
                    sql += "LEFT JOIN (SELECT sCompanyCode, sDODtlRefNum, iDODtlRefLine, SUM(nDODtlQty) AS nQty, SUM(nDODtlAmount) AS nPrice, SUM(nDODtlDiscAmt) AS nDiscAmt FROM jalrabexDODtl WHERE sDONum <> '" + sDocu + "' GROUP BY sCompanyCode, sDODtlRefNum, iDODtlRefLine) a ";
                    sql += "ON a.sCompanyCode = jalrabexQODtl.sCompanyCode AND a.sDODtlRefNum = jalrabexQODtl.sQONum AND a.iDODtlRefLine = jalrabexQODtl.iQODtlLine ";
                    sql += "WHERE jalrabexQO.iQO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iQODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        // ImportLine and ImportNum start empty and are only filled for lines that
                        // can be linked back to the source.
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportSN", dr["sQODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                        
                        drNew.SetField("ImportDescription", dr["sQODtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nQODtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nQODtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sQODtlUOM"].ToString());
                        drNew.SetField("ImportDiscPct", JALRABEXConvert.ToDecimal(dr["nQODtlDiscPct"]).ToString("#,##0.00"));
                        drNew.SetField("ImportDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlDiscAmt"])));
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        // Outstanding quantity is the line quantity minus what other delivery
                        // orders took, e.g. 10 - 4 = 6; the result can go negative if more was
                        // taken than ordered.
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nQODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nQty"]));
                        // Outstanding amount and discount follow the same subtraction on amounts,
                        // e.g. 500.00 - 200.00 = 300.00, formatted in the header currency.
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlAmount"]) - JALRABEXConvert.ToDecimal(dr["nPrice"])));
                        drNew.SetField("ImportOutstandDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlDiscAmt"]) - JALRABEXConvert.ToDecimal(dr["nDiscAmt"])));
                        drNew.SetField("ImportIsRemark", dr["isQOItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sQODtlRemark"].ToString());
                        // Only lines of a contract quotation that are not remark lines get the
                        // quotation number and line number, so free quotations and remark rows
                        // stay unlinked.
                        if (JALRABEXConvert.ToBoolean(dr["isQOContract"]) && !JALRABEXConvert.ToBoolean(dr["isQOItemRemark"]))
                        {
                            drNew.SetField("ImportNum", dr["sQONum"].ToString());
                            drNew.SetField("ImportLine", dr["iQODtlLine"].ToString());
                        }
                    }
                    break;

                case "PI_DO": //packing list to delivery order
                    // Packing list lines are copied with no consumed totals subtracted, so every
                    // outstanding column repeats the full line values.
                    sql = "SELECT jalrabexPIdtl.*, jalrabexPI.sCurrencyCode FROM jalrabexPI LEFT JOIN jalrabexPIDtl " +
                        "ON jalrabexPI.sCompanyCode = jalrabexPIDtl.sCompanyCode AND jalrabexPI.sPINum = jalrabexPIDtl.sPINum " +
                        "WHERE jalrabexPI.iPI_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iPIDtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportSN", dr["sPIDtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                      
                        drNew.SetField("ImportDescription", dr["sPIDtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nPIDtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nPIDtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sPIDtlUOM"].ToString());
                        drNew.SetField("ImportDiscPct", JALRABEXConvert.ToDecimal(dr["nPIDtlDiscPct"]).ToString("#,##0.00"));
                        drNew.SetField("ImportDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlDiscAmt"])));
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        // With no subtraction, a packing list line of 8 shows 8 as outstanding
                        // however many times it has been imported.
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nPIDtlQty"]));
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlAmount"])));
                        drNew.SetField("ImportOutstandDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlDiscAmt"])));
                        drNew.SetField("ImportIsRemark", dr["isPIItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sPIDtlRemark"].ToString());
                    }
                    break;

                case "QO_IV": //quotation to purchase invoice
                    // Same outstanding arithmetic as QO_DO, except that the used totals come from
                    // invoice lines referencing the quotation, and invoice sDocu is excluded.
                    sql = "SELECT jalrabexQOdtl.*, jalrabexQO.sCurrencyCode, jalrabexQO.isQOContract, ISNULL(a.nQty, 0) AS nQty, ISNULL(a.nPrice, 0) AS nPrice, ISNULL(a.nDiscAmt, 0) AS nDiscAmt FROM jalrabexQO ";
                    sql += "LEFT JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
                    sql += "LEFT JOIN (SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nQty, SUM(nIVDtlAmount) AS nPrice, SUM(nIVDtlDiscAmt) AS nDiscAmt FROM jalrabexIVDtl WHERE sIVNum <> '" + sDocu + "' GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine) a ";
                    sql += "ON a.sCompanyCode = jalrabexQODtl.sCompanyCode AND a.sIVDtlRefNum = jalrabexQODtl.sQONum AND a.iIVDtlRefLine = jalrabexQODtl.iQODtlLine ";
                    sql += "WHERE jalrabexQO.iQO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iQODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        // ImportRefDocu starts empty and is set to "QO" only for linked lines.
                        drNew.SetField("ImportRefDocu", "");
                        drNew.SetField("ImportSN", dr["sQODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                       
                        drNew.SetField("ImportDescription", dr["sQODtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nQODtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nQODtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sQODtlUOM"].ToString());
                        drNew.SetField("ImportDiscPct", JALRABEXConvert.ToDecimal(dr["nQODtlDiscPct"]).ToString("#,##0.00"));
                        drNew.SetField("ImportDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlDiscAmt"])));
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nQODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nQty"]));
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlAmount"]) - JALRABEXConvert.ToDecimal(dr["nPrice"])));
                        drNew.SetField("ImportOutstandDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nQODtlDiscAmt"]) - JALRABEXConvert.ToDecimal(dr["nDiscAmt"])));
                        drNew.SetField("ImportIsRemark", dr["isQOItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sQODtlRemark"].ToString());
                        // Quotations carry no stock lot or location, so these invoice columns are
                        // set to empty strings.
                        drNew.SetField("ImportLot", "");
                        drNew.SetField("ImportWarehouse", "");
                        drNew.SetField("ImportLocation", "");
                        // Linked lines get the quotation number, line number and the source code
                        // "QO", under the same contract and non-remark rule as QO_DO.
                        if (JALRABEXConvert.ToBoolean(dr["isQOContract"]) && !JALRABEXConvert.ToBoolean(dr["isQOItemRemark"]))
                        {
                            drNew.SetField("ImportNum", dr["sQONum"].ToString());
                            drNew.SetField("ImportLine", dr["iQODtlLine"].ToString());
                            drNew.SetField("ImportRefDocu", "QO");
                        }
                    }
                    break;

                case "PI_IV": //packing list to purchase invoice
                    sql = "SELECT jalrabexPIdtl.*, jalrabexPI.sCurrencyCode FROM jalrabexPI LEFT JOIN jalrabexPIDtl " +
                        "ON jalrabexPI.sCompanyCode = jalrabexPIDtl.sCompanyCode AND jalrabexPI.sPINum = jalrabexPIDtl.sPINum " +
                        "WHERE jalrabexPI.iPI_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iPIDtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportRefDocu", "");
                        drNew.SetField("ImportSN", dr["sPIDtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                      
                        drNew.SetField("ImportDescription", dr["sPIDtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nPIDtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nPIDtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sPIDtlUOM"].ToString());
                        drNew.SetField("ImportDiscPct", JALRABEXConvert.ToDecimal(dr["nPIDtlDiscPct"]).ToString("#,##0.00"));
                        drNew.SetField("ImportDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlDiscAmt"])));
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nPIDtlQty"]));
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlAmount"])));
                        drNew.SetField("ImportOutstandDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPIDtlDiscAmt"])));
                        drNew.SetField("ImportIsRemark", dr["isPIItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sPIDtlRemark"].ToString());
                        drNew.SetField("ImportLot", "");
                        drNew.SetField("ImportWarehouse", "");
                        drNew.SetField("ImportLocation", "");
                    }
                    break;

                case "DO_IV":
                    // Delivery order lines with the invoice quantities, amounts and discounts
                    // already taken per line by invoices other than sDocu, following the QO_IV
                    // pattern.
                    sql = "SELECT jalrabexDOdtl.*, jalrabexDO.sCurrencyCode, ISNULL(a.nQty, 0) AS nQty, ISNULL(a.nPrice, 0) AS nPrice, ISNULL(a.nDiscAmt, 0) AS nDiscAmt FROM jalrabexDO ";
                    sql += "LEFT JOIN jalrabexDODtl ON jalrabexDO.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexDO.sDONum = jalrabexDODtl.sDONum ";
                    sql += "LEFT JOIN (SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nQty, SUM(nIVDtlAmount) AS nPrice, SUM(nIVDtlDiscAmt) AS nDiscAmt FROM jalrabexIVDtl WHERE sIVNum <> '" + sDocu + "' GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine) a ";
                    sql += "ON a.sCompanyCode = jalrabexDODtl.sCompanyCode AND a.sIVDtlRefNum = jalrabexDODtl.sDONum AND a.iIVDtlRefLine = jalrabexDODtl.iDODtlLine ";
                    sql += "WHERE jalrabexDO.iDO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iDODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportRefDocu", "");
                        drNew.SetField("ImportSN", dr["sDODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                        
                        drNew.SetField("ImportDescription", dr["sDODtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nDODtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nDODtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nDODtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sDODtlUOM"].ToString());
                        drNew.SetField("ImportDiscPct", JALRABEXConvert.ToDecimal(dr["nDODtlDiscPct"]).ToString("#,##0.00"));
                        drNew.SetField("ImportDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nDODtlDiscAmt"])));
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nDODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nQty"]));
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nDODtlAmount"]) - JALRABEXConvert.ToDecimal(dr["nPrice"])));
                        drNew.SetField("ImportOutstandDiscAmt", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nDODtlDiscAmt"]) - JALRABEXConvert.ToDecimal(dr["nDiscAmt"])));
                        drNew.SetField("ImportIsRemark", dr["isDOItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sDODtlRemark"].ToString());
                        // Unlike the quotation and packing list cases, stock lot, warehouse and
                        // location come from the delivery order line itself.
                        drNew.SetField("ImportLot", dr["sStockLot"].ToString());
                        drNew.SetField("ImportWarehouse", dr["sWarehouseCode"].ToString());
                        drNew.SetField("ImportLocation", dr["sStockLocation"].ToString());
                        // Every non-remark delivery order line is linked, with no contract
                        // condition, so each can be traced back with source code "DO".
                        if (!JALRABEXConvert.ToBoolean(dr["isDOItemRemark"]))
                        {
                            drNew.SetField("ImportNum", dr["sDONum"].ToString());
                            drNew.SetField("ImportLine", dr["iDODtlLine"].ToString());
                            drNew.SetField("ImportRefDocu", "DO");
                        }
                    }
                    break;

                case "QO_PO": //quotation to packing list
                    // Only quantity, unit, job and remark columns are copied, matching the
                    // price-free PO layout; the header currency is selected but not used here.
                    sql = "SELECT jalrabexQOdtl.*, jalrabexQO.sCurrencyCode FROM jalrabexQO LEFT JOIN jalrabexQODtl " +
                        "ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum " +
                        "WHERE jalrabexQO.iQO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iQODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportSN", dr["sQODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                        
                        drNew.SetField("ImportDescription", dr["sQODtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nQODtlQty"]));                        
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sQODtlUOM"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportIsRemark", dr["isQOItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sQODtlRemark"].ToString());
                    }
                    break;

                // Same mapping as QO_PO, taken from packing list lines.
                case "PI_PO": //packing list to puchase order
                    sql = "SELECT jalrabexPIdtl.*, jalrabexPI.sCurrencyCode FROM jalrabexPI LEFT JOIN jalrabexPIDtl " +
                        "ON jalrabexPI.sCompanyCode = jalrabexPIDtl.sCompanyCode AND jalrabexPI.sPINum = jalrabexPIDtl.sPINum " +
                        "WHERE jalrabexPI.iPI_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iPIDtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportSN", dr["sPIDtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                       
                        drNew.SetField("ImportDescription", dr["sPIDtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nPIDtlQty"]));                      
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sPIDtlUOM"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportIsRemark", dr["isPIItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sPIDtlRemark"].ToString());
                    }
                    break;

                case "PO_RO": //purchase order to return order
                    // Return order lines other than those of sDocu are summed by referenced
                    // purchase order number and line; only quantity and amount are totalled
                    // because the RO layout has no discount columns.
                    sql = "SELECT jalrabexPOdtl.*, jalrabexPO.sCurrencyCode, jalrabexPO.isPOContract, ISNULL(a.nQty, 0) AS nQty, ISNULL(a.nPrice, 0) AS nPrice FROM jalrabexPO ";
                    sql += "LEFT JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
                    sql += "LEFT JOIN (SELECT sCompanyCode, sRODtlRefNum, iRODtlRefLine, SUM(nRODtlQty) AS nQty, SUM(nRODtlAmount) AS nPrice FROM jalrabexRODtl WHERE sRONum <> '" + sDocu + "' GROUP BY sCompanyCode, sRODtlRefNum, iRODtlRefLine) a ";
                    sql += "ON a.sCompanyCode = jalrabexPODtl.sCompanyCode AND a.sRODtlRefNum = jalrabexPODtl.sPONum AND a.iRODtlRefLine = jalrabexPODtl.iPODtlLine ";
                    sql += "WHERE jalrabexPO.iPO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iPODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportSN", dr["sPODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                        
                        drNew.SetField("ImportDescription", dr["sPODtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nPODtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nPODtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPODtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sPODtlUOM"].ToString());
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nPODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nQty"]));
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPODtlAmount"]) - JALRABEXConvert.ToDecimal(dr["nPrice"])));
                        drNew.SetField("ImportIsRemark", dr["isPOItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sPODtlRemark"].ToString());
                        // Links a line back to its purchase order only when the order is a
                        // contract and the line is not a remark.
                        if (JALRABEXConvert.ToBoolean(dr["isPOContract"]) && !JALRABEXConvert.ToBoolean(dr["isPOItemRemark"]))
                        {
                            drNew.SetField("ImportNum", dr["sPONum"].ToString());
                            drNew.SetField("ImportLine", dr["iPODtlLine"].ToString());
                        }
                    }
                    break;
                
                case "PO_SI": //purchase order to sales invoice
                    // Same query shape as PO_RO but measured against sales invoice lines, with
                    // invoice sDocu left out.
                    sql = "SELECT jalrabexPOdtl.*, jalrabexPO.sCurrencyCode, jalrabexPO.isPOContract, ISNULL(a.nQty, 0) AS nQty, ISNULL(a.nPrice, 0) AS nPrice FROM jalrabexPO ";
                    sql += "LEFT JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
                    sql += "LEFT JOIN (SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nQty, SUM(nSIDtlAmount) AS nPrice FROM jalrabexSIDtl WHERE sSINum <> '" + sDocu + "' GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine) a ";
                    sql += "ON a.sCompanyCode = jalrabexPODtl.sCompanyCode AND a.sSIDtlRefNum = jalrabexPODtl.sPONum AND a.iSIDtlRefLine = jalrabexPODtl.iPODtlLine ";
                    sql += "WHERE jalrabexPO.iPO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iPODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportRefDocu", "");
                        drNew.SetField("ImportSN", dr["sPODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                       
                        drNew.SetField("ImportDescription", dr["sPODtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nPODtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nPODtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPODtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sPODtlUOM"].ToString());
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nPODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nQty"]));
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nPODtlAmount"]) - JALRABEXConvert.ToDecimal(dr["nPrice"])));
                        drNew.SetField("ImportIsRemark", dr["isPOItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sPODtlRemark"].ToString());
                        drNew.SetField("ImportLot", "");
                        drNew.SetField("ImportWarehouse", "");
                        drNew.SetField("ImportLocation", "");
                        // Linked lines also record "PO" as the reference source, because the SI
                        // layout has an ImportRefDocu column.
                        if (JALRABEXConvert.ToBoolean(dr["isPOContract"]) && !JALRABEXConvert.ToBoolean(dr["isPOItemRemark"]))
                        {
                            drNew.SetField("ImportNum", dr["sPONum"].ToString());
                            drNew.SetField("ImportLine", dr["iPODtlLine"].ToString());
                            drNew.SetField("ImportRefDocu", "PO");
                        }
                    }
                    break;

                case "RO_SI": //return order to sales invoice
                    // Sales invoice lines other than those of sDocu are summed per referenced
                    // return order number and line.
                    sql = "SELECT jalrabexROdtl.*, jalrabexRO.sCurrencyCode, ISNULL(a.nQty, 0) AS nQty, ISNULL(a.nPrice, 0) AS nPrice FROM jalrabexRO ";
                    sql += "LEFT JOIN jalrabexRODtl ON jalrabexRO.sCompanyCode = jalrabexRODtl.sCompanyCode AND jalrabexRO.sRONum = jalrabexRODtl.sRONum ";
                    sql += "LEFT JOIN (SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nQty, SUM(nSIDtlAmount) AS nPrice FROM jalrabexSIDtl WHERE sSINum <> '" + sDocu + "' GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine) a ";
                    sql += "ON a.sCompanyCode = jalrabexRODtl.sCompanyCode AND a.sSIDtlRefNum = jalrabexRODtl.sRONum AND a.iSIDtlRefLine = jalrabexRODtl.iRODtlLine ";
                    sql += "WHERE jalrabexRO.iRO_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iRODtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportRefDocu", "");
                        drNew.SetField("ImportSN", dr["sRODtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                        
                        drNew.SetField("ImportDescription", dr["sRODtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nRODtlQty"]));
                        drNew.SetField("ImportPrice", JALRABEXConvert.ToDecimal(dr["nRODtlPrice"]).ToString("#,##0.00####"));
                        drNew.SetField("ImportTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nRODtlAmount"])));
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportUOM", dr["sRODtlUOM"].ToString());
                        drNew.SetField("ImportTax", dr["sTaxCode"].ToString());
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nRODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nQty"]));
                        drNew.SetField("ImportOutstandTPrice", JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nRODtlAmount"]) - JALRABEXConvert.ToDecimal(dr["nPrice"])));
                        drNew.SetField("ImportIsRemark", dr["isROItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sRODtlRemark"].ToString());
                        drNew.SetField("ImportLot", "");
                        drNew.SetField("ImportWarehouse", "");
                        drNew.SetField("ImportLocation", "");
                        // As with DO_IV, every non-remark return order line is linked, with no
                        // contract condition, and marked "RO".
                        if (!JALRABEXConvert.ToBoolean(dr["isROItemRemark"]))
                        {
                            drNew.SetField("ImportNum", dr["sRONum"].ToString());
                            drNew.SetField("ImportLine", dr["iRODtlLine"].ToString());
                            drNew.SetField("ImportRefDocu", "RO");
                        }
                    }
                    break;
                
                case "PI_SI":
                    // Packing list lines go to a sales invoice with quantities only; no consumed
                    // totals are read, so outstanding quantity equals the line quantity.
                    sql = "SELECT jalrabexPIdtl.*, jalrabexPI.sCurrencyCode FROM jalrabexPI LEFT JOIN jalrabexPIDtl " +
                        "ON jalrabexPI.sCompanyCode = jalrabexPIDtl.sCompanyCode AND jalrabexPI.sPINum = jalrabexPIDtl.sPINum " +
                        "WHERE jalrabexPI.iPI_id = " + iId;
                    sql += Environment.NewLine + "ORDER BY iPIDtl_id";
                    dataTable = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        DataRow drNew = dataSet.Tables[0].Rows.Add();
                        drNew.SetField("ImportLine", "");
                        drNew.SetField("ImportNum", "");
                        drNew.SetField("ImportRefDocu", "");
                        drNew.SetField("ImportSN", dr["sPIDtlSN"].ToString());
                        drNew.SetField("ImportItem", dr["sItemCode"].ToString());                       
                        drNew.SetField("ImportDescription", dr["sPIDtlDescription"].ToString());
                        drNew.SetField("ImportQty", JALRABEXConvert.ToDecimal(dr["nPIDtlQty"]));
                        // Price, total and outstanding total are set to zero and tax to empty, so
                        // the invoice gets quantities without any packing list pricing.
                        drNew.SetField("ImportPrice", 0);
                        drNew.SetField("ImportTPrice", 0);
                        drNew.SetField("ImportUOM", dr["sPIDtlUOM"].ToString());
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) drNew.SetField("ImportUOMCode", dr["sUOMCode"].ToString());
                        drNew.SetField("ImportTax", "");
                        drNew.SetField("ImportJob", dr["sJobCode"].ToString());
                        drNew.SetField("ImportOutstandQty", JALRABEXConvert.ToDecimal(dr["nPIDtlQty"]));
                        drNew.SetField("ImportOutstandTPrice", 0);
                        drNew.SetField("ImportIsRemark", dr["isPIItemRemark"]);
                        drNew.SetField("ImportRemark", dr["sPIDtlRemark"].ToString());
                        drNew.SetField("ImportLot", "");
                        drNew.SetField("ImportWarehouse", "");
                        drNew.SetField("ImportLocation", "");
                    }
                    break;
            }

            // Holds the filled table, or an empty table when the code had a layout but no matching
            // query.
            return dataSet;
        }
        /// <summary>
        /// Lists ledger amounts tied to one business partner, signed for either a receipt or a
        /// payment. With isOther false it works from documents and their referencing entries; with
        /// isOther true it lists entries marked 'AO'. isComplete picks settled rows, with zero
        /// outstanding, instead of open ones, and sDocu with the matching voucher type is excluded
        /// from the totals.
        /// </summary>
        public static DataSet loadDetail(bool isReceipt, string sBPCode, string sDocu, string sSearch, bool isComplete, bool isOther)
        {
            // sIn is the isGLDebit value counted as positive: for a receipt debits add and credits
            // subtract, for a payment the reverse. Example: a debit of 100 and a credit of 30 give
            // 70 for a receipt and -70 for a payment.
            string sIn = "1";
            if (!isReceipt) sIn = "0";
            // Only the voucher of this type numbered sDocu is excluded, so a same-numbered
            // document of the other type still counts.
            string sDocType = "RV";
            if (!isReceipt) sDocType = "PV";
            string sql = "";
            sBPCode = escapeSQL(sBPCode);
            sDocu = escapeSQL(sDocu);
            // Each branch returns its own DataSet and uses its own getDataSet flag, so nothing
            // after the if runs.
            if (!isOther)
            {
                // The outer select takes the document's date, due date, currency and exchange from
                // gl, account, job and amount from a, and outstanding amount from b.
                sql = "SELECT ImportAccountx, ImportDate, ImportDue,  ImportCurrency, ImportExchange, ImportType, ImportDocu, ImportRef, ImportJob, ImportAmount, ImportOutstandAmt";
                sql += Environment.NewLine + "FROM {|";
                // For each company, document type and number, the MAX(iGL_id) subquery keeps the
                // summary row with the highest ID among rows with a reference set. The WHERE then
                // keeps only rows whose reference type equals their own document type, for this
                // company and partner.
                sql += Environment.NewLine + "SELECT sCompanyCode, sDocuType AS ImportType, sDocuNum AS ImportDocu, sDocuRef AS ImportRef, sBPCode AS ImportBP, dtGLDate AS ImportDate, dtGLDueDate AS ImportDue, sCurrencyCode AS ImportCurrency, nExchange AS ImportExchange";
                sql += Environment.NewLine + "FROM (SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE sGLRef_1 IS NOT NULL GROUP BY sCompanyCode, sDocuType, sDocuNum) id";
                sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexGLSummary gl ON id.ID = gl.iGL_id";
                sql += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBPCode + "' AND sDocuType = sGLRef_1";
                sql += Environment.NewLine + "|} gl";
                sql += Environment.NewLine + "LEFT OUTER JOIN {|";
                // a totals each document's own entries per account and job, using the sIn sign
                // rule. ISNULL turns a missing job into an empty string so it can be matched with
                // b on the job column.
                sql += Environment.NewLine + "SELECT sCompanyCode, sDocuType, sDocuNum, sCurrencyCode, sChartCode AS ImportAccountx, ISNULL(sJobCode, '') AS ImportJob, SUM(CASE WHEN isGLDebit = " + sIn + " THEN nGLTAmt ELSE -nGLTAmt END) AS ImportAmount";
                sql += Environment.NewLine + "FROM jalrabexGLSummary WHERE sDocuType = sGLRef_1";
                sql += Environment.NewLine + "GROUP BY sCompanyCode, sChartCode, sDocuType, sDocuNum, sCurrencyCode, sJobCode";
                // Account and job groups that net to zero are dropped, so a document shows only
                // the accounts where it left a balance.
                sql += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = " + sIn + " THEN nGLTAmt ELSE -nGLTAmt END) <> 0";
                sql += Environment.NewLine + "|} a ON gl.sCompanyCode = a.sCompanyCode AND gl.ImportType = a.sDocuType AND gl.ImportDocu = a.sDocuNum AND gl.ImportCurrency = a.sCurrencyCode";
                sql += Environment.NewLine + "LEFT OUTER JOIN {|";
                // b totals every entry that references a document through sGLRef_1 and sGLRef_2,
                // per account and job, leaving out 'AO' entries and the voucher being edited; that
                // total is the remaining amount.
                sql += Environment.NewLine + "SELECT sCompanyCode, sGLRef_1, sGLRef_2, sCurrencyCode, sChartCode, ISNULL(sJobCode, '') AS sJobCode, SUM(CASE WHEN isGLDebit = " + sIn + " THEN nGLTAmt ELSE -nGLTAmt END) AS ImportOutstandAmt";
                sql += Environment.NewLine + "FROM jalrabexGLSummary WHERE sGLRef_1 IS NOT NULL AND sGLRef_1 <> 'AO' AND NOT (sDocuType = '" + sDocType + "' AND sDocuNum = '" + sDocu + "')";
                sql += Environment.NewLine + "GROUP BY  sCompanyCode, sGLRef_1, sGLRef_2, sCurrencyCode, sChartCode, sJobCode";
                // Matching on company, document type and number, currency, account and job ties
                // each balance in a to the entries that reference that same balance.
                sql += Environment.NewLine + "|} b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sGLRef_1 AND a.sDocuNum = b.sGLRef_2 AND a.sCurrencyCode = b.sCurrencyCode AND a.ImportAccountx = b.sChartCode AND a.ImportJob = b.sJobCode";

                // The outer filter repeats the company and partner test on gl's aliased columns
                // before the search and completeness tests.
                sql += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND ImportBP = '" + sBPCode + "'";
                if (sSearch != "") sql += Environment.NewLine + "AND ImportDocu " + JALRABEXConvert.ToSQLLikeString(sSearch);
                // Settled rows are those whose remaining total is exactly zero; open rows are
                // everything else with a value. Example: a receipt balance of 70 with 70 remaining
                // is open.
                if (isComplete)
                    sql += Environment.NewLine + "AND ImportOutstandAmt = 0";
                else
                    sql += Environment.NewLine + "AND ImportOutstandAmt <> 0";
                // Sorted by document number as text.
                sql += Environment.NewLine + "ORDER BY ImportDocu";

                return JALRABEXUtility.getDataSet(sql, true);
            }
            else
            {
                // Entries marked 'AO' are grouped by account, reference, job, currency and
                // exchange; sGLRef_2 serves as the document number and sGLRef_4 as the reference.
                sql = "SELECT sChartCode AS ImportAccountx, sGLRef_1 AS ImportType, sGLRef_2 AS ImportDocu, sGLRef_4 AS ImportRef, sJobCode AS ImportJob, sCurrencyCode AS ImportCurrency, nExchange AS ImportExchange,";
                sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = " + sIn + " THEN nGLTAmt ELSE -nGLTAmt END) AS ImportAmount,";
                // With no separate source total here, amount and outstanding amount are the same
                // signed sum.
                sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = " + sIn + " THEN nGLTAmt ELSE -nGLTAmt END) AS ImportOutstandAmt";
                sql += Environment.NewLine + "FROM jalrabexGLSummary";
                sql += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBPCode + "' AND sGLRef_1 = 'AO'";
                // Leaves out the voucher of type sDocType numbered sDocu so its own allocations do
                // not change the totals it is built from.
                sql += Environment.NewLine + "AND NOT (sDocuType = '" + sDocType + "' AND sDocuNum = '" + sDocu + "')";
                if (sSearch != "") sql += Environment.NewLine + "AND sGLRef_2 " + JALRABEXConvert.ToSQLLikeString(sSearch);
                // Grouping on nExchange keeps entries for the same reference at different rates as
                // separate rows.
                sql += Environment.NewLine + "GROUP BY sChartCode, sGLRef_1, sGLRef_2, sGLRef_4, sJobCode, sCurrencyCode, nExchange ";
                // The completeness test is a HAVING on the signed sum because it applies to each
                // grouped total, not to single entries.
                if (isComplete)
                    sql += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = " + sIn + " THEN nGLTAmt ELSE -nGLTAmt END) = 0 ";
                else
                    sql += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = " + sIn + " THEN nGLTAmt ELSE -nGLTAmt END) <> 0 ";
                sql += Environment.NewLine + "ORDER BY sGLRef_2 ";

                return JALRABEXUtility.getDataSet(sql, false);
            }
        }
    }
}
