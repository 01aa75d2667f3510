using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Defines the instantiable class for the jalrabexReconDtl table.
	/// </summary>
    public class ReconDtl: ReconDtlDC
    {
		#region Public Methods


		public ReconDtl()
        {
		}




		/// <summary>
		/// Constructs the object with an SqlConnection.  Use this to perform transactions with the object.
		/// </summary>
		/// <param name="cn">SqlConnection instance</param>
		public ReconDtl(System.Data.SqlClient.SqlConnection cn): base(cn)
        {
		}

		/// <summary>
		/// Create a table for the objects properties
		/// </summary>
		/// <param name="cn">SqlConnection to be used to create the table</param>
		/// <remarks>
		/// Creates the table with its primary key, but not foreign keys.
		/// </remarks>
		public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}


		/// <summary>
		/// Returns the create sql table
		/// </summary>
		/// <returns>CREATE TABLE SQL statement for the object</returns>
		public static string CreateTableSQL()
		{
			string s;
			// Column sizes must match the MaxLength values in ReconDtlDCSchema. numeric(14, 2)
			// holds up to 12 integer digits and 2 decimals, e.g. 999999999999.99.
			s =  "CREATE TABLE jalrabexReconDtl (";
			s = s + "[iReconDtl_id] int NOT NULL, ";
			s = s + "[sCompanyCode] nvarchar(4) NOT NULL, ";
			s = s + "[sReconNum] nvarchar(20) NOT NULL, ";
			s = s + "[sDocuType] nvarchar(2) NOT NULL, ";
			s = s + "[sDocuNum] nvarchar(20) NOT NULL, ";
			s = s + "[nAmt] numeric(14, 2) NOT NULL, ";
			s = s + "[sInsert_id] nvarchar(50) NULL, ";
			s = s + "[dtInsert_dt] datetime NULL, ";
			s = s + "[sLastUpdate_id] nvarchar(50) NULL, ";
			s = s + "[dtLastUpdate_dt] datetime NULL, ";
			// No trailing comma here, because the constraint clause supplies its own leading ", ".
			s = s + "[iConcurrency_id] smallint NULL ";
			s = s + ", CONSTRAINT PK_jalrabexReconDtl PRIMARY KEY (";
			s = s + "iReconDtl_id ";
			s = s + ") ";
			s = s + ")";
			return s;
		}


		/// <summary>
		/// Create foreign key for the objects properties
		/// </summary>
		/// <param name="cn">SqlConnection to be used to create the foreign key</param>
		/// <remarks>
		/// This method assumes that the table has been created already.
		/// </remarks>
		public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn)
		{
			// Run only after both jalrabexReconDtl and jalrabexRecon exist. SQL Server also
			// requires the referenced sCompanyCode, sReconNum pair to be a primary key or unique
			// constraint in jalrabexRecon.
			System.Collections.Generic.List<string> mSQL = CreateForeignKeySQL();
			foreach(string s in mSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
			}
		}


		/// <summary>
		/// Returns the create sql for foreign keys
		/// </summary>
		/// <returns>Foreign Key SQL statements for the object</returns>
        public static System.Collections.Generic.List<string> CreateForeignKeySQL()
        {
            System.Collections.Generic.List<string> mSQL = new System.Collections.Generic.List<string>();
			string s;

			// Ties each detail row to its header by company code and recon number. ReconDC's
			// IX_jalrabexRecon filter looks up the same column pair.
			s = "ALTER TABLE jalrabexReconDtl ADD CONSTRAINT FK_jalrabexReconDtl_jalrabexRecon FOREIGN KEY(";
			s = s + "sCompanyCode, ";
			s = s + "sReconNum ";
			s = s + ") REFERENCES jalrabexRecon (";
			s = s + "sCompanyCode, ";
			s = s + "sReconNum ";
			s = s + ")";
			mSQL.Add(s);


            return mSQL;
        }


		#endregion

	}
}
