/*
 * Holds the column names of the jalrabexCheque table as static string properties, each returning
 * its own name, together with the maximum text length of each column. The lengths mirror the
 * nvarchar sizes in Cheque.CreateTableSQL, while non-text columns return 0. No state is kept, and
 * every member returns a fixed value.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// Defines the table constants for the jalrabexCheque schema
  /// </summary>
  public class ChequeDCSchema
  {
    /// <summary>
    /// Each name equals the matching column in Cheque.CreateTableSQL, so these strings can be used
    /// to look up that column's value in a row.
    /// </summary>
    public static string iCheque_id { get {return "iCheque_id";}}
    public static string sCompanyCode { get {return "sCompanyCode";}}
    public static string sChartCode { get {return "sChartCode";}}
    public static string sDescription { get {return "sDescription";}}
    public static string isOpenItem { get {return "isOpenItem";}}
    public static string isInactive { get {return "isInactive";}}
    public static string sChequePrefix { get {return "sChequePrefix";}}
    public static string iChequeNum { get {return "iChequeNum";}}
    public static string sInsert_id { get {return "sInsert_id";}}
    public static string dtInsert_dt { get {return "dtInsert_dt";}}
    public static string sLastUpdate_id { get {return "sLastUpdate_id";}}
    public static string dtLastUpdate_dt { get {return "dtLastUpdate_dt";}}
    public static string iConcurrency_id { get {return "iConcurrency_id";}}

    /// <summary>
    /// Text columns return their nvarchar size: sCompanyCode nvarchar(4) gives 4 and sChequePrefix
    /// nvarchar(5) gives 5.
    /// </summary>
    public static int iCheque_idMaxLength
    {
      get
      {
        return 0;
      }
    }//iCheque_idMaxLength

    public static int sCompanyCodeMaxLength
    {
      get
      {
        return 4;
      }
    }//sCompanyCodeMaxLength

    public static int sChartCodeMaxLength
    {
      get
      {
        return 20;
      }
    }//sChartCodeMaxLength

    public static int sDescriptionMaxLength
    {
      get
      {
        return 50;
      }
    }//sDescriptionMaxLength

    public static int isOpenItemMaxLength
    {
      get
      {
        return 0;
      }
    }//isOpenItemMaxLength

    public static int isInactiveMaxLength
    {
      get
      {
        return 0;
      }
    }//isInactiveMaxLength

    public static int sChequePrefixMaxLength
    {
      get
      {
        return 5;
      }
    }//sChequePrefixMaxLength

    /// <summary>
    /// iChequeNum is an int column, so like the bit, datetime and smallint columns it returns 0.
    /// </summary>
    public static int iChequeNumMaxLength
    {
      get
      {
        return 0;
      }
    }//iChequeNumMaxLength

    public static int sInsert_idMaxLength
    {
      get
      {
        return 50;
      }
    }//sInsert_idMaxLength

    public static int dtInsert_dtMaxLength
    {
      get
      {
        return 0;
      }
    }//dtInsert_dtMaxLength

    public static int sLastUpdate_idMaxLength
    {
      get
      {
        return 50;
      }
    }//sLastUpdate_idMaxLength

    public static int dtLastUpdate_dtMaxLength
    {
      get
      {
        return 0;
      }
    }//dtLastUpdate_dtMaxLength

    public static int iConcurrency_idMaxLength
    {
      get
      {
        return 0;
      }
    }//iConcurrency_idMaxLength

  }//ChequeDCSchema
}//JALRABEX.BusinessLayer
