/*
 * Gives the column names of jalrabexRecon_Log as static strings, along with the maximum text
 * length of each column. The lengths match the nvarchar sizes in Recon_Log.CreateTableSQL (4, 20,
 * 10, 4000, 50, 50), and 0 is returned for every column that is not text.
 */
namespace JALRABEX.BusinessLayer
{
	public class Recon_LogDCSchema
	{
		static public string iRecon_id { get { return "iRecon_id";}}
		static public string sCompanyCode { get { return "sCompanyCode";}}
		static public string sReconNum { get { return "sReconNum";}}
		static public string sReconBank { get { return "sReconBank";}}
		static public string dtReconDate { get { return "dtReconDate";}}
		static public string nReconBalance { get { return "nReconBalance";}}
		static public string sReconRemark { get { return "sReconRemark";}}
		static public string isReconVoid { get { return "isReconVoid";}}
		static public string sInsert_id { get { return "sInsert_id";}}
		static public string dtInsert_dt { get { return "dtInsert_dt";}}
		static public string sLastUpdate_id { get { return "sLastUpdate_id";}}
		static public string dtLastUpdate_dt { get { return "dtLastUpdate_dt";}}
		static public string iConcurrency_id { get { return "iConcurrency_id";}}
		static public string iModify_id { get { return "iModify_id";}}
		
		/// <summary>
		/// Example: sReconNumMaxLength is 20, matching nvarchar(20). The numeric(14, 2) column
		/// nReconBalance still reports 0, so here 0 says nothing about digits or scale.
		/// </summary>
		static public int iRecon_idMaxLength { get { return 0;} }
		static public int sCompanyCodeMaxLength { get { return 4;} }
		static public int sReconNumMaxLength { get { return 20;} }
		static public int sReconBankMaxLength { get { return 10;} }
		static public int dtReconDateMaxLength { get { return 0;} }
		static public int nReconBalanceMaxLength { get { return 0;} }
		static public int sReconRemarkMaxLength { get { return 4000;} }
		static public int isReconVoidMaxLength { get { return 0;} }
		static public int sInsert_idMaxLength { get { return 50;} }
		static public int dtInsert_dtMaxLength { get { return 0;} }
		static public int sLastUpdate_idMaxLength { get { return 50;} }
		static public int dtLastUpdate_dtMaxLength { get { return 0;} }
		static public int iConcurrency_idMaxLength { get { return 0;} }
		static public int iModify_idMaxLength { get { return 0;} }

	    public Recon_LogDCSchema()
		{
		}
	}
}
