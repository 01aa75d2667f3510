/*
 * Supplies the exact column names of jalrabexSA_Log and the declared character length of each
 * column as static read-only properties. Each name property returns a string equal to its own
 * property name. Each XMaxLength property returns the nvarchar length from SA_Log.CreateTableSQL,
 * or 0 where the column is not nvarchar. Every value is a literal with nothing computed or stored,
 * so any column change in CreateTableSQL has to be copied here by hand.
 */
namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and maximum lengths for jalrabexSA_Log, kept as static members so callers refer
    /// to columns without retyping string literals.
    /// </summary>
    public class SA_LogDCSchema
    {

        #region Constructors
		
        /// <summary>
        /// Empty constructor. Every member is static and read through the type name, so an instance
        /// carries nothing.
        /// </summary>
        public SA_LogDCSchema()
        {
        }
		
        #endregion //Constructors

        #region Properties
		
        /// <summary>
        /// The name properties run from here to iModify_id in the same order as the columns in
        /// CreateTableSQL. The returned text must stay identical to the SQL column name, because
        /// nothing compares the two.
        /// </summary>
        static public string iSA_id
        {
            get { return "iSA_id";  }
        }
        static public string sCompanyCode
        {
            get { return "sCompanyCode";  }
        }
        static public string sSANum
        {
            get { return "sSANum";  }
        }
        static public string dtSADate
        {
            get { return "dtSADate";  }
        }
        static public string sAdjCode
        {
            get { return "sAdjCode";  }
        }
        static public string sJobCode
        {
            get { return "sJobCode";  }
        }
        static public string sCostCode
        {
            get { return "sCostCode";  }
        }
        static public string sItemCodeOld
        {
            get { return "sItemCodeOld";  }
        }
        static public string nSAQtyOld
        {
            get { return "nSAQtyOld";  }
        }
        static public string nSAUnitOld
        {
            get { return "nSAUnitOld";  }
        }
        static public string nSACostOld
        {
            get { return "nSACostOld";  }
        }
        static public string sWarehouseCodeOld
        {
            get { return "sWarehouseCodeOld";  }
        }
        static public string sSALocationOld
        {
            get { return "sSALocationOld";  }
        }
        static public string sSALotOld
        {
            get { return "sSALotOld";  }
        }
        static public string sItemCodeNew
        {
            get { return "sItemCodeNew";  }
        }
        static public string nSAQtyNew
        {
            get { return "nSAQtyNew";  }
        }
        static public string nSAUnitNew
        {
            get { return "nSAUnitNew";  }
        }
        static public string nSACostNew
        {
            get { return "nSACostNew";  }
        }
        static public string sWarehouseCodeNew
        {
            get { return "sWarehouseCodeNew";  }
        }
        static public string sSALocationNew
        {
            get { return "sSALocationNew";  }
        }
        static public string sSALotNew
        {
            get { return "sSALotNew";  }
        }
        static public string sSARemark
        {
            get { return "sSARemark";  }
        }
        static public string sSAComment
        {
            get { return "sSAComment";  }
        }
        static public string sSAChartIvyOld
        {
            get { return "sSAChartIvyOld";  }
        }
        static public string sSAChartIvyNew
        {
            get { return "sSAChartIvyNew";  }
        }
        static public string sSAChartAdj
        {
            get { return "sSAChartAdj";  }
        }
        /// <summary>
        /// Names the bit column that is NOT NULL in the table, unlike isSAVoid just below, which
        /// allows NULL.
        /// </summary>
        static public string isSAOpen
        {
            get { return "isSAOpen";  }
        }
        static public string isSAVoid
        {
            get { return "isSAVoid";  }
        }
        static public string sDocuTitle
        {
            get { return "sDocuTitle";  }
        }
        static public string sDocuRef1
        {
            get { return "sDocuRef1";  }
        }
        static public string sDocuRef2
        {
            get { return "sDocuRef2";  }
        }
        static public string sDocuRef3
        {
            get { return "sDocuRef3";  }
        }
        static public string sDocuRef4
        {
            get { return "sDocuRef4";  }
        }
        static public string sDocuRef5
        {
            get { return "sDocuRef5";  }
        }
        /// <summary>
        /// dtPostDate is one of the two NOT NULL datetime columns, with dtSADate, so any row
        /// written needs a value for it.
        /// </summary>
        static public string dtPostDate
        {
            get { return "dtPostDate";  }
        }
        static public string sInsert_id
        {
            get { return "sInsert_id";  }
        }
        static public string dtInsert_dt
        {
            get { return "dtInsert_dt";  }
        }
        static public string sLastUpdate_id
        {
            get { return "sLastUpdate_id";  }
        }
        static public string dtLastUpdate_dt
        {
            get { return "dtLastUpdate_dt";  }
        }
        /// <summary>
        /// iConcurrency_id is a nullable smallint, while iModify_id below is a NOT NULL smallint,
        /// so only the latter must always be set.
        /// </summary>
        static public string iConcurrency_id
        {
            get { return "iConcurrency_id";  }
        }
        static public string iModify_id
        {
            get { return "iModify_id";  }
        }
		
        /// <summary>
        /// The length properties start here. A value of 0 marks a column with no character length:
        /// the int iSA_id, and likewise every datetime, numeric(18, 6), bit and smallint column.
        /// Read as an upper bound, 0 would admit only empty strings.
        /// </summary>
        static public int iSA_idMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// 4 matches nvarchar(4). nvarchar lengths count characters, not bytes, so a four-character
        /// company code fits and a five-character one does not.
        /// </summary>
        static public int sCompanyCodeMaxLength
        {
            get { return 4; }
        }
        static public int sSANumMaxLength
        {
            get { return 20; }
        }
        static public int dtSADateMaxLength
        {
            get { return 0; }
        }
        static public int sAdjCodeMaxLength
        {
            get { return 10; }
        }
        static public int sJobCodeMaxLength
        {
            get { return 20; }
        }
        static public int sCostCodeMaxLength
        {
            get { return 20; }
        }
        static public int sItemCodeOldMaxLength
        {
            get { return 25; }
        }
        /// <summary>
        /// numeric(18, 6) has a precision and scale rather than a length, so 0 is returned. The
        /// precision 18 and scale 6 are not exposed anywhere in this class.
        /// </summary>
        static public int nSAQtyOldMaxLength
        {
            get { return 0; }
        }
        static public int nSAUnitOldMaxLength
        {
            get { return 0; }
        }
        static public int nSACostOldMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// The Old and New warehouse, location and lot columns all share the length 10, so a value
        /// that fits one side of a pair fits the other.
        /// </summary>
        static public int sWarehouseCodeOldMaxLength
        {
            get { return 10; }
        }
        static public int sSALocationOldMaxLength
        {
            get { return 10; }
        }
        static public int sSALotOldMaxLength
        {
            get { return 10; }
        }
        static public int sItemCodeNewMaxLength
        {
            get { return 25; }
        }
        static public int nSAQtyNewMaxLength
        {
            get { return 0; }
        }
        static public int nSAUnitNewMaxLength
        {
            get { return 0; }
        }
        static public int nSACostNewMaxLength
        {
            get { return 0; }
        }
        static public int sWarehouseCodeNewMaxLength
        {
            get { return 10; }
        }
        static public int sSALocationNewMaxLength
        {
            get { return 10; }
        }
        static public int sSALotNewMaxLength
        {
            get { return 10; }
        }
        /// <summary>
        /// 4000 matches nvarchar(4000), the largest fixed length SQL Server accepts for nvarchar.
        /// The remark and comment columns therefore cannot be widened by only raising this number.
        /// </summary>
        static public int sSARemarkMaxLength
        {
            get { return 4000; }
        }
        static public int sSACommentMaxLength
        {
            get { return 4000; }
        }
        static public int sSAChartIvyOldMaxLength
        {
            get { return 20; }
        }
        static public int sSAChartIvyNewMaxLength
        {
            get { return 20; }
        }
        static public int sSAChartAdjMaxLength
        {
            get { return 20; }
        }
        /// <summary>
        /// The bit columns have no character length, so isSAOpen and isSAVoid both return 0.
        /// </summary>
        static public int isSAOpenMaxLength
        {
            get { return 0; }
        }
        static public int isSAVoidMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// The document title and the five reference columns are all nvarchar(50), so each returns
        /// 50.
        /// </summary>
        static public int sDocuTitleMaxLength
        {
            get { return 50; }
        }
        static public int sDocuRef1MaxLength
        {
            get { return 50; }
        }
        static public int sDocuRef2MaxLength
        {
            get { return 50; }
        }
        static public int sDocuRef3MaxLength
        {
            get { return 50; }
        }
        static public int sDocuRef4MaxLength
        {
            get { return 50; }
        }
        static public int sDocuRef5MaxLength
        {
            get { return 50; }
        }
        static public int dtPostDateMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// The insert and last-update user columns are nvarchar(50). Their paired datetime columns,
        /// dtInsert_dt and dtLastUpdate_dt, return 0.
        /// </summary>
        static public int sInsert_idMaxLength
        {
            get { return 50; }
        }
        static public int dtInsert_dtMaxLength
        {
            get { return 0; }
        }
        static public int sLastUpdate_idMaxLength
        {
            get { return 50; }
        }
        static public int dtLastUpdate_dtMaxLength
        {
            get { return 0; }
        }
        static public int iConcurrency_idMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// iModify_id is a smallint, so it has no character length and returns 0. It closes the
        /// list in the same position as the last column in CreateTableSQL.
        /// </summary>
        static public int iModify_idMaxLength
        {
            get { return 0; }
        }
		
        #endregion //Properties
    }//End of class SA_LogDCSchema
}//End of namespace JALRABEX.BusinessLayer
