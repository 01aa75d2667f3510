/*
 * Creates the jalrabexRole table and reads and writes its rows. Role supplies the DDL, with a
 * primary key on iRole_id and a unique constraint on sRoleId. RoleDC holds one row in properties
 * and builds SELECT, INSERT, UPDATE and DELETE text from the current property values and three
 * filter enums. For reading, set WhereFilter, OrderByFilter and the key properties they use, call
 * Open, then loop on Read, which copies the row at iDataTableIndex into the fields and moves on;
 * LoadByPK fetches one row by key. Insert takes MAX(iRole_id) + 1 as the new key while PKGenerate
 * is true, UpdateByPK and DeleteByPK set the key filter first, and SaveAsXML and LoadFromXML carry
 * one row to and from XML.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
/// <summary>
/// Table-level helpers for jalrabexRole; per-row state, SQL building and row stepping come from
/// RoleDC.
/// </summary>
public class Role : RoleDC
{
    /// <summary>
    /// Both constructors only pass through to RoleDC; the overload taking a connection hands cn on
    /// unchanged.
    /// </summary>
    public Role() : base()
    {
    }
    public Role(SqlConnection cn) : base(cn)
    {
    }
    public static void CreateTable(SqlConnection cn)
    {
        VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }
    /// <summary>
    /// The IX_jalrabexRole unique constraint means the server rejects a second row with the same
    /// sRoleId even when iRole_id differs.
    /// </summary>
    public static string CreateTableSQL()
    {
        string sSQLCommand = "CREATE TABLE jalrabexRole (";
        sSQLCommand += "[iRole_id] int NOT NULL, ";
        sSQLCommand += "[sRoleId] nvarchar(50) NOT NULL, ";
        sSQLCommand += "[sRoleName] nvarchar(50) NOT NULL, ";
        sSQLCommand += "[sInsert_id] nvarchar(50) NULL, ";
        sSQLCommand += "[dtInsert_dt] datetime NULL, ";
        sSQLCommand += "[sLastUpdate_id] nvarchar(50) NULL, ";
        sSQLCommand += "[dtLastUpdate_dt] datetime NULL, ";
        sSQLCommand += "[iConcurrency_id] smallint NULL ";
        sSQLCommand += ", CONSTRAINT PK_jalrabexRole PRIMARY KEY (";
        sSQLCommand += "iRole_id ";
        sSQLCommand += ") ";
        sSQLCommand += ", CONSTRAINT IX_jalrabexRole UNIQUE (";
        sSQLCommand += "sRoleId ";
        sSQLCommand += ") ";
        sSQLCommand += ")";
        return sSQLCommand;
    }
    /// <summary>
    /// Runs each statement from CreateForeignKeySQL on cn; that list is empty here, so nothing
    /// runs.
    /// </summary>
    public static void CreateForeignKey(SqlConnection cn)
    {
        List<string> ListFK = CreateForeignKeySQL();
        foreach (string sFK in ListFK)
            VALNOLIAUtility.ExecuteNonQuery(sFK, cn);
    }
    public static List<string> CreateForeignKeySQL()
    {
        return new List<string>();
    }

}

/// <summary>
/// Column names and maximum lengths for jalrabexRole; a length of 0 marks a column without a
/// character limit.
/// </summary>
public class RoleDCSchema
{
    /// <summary>
    /// Name literals equal the column names in CreateTableSQL and the names used in the SQL and XML
    /// text of RoleDC.
    /// </summary>
    public static string iRole_id { get { return "iRole_id"; } }
    public static string sRoleId { get { return "sRoleId"; } }
    public static string sRoleName { get { return "sRoleName"; } }
    public static string sInsert_id { get { return "sInsert_id"; } }
    public static string dtInsert_dt { get { return "dtInsert_dt"; } }
    public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
    public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
    public static string iConcurrency_id { get { return "iConcurrency_id"; } }

    /// <summary>
    /// Sizes mirror CreateTableSQL: nvarchar(50) columns give 50, and the int, datetime and
    /// smallint columns give 0.
    /// </summary>
    public static int iRole_idMaxLength { get { return 0; } }
    public static int sRoleIdMaxLength { get { return 50; } }
    public static int sRoleNameMaxLength { get { return 50; } }
    public static int sInsert_idMaxLength { get { return 50; } }
    public static int dtInsert_dtMaxLength { get { return 0; } }
    public static int sLastUpdate_idMaxLength { get { return 50; } }
    public static int dtLastUpdate_dtMaxLength { get { return 0; } }
    public static int iConcurrency_idMaxLength { get { return 0; } }

    public RoleDCSchema()
    {
    }
}
public class RoleDC : ISCDDC
{
    /// <summary>
    /// SelectSQL treats only VALNOLIASelectCustom specially; All and any other value produce the
    /// generated SELECT.
    /// </summary>
    public enum SelectFilters
    {
        All = 0, VALNOLIASelectCustom = 255
    }
    /// <summary>
    /// m_WhereFilter starts at None (0) because it is never initialised, and None adds no WHERE
    /// clause, so UpdateSQL and DeleteSQL act on every row until a filter is set.
    /// </summary>
    public enum WhereFilters
    {
        /// <summary>
        /// PK_jalrabexRole and PrimaryKey build the same WHERE clause, as do sRoleId and
        /// IX_jalrabexRole.
        /// </summary>
        sRoleId = 1, PK_jalrabexRole = 2, IX_jalrabexRole = 3, None = 0, VALNOLIAWhereCustom = 255, PrimaryKey = 256
    }
    /// <summary>
    /// Only sRoleId and VALNOLIAOrderByCustom add an ORDER BY; None and any undefined value add
    /// nothing.
    /// </summary>
    public enum OrderByFilters
    {
        sRoleId = 1, None = 0, VALNOLIAOrderByCustom = 255
    }

    SelectFilters m_SelectFilter;
    public SelectFilters SelectFilter { get { return m_SelectFilter; } set { m_SelectFilter = value; } }
    WhereFilters m_WhereFilter;
    public WhereFilters WhereFilter { get { return m_WhereFilter; } set { m_WhereFilter = value; } }
    OrderByFilters m_OrderByFilter;
    public OrderByFilters OrderByFilter { get { return m_OrderByFilter; } set { m_OrderByFilter = value; } }
    /// <summary>
    /// When PKGenerate is false, InsertSQL(int) keeps the iRole_id already set, but InsertSQL() and
    /// InsertSQL(tr) still run the MAX query and the key they get is ignored.
    /// </summary>
    bool m_PKGenerate = true;
    public bool PKGenerate { get { return m_PKGenerate; } set { m_PKGenerate = value; } }
    int m_iRole_id;
    public int iRole_id { get { return m_iRole_id; } set { m_iRole_id = value; } }


    public string TableName { get { return "jalrabexRole"; } }

    /// <summary>
    /// sRoleId and sRoleName start as "" to match their NOT NULL columns; the other string fields
    /// start as null.
    /// </summary>
    string m_sRoleId = "";
    /// <summary>
    /// Each setter also calls FieldToNotNull with the column name. FillProperties writes the m_
    /// fields directly, so loading a row does not make that call. The iRole_id setter does not make
    /// it either.
    /// </summary>
    public string sRoleId { get { return m_sRoleId; } set { m_sRoleId = value; FieldToNotNull("sRoleId"); } }
    string m_sRoleName = "";
    public string sRoleName { get { return m_sRoleName; } set { m_sRoleName = value; FieldToNotNull("sRoleName"); } }
    string m_sInsert_id;
    public string sInsert_id { get { return m_sInsert_id; } set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); } }
    /// <summary>
    /// Date columns are held as strings and go into SQL through DateTimeToSQLCMDValue, not as
    /// DateTime values.
    /// </summary>
    string m_dtInsert_dt;
    public string dtInsert_dt { get { return m_dtInsert_dt; } set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); } }
    string m_sLastUpdate_id;
    public string sLastUpdate_id { get { return m_sLastUpdate_id; } set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); } }
    string m_dtLastUpdate_dt;
    public string dtLastUpdate_dt { get { return m_dtLastUpdate_dt; } set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); } }
    short m_iConcurrency_id;
    public short iConcurrency_id { get { return m_iConcurrency_id; } set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); } }


    /// <summary>
    /// Records iRole_id as the only key column in the inherited PKFields array.
    /// </summary>
    public RoleDC()
    {
        PKFields = new string[1];
        PKFields[0] = "iRole_id";
    }
    /// <summary>
    /// Chains to this() so PKFields is filled before the connection is stored.
    /// </summary>
    public RoleDC(SqlConnection cn) : this()
    {
        Connection = cn;
    }
    /// <summary>
    /// Sets the key filter and key, then selects. iDataTableIndex becomes 0 only when exactly one
    /// row comes back and -1 for zero or several rows, before FillProperties runs. The PrimaryKey
    /// filter stays set afterwards, so a later UpdateSQL or DeleteSQL targets the same iRole_id.
    /// </summary>
    public virtual void LoadByPK(int iPK)
    {
        WhereFilter = WhereFilters.PrimaryKey;
        iRole_id = iPK;
        m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
        m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        if (m_TotalRows == 1)
            iDataTableIndex = 0;
        else
            iDataTableIndex = -1;
        FillProperties();
    }
    /// <summary>
    /// InsertSQL() looks up the next key over Connection before building the statement.
    /// </summary>
    public virtual void Insert()
    {
        VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
    }
    /// <summary>
    /// UpdateSQL adds one to iConcurrency_id in memory first, so a row loaded with 3 is written
    /// back with 4. The WHERE clause compares only iRole_id.
    /// </summary>
    public virtual void UpdateByPK(int iPK)
    {
        WhereFilter = WhereFilters.PrimaryKey;
        iRole_id = iPK;
        VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
    }
    public virtual void DeleteByPK(int iPK)
    {
        WhereFilter = WhereFilters.PrimaryKey;
        iRole_id = iPK;
        VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }
    /// <summary>
    /// Uses whatever WhereFilter and key values are currently set, so under None it deletes every
    /// row of the table.
    /// </summary>
    public virtual void Delete(bool isZeroRowsOK)
    {
        VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }
    /// <summary>
    /// Resets the cursor to the first row but fills no properties; the fields keep their old values
    /// until the first Read.
    /// </summary>
    public void Open(bool isUseBuffer)
    {
        iDataTableIndex = 0;
        if (isUseBuffer)
            m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
        else
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
        m_TotalRows = m_DataSet.Tables[0].Rows.Count;
    }
    /// <summary>
    /// Fills the properties from the current row and only then advances the index. With 2 rows,
    /// indices 0 and 1 return true and index 2 returns false. After a one-row LoadByPK the index is
    /// still 0, so Read fills row 0 again.
    /// </summary>
    public bool Read()
    {
        if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            return false;
        else
        {
            FillProperties();
            iDataTableIndex++;
            return true;
        }
    }
    /// <summary>
    /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so RowCount and
    /// Read still reflect the previous Open.
    /// </summary>
    public System.Data.DataSet GetDataSet()
    {
        m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
        return m_DataSet;
    }
    /// <summary>
    /// With WhereFilter PrimaryKey, iRole_id 7 and OrderByFilter sRoleId, this returns "SELECT *
    /// FROM jalrabexRole  WHERE iRole_id = 7 ORDER BY sRoleId".
    /// </summary>
    public override string SelectSQL()
    {
        switch (m_SelectFilter)
        {
       	    // A custom select returns VALNOLIASelectCustom as-is, ignoring the where and order
       	    // filters.
       	    case SelectFilters.VALNOLIASelectCustom:
                return VALNOLIASelectCustom;
        }
        return "SELECT * FROM jalrabexRole " + WhereFilterGet() + OrderByFilterGet();
    }

    public override string InsertSQL()
    {
        return InsertSQL(GetNewPrimaryKey());
    }

    /// <summary>
    /// Reads MAX(iRole_id) through the transaction tr, not through Connection.
    /// </summary>
    public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr)
    {
        return InsertSQL(GetNewPrimaryKey(tr));
    }

    /// <summary>
    /// Goes through the iConcurrency_id setter to set it to 1, so each new row starts at 1. The
    /// column list and the VALUES list are built in the same order, so adding a column means adding
    /// it at the same place in both.
    /// </summary>
    public override string InsertSQL(int iNextID)
    {
        iConcurrency_id = 1;
        if (m_PKGenerate)
            m_iRole_id = iNextID;

        string sSQLCommand = "INSERT INTO jalrabexRole (iRole_id";
        sSQLCommand += ", sRoleId";
        sSQLCommand += ", sRoleName";
        sSQLCommand += ", sInsert_id";
        sSQLCommand += ", dtInsert_dt";
        sSQLCommand += ", sLastUpdate_id";
        sSQLCommand += ", dtLastUpdate_dt";
        sSQLCommand += ", iConcurrency_id";
        // The key is concatenated as a bare number, without quotes.
        sSQLCommand += ") VALUES (" + m_iRole_id + "";
        sSQLCommand += ", " + StringToSQLCMDValue("sRoleId", sRoleId);
        sSQLCommand += ", " + StringToSQLCMDValue("sRoleName", sRoleName);
        sSQLCommand += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
        sSQLCommand += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
        sSQLCommand += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
        sSQLCommand += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
        sSQLCommand += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
        sSQLCommand += ")";
        return sSQLCommand;
    }

    /// <summary>
    /// Sets every column except iRole_id. Each SET clause ends with ", ", and the Substring below
    /// drops the final two characters, so a new clause must keep that ending. The increment happens
    /// on every call, even if the text is never executed.
    /// </summary>
    public override string UpdateSQL()
    {
        iConcurrency_id += 1;
        string sSQLCommand = "UPDATE jalrabexRole SET ";
        sSQLCommand += "sRoleId = " + StringToSQLCMDValue("sRoleId", sRoleId) + ", ";
        sSQLCommand += "sRoleName = " + StringToSQLCMDValue("sRoleName", sRoleName) + ", ";
        sSQLCommand += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
        sSQLCommand += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
        sSQLCommand += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
        sSQLCommand += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
        sSQLCommand += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

        sSQLCommand = sSQLCommand.Substring(0, sSQLCommand.Length - 2) + WhereFilterGet();
        return sSQLCommand;
    }
    public override string DeleteSQL()
    {
        string sSQLCommand = "DELETE FROM jalrabexRole ";
        sSQLCommand += WhereFilterGet();
        return sSQLCommand;
    }
    /// <summary>
    /// Reads sRoleId and iRole_id at call time, so set them before building SQL. The custom where
    /// text gets only a leading space, so it must contain its own WHERE keyword, whereas the custom
    /// order text below gets "ORDER BY" added for it.
    /// </summary>
    public string WhereFilterGet()
    {
        switch (m_WhereFilter)
        {
            case WhereFilters.sRoleId:
                return " WHERE sRoleId = '" + ConvertStringForSQL(sRoleId) + "'";
            case WhereFilters.PK_jalrabexRole:
                return " WHERE iRole_id = " + iRole_id + "";
            case WhereFilters.IX_jalrabexRole:
                return " WHERE sRoleId = '" + ConvertStringForSQL(sRoleId) + "'";
            case WhereFilters.VALNOLIAWhereCustom:
                return " " + VALNOLIAWhereCustom;
            case WhereFilters.PrimaryKey:
                return " WHERE iRole_id = " + iRole_id + "";
            case WhereFilters.None:
                return "";
        }
        // Reached only for values outside the enum, e.g. (WhereFilters)4; "WHERE 0 = 1" matches no
        // rows.
        return " WHERE 0 = 1";
    }
    public string OrderByFilterGet()
    {
        switch (m_OrderByFilter)
        {
            case OrderByFilters.sRoleId:
                return " ORDER BY sRoleId";
            case OrderByFilters.VALNOLIAOrderByCustom:
                return " ORDER BY " + VALNOLIAOrderByCustom;
            case OrderByFilters.None:
                break;
        }
        return "";
    }
    /// <summary>
    /// Set by Open and LoadByPK only.
    /// </summary>
    public int RowCount()
    {
        return m_TotalRows;
    }
    /// <summary>
    /// Calls AllFieldToNull before reading each column of the row at iDataTableIndex into the
    /// backing fields.
    /// </summary>
    void FillProperties()
    {
        AllFieldToNull();
        m_iRole_id = FieldToInt32("iRole_id");
        m_sRoleId = FieldToString("sRoleId");
        m_sRoleName = FieldToString("sRoleName");
        m_sInsert_id = FieldToString("sInsert_id");
        m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
        m_sLastUpdate_id = FieldToString("sLastUpdate_id");
        m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
        m_iConcurrency_id = FieldToInt16("iConcurrency_id");
    }
    /// <summary>
    /// iRole_id and iConcurrency_id are written as text with ToString. iRole_id is written as an
    /// attribute and the other columns as child elements named after their columns, which is the
    /// shape LoadFromXML reads. A null string field is written as an empty element and comes back
    /// as "".
    /// </summary>
    public void SaveAsXML(System.Xml.XmlWriter xmlw)
    {
        xmlw.WriteStartElement("Role");
        xmlw.WriteAttributeString("iRole_id", m_iRole_id.ToString());
        xmlw.WriteElementString("sRoleId", m_sRoleId);
        xmlw.WriteElementString("sRoleName", m_sRoleName);
        xmlw.WriteElementString("sInsert_id", m_sInsert_id);
        xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
        xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
        xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
        xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
        xmlw.WriteEndElement();
    }
    /// <summary>
    /// Goes through the setters, so FieldToNotNull is called for each field except iRole_id, unlike
    /// FillProperties. The attribute and all seven child elements must be present, because the
    /// XmlNode indexer returns null for a missing one.
    /// </summary>
    public void LoadFromXML(System.Xml.XmlNode xmlData)
    {
        iRole_id = ConvertToInt32(xmlData.Attributes["iRole_id"].Value);
        sRoleId = xmlData["sRoleId"].InnerText;
        sRoleName = xmlData["sRoleName"].InnerText;
        sInsert_id = xmlData["sInsert_id"].InnerText;
        dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
        sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
        dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
        iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    }
    /// <summary>
    /// Next key is the current maximum plus one: with 5 as the highest iRole_id, it returns 6.
    /// </summary>
    public int GetNewPrimaryKey()
    {
        string sSQL = "SELECT MAX(iRole_id) FROM jalrabexRole";
        return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
    }
    int GetNewPrimaryKey(System.Data.SqlClient.SqlTransaction tr)
    {
        string sSQL = "SELECT MAX(iRole_id) FROM jalrabexRole";
        return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
    }

}
}
