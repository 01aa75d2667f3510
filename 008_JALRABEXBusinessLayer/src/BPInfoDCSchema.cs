/*
 * Exposes the jalrabexBPInfo column names and their maximum lengths as static read-only
 * properties, so callers can refer to columns and size limits without repeating literals. The
 * names and sizes agree with the table built by BPInfo.CreateTableSQL.
 */
namespace JALRABEX.BusinessLayer
{
    public class BPInfoDCSchema
    {
        /// <summary>
        /// Each name property returns a string equal to its own name, which is also the column name
        /// used in CreateTableSQL.
        /// </summary>
        public static string iBPInfo_id
        {
            get
            {
                return "iBPInfo_id";
            }
        }

        public static string sCompanyCode
        {
            get
            {
                return "sCompanyCode";
            }
        }

        public static string sBPCode
        {
            get
            {
                return "sBPCode";
            }
        }

        public static string sBPInfoCXml
        {
            get
            {
                return "sBPInfoCXml";
            }
        }

        public static string sBPInfoVXml
        {
            get
            {
                return "sBPInfoVXml";
            }
        }

        public static string sBPInfoOthers
        {
            get
            {
                return "sBPInfoOthers";
            }
        }

        public static string sInsert_id
        {
            get
            {
                return "sInsert_id";
            }
        }

        public static string dtInsert_dt
        {
            get
            {
                return "dtInsert_dt";
            }
        }

        public static string sLastUpdate_id
        {
            get
            {
                return "sLastUpdate_id";
            }
        }

        public static string dtLastUpdate_dt
        {
            get
            {
                return "dtLastUpdate_dt";
            }
        }

        public static string iConcurrency_id
        {
            get
            {
                return "iConcurrency_id";
            }
        }

        /// <summary>
        /// A length of 0 marks the int, datetime and smallint columns, which have no character
        /// length.
        /// </summary>
        public static int iBPInfo_idMaxLength
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 4, 20 and 50 match the nvarchar sizes of these columns in CreateTableSQL, so a check
        /// against them mirrors what the database accepts.
        /// </summary>
        public static int sCompanyCodeMaxLength
        {
            get
            {
                return 4;
            }
        }

        public static int sBPCodeMaxLength
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// -1 marks the ntext columns, which CreateTableSQL declares with no size.
        /// </summary>
        public static int sBPInfoCXmlMaxLength
        {
            get
            {
                return -1;
            }
        }

        public static int sBPInfoVXmlMaxLength
        {
            get
            {
                return -1;
            }
        }

        public static int sBPInfoOthersMaxLength
        {
            get
            {
                return -1;
            }
        }

        public static int sInsert_idMaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int dtInsert_dtMaxLength
        {
            get
            {
                return 0;
            }
        }

        public static int sLastUpdate_idMaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int dtLastUpdate_dtMaxLength
        {
            get
            {
                return 0;
            }
        }

        public static int iConcurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }
    }
}
