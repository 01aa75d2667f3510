using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Defines the column names and lengths of the jalrabexReconDtl table.
	/// </summary>
	public class ReconDtlDCSchema 
	{





		#region  Class Constructors


		/// <summary>
		/// Initializes a new instance of the ReconDtlDCSchema class.
		/// </summary>
		public ReconDtlDCSchema()
		{
		}


		#endregion  Class Constructors



		#region  Public Schema Constants


		/// <summary>
		/// Gets the name of the iReconDtl_id column in the jalrabexReconDtl table.
		/// </summary>
		public static string iReconDtl_id
		{
			// Each value is the literal column name, so it must equal the name used in
			// ReconDtl.CreateTableSQL. All members are static, so no instance is needed to read
			// them.
			get { return "iReconDtl_id"; }
		}


		/// <summary>
		/// Gets the name of the sCompanyCode column in the jalrabexReconDtl table.
		/// </summary>
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; }
		}


		/// <summary>
		/// Gets the name of the sReconNum column in the jalrabexReconDtl table.
		/// </summary>
		public static string sReconNum
		{
			get { return "sReconNum"; }
		}


		/// <summary>
		/// Gets the name of the sDocuType column in the jalrabexReconDtl table.
		/// </summary>
		public static string sDocuType
		{
			get { return "sDocuType"; }
		}


		/// <summary>
		/// Gets the name of the sDocuNum column in the jalrabexReconDtl table.
		/// </summary>
		public static string sDocuNum
		{
			get { return "sDocuNum"; }
		}


		/// <summary>
		/// Gets the name of the nAmt column in the jalrabexReconDtl table.
		/// </summary>
		public static string nAmt
		{
			get { return "nAmt"; }
		}


		/// <summary>
		/// Gets the name of the sInsert_id column in the jalrabexReconDtl table.
		/// </summary>
		public static string sInsert_id
		{
			get { return "sInsert_id"; }
		}


		/// <summary>
		/// Gets the name of the dtInsert_dt column in the jalrabexReconDtl table.
		/// </summary>
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; }
		}


		/// <summary>
		/// Gets the name of the sLastUpdate_id column in the jalrabexReconDtl table.
		/// </summary>
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; }
		}


		/// <summary>
		/// Gets the name of the dtLastUpdate_dt column in the jalrabexReconDtl table.
		/// </summary>
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; }
		}


		/// <summary>
		/// Gets the name of the iConcurrency_id column in the jalrabexReconDtl table.
		/// </summary>
		public static string iConcurrency_id
		{
			get { return "iConcurrency_id"; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the iReconDtl_id column in the jalrabexReconDtl table.
		/// </summary>
		public static int iReconDtl_idMaxLength
		{
			// 0 marks a column with no character limit. iReconDtl_id, nAmt, both datetime columns
			// and iConcurrency_id return 0, while character columns return their nvarchar length.
			get { return 0; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the sCompanyCode column in the jalrabexReconDtl table.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			// Matches nvarchar(4) in ReconDtl.CreateTableSQL. A longer value does not fit the
			// column, so change both together.
			get { return 4; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the sReconNum column in the jalrabexReconDtl table.
		/// </summary>
		public static int sReconNumMaxLength
		{
			get { return 20; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the sDocuType column in the jalrabexReconDtl table.
		/// </summary>
		public static int sDocuTypeMaxLength
		{
			get { return 2; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the sDocuNum column in the jalrabexReconDtl table.
		/// </summary>
		public static int sDocuNumMaxLength
		{
			get { return 20; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the nAmt column in the jalrabexReconDtl table.
		/// </summary>
		public static int nAmtMaxLength
		{
			get { return 0; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the sInsert_id column in the jalrabexReconDtl table.
		/// </summary>
		public static int sInsert_idMaxLength
		{
			// Both user-id columns are nvarchar(50). Keep these lengths in step with the table
			// script.
			get { return 50; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the dtInsert_dt column in the jalrabexReconDtl table.
		/// </summary>
		public static int dtInsert_dtMaxLength
		{
			get { return 0; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the sLastUpdate_id column in the jalrabexReconDtl table.
		/// </summary>
		public static int sLastUpdate_idMaxLength
		{
			get { return 50; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the dtLastUpdate_dt column in the jalrabexReconDtl table.
		/// </summary>
		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; }
		}


		/// <summary>
		/// Gets the maximum allowed characters for the iConcurrency_id column in the jalrabexReconDtl table.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}


		#endregion  Public Schema Constants



	}
}
