/*
 * Maps rows of the jalrabexLeadsTask table to an object: typed properties hold one row's columns,
 * and methods build SELECT, INSERT, UPDATE and DELETE text from them and run it through
 * VALNOLIAUtility on the Connection kept by the ISCDDC base. WhereFilter and OrderByFilter choose
 * the clauses that SelectSQL, UpdateSQL and DeleteSQL append, so set them before those calls.
 * Reading goes Open, then Read in a loop, which copies the row at iDataTableIndex into the backing
 * fields through FillProperties; LoadByPK does the same for one key. SaveAsXML and LoadFromXML
 * carry the same columns to and from an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for LeadsTaskDC.
	/// </summary>
	public class LeadsTaskDC : ISCDDC
	{
		/// <summary>
		/// When true, InsertSQL(int) replaces iTask_id with the key it is handed; when false, the
		/// id already set on the object is inserted as it stands.
		/// </summary>
		private bool m_PKGenerate = true;

		public LeadsTaskDC()
		{
			// Gives the base class the key column list, here the single column iTask_id.
			this.PKFields = new string[1];
			this.PKFields[0] = "iTask_id";
		}

		public LeadsTaskDC(SqlConnection cn) : this ()
		{
			this.Connection = cn;
		}

		public enum SelectFilters: int
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// Values 1 and 2 pick a built-in clause, 255 takes caller text and 256 matches iTask_id;
		/// WhereFilterGet turns any other numeric value into a clause that matches no rows.
		/// </summary>
		public enum WhereFilters: int
		{
			sLeadsId = 1,
			PK_jalrabexLeadsTask = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		public enum OrderByFilters: int
		{
			sLeadsId = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}

		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Starts as None (0), the enum default, so until it is set WhereFilterGet adds no WHERE
		/// clause.
		/// </summary>
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		private int m_iTask_id;
		private string m_sLeadsId = "";
		private string m_dtTaskDate;
		private string m_sTaskDescription = "";
		private string m_dtTaskDue;
		private string m_sTaskEmployee = "";
		private string m_sTaskStatus = "";
		private bool m_isTaskClosed;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		public SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		public WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		public OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}

		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		#region Fields


		/// <summary>
		/// Unlike the other setters, this one does not touch the null flags kept through
		/// FieldToNull and FieldToNotNull.
		/// </summary>
		public int iTask_id
		{
			get { return m_iTask_id; }
			set { m_iTask_id = value;}

		}

		public string TableName
		{
			get { return "jalrabexLeadsTask"; }
		}

		/// <summary>
		/// Any assignment, even an empty string, marks the column as not null; most of the setters
		/// below follow this rule.
		/// </summary>
		public string sLeadsId
		{
			get { return m_sLeadsId; }
			set { 
				m_sLeadsId = value;
				FieldToNotNull("sLeadsId");}

		}

		public string dtTaskDate
		{
			get { return m_dtTaskDate; }
			set { 
				m_dtTaskDate = value;
				FieldToNotNull("dtTaskDate");}

		}

		public string sTaskDescription
		{
			get { return m_sTaskDescription; }
			set {
				m_sTaskDescription = value;
				// Null, empty or whitespace-only text marks the column as null, so "  " flags
				// sTaskDescription null while "Call" flags it not null; sTaskEmployee uses the
				// same rule.
				if (value == null || value.Trim() == "")
					FieldToNull("sTaskDescription");
				else
					FieldToNotNull("sTaskDescription");}

		}

		public string dtTaskDue
		{
			get { return m_dtTaskDue; }
			set { 
				m_dtTaskDue = value;
				FieldToNotNull("dtTaskDue");}

		}

		public string sTaskEmployee
		{
			get { return m_sTaskEmployee; }
			set {
				m_sTaskEmployee = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sTaskEmployee");
				else
					FieldToNotNull("sTaskEmployee");}

		}

		public string sTaskStatus
		{
			get { return m_sTaskStatus; }
			set { 
				m_sTaskStatus = value;
				FieldToNotNull("sTaskStatus");}

		}

		public bool isTaskClosed
		{
			get { return m_isTaskClosed; }
			set { 
				m_isTaskClosed = value;
				FieldToNotNull("isTaskClosed");}

		}

		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set { 
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");}

		}

		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set { 
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");}

		}

		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set { 
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");}

		}

		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set { 
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");}

		}

		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { 
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");}
		}



		#endregion

		#region Methods

		/// <summary>
		/// Selects by key and loads the result into the properties; the row index is 0 only when
		/// exactly one row comes back and -1 for zero or several rows, and FillProperties is called
		/// either way.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iTask_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection); 
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;            
			if (m_TotalRows == 1)
               iDataTableIndex = 0;            
            else
                iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() queries for a new key on each call, even when PKGenerate is false and that
		/// key then goes unused.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), this.Connection); 
		}

		/// <summary>
		/// Overwrites iTask_id and WhereFilter, then writes every column from the current
		/// properties; UpdateSQL also raises iConcurrency_id by one on the object.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iTask_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection); 
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iTask_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection); 
		}

		/// <summary>
		/// Runs DeleteSQL with whatever WhereFilter is currently set; with None the statement
		/// carries no WHERE clause.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection); 
		}

		/// <summary>
		/// Resets the cursor to row 0 and loads the whole result; call this before Read, which
		/// works on m_DataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
            if(isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection); 
            else
                m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection); 

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Fills the properties from the row at iDataTableIndex, then advances it; with 2 rows,
		/// calls one and two read rows 0 and 1, and call three sees index 2 &gt; 1 and returns
		/// false.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex += 1;
				return true;
			}
		}

		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged, so RowCount
		/// still reports the earlier Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection); 
			return m_DataSet;
		}

		public override string SelectSQL()
		{
			string sSQL;
			// A custom select is returned whole, so WhereFilter and OrderByFilter play no part in
			// that case.
			if (this.SelectFilter == SelectFilters.VALNOLIASelectCustom)
				return this.VALNOLIASelectCustom;
				    
			// Example: WhereFilter PrimaryKey with iTask_id 7 and no ordering gives "SELECT * FROM
			// jalrabexLeadsTask  WHERE iTask_id = 7".
			sSQL = @"SELECT * FROM jalrabexLeadsTask " + WhereFilterGet() + this.OrderByFilterGet();
			return sSQL;
		}

		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			// Reads the next key through the transaction, so the MAX query runs inside it.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override string InsertSQL(int iNextID)
		{
			string sFields;
			string sValues;

			// Each insert starts the concurrency counter at 1, and the setter marks it not null.
			this.iConcurrency_id = 1;
            if (m_PKGenerate)
				m_iTask_id = iNextID;

			sFields = "INSERT INTO jalrabexLeadsTask (" + "iTask_id" + ", sLeadsId" + ", dtTaskDate" + ", sTaskDescription" + ", dtTaskDue" + ", sTaskEmployee" + ", sTaskStatus" + ", isTaskClosed" + ", sInsert_id" + ", dtInsert_dt" + ", sLastUpdate_id" + ", dtLastUpdate_dt" + ", iConcurrency_id";
			// The key is written as a bare number; every other value goes through a
			// ...ToSQLCMDValue helper that also receives the column name.
			sValues = ") VALUES (" + m_iTask_id;
			sValues = sValues + ", " + this.StringToSQLCMDValue("sLeadsId", this.sLeadsId); 
			sValues = sValues + ", " + this.DateTimeToSQLCMDValue("dtTaskDate", this.dtTaskDate); 
			sValues = sValues + ", " + this.StringToSQLCMDValue("sTaskDescription", this.sTaskDescription); 
			sValues = sValues + ", " + this.DateTimeToSQLCMDValue("dtTaskDue", this.dtTaskDue); 
			sValues = sValues + ", " + this.StringToSQLCMDValue("sTaskEmployee", this.sTaskEmployee); 
			sValues = sValues + ", " + this.StringToSQLCMDValue("sTaskStatus", this.sTaskStatus); 
			sValues = sValues + ", " + this.BoolToSQLCMDValue("isTaskClosed", this.isTaskClosed); 
			sValues = sValues + ", " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id); 
			sValues = sValues + ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt); 
			sValues = sValues + ", " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id); 
			sValues = sValues + ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt); 
			sValues = sValues + ", " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);

			return sFields + sValues + ")";
		}

		public override string UpdateSQL()
		{
			string sSQL;
			// Raised before the text is built, so 3 on the object becomes 4 both in the SQL and on
			// the object, even if the statement is never run.
			this.iConcurrency_id += 1;
	        
			sSQL = @"UPDATE jalrabexLeadsTask SET ";
	        
			sSQL = sSQL + @"sLeadsId = " + this.StringToSQLCMDValue("sLeadsId", this.sLeadsId) + @", ";
			sSQL = sSQL + @"dtTaskDate = " + this.DateTimeToSQLCMDValue("dtTaskDate", this.dtTaskDate) + @", ";
			sSQL = sSQL + @"sTaskDescription = " + this.StringToSQLCMDValue("sTaskDescription", this.sTaskDescription) + @", ";
			sSQL = sSQL + @"dtTaskDue = " + this.DateTimeToSQLCMDValue("dtTaskDue", this.dtTaskDue) + @", ";
			sSQL = sSQL + @"sTaskEmployee = " + this.StringToSQLCMDValue("sTaskEmployee", this.sTaskEmployee) + @", ";
			sSQL = sSQL + @"sTaskStatus = " + this.StringToSQLCMDValue("sTaskStatus", this.sTaskStatus) + @", ";
			sSQL = sSQL + @"isTaskClosed = " + this.BoolToSQLCMDValue("isTaskClosed", this.isTaskClosed) + @", ";
			sSQL = sSQL + @"sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) + @", ";
			sSQL = sSQL + @"dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + @", ";
			sSQL = sSQL + @"sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + @", ";
			sSQL = sSQL + @"dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + @", ";
			sSQL = sSQL + @"iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + @", ";
			// Each SET item ends with ", ", so the last two characters are cut before the WHERE
			// text is added.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + this.WhereFilterGet(); 
	        
			return sSQL;
	        
		}

		public override string DeleteSQL()
		{
			string sSQL;

			sSQL = @"DELETE FROM jalrabexLeadsTask ";
			sSQL = sSQL + this.WhereFilterGet(); 
	        
			return sSQL;
		}

		public string WhereFilterGet()
		{
			switch (this.WhereFilter)
			{
				case WhereFilters.sLeadsId:
					// The value passes through ConvertStringForSQL and is wrapped in single
					// quotes.
					return " WHERE sLeadsId = '" + this.ConvertStringForSQL(this.sLeadsId) + @"'";
				// PK_jalrabexLeadsTask and PrimaryKey produce the same clause.
				case WhereFilters.PK_jalrabexLeadsTask:
					return " WHERE iTask_id = " + this.iTask_id;
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is prefixed, so the custom text must supply its own WHERE
					// keyword, unlike the custom ORDER BY text.
					return " " + this.VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iTask_id = " + this.iTask_id;
				case WhereFilters.None:
					return "";
				default:
					// A value outside the listed members gives an always-false clause, so SELECT
					// returns no rows and UPDATE or DELETE affect none.
					return " WHERE 0 = 1";

			}



		}


		public string OrderByFilterGet()
		{
			switch (this.OrderByFilter)
			{
				case OrderByFilters.sLeadsId:
					return " ORDER BY sLeadsId";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// ORDER BY is supplied here, so VALNOLIAOrderByCustom holds only the sort
					// list.
					return " ORDER BY " + this.VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
				default:
					return "";
			}
		}


		public int RowCount()
		{
			return m_TotalRows;
		}




		/// <summary>
		/// Calls AllFieldToNull first, then assigns the backing fields directly rather than through
		/// the setters, so the setters' FieldToNotNull calls do not run.
		/// </summary>
		private void FillProperties()
		{
			this.AllFieldToNull();

			m_iTask_id = this.FieldToInt32("iTask_id");
			m_sLeadsId = this.FieldToString("sLeadsId");
			m_dtTaskDate = this.FieldToDateTime("dtTaskDate");
			m_sTaskDescription = this.FieldToString("sTaskDescription");
			m_dtTaskDue = this.FieldToDateTime("dtTaskDue");
			m_sTaskEmployee = this.FieldToString("sTaskEmployee");
			m_sTaskStatus = this.FieldToString("sTaskStatus");
			m_isTaskClosed = this.FieldToBool("isTaskClosed");
			m_sInsert_id = this.FieldToString("sInsert_id");
			m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes one LeadsTask element with the key as an attribute and each other column as a
		/// child element; LoadFromXML reads the same names back.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("LeadsTask");


			xmlw.WriteAttributeString("iTask_id", m_iTask_id.ToString());

			xmlw.WriteElementString("sLeadsId", m_sLeadsId);

			xmlw.WriteElementString("dtTaskDate", m_dtTaskDate);

			xmlw.WriteElementString("sTaskDescription", m_sTaskDescription);

			xmlw.WriteElementString("dtTaskDue", m_dtTaskDue);

			xmlw.WriteElementString("sTaskEmployee", m_sTaskEmployee);

			xmlw.WriteElementString("sTaskStatus", m_sTaskStatus);

			// bool.ToString gives "True" or "False", which Convert.ToBoolean in LoadFromXML
			// accepts.
			xmlw.WriteElementString("isTaskClosed", m_isTaskClosed.ToString());

			xmlw.WriteElementString("sInsert_id", m_sInsert_id);

			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);

			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);

			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);

			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();

		}

		/// <summary>
		/// Assigns through the public setters, so the null flags update as with a manual edit; a
		/// missing child element makes the XmlNode indexer return null and the InnerText access
		/// throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			this.iTask_id = this.ConvertToInt32(xmlData.Attributes["iTask_id"].Value);

			this.sLeadsId = xmlData["sLeadsId"].InnerText;

			this.dtTaskDate = xmlData["dtTaskDate"].InnerText;

			this.sTaskDescription = xmlData["sTaskDescription"].InnerText;

			this.dtTaskDue = xmlData["dtTaskDue"].InnerText;

			this.sTaskEmployee = xmlData["sTaskEmployee"].InnerText;

			this.sTaskStatus = xmlData["sTaskStatus"].InnerText;

			this.isTaskClosed = Convert.ToBoolean(xmlData["isTaskClosed"].InnerText);

			this.sInsert_id = xmlData["sInsert_id"].InnerText;

			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;

			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;

			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;

			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);


		}


		/// <summary>
		/// Returns one more than the largest stored key, so a maximum of 41 gives 42; this overload
		/// runs on Connection with no transaction.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iTask_id) FROM jalrabexLeadsTask";
			return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, this.Connection)) + 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iTask_id) FROM jalrabexLeadsTask";
			return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}




		#endregion

	}
}
