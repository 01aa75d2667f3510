/*
 * Caches the rows of one SQL query per table in memory and re-runs the query only when the
 * jalrabexTableStatus row for the current company and table carries a stamp newer than the cache's
 * own. JALRABEXBuffer only groups such caches as fields, while each JALRABEXBufferItem fetches its
 * data as soon as it is constructed. Reading Data checks the stamp and refreshes if needed.
 * getRowByPK searches the cached table directly, without that check. A refresh re-runs the query,
 * reapplies the key columns and records the server's clock as the new stamp.
 */
using System;
using System.Data;

namespace JALRABEX.Utility
{
    public class JALRABEXBuffer
  {
    /// <summary>
    /// None of these fields is assigned here, so each stays null until a caller creates its item.
    /// </summary>
    public JALRABEXBufferItem bfAdjustment;
    public JALRABEXBufferItem bfBP;
    public JALRABEXBufferItem bfBPLocation;
    public JALRABEXBufferItem bfBPCustomerGrp;
    public JALRABEXBufferItem bfBPVendorGrp;
    public JALRABEXBufferItem bfChart;
    public JALRABEXBufferItem bfCheque;
    public JALRABEXBufferItem bfCompanyPicture;
    public JALRABEXBufferItem bfCountry;
    public JALRABEXBufferItem bfCurrency;
    public JALRABEXBufferItem bfEmployee;
    public JALRABEXBufferItem bfEnvelope;
    public JALRABEXBufferItem bfItem;
    public JALRABEXBufferItem bfItemGroup;
    public JALRABEXBufferItem bfItemCategory1;
    public JALRABEXBufferItem bfItemCategory2;
    public JALRABEXBufferItem bfItemCategory3;
    public JALRABEXBufferItem bfJob;
    public JALRABEXBufferItem bfMode;
    public JALRABEXBufferItem bfPayTerm;
    public JALRABEXBufferItem bfPeriodControl;
    public JALRABEXBufferItem bfTax;
    public JALRABEXBufferItem bfTerms;
    public JALRABEXBufferItem bfWarehouse;
    public JALRABEXBufferItem bfLocation;
    public JALRABEXBufferItem bfCompany;

    public JALRABEXBuffer()
    {
    }
  }

  public class JALRABEXBufferItem
  {
    // To be supplied upon initialization
    public string sTableName; 
    public string sSqlQuery;
    /// <summary>
    /// Compared with the status table's dtLastUpdate, so it is taken from the database clock rather
    /// than the local one where possible.
    /// </summary>
    public DateTime dtLastUpdate; // Date time that last Update was made

    // Internal values
    private DataTable dtData;
    private string[] sPKs;

    public JALRABEXBufferItem(string sTable, string sSql)
    {
      sTableName = sTable;
      sSqlQuery = sSql;
      sPKs = null;
      Refresh();
    }

    /// <summary>
    /// sKeys names columns of the query result that become the DataTable primary key, which
    /// getRowByPK needs.
    /// </summary>
    public JALRABEXBufferItem(string sTable, string sSql, string[] sKeys)
    {
      sTableName = sTable;
      sSqlQuery = sSql;
      sPKs = sKeys;
      Refresh();

    }

    public DataTable Data
    {
      get
      {
        // The stored stamp is compared with jalrabexTableStatus on every read, so each access of
        // Data costs one query.
        string sSQL = @"SELECT * FROM jalrabexTableStatus WHERE sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) +
                      @"' AND sTableName = '" + sqlQuote(sTableName) + @"'";

        DataTable dtLastUpdateStatus = JALRABEXUtility.getDataTable(sSQL, false);
        // With no status row, or with duplicates, the cached table is returned without a check or
        // refresh.
        if (dtLastUpdateStatus.Rows.Count == 1)
        {
          DateTime dtTableUpdated = JALRABEXConvert.ToDateTime(dtLastUpdateStatus.Rows[0]["dtLastUpdate"]);
          if (dtTableUpdated > dtLastUpdate) // More recent refetch data
            Refresh();
        }
   
        return dtData;
      }
    }

    private static string sqlQuote(string sValue)
    {
      // Doubles single quotes so a value cannot close the SQL string literal early; null is
      // treated as empty.
      return (sValue ?? "").Replace("'", "''");
    }

    public void Refresh()
    {
      dtData = JALRABEXUtility.getDataTable(sSqlQuery, false);

      setPrimaryKey();

      // Stamped after the fetch, so a status update made during the query can be missed until the
      // next change.
      updateLastUpdateDate();
    }

    private void updateLastUpdateDate()
    {
      try
      {
        DataTable dtClock = JALRABEXUtility.getDataTable(@"SELECT GETDATE() AS CurrentDateTime", false);
        dtLastUpdate = JALRABEXConvert.ToDateTime(dtClock.Rows[0]["CurrentDateTime"]);
      }
      catch
      { dtLastUpdate = DateTime.Now; }
    }

    /// <summary>
    /// Uses dtData directly, with no staleness check, and Rows.Find throws if no primary key was
    /// set; one string value fits only a one-column key.
    /// </summary>
    public DataRow getRowByPK(string sKeyValue)
    {
      return dtData.Rows.Find(sKeyValue);
    }

    private void setPrimaryKey()
    {
      if (sPKs == null)
        return;

      DataColumn[] dcKeys = new DataColumn[sPKs.Length];
      int iLen = sPKs.Length;

      for (var i = 0; i < iLen; i++)
        dcKeys[i] = dtData.Columns[sPKs[i]];

      dtData.PrimaryKey = dcKeys;
    }
  }
}
