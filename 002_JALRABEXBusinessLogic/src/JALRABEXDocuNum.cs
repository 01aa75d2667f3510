using System;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Running document numbers of one jalrabexDocuNum row (company, type, run name). The number
    /// is taken with getDocumentNumber before the save, and updateDocuNum adds the counter update
    /// to the save's transaction, so the counter moves only when the document is written.
    /// </summary>
    public class JALRABEXDocuNum
    {
        private DocuNum BOdocu;
        private string sToday = JALRABEXDate.NowFormatted("yyyyMMdd");
        private int iNum;

        /// <summary>
        /// Uses the type's default run: the row marked isDefault, else the first by name.
        /// </summary>
        public JALRABEXDocuNum(SqlConnection cn, string sCompanyCode, string sType) : this(cn, sCompanyCode, sType, null) { }

        public JALRABEXDocuNum(SqlConnection cn, string sCompanyCode, string sType, string sRunName)
        {
            BOdocu = new DocuNum(cn);
            BOdocu.sCompanyCode = sCompanyCode;
            BOdocu.sNumType = sType;
            BOdocu.sNumName = sRunName;
            BOdocu.WhereFilter = sRunName == null ? DocuNum.WhereFilters.sCompanyCode : DocuNum.WhereFilters.IX_jalrabexDocuNum;
            BOdocu.OrderByFilter = DocuNum.OrderByFilters.VALNOLIAOrderByCustom;
            BOdocu.VALNOLIAOrderByCustom = "sNumName";
            BOdocu.Open(false);

            int iNum_id = -1;
            while (BOdocu.Read())
            {
                if (BOdocu.sNumType != sType || (iNum_id != -1 && !BOdocu.isDefault)) continue;
                iNum_id = BOdocu.iNum_id;
                if (BOdocu.isDefault) break;
            }
            if (iNum_id == -1)
                throw new Exception("Please create a Running No. for this document!");
            BOdocu.LoadByPK(iNum_id);
            iNum = getNextNumber(BOdocu.iNumNext, BOdocu.iNumReset, BOdocu.sNumLast, sToday);
        }

        /// <summary>
        /// The counter to issue. With Reset 1 (yearly), 2 (monthly) or 3 (daily) the count starts
        /// again at 1 when the last issue (sNumLast, yyyyMMdd) lies in an earlier year, month or
        /// day than sToday, as frmRunReg's example shows.
        /// </summary>
        public static int getNextNumber(int iNumNext, int iNumReset, string sNumLast, string sToday)
        {
            int iLen = iNumReset == 1 ? 4 : iNumReset == 2 ? 6 : iNumReset == 3 ? 8 : 0;
            if (iLen == 0) return iNumNext;
            if (sNumLast == null || sNumLast.Length < iLen || sNumLast.Substring(0, iLen) != sToday.Substring(0, iLen)) return 1;
            return iNumNext;
        }

        /// <summary>
        /// The document number for the current counter. isNext moves the counter on, for saves
        /// that number several documents and then call updateDocuNum(tran, false).
        /// </summary>
        public string getDocumentNumber(bool isNext = false)
        {
            string sNum = JALRABEXDocumentNumber.FormatDocuNumber(BOdocu.sNumFormat, iNum);
            if (isNext) iNum++;
            return sNum;
        }

        /// <summary>
        /// As getDocumentNumber, but skips numbers that documents of this type already hold, as
        /// frmRunReg does for a typed next number, since imported rows may have taken them.
        /// </summary>
        public string getDocumentNumberForCSV()
        {
            string sNum = getDocumentNumber();
            string sFirst = sNum;
            while (JALRABEXDocumentNumber.isDocuNumberUsed(BOdocu.sNumType, sNum))
            {
                iNum++;
                sNum = getDocumentNumber();
                if (sNum == sFirst) break;
            }
            return sNum;
        }

        /// <summary>
        /// Adds the counter update to the caller's transaction. isIncrease moves past the number
        /// given by getDocumentNumber(); pass false when getDocumentNumber(true) already did.
        /// </summary>
        public void updateDocuNum(VALNOLIATransaction tran, bool isIncrease = true)
        {
            if (isIncrease) iNum++;
            BOdocu.iNumNext = iNum;
            BOdocu.sNumLast = sToday;
            BOdocu.sLastUpdate_id = CurrentAccess.sUserId;
            BOdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOdocu.WhereFilter = DocuNum.WhereFilters.PrimaryKey;
            BOdocu.TransType = VALNOLIATransTypeEnum.Update;
            tran.Add(BOdocu);
        }
    }
}
