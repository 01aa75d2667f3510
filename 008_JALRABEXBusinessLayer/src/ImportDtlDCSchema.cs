/*
 * Exposes the jalrabexImportDtl column names and their maximum string lengths as static
 * properties, so callers can name columns and check lengths without literal strings. String
 * columns report their nvarchar size, and the int, smallint and datetime columns report 0.
 */
using System;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and their nvarchar lengths for jalrabexImportDtl, matching CreateTableSQL.
    /// </summary>
    public class ImportDtlDCSchema
    {
        /// <summary>
        /// Each name getter returns its own property name, which is the column name in the table.
        /// </summary>
        public static String iImportDtl_id
        {
            get { return "iImportDtl_id"; }
        }
        public static String sCompanyCode
        {
            get { return "sCompanyCode"; }
        }
        public static String sDocuType
        {
            get { return "sDocuType"; }
        }
        public static String sImportFieldFrom
        {
            get { return "sImportFieldFrom"; }
        }
        public static String sImportFieldTo
        {
            get { return "sImportFieldTo"; }
        }
        public static String sInsert_id
        {
            get { return "sInsert_id"; }
        }
        public static String dtInsert_dt
        {
            get { return "dtInsert_dt"; }
        }
        public static String sLastUpdate_id
        {
            get { return "sLastUpdate_id"; }
        }
        public static String dtLastUpdate_dt
        {
            get { return "dtLastUpdate_dt"; }
        }
        public static String iConcurrency_id
        {
            get { return "iConcurrency_id"; }
        }

        /// <summary>
        /// 0 is returned for every column that is not nvarchar: this int key, both datetime columns
        /// and the smallint counter.
        /// </summary>
        public static int iImportDtl_idMaxLength
        {
            get { return 0; }
        }
        public static int sCompanyCodeMaxLength
        {
            // A value longer than this does not fit the nvarchar(4) column; for example, a
            // five-character company code exceeds the limit of 4.
            get { return 4; }
        }
        public static int sDocuTypeMaxLength
        {
            get { return 5; }
        }
        public static int sImportFieldFromMaxLength
        {
            get { return 25; }
        }
        public static int sImportFieldToMaxLength
        {
            get { return 25; }
        }
        /// <summary>
        /// Both user-id columns share the limit of 50, matching their nvarchar(50) definitions.
        /// </summary>
        public static int sInsert_idMaxLength
        {
            get { return 50; }
        }
        public static int dtInsert_dtMaxLength
        {
            get { return 0; }
        }
        public static int sLastUpdate_idMaxLength
        {
            get { return 50; }
        }
        public static int dtLastUpdate_dtMaxLength
        {
            get { return 0; }
        }
        public static int iConcurrency_idMaxLength
        {
            get { return 0; }
        }
    }
}
