/*
 * Creates the jalrabexMLChart table through static helpers that build DDL text and run it on a
 * connection the caller supplies, while both constructors only pass through to MLChartDC.
 * CreateTable runs the single statement from CreateTableSQL, and CreateForeignKey runs each
 * statement in the list from CreateForeignKeySQL in order.
 */
using System.Collections.Generic;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for MLChart.
	/// </summary>
	public class MLChart : MLChartDC
	{
		public MLChart():base()
		{
		}

        public MLChart(SqlConnection cn)
			: base(cn)
        {
              
        }




		/// <summary>
		/// Creates the jalrabexMLChart table.
		/// </summary>
		
		public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// The key column has no IDENTITY, so every insert has to supply iMLChart_id itself, and
		/// the UNIQUE constraint rejects a second row with the same sMLChartCode.
		/// </summary>
		public static string CreateTableSQL()
		{
			string _SQL = "CREATE TABLE jalrabexMLChart (";
			_SQL += "[iMLChart_id] int NOT NULL, ";
			_SQL += "[sMLChartCode] nvarchar(20) NOT NULL, ";
			_SQL += "[sMLChartDescription] nvarchar(100) NULL, ";
			_SQL += "[sMLChartXml] ntext NULL, ";
			_SQL += "[sInsert_id] nvarchar(50) NULL, ";
			_SQL += "[dtInsert_dt] datetime NULL, ";
			_SQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			_SQL += "[dtLastUpdate_dt] datetime NULL, ";
			_SQL += "[iConcurrency_id] smallint NULL ";
			_SQL +=  ", CONSTRAINT PK_jalrabexMLChart PRIMARY KEY (";
			_SQL +="iMLChart_id ";
			_SQL +=") ";
			_SQL +=", CONSTRAINT IX_jalrabexMLChart UNIQUE (";
			_SQL +="sMLChartCode ";
			_SQL +=") ";

			
			_SQL += ")";
			return _SQL;
		}




		public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn)
		{
			List<string> _ary = CreateForeignKeySQL();
			foreach (string _SQL in _ary)
			{
				VALNOLIAUtility.ExecuteNonQuery(_SQL, cn);
			}
		}

		/// <summary>
		/// Returns an empty list, so CreateForeignKey executes no statements for this table.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}

	}
}
