/*
 * Provides the column names and character limits of the jalrabexDBSystem table as static read-only
 * properties, so callers can refer to columns without writing literal strings. Each name property
 * returns exactly its own name. The length properties match the nvarchar sizes in
 * DBSystem.CreateTableSQL, which are 1, 1000, 100 and 50. Every column that is not nvarchar
 * reports 0. Nothing links these values to the DDL, so renaming or resizing a column in CREATE
 * TABLE needs the same change made by hand here.
 */
using System;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public class DBSystemDCSchema
    {
        /// <summary>
        /// Returns the name of the primary key column. It is the only column in the
        /// PK_jalrabexDBSystem constraint.
        /// </summary>
        public static String iDBSystem_id
        {
            get
            {
                return "iDBSystem_id";
            }
        }
        public static String isBackupEnable
        {
            get
            {
                return "isBackupEnable";
            }
        }
        public static String iBackupNum
        {
            get
            {
                return "iBackupNum";
            }
        }
        public static String sBackupType
        {
            get
            {
                return "sBackupType";
            }
        }
        public static String sBackupLocation
        {
            get
            {
                return "sBackupLocation";
            }
        }
        public static String sBackupName
        {
            get
            {
                return "sBackupName";
            }
        }
        /// <summary>
        /// This name has the s prefix used by the text columns, but the column is created as
        /// datetime, and its length property below returns 0.
        /// </summary>
        public static String sBackupDate
        {
            get
            {
                return "sBackupDate";
            }
        }
        public static String isBackupExit
        {
            get
            {
                return "isBackupExit";
            }
        }
        public static String sInsert_id
        {
            get
            {
                return "sInsert_id";
            }
        }
        public static String dtInsert_dt
        {
            get
            {
                return "dtInsert_dt";
            }
        }
        public static String sLastUpdate_id
        {
            get
            {
                return "sLastUpdate_id";
            }
        }
        public static String dtLastUpdate_dt
        {
            get
            {
                return "dtLastUpdate_dt";
            }
        }
        public static String iConcurrency_id
        {
            get
            {
                return "iConcurrency_id";
            }
        }
        /// <summary>
        /// A value of 0 marks a column with no character limit. The non-zero values below are the
        /// nvarchar sizes from the CREATE TABLE text, for example 1000 for sBackupLocation.
        /// </summary>
        public static Int32 iDBSystem_idMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static Int32 isBackupEnableMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static Int32 iBackupNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// A value of 1 allows a single character, which matches nvarchar(1).
        /// </summary>
        public static Int32 sBackupTypeMaxLength
        {
            get
            {
                return 1;
            }
        }
        public static Int32 sBackupLocationMaxLength
        {
            get
            {
                return 1000;
            }
        }
        public static Int32 sBackupNameMaxLength
        {
            get
            {
                return 100;
            }
        }
        public static Int32 sBackupDateMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static Int32 isBackupExitMaxLength
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Both audit user-id columns, sInsert_id and sLastUpdate_id, have a limit of 50, which
        /// matches nvarchar(50) in the DDL.
        /// </summary>
        public static Int32 sInsert_idMaxLength
        {
            get
            {
                return 50;
            }
        }
        public static Int32 dtInsert_dtMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static Int32 sLastUpdate_idMaxLength
        {
            get
            {
                return 50;
            }
        }
        public static Int32 dtLastUpdate_dtMaxLength
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// iConcurrency_id is created as smallint, so it also reports 0.
        /// </summary>
        public static Int32 iConcurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }
    }
}
