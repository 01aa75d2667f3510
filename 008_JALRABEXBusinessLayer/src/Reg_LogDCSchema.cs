using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    // ************************************************************
    /// <summary>
    /// Class Reg_LogDCSchema.	
    /// </summary>
    // ************************************************************
    public class Reg_LogDCSchema
    {
        #region Properties
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string iReg_id
        {
            // Each property returns the literal column name declared in CreateTableSQL in Reg_Log.
            // Renaming a column means changing both places.
            get{ return "iReg_id"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string sRegTable
        {
            get{ return "sRegTable"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string sRegKey
        {
            get{ return "sRegKey"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string sRegXML
        {
            get{ return "sRegXML"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string sInsert_id
        {
            get{ return "sInsert_id"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string dtInsert_dt
        {
            get{ return "dtInsert_dt"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string sLastUpdate_id
        {
            get{ return "sLastUpdate_id"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string dtLastUpdate_dt
        {
            get{ return "dtLastUpdate_dt"; }
        }			
        /// <summary>
        /// Return the database column name.
        /// </summary>
		public static string iConcurrency_id
        {
            get{ return "iConcurrency_id"; }
        }			
        /// <summary>
        /// Returns the maximum length for iReg_id column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int iReg_idMaxLength
        {
            // Non-text columns (int, datetime, smallint) report 0, which is neither a length limit
            // nor the -1 unlimited marker.
            get{ return 0; }
        }
        /// <summary>
        /// Returns the maximum length for sRegTable column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int sRegTableMaxLength
        {
            // 50 matches the nvarchar(50) declaration for this column.
            get{ return 50; }
        }
        /// <summary>
        /// Returns the maximum length for sRegKey column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int sRegKeyMaxLength
        {
            get{ return 50; }
        }
        /// <summary>
        /// Returns the maximum length for sRegXML column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int sRegXMLMaxLength
        {
            // -1 because sRegXML is declared ntext, which has no declared length.
            get{ return -1; }
        }
        /// <summary>
        /// Returns the maximum length for sInsert_id column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int sInsert_idMaxLength
        {
            get{ return 50; }
        }
        /// <summary>
        /// Returns the maximum length for dtInsert_dt column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int dtInsert_dtMaxLength
        {
            get{ return 0; }
        }
        /// <summary>
        /// Returns the maximum length for sLastUpdate_id column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int sLastUpdate_idMaxLength
        {
            get{ return 50; }
        }
        /// <summary>
        /// Returns the maximum length for dtLastUpdate_dt column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int dtLastUpdate_dtMaxLength
        {
            get{ return 0; }
        }
        /// <summary>
        /// Returns the maximum length for iConcurrency_id column. If returns -1, 
        /// the column accepts unlimited length.
        /// </summary>
		public static int iConcurrency_idMaxLength
        {
            get{ return 0; }
        }
        #endregion
    }
}
