/*
 * JE_Log adds table-creation helpers on top of JE_LogDC. CreateTable executes the CREATE TABLE
 * text from CreateTableSQL on the given connection, and CreateForeignKey runs each statement
 * returned by CreateForeignKeySQL in turn.
 */
using System;using System.Collections;using System.Collections.Generic;using System.Data;using System.Data.SqlClient;using System.Text;namespace JALRABEX.BusinessLayer {public class JE_Log : JE_LogDC{public JE_Log() : base(){}
public JE_Log(SqlConnection cn) : base(cn){}
public static void CreateTable(SqlConnection cn){VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);}
/// <summary>
/// Only iJE_id forms the primary key PK_jalrabexJE_Log, so the table holds at most one row per
/// journal id. iModify_id is the one NOT NULL column here that has no counterpart in the import
/// table.
/// </summary>
public static string CreateTableSQL(){string s = "CREATE TABLE jalrabexJE_Log (";
s += "[iJE_id] int NOT NULL, ";
s += "[sCompanyCode] nvarchar(4) NOT NULL, ";
s += "[sJENum] nvarchar(20) NOT NULL, ";
s += "[dtJEDate] datetime NOT NULL, ";
s += "[sJESubject] nvarchar(100) NULL, ";
s += "[sJERemark] nvarchar(4000) NULL, ";
s += "[sJEComment] nvarchar(4000) NULL, ";
s += "[sJEChartAdj] nvarchar(20) NULL, ";
s += "[isJEVoid] bit NOT NULL, ";
s += "[isJEOpen] bit NOT NULL, ";
s += "[isPrintLH] bit NULL, ";
s += "[sJEDocuProperties] ntext NULL, ";
s += "[sLayoutCode] nvarchar(10) NULL, ";
s += "[sLayoutSize] nvarchar(10) NULL, ";
s += "[sDocuTitle] nvarchar(50) NULL, ";
s += "[sDocuRef1] nvarchar(50) NULL, ";
s += "[sDocuRef2] nvarchar(50) NULL, ";
s += "[sDocuRef3] nvarchar(50) NULL, ";
s += "[sDocuRef4] nvarchar(50) NULL, ";
s += "[sDocuRef5] nvarchar(50) NULL, ";
s += "[dtPostDate] datetime NOT NULL, ";
s += "[sInsert_id] nvarchar(50) NULL, ";
s += "[dtInsert_dt] datetime NULL, ";
s += "[sLastUpdate_id] nvarchar(50) NULL, ";
s += "[dtLastUpdate_dt] datetime NULL, ";
s += "[iConcurrency_id] smallint NULL, ";
s += "[iModify_id] smallint NOT NULL ";
s += ", CONSTRAINT PK_jalrabexJE_Log PRIMARY KEY (";
s += "iJE_id ";
s += ") ";
s += ")";
return s;}
/// <summary>
/// Statements run one at a time on cn with no shared transaction, so a failure partway leaves the
/// earlier ones applied.
/// </summary>
public static void CreateForeignKey(SqlConnection cn){List<String> l = CreateForeignKeySQL();
foreach (string s in l){VALNOLIAUtility.ExecuteNonQuery(s, cn);
}
}
/// <summary>
/// The list is returned empty, so CreateForeignKey currently executes nothing.
/// </summary>
public static List<string> CreateForeignKeySQL(){List<String> l = new List<String>();
return l;}
}
}
