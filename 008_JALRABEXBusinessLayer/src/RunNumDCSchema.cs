/*
 * Supplies the column names and declared lengths of the jalrabexRunNum table as read-only static
 * properties with no state. Each name property returns its own name as a string. Each MaxLength
 * property returns the nvarchar length from RunNum.CreateTableSQL for a text column, or 0 for an
 * int, smallint or datetime column. The values are literals, so the lengths here and the column
 * sizes in the CREATE TABLE text have to be changed together. No property depends on another, and
 * they can be read in any order.
 */
namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and maximum lengths for jalrabexRunNum, exposed as static properties so callers
    /// can use these constants in place of literal strings. Each name has to match the CREATE TABLE
    /// text in RunNum.CreateTableSQL exactly; renaming a column there without changing it here
    /// breaks every lookup that goes through these names.
    /// </summary>
    public class RunNumDCSchema
    {
        /// <summary>
        /// This is the primary key column, declared int NOT NULL with no IDENTITY. Whatever inserts
        /// a row has to supply this value itself, and a value already present fails the
        /// PK_jalrabexRun constraint.
        /// </summary>
        public static string iRun_id
        {
            get
            {
                // The returned text has no square brackets, while CreateTableSQL writes [iRun_id].
                // Every name in this class uses only letters and underscores and starts with a
                // letter.
                return "iRun_id";
            }
        }
        /// <summary>
        /// Column covered by both the unique constraint and the foreign key to jalrabexCompany, so
        /// each company has exactly one row here.
        /// </summary>
        public static string sCompanyCode
        {
            get
            {
                return "sCompanyCode";
            }
        }
        /// <summary>
        /// First of sixteen four-column groups, listed here in the same order as in CreateTableSQL.
        /// Each group has a Format column nvarchar(30) NOT NULL, a Num column int NOT NULL, a Reset
        /// column int NOT NULL and a Last column nvarchar(8) NULL.
        /// </summary>
        public static string sQOFormat
        {
            get
            {
                return "sQOFormat";
            }
        }
        /// <summary>
        /// iQONum is int NOT NULL, so it holds -2,147,483,648 through 2,147,483,647. It has no
        /// default, so an insert that leaves it out fails.
        /// </summary>
        public static string iQONum
        {
            get
            {
                return "iQONum";
            }
        }
        /// <summary>
        /// Same type and nullability as iQONum. The CREATE TABLE text puts no check constraint on
        /// either column, so any int value is accepted.
        /// </summary>
        public static string iQOReset
        {
            get
            {
                return "iQOReset";
            }
        }
        /// <summary>
        /// Within each group only the Last column allows NULL. A new row can leave all sixteen Last
        /// columns empty, but the other forty-eight group columns need values.
        /// </summary>
        public static string sQOLast
        {
            get
            {
                return "sQOLast";
            }
        }
        /// <summary>
        /// Starts the second group. The groups DO, PI, IV, DN, CN, RV, PO, RO, SI, SD, SC, PV, PC,
        /// JE and SA each repeat the QO pattern with their own two-letter infix.
        /// </summary>
        public static string sDOFormat
        {
            get
            {
                return "sDOFormat";
            }
        }
        public static string iDONum
        {
            get
            {
                return "iDONum";
            }
        }
        public static string iDOReset
        {
            get
            {
                return "iDOReset";
            }
        }
        public static string sDOLast
        {
            get
            {
                return "sDOLast";
            }
        }
        public static string sPIFormat
        {
            get
            {
                return "sPIFormat";
            }
        }
        public static string iPINum
        {
            get
            {
                return "iPINum";
            }
        }
        public static string iPIReset
        {
            get
            {
                return "iPIReset";
            }
        }
        public static string sPILast
        {
            get
            {
                return "sPILast";
            }
        }
        public static string sIVFormat
        {
            get
            {
                return "sIVFormat";
            }
        }
        public static string iIVNum
        {
            get
            {
                return "iIVNum";
            }
        }
        public static string iIVReset
        {
            get
            {
                return "iIVReset";
            }
        }
        public static string sIVLast
        {
            get
            {
                return "sIVLast";
            }
        }
        public static string sDNFormat
        {
            get
            {
                return "sDNFormat";
            }
        }
        public static string iDNNum
        {
            get
            {
                return "iDNNum";
            }
        }
        public static string iDNReset
        {
            get
            {
                return "iDNReset";
            }
        }
        public static string sDNLast
        {
            get
            {
                return "sDNLast";
            }
        }
        public static string sCNFormat
        {
            get
            {
                return "sCNFormat";
            }
        }
        public static string iCNNum
        {
            get
            {
                return "iCNNum";
            }
        }
        public static string iCNReset
        {
            get
            {
                return "iCNReset";
            }
        }
        public static string sCNLast
        {
            get
            {
                return "sCNLast";
            }
        }
        public static string sRVFormat
        {
            get
            {
                return "sRVFormat";
            }
        }
        public static string iRVNum
        {
            get
            {
                return "iRVNum";
            }
        }
        public static string iRVReset
        {
            get
            {
                return "iRVReset";
            }
        }
        public static string sRVLast
        {
            get
            {
                return "sRVLast";
            }
        }
        /// <summary>
        /// Adding a group takes four name properties, four MaxLength properties and four column
        /// lines in CreateTableSQL. Leaving out any one of them puts this class and the table out
        /// of step.
        /// </summary>
        public static string sPOFormat
        {
            get
            {
                return "sPOFormat";
            }
        }
        public static string iPONum
        {
            get
            {
                return "iPONum";
            }
        }
        public static string iPOReset
        {
            get
            {
                return "iPOReset";
            }
        }
        public static string sPOLast
        {
            get
            {
                return "sPOLast";
            }
        }
        public static string sROFormat
        {
            get
            {
                return "sROFormat";
            }
        }
        public static string iRONum
        {
            get
            {
                return "iRONum";
            }
        }
        public static string iROReset
        {
            get
            {
                return "iROReset";
            }
        }
        public static string sROLast
        {
            get
            {
                return "sROLast";
            }
        }
        public static string sSIFormat
        {
            get
            {
                return "sSIFormat";
            }
        }
        public static string iSINum
        {
            get
            {
                return "iSINum";
            }
        }
        public static string iSIReset
        {
            get
            {
                return "iSIReset";
            }
        }
        public static string sSILast
        {
            get
            {
                return "sSILast";
            }
        }
        /// <summary>
        /// Like every Format column, sSDFormat holds up to 30 characters, so a 31-character value
        /// does not fit.
        /// </summary>
        public static string sSDFormat
        {
            get
            {
                return "sSDFormat";
            }
        }
        public static string iSDNum
        {
            get
            {
                return "iSDNum";
            }
        }
        public static string iSDReset
        {
            get
            {
                return "iSDReset";
            }
        }
        public static string sSDLast
        {
            get
            {
                return "sSDLast";
            }
        }
        public static string sSCFormat
        {
            get
            {
                return "sSCFormat";
            }
        }
        public static string iSCNum
        {
            get
            {
                return "iSCNum";
            }
        }
        public static string iSCReset
        {
            get
            {
                return "iSCReset";
            }
        }
        public static string sSCLast
        {
            get
            {
                return "sSCLast";
            }
        }
        public static string sPVFormat
        {
            get
            {
                return "sPVFormat";
            }
        }
        public static string iPVNum
        {
            get
            {
                return "iPVNum";
            }
        }
        public static string iPVReset
        {
            get
            {
                return "iPVReset";
            }
        }
        public static string sPVLast
        {
            get
            {
                return "sPVLast";
            }
        }
        public static string sPCFormat
        {
            get
            {
                return "sPCFormat";
            }
        }
        public static string iPCNum
        {
            get
            {
                return "iPCNum";
            }
        }
        public static string iPCReset
        {
            get
            {
                return "iPCReset";
            }
        }
        public static string sPCLast
        {
            get
            {
                return "sPCLast";
            }
        }
        public static string sJEFormat
        {
            get
            {
                return "sJEFormat";
            }
        }
        public static string iJENum
        {
            get
            {
                return "iJENum";
            }
        }
        public static string iJEReset
        {
            get
            {
                return "iJEReset";
            }
        }
        public static string sJELast
        {
            get
            {
                return "sJELast";
            }
        }
        /// <summary>
        /// Last of the sixteen groups. The five audit columns that follow sit outside the group
        /// pattern and are all nullable.
        /// </summary>
        public static string sSAFormat
        {
            get
            {
                return "sSAFormat";
            }
        }
        public static string iSANum
        {
            get
            {
                return "iSANum";
            }
        }
        public static string iSAReset
        {
            get
            {
                return "iSAReset";
            }
        }
        public static string sSALast
        {
            get
            {
                return "sSALast";
            }
        }
        /// <summary>
        /// Declared nvarchar(50) NULL. The CREATE TABLE text gives neither this column nor
        /// dtInsert_dt a default, so any value has to come from the code that writes rows.
        /// </summary>
        public static string sInsert_id
        {
            get
            {
                return "sInsert_id";
            }
        }
        /// <summary>
        /// Declared datetime NULL, which is why dtInsert_dtMaxLength returns 0.
        /// </summary>
        public static string dtInsert_dt
        {
            get
            {
                return "dtInsert_dt";
            }
        }
        /// <summary>
        /// Declared the same way as sInsert_id, nvarchar(50) NULL.
        /// </summary>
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
        /// <summary>
        /// Declared smallint NULL, the only smallint column in the table, so it holds -32,768
        /// through 32,767. Converting a larger int such as 32,768 fails with an overflow error
        /// rather than being cut down.
        /// </summary>
        public static string iConcurrency_id
        {
            get
            {
                return "iConcurrency_id";
            }
        }
		#region max lengths
        /// <summary>
        /// MaxLength is 0 for every int, smallint and datetime column. Here 0 marks a column with
        /// no character length, not a limit of zero characters, so a text-length check against it
        /// has to skip these columns.
        /// </summary>
        public static int iRun_idMaxLength
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Matches nvarchar(4) for sCompanyCode: ABCD (4 characters) fits and ABCDE (5) does not.
        /// Both nvarchar lengths and .NET String.Length count UTF-16 code units, so comparing
        /// Length with this value matches what the column stores.
        /// </summary>
        public static int sCompanyCodeMaxLength
        {
            get
            {
                return 4;
            }
        }
        /// <summary>
        /// Matches nvarchar(30) for sQOFormat; every Format column in the table has this same
        /// length.
        /// </summary>
        public static int sQOFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        /// <summary>
        /// Returns 0 because iQONum is an int column.
        /// </summary>
        public static int iQONumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iQOResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Matches nvarchar(8) for sQOLast. A 9-character value exceeds it, and under default
        /// settings SQL Server rejects the write rather than keeping the first 8 characters.
        /// </summary>
        public static int sQOLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        /// <summary>
        /// From here each group repeats the lengths 30, 0, 0 and 8 for Format, Num, Reset and Last,
        /// in the same order as the name properties above.
        /// </summary>
        public static int sDOFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iDONumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iDOResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sDOLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sPIFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iPINumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iPIResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sPILastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sIVFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iIVNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iIVResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sIVLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sDNFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iDNNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iDNResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sDNLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sCNFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iCNNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iCNResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sCNLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sRVFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iRVNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iRVResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sRVLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sPOFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iPONumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iPOResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sPOLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sROFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iRONumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iROResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sROLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sSIFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iSINumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iSIResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sSILastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sSDFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iSDNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iSDResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sSDLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sSCFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iSCNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iSCResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sSCLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sPVFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iPVNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iPVResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sPVLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sPCFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iPCNumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iPCResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sPCLastMaxLength
        {
            get
            {
                return 8;
            }
        }
        public static int sJEFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iJENumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iJEResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sJELastMaxLength
        {
            get
            {
                return 8;
            }
        }
        /// <summary>
        /// Lengths for the last group begin here; after it come the five audit columns.
        /// </summary>
        public static int sSAFormatMaxLength
        {
            get
            {
                return 30;
            }
        }
        public static int iSANumMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iSAResetMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sSALastMaxLength
        {
            get
            {
                return 8;
            }
        }
        /// <summary>
        /// Matches nvarchar(50). sLastUpdate_idMaxLength also returns 50 because both columns are
        /// declared alike.
        /// </summary>
        public static int sInsert_idMaxLength
        {
            get
            {
                return 50;
            }
        }
        /// <summary>
        /// Returns 0 because dtInsert_dt is datetime; dtLastUpdate_dtMaxLength is 0 for the same
        /// reason.
        /// </summary>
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
        /// <summary>
        /// Returns 0 because iConcurrency_id is smallint. The MaxLength properties give no range
        /// for number columns, so the smallint limits come only from the table definition.
        /// </summary>
        public static int iConcurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }
		#endregion
    }
}
