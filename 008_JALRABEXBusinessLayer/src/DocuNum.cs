using System.Collections.Generic;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{ 
	#region DocuNum Business Collection
	/// <summary>
	/// Receive, Provide and Maintain DocuNum information in the jalrabexDocuNum table.
	/// </summary>
	public class DocuNum : DocuNumDC
	{
        
		// pragma: constructors
		#region DocuNum() - Constructor
		/// <summary>
		/// Initializes a new instance of the DocuNum class, allowing all properties to be empty.
		/// </summary>
		public DocuNum() : base() {}
		#endregion  Constructor
        
		#region DocuNum(SqlConnection) - Constructor
		/// <summary>
		/// Initializes a new instance of the DocuNum class, allowing all properties to be empty.  Sets the connection property.
		/// </summary>
		/// <param name="cn">SqlConnection</param>
		public DocuNum(SqlConnection cn) : base(cn) {}
		#endregion  Constructor sqlconnection
        
		// pragma: standard SQL methods
        
		#region CreateTable - Method
		/// <summary>
		/// Creates the jalrabexDocuNum table using the SqlConnection object.
		/// </summary>
		/// <param name="cn">SqlConnection to use.</param>
		
		public static new void CreateTable(SqlConnection cn)
		{
			// Executes the text from CreateTableSQL on cn. This table has no foreign keys to add
			// afterwards.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		#endregion  CreateTable
        
		#region CreateTableSQL - Method
		/// <summary>
		/// Returns the CreateTableSQL SQL string to create the jalrabexDocuNum table.
		/// </summary>
		/// <returns>CreateTableSQL SQL string to create the jalrabexDocuNum table.</returns>
		public static new string CreateTableSQL()
		{  
			string s = "CREATE TABLE jalrabexDocuNum (";
			
			s += "[iNum_id] int NOT NULL, ";
			s += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			s += "[sNumType] nvarchar(5) NOT NULL, ";
			s += "[sNumName] nvarchar(50) NOT NULL, ";
			// sNumFormat, iNumNext and iNumReset are NOT NULL, so an insert must supply them. The
			// entity class starts them at "" and 0.
			s += "[sNumFormat] nvarchar(30) NOT NULL, ";
			s += "[iNumNext] int NOT NULL, ";
			s += "[iNumReset] int NOT NULL, ";
			// sNumLast is capped at 8 characters.
			s += "[sNumLast] nvarchar(8) NULL, ";
			s += "[isDefault] bit NULL, ";
			s += "[sDefaultXML] ntext NULL, ";
			s += "[sInsert_id] nvarchar(50) NULL, ";
			s += "[dtInsert_dt] datetime NULL, ";
			s += "[sLastUpdate_id] nvarchar(50) NULL, ";
			s += "[dtLastUpdate_dt] datetime NULL, ";
			s += "[iConcurrency_id] smallint NULL ";
			s += ", CONSTRAINT PK_jalrabexDocuNum PRIMARY KEY (";
			s += "iNum_id ";
			s += ") ";
			// Uniqueness covers company, type and name together, so one company can hold several
			// named counters of the same type.
			s += ", CONSTRAINT IX_jalrabexDocuNum UNIQUE (";
			s += "sCompanyCode, ";
			s += "sNumType, ";
			s += "sNumName ";
			s += ") ";
			s += ")";
			
            
            
			return s;
		}
		#endregion  CreateTable
        
		#region CreateForeignKey - Method
		/// <summary>
		/// Creates the foreign key constraint(s), specified in FKFields collection, using the SqlConnection object.
		/// </summary>
		/// <param name="cn">SqlConnection to use.</param>
		
		public static new void CreateForeignKey(SqlConnection cn)
		{
			// The list is always empty, so the loop runs zero times and nothing executes.
			List<string> sList = CreateForeignKeySQL();
			foreach( string s in sList)
			{
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
			}
            
			return;
		}
		#endregion  CreateForeignKeyraints
        
		#region CreateForeignKeySQL - Method
		/// <summary>
		/// Returns the CreateForeignKeySQL SQL string to create the jalrabexDocuNum foreign key(s).
		/// </summary>
		/// <returns>CreateForeignKeySQL SQL string to create the jalrabexDocuNum foreign key(s).</returns>
		public static new List<string> CreateForeignKeySQL()
		{
			// No foreign keys are declared for jalrabexDocuNum. The empty list keeps the same
			// calling pattern as the other tables.
			return new List<string>();
		}
		#endregion  CreateForeignKeySQL
	}
	#endregion DocuNum collection
}
