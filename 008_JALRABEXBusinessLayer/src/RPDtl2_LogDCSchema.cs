/*
 * Gives the column names and maximum lengths of one table as static, read-only properties, so
 * callers can refer to a column by member rather than by typed text. Each name property returns a
 * string identical to its own name. Each MaxLength property returns a fixed number for the column
 * of the same name. No state is kept and no call order matters.
 */
namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// The base data class for the <b>RPDtl2_Log</b> table.
  /// </summary>
  public class RPDtl2_LogDCSchema
  {
   /// <summary>
   /// These are properties, not const fields, so the returned text is read at run time rather than
   /// copied into calling assemblies when they compile.
   /// </summary>
   public static string iRPDtl_id 
   {
     get{return "iRPDtl_id";}
   }
        
   public static string iRP_id 
   {
     get{return "iRP_id";}
   }
        
   public static string sCompanyCode 
   {
     get{return "sCompanyCode";}
   }
        
   public static string sRPNum 
   {
     get{return "sRPNum";}
   }
        
   public static string dtRPDtlDate 
   {
     get{return "dtRPDtlDate";}
   }
        
   public static string sRPDtlInvoice 
   {
     get{return "sRPDtlInvoice";}
   }
        
   public static string sRPDtlPermit 
   {
     get{return "sRPDtlPermit";}
   }
        
   public static string sRPDtlDescription 
   {
     get{return "sRPDtlDescription";}
   }
        
   /// <summary>
   /// The n prefixed names form three groups of Amt, Gst and Total, one group each for the letters
   /// T, A and L.
   /// </summary>
   public static string nRPDtlTAmt 
   {
     get{return "nRPDtlTAmt";}
   }
        
   public static string nRPDtlTGst 
   {
     get{return "nRPDtlTGst";}
   }
        
   public static string nRPDtlTTotal 
   {
     get{return "nRPDtlTTotal";}
   }
        
   public static string nRPDtlAAmt 
   {
     get{return "nRPDtlAAmt";}
   }
        
   public static string nRPDtlAGst 
   {
     get{return "nRPDtlAGst";}
   }
        
   public static string nRPDtlATotal 
   {
     get{return "nRPDtlATotal";}
   }
        
   public static string nRPDtlLAmt 
   {
     get{return "nRPDtlLAmt";}
   }
        
   public static string nRPDtlLGst 
   {
     get{return "nRPDtlLGst";}
   }
        
   public static string nRPDtlLTotal 
   {
     get{return "nRPDtlLTotal";}
   }
        
   public static string sChartCode 
   {
     get{return "sChartCode";}
   }
        
   public static string sJobCode 
   {
     get{return "sJobCode";}
   }
        
   public static string sCostCode 
   {
     get{return "sCostCode";}
   }
        
   public static string sTaxCode 
   {
     get{return "sTaxCode";}
   }
        
   public static string sRPChartTax 
   {
     get{return "sRPChartTax";}
   }
        
   /// <summary>
   /// The insert, last update and concurrency columns close the list, in the same order as their
   /// length properties below.
   /// </summary>
   public static string sInsert_id 
   {
     get{return "sInsert_id";}
   }
        
   public static string dtInsert_dt 
   {
     get{return "dtInsert_dt";}
   }
        
   public static string sLastUpdate_id 
   {
     get{return "sLastUpdate_id";}
   }
        
   public static string dtLastUpdate_dt 
   {
     get{return "dtLastUpdate_dt";}
   }
        
   public static string iConcurrency_id 
   {
     get{return "iConcurrency_id";}
   }
        
    /// <summary>
    /// Zero is returned here and for every column whose name starts with i, dt or n; only the s
    /// prefixed columns have a positive length.
    /// </summary>
    public static int iRPDtl_idMaxLength
    {
      get { return 0;}
    }
      
    public static int iRP_idMaxLength
    {
      get { return 0;}
    }
      
    /// <summary>
    /// At 4, the company code has the shortest limit of the string columns.
    /// </summary>
    public static int sCompanyCodeMaxLength
    {
      get { return 4;}
    }
      
    public static int sRPNumMaxLength
    {
      get { return 20;}
    }
      
    public static int dtRPDtlDateMaxLength
    {
      get { return 0;}
    }
      
    public static int sRPDtlInvoiceMaxLength
    {
      get { return 50;}
    }
      
    public static int sRPDtlPermitMaxLength
    {
      get { return 20;}
    }
      
    /// <summary>
    /// At 1000, the description has the largest limit here, twenty times the 50 allowed for the
    /// invoice.
    /// </summary>
    public static int sRPDtlDescriptionMaxLength
    {
      get { return 1000;}
    }
      
    public static int nRPDtlTAmtMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlTGstMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlTTotalMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlAAmtMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlAGstMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlATotalMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlLAmtMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlLGstMaxLength
    {
      get { return 0;}
    }
      
    public static int nRPDtlLTotalMaxLength
    {
      get { return 0;}
    }
      
    public static int sChartCodeMaxLength
    {
      get { return 20;}
    }
      
    public static int sJobCodeMaxLength
    {
      get { return 20;}
    }
      
    public static int sCostCodeMaxLength
    {
      get { return 20;}
    }
      
    /// <summary>
    /// The tax code is limited to 10, half the 20 used by the chart, job, cost, chart tax, number
    /// and permit columns.
    /// </summary>
    public static int sTaxCodeMaxLength
    {
      get { return 10;}
    }
      
    public static int sRPChartTaxMaxLength
    {
      get { return 20;}
    }
      
    /// <summary>
    /// The two user id columns, for insert and for last update, share the same limit of 50.
    /// </summary>
    public static int sInsert_idMaxLength
    {
      get { return 50;}
    }
      
    public static int dtInsert_dtMaxLength
    {
      get { return 0;}
    }
      
    public static int sLastUpdate_idMaxLength
    {
      get { return 50;}
    }
      
    public static int dtLastUpdate_dtMaxLength
    {
      get { return 0;}
    }
      
    /// <summary>
    /// Like the other numeric and date columns, the concurrency id reports 0 rather than a length.
    /// </summary>
    public static int iConcurrency_idMaxLength
    {
      get { return 0;}
    }
      

  } // End of RPDtl2_LogDCSchema
}
