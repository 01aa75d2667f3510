/*
 * Supplies the column names of jalrabexReconDtl_Log as static string properties, so callers can
 * refer to columns without retyping literals. A matching MaxLength property for each column gives
 * the character limit taken from the nvarchar sizes in CreateTableSQL.
 */
namespace JALRABEX.BusinessLayer
{
  public class ReconDtl_LogDCSchema
  {
    static public string iReconDtl_id { get { return ("iReconDtl_id"); } }
    static public string iRecon_id { get { return ("iRecon_id"); } }
    static public string sCompanyCode { get { return ("sCompanyCode"); } }
    static public string sReconNum { get { return ("sReconNum"); } }
    static public string sDocuType { get { return ("sDocuType"); } }
    static public string sDocuNum { get { return ("sDocuNum"); } }
    static public string nAmt { get { return ("nAmt"); } }
    static public string sInsert_id { get { return ("sInsert_id"); } }
    static public string dtInsert_dt { get { return ("dtInsert_dt"); } }
    static public string sLastUpdate_id { get { return ("sLastUpdate_id"); } }
    static public string dtLastUpdate_dt { get { return ("dtLastUpdate_dt"); } }
    static public string iConcurrency_id { get { return ("iConcurrency_id"); } }
    /// <summary>
    /// A length of 0 appears for every column that is not nvarchar (int, numeric, datetime and
    /// smallint), so here 0 means no character limit rather than an empty value.
    /// </summary>
    static public int iReconDtl_idMaxLength { get { return (0); } }
    static public int iRecon_idMaxLength { get { return (0); } }
    /// <summary>
    /// 4 matches sCompanyCode nvarchar(4); a value such as "ABCDE" would exceed it.
    /// </summary>
    static public int sCompanyCodeMaxLength { get { return (4); } }
    static public int sReconNumMaxLength { get { return (20); } }
    static public int sDocuTypeMaxLength { get { return (2); } }
    static public int sDocuNumMaxLength { get { return (20); } }
    static public int nAmtMaxLength { get { return (0); } }
    static public int sInsert_idMaxLength { get { return (50); } }
    static public int dtInsert_dtMaxLength { get { return (0); } }
    static public int sLastUpdate_idMaxLength { get { return (50); } }
    static public int dtLastUpdate_dtMaxLength { get { return (0); } }
    static public int iConcurrency_idMaxLength { get { return (0); } }
  }
}
