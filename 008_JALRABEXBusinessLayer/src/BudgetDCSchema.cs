namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and maximum lengths of jalrabexBudget. They let callers refer to columns and
	/// validate input without string literals.
	/// </summary>
	public class BudgetDCSchema
	{
	
		#region Accessible properties

		/// <summary>
		/// iBudget_id
		/// </summary>
		public static string iBudget_id
		{
			// Each name property returns the exact SQL column name, so renaming a column means
			// changing both the property and its string.
			get { return "iBudget_id"; }
		}

		/// <summary>
		/// sCompanyCode
		/// </summary>
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; }
		}

		/// <summary>
		/// sBudgetCode
		/// </summary>
		public static string sBudgetCode
		{
			get { return "sBudgetCode"; }
		}

		/// <summary>
		/// sBudgetPeriod
		/// </summary>
		public static string sBudgetPeriod
		{
			get { return "sBudgetPeriod"; }
		}

		/// <summary>
		/// iBudgetMonth
		/// </summary>
		public static string iBudgetMonth
		{
			get { return "iBudgetMonth"; }
		}

		/// <summary>
		/// sJobCode
		/// </summary>
		public static string sJobCode
		{
			get { return "sJobCode"; }
		}

		/// <summary>
		/// sInsert_id
		/// </summary>
		public static string sInsert_id
		{
			get { return "sInsert_id"; }
		}

		/// <summary>
		/// dtInsert_dt
		/// </summary>
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; }
		}

		/// <summary>
		/// sLastUpdate_id
		/// </summary>
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; }
		}

		/// <summary>
		/// dtLastUpdate_dt
		/// </summary>
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; }
		}

		/// <summary>
		/// iConcurrency_id
		/// </summary>
		public static string iConcurrency_id
		{
			get { return "iConcurrency_id"; }
		}
		#endregion
	
		/// <summary>
		/// Returns the length of the iBudget_id property.
		/// </summary>
		public static int iBudget_idMaxLength
		{
			// Non-text columns (int, datetime, smallint) report 0, meaning no length limit
			// applies. Only the nvarchar columns carry a real length.
			get { return 0; }
		}
		/// <summary>
		/// Returns the length of the sCompanyCode property.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			// Matches nvarchar(4) in CreateTableSQL. A longer company code fails on insert.
			get { return 4; }
		}
		/// <summary>
		/// Returns the length of the sBudgetCode property.
		/// </summary>
		public static int sBudgetCodeMaxLength
		{
			// Matches nvarchar(20) for sBudgetCode. sBudgetPeriod and sJobCode are also 20.
			get { return 20; }
		}
		/// <summary>
		/// Returns the length of the sBudgetPeriod property.
		/// </summary>
		public static int sBudgetPeriodMaxLength
		{
			get { return 20; }
		}
		/// <summary>
		/// Returns the length of the iBudgetMonth property.
		/// </summary>
		public static int iBudgetMonthMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// Returns the length of the sJobCode property.
		/// </summary>
		public static int sJobCodeMaxLength
		{
			get { return 20; }
		}
		/// <summary>
		/// Returns the length of the sInsert_id property.
		/// </summary>
		public static int sInsert_idMaxLength
		{
			// Matches nvarchar(50) for both audit user id columns.
			get { return 50; }
		}
		/// <summary>
		/// Returns the length of the dtInsert_dt property.
		/// </summary>
		public static int dtInsert_dtMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// Returns the length of the sLastUpdate_id property.
		/// </summary>
		public static int sLastUpdate_idMaxLength
		{
			get { return 50; }
		}
		/// <summary>
		/// Returns the length of the dtLastUpdate_dt property.
		/// </summary>
		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// Returns the length of the iConcurrency_id property.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}
	
		public BudgetDCSchema()
		{
		}
	}
}
