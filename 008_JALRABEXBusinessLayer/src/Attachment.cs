/*
 * Defines the jalrabexAttachment table and its column constants. Attachment takes its row handling
 * from AttachmentDC and adds static helpers that create the table and then its foreign key to
 * jalrabexCompany, while AttachmentDCSchema gives column names and character limits.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class Attachment : AttachmentDC
	{
		public Attachment()
		{
		}

		public Attachment( SqlConnection cn ): base( cn )
		{
		}

		public static void CreateTable( SqlConnection cn )
		{
			VALNOLIAUtility.ExecuteNonQuery( CreateTableSQL()
				, cn );
		}

		public static string CreateTableSQL()
		{
			// The int key has no identity, so its value must come from the code that inserts.
			// sCompanyCode allows NULL, and the file content is kept in the image column
			// fileAttachment.
			string strSQL = "CREATE TABLE jalrabexAttachment (";
			strSQL += "[iAttachment_id] int NOT NULL, ";
			strSQL += "[sCompanyCode] nvarchar(4) NULL, ";
			strSQL += "[sFormName] nvarchar(50) NOT NULL, ";
			strSQL += "[sFormDocNum] nvarchar(50) NOT NULL, ";
			strSQL += "[sFileName] nvarchar(100) NOT NULL, ";
			strSQL += "[fileAttachment] image NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_jalrabexAttachment PRIMARY KEY (";
			strSQL += "iAttachment_id ";
			strSQL += ") ";
			strSQL += ")";
			return( strSQL );
		}

		/// <summary>
		/// Run this after CreateTable and once jalrabexCompany exists, because each ALTER needs
		/// both tables.
		/// </summary>
		public static void CreateForeignKey( SqlConnection cn )
		{
			System.Collections.Generic.List< string >	sCreateForeignKeySQLs;

			sCreateForeignKeySQLs = CreateForeignKeySQL();

			foreach( string sCreateForeignKeySQL in sCreateForeignKeySQLs )
			{
				VALNOLIAUtility.ExecuteNonQuery( sCreateForeignKeySQL
					, cn );
			}
		}

		public static System.Collections.Generic.List< string > CreateForeignKeySQL()
		{
			System.Collections.Generic.List< string >	sqls = new System.Collections.Generic.List< string >();
			string										strSQL;

			// A non-null sCompanyCode must match a jalrabexCompany row, and rows with a NULL
			// sCompanyCode are still accepted.
			strSQL = "ALTER TABLE jalrabexAttachment ADD CONSTRAINT FK_jalrabexAttachment_jalrabexCompany FOREIGN KEY(";
			strSQL += "sCompanyCode ";
			strSQL += ") REFERENCES jalrabexCompany (";
			strSQL += "sCompanyCode ";
			strSQL += ")";
			sqls.Add( strSQL );
			return( sqls );
		}
	}

	/// <summary>
	/// Column name strings and limits matching CreateTableSQL; the binary column fileAttachment has
	/// no entry here.
	/// </summary>
	public class AttachmentDCSchema
	{
		public static string iAttachment_id
		{
			get
			{
				return( "iAttachment_id" );
			}
		}
		public static string sCompanyCode
		{
			get
			{
				return( "sCompanyCode" );
			}
		}
		public static string sFormName
		{
			get
			{
				return( "sFormName" );
			}
		}
		public static string sFormDocNum
		{
			get
			{
				return( "sFormDocNum" );
			}
		}
		public static string sFileName
		{
			get
			{
				return( "sFileName" );
			}
		}
		public static string sInsert_id
		{
			get
			{
				return( "sInsert_id" );
			}
		}
		public static string dtInsert_dt
		{
			get
			{
				return( "dtInsert_dt" );
			}
		}
		public static string sLastUpdate_id
		{
			get
			{
				return( "sLastUpdate_id" );
			}
		}
		public static string dtLastUpdate_dt
		{
			get
			{
				return( "dtLastUpdate_dt" );
			}
		}
		public static string iConcurrency_id
		{
			get
			{
				return( "iConcurrency_id" );
			}
		}


		/// <summary>
		/// Returns 0 for the int, datetime and smallint columns, which have no character length.
		/// </summary>
		public static int iAttachment_idMaxLength
		{
			get
			{
				return( 0 );
			}
		}
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return( 4 );
			}
		}
		public static int sFormNameMaxLength
		{
			get
			{
				return( 50 );
			}
		}
		public static int sFormDocNumMaxLength
		{
			get
			{
				return( 50 );
			}
		}
		public static int sFileNameMaxLength
		{
			get
			{
				return( 100 );
			}
		}
		public static int sInsert_idMaxLength
		{
			get
			{
				return( 50 );
			}
		}
		public static int dtInsert_dtMaxLength
		{
			get
			{
				return( 0 );
			}
		}
		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return( 50 );
			}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return( 0 );
			}
		}
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return( 0 );
			}
		}

	}
}
