using System.Data.SqlClient;
using System.Collections.Generic;
using JALRABEX;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// The created class that matches the database table directly to use as an object in your applications.
	/// Inherit methods, properties from 'GLTaxDC', and contain methods 'CreateTable()' and 'CreateForeignKey()'
	/// </summary>
	public class GLTax:GLTaxDC
	{
		#region Constructors
		public GLTax():base()
		{
		}
		public GLTax(SqlConnection cn):base(cn)
		{
		}
		#endregion

		#region Create Tables
		/// <summary>
		/// Create 'jalrabexGLTax' table
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// CREATE TABLE fails if jalrabexGLTax already exists, and the exception from
			// ExecuteNonQuery reaches the caller.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// Get Create 'jalrabexGLTax' table SQL as a 'string'
		/// </summary>
		public static string CreateTableSQL()
		{
		 // iGL_id is a plain int primary key with no IDENTITY, so each insert must supply its
		 // value. The nvarchar sizes here must match the *MaxLength values in GLTaxDCSchema.
		 string sSQL = "CREATE TABLE jalrabexGLTax (";
		sSQL += "[iGL_id] int NOT NULL, ";
		sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
		sSQL += "[dtGLPostDate] datetime NOT NULL, ";
		sSQL += "[dtGLDate] datetime NOT NULL, ";
		sSQL += "[dtGstDate] datetime NOT NULL, ";
		sSQL += "[iGLGroup] int NULL, ";
		sSQL += "[sChartCode] nvarchar(20) NOT NULL, ";
		sSQL += "[isGLDebit] bit NOT NULL, ";
		sSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
		sSQL += "[nExchange] numeric(18, 6) NULL, ";
		sSQL += "[nGLTAmt] numeric(14, 2) NOT NULL, ";
		sSQL += "[nGLAAmt] numeric(14, 2) NOT NULL, ";
		sSQL += "[nGLLAmt] numeric(14, 2) NULL, ";
		sSQL += "[sBPCode] nvarchar(20) NULL, ";
		sSQL += "[sGLName] nvarchar(200) NULL, ";
		sSQL += "[sGLDescription] nvarchar(1000) NULL, ";
		sSQL += "[sDocuType] nvarchar(2) NOT NULL, ";
		sSQL += "[sDocuNum] nvarchar(20) NULL, ";
		sSQL += "[sDocuRef] nvarchar(50) NULL, ";
		sSQL += "[sTaxCode] nvarchar(10) NULL, ";
		sSQL += "[nTaxTAmt] numeric(14, 2) NULL, ";
		sSQL += "[nTaxTTotal] numeric(14, 2) NULL, ";
		sSQL += "[nTaxAAmt] numeric(14, 2) NULL, ";
		sSQL += "[nTaxATotal] numeric(14, 2) NULL, ";
		sSQL += "[nTaxLAmt] numeric(14, 2) NULL, ";
		sSQL += "[nTaxLTotal] numeric(14, 2) NULL, ";
		sSQL += "[sIAFName] nvarchar(50) NULL, ";
		sSQL += "[sIAFUEN] nvarchar(50) NULL, ";
		sSQL += "[dtIAFDate] datetime NULL, ";
		sSQL += "[sIAFInvoice] nvarchar(50) NULL, ";
		sSQL += "[sIAFPermit] nvarchar(50) NULL, ";
		sSQL += "[sIAFDescription] nvarchar(50) NULL, ";
		sSQL += "[sIAFSourceDocID] nvarchar(50) NULL, ";
		sSQL += "[sGLRef_9] nvarchar(100) NULL, ";
		// The last column has no trailing comma because the constraint clause that follows starts
		// with its own ", ".
		sSQL += "[sF5Date] nvarchar(25) NULL ";
		sSQL += ", CONSTRAINT PK_jalrabexGLTax PRIMARY KEY (";
		sSQL += "iGL_id ";
		sSQL += ") ";
		sSQL += ")";

		return sSQL;
		}
		#endregion

		#region Create Foreign Keys
		/// <summary>
		/// Create 'jalrabexGLTax' foreign keys
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sSQLList = CreateForeignKeySQL();
			// Statements run in list order on the given connection; an exception from one stops
			// the rest from running.
			foreach (string sSQL in sSQLList)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}

		}
		/// <summary>
		/// Get Create 'jalrabexGLTax' foreign keys SQL as a list of 'string'
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<string> sSQLList = new List<string>();		
			string sSQL = "";
			
			sSQLList.Add(sSQL);
		    return sSQLList;
		}
		#endregion

	}
}
