/*
 * Builds the SQL Server table for lead tasks and exposes its column names and text lengths.
 * LeadsTask inherits from LeadsTaskDC and adds static helpers. One helper builds the CREATE TABLE
 * text and another runs it on a caller's connection. The foreign key step runs every statement
 * that CreateForeignKeySQL returns. LeadsTaskDCSchema repeats each column name and its size so
 * callers can name fields without typing string literals.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	public class LeadsTask : LeadsTaskDC
	{
		public LeadsTask():base()
		{
		}
		public LeadsTask(SqlConnection cn):base(cn)
		{
		}

		/* CreateTable Methods */
		public static void CreateTable(SqlConnection cn)
		{
			// Runs the generated statement through VALNOLIAUtility.ExecuteNonQuery on the
			// connection the caller passes in.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(),cn);
		}
		public static string CreateTableSQL()
		{
			string tempSQL = "CREATE TABLE jalrabexLeadsTask (";
			// iTask_id is a plain int with no IDENTITY clause, so the caller must supply each task
			// id.
			tempSQL += "[iTask_id] int NOT NULL, ";
			tempSQL += "[sLeadsId] nvarchar(15) NOT NULL, ";
			tempSQL += "[dtTaskDate] datetime NOT NULL, ";
			tempSQL += "[sTaskDescription] nvarchar(4000) NULL, ";
			tempSQL += "[dtTaskDue] datetime NOT NULL, ";
			tempSQL += "[sTaskEmployee] nvarchar(20) NULL, ";
			tempSQL += "[sTaskStatus] nvarchar(50) NOT NULL, ";
			tempSQL += "[isTaskClosed] bit NOT NULL, ";
			tempSQL += "[sInsert_id] nvarchar(50) NULL, ";
			tempSQL += "[dtInsert_dt] datetime NULL, ";
			tempSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			tempSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// This column has no trailing comma because the constraint clause that follows begins
			// with its own comma.
			tempSQL += "[iConcurrency_id] smallint NULL ";
			// The primary key is iTask_id alone, so a task id must be unique across all leads and
			// not only within one sLeadsId.
			tempSQL += ", CONSTRAINT PK_jalrabexLeadsTask PRIMARY KEY (";
			tempSQL += "iTask_id ";
			tempSQL += ") ";
			tempSQL += ")";
			return tempSQL;
		}

		/* CreateForeignKey Methods */
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> tempSQL = CreateForeignKeySQL();
			// Statements run in list order on the same connection.
			foreach (string tempCommand in tempSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(tempCommand,cn);
			}
		}
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
	}

	// Schema is a class which returns the correct field names for the LeadsTask class.
	// This is helpful when using Select methods, to specify field names.
	public class LeadsTaskDCSchema
	{
		public static string iTask_id {get{return "iTask_id";}}
		public static string sLeadsId {get{return "sLeadsId";}}
		public static string dtTaskDate {get{return "dtTaskDate";}}
		public static string sTaskDescription {get{return "sTaskDescription";}}
		public static string dtTaskDue {get{return "dtTaskDue";}}
		public static string sTaskEmployee {get{return "sTaskEmployee";}}
		public static string sTaskStatus {get{return "sTaskStatus";}}
		public static string isTaskClosed {get{return "isTaskClosed";}}
		public static string sInsert_id {get{return "sInsert_id";}}
		public static string dtInsert_dt {get{return "dtInsert_dt";}}
		public static string sLastUpdate_id {get{return "sLastUpdate_id";}}
		public static string dtLastUpdate_dt {get{return "dtLastUpdate_dt";}}
		public static string iConcurrency_id {get{return "iConcurrency_id";}}
		/// <summary>
		/// These lengths must match the nvarchar sizes in CreateTableSQL. A value of 0 marks the
		/// int, datetime, bit and smallint columns, which have no character length.
		/// </summary>
		public static int iTask_idMaxLength {get{return 0;}}
		public static int sLeadsIdMaxLength {get{return 15;}}
		public static int dtTaskDateMaxLength {get{return 0;}}
		public static int sTaskDescriptionMaxLength {get{return 4000;}}
		public static int dtTaskDueMaxLength {get{return 0;}}
		public static int sTaskEmployeeMaxLength {get{return 20;}}
		public static int sTaskStatusMaxLength {get{return 50;}}
		public static int isTaskClosedMaxLength {get{return 0;}}
		public static int sInsert_idMaxLength {get{return 50;}}
		public static int dtInsert_dtMaxLength {get{return 0;}}
		public static int sLastUpdate_idMaxLength {get{return 50;}}
		public static int dtLastUpdate_dtMaxLength {get{return 0;}}
		public static int iConcurrency_idMaxLength {get{return 0;}}
	}
}
