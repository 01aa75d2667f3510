/*
 * Supplies the column names and text lengths of the jalrabexSA_Import table as static read-only
 * properties. Each name property returns a literal equal to its own identifier, and
 * SA_Import.CreateTableSQL concatenates these names into its CREATE TABLE text. Each MaxLength
 * property repeats the nvarchar length written in that DDL, or 0 for columns that are not text.
 * Nothing links the two sets of literals, so a column's name or size must be changed here and in
 * the DDL together to stay consistent.
 */
namespace JALRABEX.BusinessLayer {
	/// <summary>
	/// Column names and maximum lengths for jalrabexSA_Import. Each name getter returns the exact
	/// SQL column name, and CreateTableSQL uses these names to build the table.
	/// </summary>
	public class SA_ImportDCSchema {
	
		/// <summary>
		/// The returned literal, not the property name, is what reaches SQL. Renaming the property
		/// alone leaves the column name unchanged, while editing the literal renames the column in
		/// the generated DDL.
		/// </summary>
		static public string iSA_id {
			get { return "iSA_id"; }
		}

		static public string sCompanyCode {
			get { return "sCompanyCode"; }
		}

		static public string sSANum {
			get { return "sSANum"; }
		}

		static public string dtSADate {
			get { return "dtSADate"; }
		}

		static public string sAdjCode {
			get { return "sAdjCode"; }
		}

		static public string sJobCode {
			get { return "sJobCode"; }
		}

		static public string sItemCodeOld {
			get { return "sItemCodeOld"; }
		}

		static public string nSAQtyOld {
			get { return "nSAQtyOld"; }
		}

		static public string nSACostOld {
			get { return "nSACostOld"; }
		}

		static public string sWarehouseCodeOld {
			get { return "sWarehouseCodeOld"; }
		}

		static public string sSALocationOld {
			get { return "sSALocationOld"; }
		}

		static public string sSALotOld {
			get { return "sSALotOld"; }
		}

		static public string sItemCodeNew {
			get { return "sItemCodeNew"; }
		}

		static public string nSAQtyNew {
			get { return "nSAQtyNew"; }
		}

		static public string nSACostNew {
			get { return "nSACostNew"; }
		}

		static public string sWarehouseCodeNew {
			get { return "sWarehouseCodeNew"; }
		}

		static public string sSALocationNew {
			get { return "sSALocationNew"; }
		}

		static public string sSALotNew {
			get { return "sSALotNew"; }
		}

		static public string sSARemark {
			get { return "sSARemark"; }
		}

		static public string sSAComment {
			get { return "sSAComment"; }
		}

		static public string sSAChartIvyOld {
			get { return "sSAChartIvyOld"; }
		}

		static public string sSAChartIvyNew {
			get { return "sSAChartIvyNew"; }
		}

		static public string sSAChartAdj {
			get { return "sSAChartAdj"; }
		}

		/// <summary>
		/// Maps to a bit NOT NULL column, so every row carries an explicit true or false.
		/// </summary>
		static public string isSAOpen {
			get { return "isSAOpen"; }
		}

		static public string sImportStatus {
			get { return "sImportStatus"; }
		}

		static public string sImportResult {
			get { return "sImportResult"; }
		}

		static public string sInsert_id {
			get { return "sInsert_id"; }
		}

		static public string dtInsert_dt {
			get { return "dtInsert_dt"; }
		}

		static public string sLastUpdate_id {
			get { return "sLastUpdate_id"; }
		}

		static public string dtLastUpdate_dt {
			get { return "dtLastUpdate_dt"; }
		}

		/// <summary>
		/// Last column of the table; CreateTableSQL writes it without a trailing comma before the
		/// constraint clause.
		/// </summary>
		static public string iConcurrency_id {
			get { return "iConcurrency_id"; }
		}

		/// <summary>
		/// A length of 0 marks a column with no character limit in the DDL. iSA_id is int, and the
		/// same 0 appears for the datetime, numeric, bit and smallint columns below.
		/// </summary>
		static public int iSA_idMaxLength {
			get { return 0; }
		}

		/// <summary>
		/// Matches nvarchar(4) in CreateTableSQL, so a five-character company code exceeds both
		/// this value and the column.
		/// </summary>
		static public int sCompanyCodeMaxLength {
			get { return 4; }
		}

		static public int sSANumMaxLength {
			get { return 20; }
		}

		static public int dtSADateMaxLength {
			get { return 0; }
		}

		static public int sAdjCodeMaxLength {
			get { return 10; }
		}

		static public int sJobCodeMaxLength {
			get { return 20; }
		}

		static public int sItemCodeOldMaxLength {
			get { return 25; }
		}

		static public int nSAQtyOldMaxLength {
			get { return 0; }
		}

		static public int nSACostOldMaxLength {
			get { return 0; }
		}

		static public int sWarehouseCodeOldMaxLength {
			get { return 10; }
		}

		static public int sSALocationOldMaxLength {
			get { return 10; }
		}

		static public int sSALotOldMaxLength {
			get { return 10; }
		}

		static public int sItemCodeNewMaxLength {
			get { return 25; }
		}

		static public int nSAQtyNewMaxLength {
			get { return 0; }
		}

		static public int nSACostNewMaxLength {
			get { return 0; }
		}

		static public int sWarehouseCodeNewMaxLength {
			get { return 10; }
		}

		static public int sSALocationNewMaxLength {
			get { return 10; }
		}

		static public int sSALotNewMaxLength {
			get { return 10; }
		}

		/// <summary>
		/// 4000 matches nvarchar(4000), the largest fixed nvarchar length SQL Server allows, for
		/// both the remark and the comment column.
		/// </summary>
		static public int sSARemarkMaxLength {
			get { return 4000; }
		}

		static public int sSACommentMaxLength {
			get { return 4000; }
		}

		static public int sSAChartIvyOldMaxLength {
			get { return 10; }
		}

		static public int sSAChartIvyNewMaxLength {
			get { return 10; }
		}

		static public int sSAChartAdjMaxLength {
			get { return 10; }
		}

		static public int isSAOpenMaxLength {
			get { return 0; }
		}

		/// <summary>
		/// Holds a single character, matching nvarchar(1) in the DDL.
		/// </summary>
		static public int sImportStatusMaxLength {
			get { return 1; }
		}

		static public int sImportResultMaxLength {
			get { return 100; }
		}

		static public int sInsert_idMaxLength {
			get { return 50; }
		}

		static public int dtInsert_dtMaxLength {
			get { return 0; }
		}

		static public int sLastUpdate_idMaxLength {
			get { return 50; }
		}

		static public int dtLastUpdate_dtMaxLength {
			get { return 0; }
		}

		static public int iConcurrency_idMaxLength {
			get { return 0; }
		}
	}

}
