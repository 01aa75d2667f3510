/*
 * Adds static table-creation helpers to BPDtlDC for jalrabexBPDtl, and its constructors pass
 * straight through to that base. CreateTable runs CreateTableSQL on the given connection.
 * CreateForeignKey runs each statement that CreateForeignKeySQL returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  public class BPDtl: BPDtlDC
  {
    public BPDtl() : base()
    {
    }

    public BPDtl(SqlConnection cn): base(cn)
    {
    }

    public static void CreateTable(SqlConnection cn)
    {
      VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }

    /// <summary>
    /// Builds the DDL with a primary key on iBPDtl_id and a unique constraint on the pair
    /// sCompanyCode and sBPCode; the nvarchar lengths here match the MaxLength values in
    /// BPDtlDCSchema.
    /// </summary>
    public static string CreateTableSQL()
    {
      String sSQL = "CREATE TABLE jalrabexBPDtl (";
      sSQL += "[iBPDtl_id] int NOT NULL, ";
      sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
      sSQL += "[sBPCode] nvarchar(20) NOT NULL, ";
      sSQL += "[sBPDtlCGroup] nvarchar(30) NULL, ";
      sSQL += "[sBPDtlCTerm] nvarchar(4) NULL, ";
      sSQL += "[sBPDtlCCurrency] nvarchar(3) NULL, ";
      sSQL += "[sBPDtlCRemark] nvarchar(4000) NULL, ";
      sSQL += "[sBPDtlCRef] nvarchar(100) NULL, ";
      sSQL += "[isBPDtlCInclusive] bit NULL, ";
      sSQL += "[sBPDtlCTax] nvarchar(10) NULL, ";
      sSQL += "[sBPDtlVGroup] nvarchar(30) NULL, ";
      sSQL += "[sBPDtlVTerm] nvarchar(4) NULL, ";
      sSQL += "[sBPDtlVCurrency] nvarchar(3) NULL, ";
      sSQL += "[sBPDtlVRemark] nvarchar(4000) NULL, ";
      sSQL += "[sBPDtlVRef] nvarchar(100) NULL, ";
      sSQL += "[isBPDtlVInclusive] bit NULL, ";
      sSQL += "[sBPDtlVTax] nvarchar(10) NULL, ";
      sSQL += "[sInsert_id] nvarchar(50) NULL, ";
      sSQL += "[dtInsert_dt] datetime NULL, ";
      sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
      sSQL += "[dtLastUpdate_dt] datetime NULL, ";
      sSQL += "[iConcurrency_id] smallint NULL ";
      sSQL += ", CONSTRAINT PK_oacaBPDtl PRIMARY KEY (";
      sSQL += "iBPDtl_id ";
      sSQL += ") ";
      sSQL += ", CONSTRAINT IX_oacaBPDtl UNIQUE (";
      sSQL += "sCompanyCode, ";
      sSQL += "sBPCode ";
      sSQL += ") ";
      sSQL += ")";
      return sSQL;
    }

    public static void CreateForeignKey(SqlConnection cn)
    {
      List<string> clsSQL = CreateForeignKeySQL();
      foreach (string sSQL in clsSQL)
      {
        VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
      }
    }

    /// <summary>
    /// Returns a new empty list on each call, so the loop in CreateForeignKey runs no statements.
    /// </summary>
    public static List<string> CreateForeignKeySQL()
    {
      return new List<String>();
    }
  }
}
