/*
 * Maps rows of the jalrabexLayout table to an object that holds a company code, a template, header
 * and footer string for each of sixteen two-letter prefixes, and audit and concurrency columns.
 * Callers set SelectFilter, WhereFilter and OrderByFilter. SelectSQL, UpdateSQL and DeleteSQL then
 * build SQL text from those choices and the current property values, and VALNOLIAUtility runs that
 * text on Connection. Reads keep the result in the base class's m_DataSet: Open loads it, and each
 * Read copies the row at iDataTableIndex into the fields through FillProperties. The by-key
 * methods overwrite WhereFilter and iLayout_id before building SQL, and both values stay set for
 * any later call.
 */
namespace JALRABEX.BusinessLayer 
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Xml;
	
	/// <summary>
	/// Builds on ISCDDC, whose members this class uses throughout: PKFields, Connection, m_DataSet,
	/// iDataTableIndex, m_TotalRows, the FieldTo helpers and the SQLCMDValue formatters.
	/// </summary>
	public class LayoutDC: ISCDDC
	{
		/// <summary>
		/// All produces a SELECT * over this table with the current WHERE and ORDER BY suffixes.
		/// ISCDSelectCustom returns VALNOLIASelectCustom unchanged, so neither filter is applied in
		/// that case.
		/// </summary>
		public enum SelectFilters {All = 0, ISCDSelectCustom = 255};
		/// <summary>
		/// Several values produce the same clause. sCompanyCode, FK_jalrabexLayout_jalrabexCompany
		/// and IX_jalrabexLayout all filter on sCompanyCode, and PK_jalrabexLayout and PrimaryKey
		/// both filter on iLayout_id. None adds no clause, and any value not listed in
		/// WhereFilterGet yields a clause that matches no row.
		/// </summary>
		public enum WhereFilters {sCompanyCode = 1, FK_jalrabexLayout_jalrabexCompany = 2, PK_jalrabexLayout = 3, IX_jalrabexLayout = 4, None = 0, ISCDWhereCustom = 255, PrimaryKey = 256};
		/// <summary>
		/// ISCDOrderByCustom places VALNOLIAOrderByCustom after an ORDER BY keyword that this code
		/// supplies itself. None and any unlisted value add nothing.
		/// </summary>
		public enum OrderByFilters {sCompanyCode = 1, None = 0, ISCDOrderByCustom = 255};
		/// <summary>
		/// These three filters start at their zero values: All, None and None. On a fresh instance
		/// the UPDATE and DELETE statements therefore carry no WHERE clause.
		/// </summary>
		private SelectFilters    m_SelectFilter;
		private WhereFilters     m_WhereFilter;
		private OrderByFilters   m_OrderByFilter;
		/// <summary>
		/// While this is true, InsertSQL(int) replaces iLayout_id with the key it is given. When it
		/// is false, the id already set on the object is inserted instead.
		/// </summary>
		private bool           m_PKGenerate = true;

		/// <summary>
		/// Primary key value. It is used in the PrimaryKey and PK_jalrabexLayout WHERE clauses and
		/// as the first value in the INSERT.
		/// </summary>
		private int            m_iLayout_id;
		/// <summary>
		/// The company code and every layout string start as empty strings rather than null, so a
		/// new object's getters return "" until a value is set or loaded.
		/// </summary>
		private string         m_sCompanyCode = "";
		private string         m_sQOLayoutTemplate = "";
		private string         m_sQOLayoutHeader = "";
		private string         m_sQOLayoutFooter = "";
		private string         m_sDOLayoutTemplate = "";
		private string         m_sDOLayoutHeader = "";
		private string         m_sDOLayoutFooter = "";
		private string         m_sPILayoutTemplate = "";
		private string         m_sPILayoutHeader = "";
		private string         m_sPILayoutFooter = "";
		private string         m_sIVLayoutTemplate = "";
		private string         m_sIVLayoutHeader = "";
		private string         m_sIVLayoutFooter = "";
		private string         m_sDNLayoutTemplate = "";
		private string         m_sDNLayoutHeader = "";
		private string         m_sDNLayoutFooter = "";
		private string         m_sCNLayoutTemplate = "";
		private string         m_sCNLayoutHeader = "";
		private string         m_sCNLayoutFooter = "";
		private string         m_sRVLayoutTemplate = "";
		private string         m_sRVLayoutHeader = "";
		private string         m_sRVLayoutFooter = "";
		private string         m_sRELayoutTemplate = "";
		private string         m_sRELayoutHeader = "";
		private string         m_sRELayoutFooter = "";
		private string         m_sPOLayoutTemplate = "";
		private string         m_sPOLayoutHeader = "";
		private string         m_sPOLayoutFooter = "";
		private string         m_sROLayoutTemplate = "";
		private string         m_sROLayoutHeader = "";
		private string         m_sROLayoutFooter = "";
		private string         m_sSILayoutTemplate = "";
		private string         m_sSILayoutHeader = "";
		private string         m_sSILayoutFooter = "";
		private string         m_sSDLayoutTemplate = "";
		private string         m_sSDLayoutHeader = "";
		private string         m_sSDLayoutFooter = "";
		private string         m_sSCLayoutTemplate = "";
		private string         m_sSCLayoutHeader = "";
		private string         m_sSCLayoutFooter = "";
		private string         m_sPVLayoutTemplate = "";
		private string         m_sPVLayoutHeader = "";
		private string         m_sPVLayoutFooter = "";
		private string         m_sPELayoutTemplate = "";
		private string         m_sPELayoutHeader = "";
		private string         m_sPELayoutFooter = "";
		private string         m_sPCLayoutTemplate = "";
		private string         m_sPCLayoutHeader = "";
		private string         m_sPCLayoutFooter = "";
		/// <summary>
		/// The audit fields start as null. The two date fields hold dates as strings, which
		/// DateTimeToSQLCMDValue converts when SQL is built and which XML stores as text.
		/// </summary>
		private string         m_sInsert_id;
		private string         m_dtInsert_dt;
		private string         m_sLastUpdate_id;
		private string         m_dtLastUpdate_dt;
		/// <summary>
		/// Row version counter. InsertSQL resets it to 1, and each UpdateSQL call raises it by one
		/// before the SET list is built.
		/// </summary>
		private short          m_iConcurrency_id = 0;

		
		/// <summary>
		/// Registers iLayout_id as the single primary-key column in the base class's PKFields
		/// array.
		/// </summary>
		public LayoutDC()
		{
			PKFields       = new string[1];
			PKFields[0] = "iLayout_id";

		}
		
		/// <summary>
		/// Chains to the default constructor so that PKFields is filled before the connection is
		/// stored.
		/// </summary>
		public LayoutDC(SqlConnection cn): this()
		{
			Connection = cn;
		}

		/// <summary>
		/// Read only by SelectSQL. Setting it to ISCDSelectCustom makes both the WHERE and ORDER BY
		/// settings irrelevant to selects.
		/// </summary>
		public LayoutDC.SelectFilters SelectFilter
		{
			get
			{
				return m_SelectFilter;
			}
			set
			{
				m_SelectFilter = value;
            }
        }
		/// <summary>
		/// Read through WhereFilterGet by SelectSQL, UpdateSQL and DeleteSQL alike. LoadByPK,
		/// UpdateByPK and DeleteByPK overwrite it with PrimaryKey and leave it that way.
		/// </summary>
		public LayoutDC.WhereFilters WhereFilter
		{
			get
			{
				return m_WhereFilter;
			}
			set
			{
				m_WhereFilter = value;
            }
        }
		/// <summary>
		/// Read only by OrderByFilterGet, which only SelectSQL calls, so it has no effect on UPDATE
		/// or DELETE.
		/// </summary>
		public LayoutDC.OrderByFilters OrderByFilter
		{
			get
			{
				return m_OrderByFilter;
			}
			set
			{
				m_OrderByFilter = value;
            }
        }

		public bool PKGenerate
		{
			get
			{
				return m_PKGenerate;
			}
			set
			{
				m_PKGenerate = value;
			}
		}
		/// <summary>
		/// Unlike the string setters, this setter does not call FieldToNull or FieldToNotNull. The
		/// key takes part in null tracking only through FillProperties' AllFieldToNull reset.
		/// </summary>
		public int iLayout_id
		{
			get
			{
				return m_iLayout_id;
			}
			set
			{
				m_iLayout_id = value;
			}
		}
		/// <summary>
		/// Fixed table name that matches the literal name used in every SQL string built below.
		/// </summary>
		public string TableName
		{
			get{return $@"jalrabexLayout";}
		}
		/// <summary>
		/// Always reports the column through FieldToNotNull, even when the value is empty or null,
		/// unlike the layout strings that follow.
		/// </summary>
		public string sCompanyCode
		{
			get
			{
				return m_sCompanyCode;
			}
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}
		/// <summary>
		/// The value is stored exactly as given. If it is null, empty or only whitespace, such as "
		/// ", the column is passed to FieldToNull; otherwise it is passed to FieldToNotNull. All 48
		/// template, header and footer setters use this same pattern with their own column name.
		/// </summary>
		public string sQOLayoutTemplate
		{
			get
			{
				return m_sQOLayoutTemplate;
			}
			set
			{
				m_sQOLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sQOLayoutTemplate");
				else
					FieldToNotNull("sQOLayoutTemplate");
			}
		}
		public string sQOLayoutHeader
		{
			get
			{
				return m_sQOLayoutHeader;
			}
			set
			{
				m_sQOLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sQOLayoutHeader");
				else
					FieldToNotNull("sQOLayoutHeader");
			}
		}
		public string sQOLayoutFooter
		{
			get
			{
				return m_sQOLayoutFooter;
			}
			set
			{
				m_sQOLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sQOLayoutFooter");
				else
					FieldToNotNull("sQOLayoutFooter");
			}
		}
		public string sDOLayoutTemplate
		{
			get
			{
				return m_sDOLayoutTemplate;
			}
			set
			{
				m_sDOLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sDOLayoutTemplate");
				else
					FieldToNotNull("sDOLayoutTemplate");
			}
		}
		public string sDOLayoutHeader
		{
			get
			{
				return m_sDOLayoutHeader;
			}
			set
			{
				m_sDOLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sDOLayoutHeader");
				else
					FieldToNotNull("sDOLayoutHeader");
			}
		}
		public string sDOLayoutFooter
		{
			get
			{
				return m_sDOLayoutFooter;
			}
			set
			{
				m_sDOLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sDOLayoutFooter");
				else
					FieldToNotNull("sDOLayoutFooter");
			}
		}
		public string sPILayoutTemplate
		{
			get
			{
				return m_sPILayoutTemplate;
			}
			set
			{
				m_sPILayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPILayoutTemplate");
				else
					FieldToNotNull("sPILayoutTemplate");
			}
		}
		public string sPILayoutHeader
		{
			get
			{
				return m_sPILayoutHeader;
			}
			set
			{
				m_sPILayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPILayoutHeader");
				else
					FieldToNotNull("sPILayoutHeader");
			}
		}
		public string sPILayoutFooter
		{
			get
			{
				return m_sPILayoutFooter;
			}
			set
			{
				m_sPILayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPILayoutFooter");
				else
					FieldToNotNull("sPILayoutFooter");
			}
		}
		public string sIVLayoutTemplate
		{
			get
			{
				return m_sIVLayoutTemplate;
			}
			set
			{
				m_sIVLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sIVLayoutTemplate");
				else
					FieldToNotNull("sIVLayoutTemplate");
			}
		}
		public string sIVLayoutHeader
		{
			get
			{
				return m_sIVLayoutHeader;
			}
			set
			{
				m_sIVLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sIVLayoutHeader");
				else
					FieldToNotNull("sIVLayoutHeader");
			}
		}
		public string sIVLayoutFooter
		{
			get
			{
				return m_sIVLayoutFooter;
			}
			set
			{
				m_sIVLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sIVLayoutFooter");
				else
					FieldToNotNull("sIVLayoutFooter");
			}
		}
		public string sDNLayoutTemplate
		{
			get
			{
				return m_sDNLayoutTemplate;
			}
			set
			{
				m_sDNLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sDNLayoutTemplate");
				else
					FieldToNotNull("sDNLayoutTemplate");
			}
		}
		public string sDNLayoutHeader
		{
			get
			{
				return m_sDNLayoutHeader;
			}
			set
			{
				m_sDNLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sDNLayoutHeader");
				else
					FieldToNotNull("sDNLayoutHeader");
			}
		}
		public string sDNLayoutFooter
		{
			get
			{
				return m_sDNLayoutFooter;
			}
			set
			{
				m_sDNLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sDNLayoutFooter");
				else
					FieldToNotNull("sDNLayoutFooter");
			}
		}
		public string sCNLayoutTemplate
		{
			get
			{
				return m_sCNLayoutTemplate;
			}
			set
			{
				m_sCNLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sCNLayoutTemplate");
				else
					FieldToNotNull("sCNLayoutTemplate");
			}
		}
		public string sCNLayoutHeader
		{
			get
			{
				return m_sCNLayoutHeader;
			}
			set
			{
				m_sCNLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sCNLayoutHeader");
				else
					FieldToNotNull("sCNLayoutHeader");
			}
		}
		public string sCNLayoutFooter
		{
			get
			{
				return m_sCNLayoutFooter;
			}
			set
			{
				m_sCNLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sCNLayoutFooter");
				else
					FieldToNotNull("sCNLayoutFooter");
			}
		}
		public string sRVLayoutTemplate
		{
			get
			{
				return m_sRVLayoutTemplate;
			}
			set
			{
				m_sRVLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sRVLayoutTemplate");
				else
					FieldToNotNull("sRVLayoutTemplate");
			}
		}
		public string sRVLayoutHeader
		{
			get
			{
				return m_sRVLayoutHeader;
			}
			set
			{
				m_sRVLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sRVLayoutHeader");
				else
					FieldToNotNull("sRVLayoutHeader");
			}
		}
		public string sRVLayoutFooter
		{
			get
			{
				return m_sRVLayoutFooter;
			}
			set
			{
				m_sRVLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sRVLayoutFooter");
				else
					FieldToNotNull("sRVLayoutFooter");
			}
		}
		public string sRELayoutTemplate
		{
			get
			{
				return m_sRELayoutTemplate;
			}
			set
			{
				m_sRELayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sRELayoutTemplate");
				else
					FieldToNotNull("sRELayoutTemplate");
			}
		}
		public string sRELayoutHeader
		{
			get
			{
				return m_sRELayoutHeader;
			}
			set
			{
				m_sRELayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sRELayoutHeader");
				else
					FieldToNotNull("sRELayoutHeader");
			}
		}
		public string sRELayoutFooter
		{
			get
			{
				return m_sRELayoutFooter;
			}
			set
			{
				m_sRELayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sRELayoutFooter");
				else
					FieldToNotNull("sRELayoutFooter");
			}
		}
		public string sPOLayoutTemplate
		{
			get
			{
				return m_sPOLayoutTemplate;
			}
			set
			{
				m_sPOLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPOLayoutTemplate");
				else
					FieldToNotNull("sPOLayoutTemplate");
			}
		}
		public string sPOLayoutHeader
		{
			get
			{
				return m_sPOLayoutHeader;
			}
			set
			{
				m_sPOLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPOLayoutHeader");
				else
					FieldToNotNull("sPOLayoutHeader");
			}
		}
		public string sPOLayoutFooter
		{
			get
			{
				return m_sPOLayoutFooter;
			}
			set
			{
				m_sPOLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPOLayoutFooter");
				else
					FieldToNotNull("sPOLayoutFooter");
			}
		}
		public string sROLayoutTemplate
		{
			get
			{
				return m_sROLayoutTemplate;
			}
			set
			{
				m_sROLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sROLayoutTemplate");
				else
					FieldToNotNull("sROLayoutTemplate");
			}
		}
		public string sROLayoutHeader
		{
			get
			{
				return m_sROLayoutHeader;
			}
			set
			{
				m_sROLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sROLayoutHeader");
				else
					FieldToNotNull("sROLayoutHeader");
			}
		}
		public string sROLayoutFooter
		{
			get
			{
				return m_sROLayoutFooter;
			}
			set
			{
				m_sROLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sROLayoutFooter");
				else
					FieldToNotNull("sROLayoutFooter");
			}
		}
		public string sSILayoutTemplate
		{
			get
			{
				return m_sSILayoutTemplate;
			}
			set
			{
				m_sSILayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSILayoutTemplate");
				else
					FieldToNotNull("sSILayoutTemplate");
			}
		}
		public string sSILayoutHeader
		{
			get
			{
				return m_sSILayoutHeader;
			}
			set
			{
				m_sSILayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSILayoutHeader");
				else
					FieldToNotNull("sSILayoutHeader");
			}
		}
		public string sSILayoutFooter
		{
			get
			{
				return m_sSILayoutFooter;
			}
			set
			{
				m_sSILayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSILayoutFooter");
				else
					FieldToNotNull("sSILayoutFooter");
			}
		}
		public string sSDLayoutTemplate
		{
			get
			{
				return m_sSDLayoutTemplate;
			}
			set
			{
				m_sSDLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSDLayoutTemplate");
				else
					FieldToNotNull("sSDLayoutTemplate");
			}
		}
		public string sSDLayoutHeader
		{
			get
			{
				return m_sSDLayoutHeader;
			}
			set
			{
				m_sSDLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSDLayoutHeader");
				else
					FieldToNotNull("sSDLayoutHeader");
			}
		}
		public string sSDLayoutFooter
		{
			get
			{
				return m_sSDLayoutFooter;
			}
			set
			{
				m_sSDLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSDLayoutFooter");
				else
					FieldToNotNull("sSDLayoutFooter");
			}
		}
		public string sSCLayoutTemplate
		{
			get
			{
				return m_sSCLayoutTemplate;
			}
			set
			{
				m_sSCLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSCLayoutTemplate");
				else
					FieldToNotNull("sSCLayoutTemplate");
			}
		}
		public string sSCLayoutHeader
		{
			get
			{
				return m_sSCLayoutHeader;
			}
			set
			{
				m_sSCLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSCLayoutHeader");
				else
					FieldToNotNull("sSCLayoutHeader");
			}
		}
		public string sSCLayoutFooter
		{
			get
			{
				return m_sSCLayoutFooter;
			}
			set
			{
				m_sSCLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sSCLayoutFooter");
				else
					FieldToNotNull("sSCLayoutFooter");
			}
		}
		public string sPVLayoutTemplate
		{
			get
			{
				return m_sPVLayoutTemplate;
			}
			set
			{
				m_sPVLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPVLayoutTemplate");
				else
					FieldToNotNull("sPVLayoutTemplate");
			}
		}
		public string sPVLayoutHeader
		{
			get
			{
				return m_sPVLayoutHeader;
			}
			set
			{
				m_sPVLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPVLayoutHeader");
				else
					FieldToNotNull("sPVLayoutHeader");
			}
		}
		public string sPVLayoutFooter
		{
			get
			{
				return m_sPVLayoutFooter;
			}
			set
			{
				m_sPVLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPVLayoutFooter");
				else
					FieldToNotNull("sPVLayoutFooter");
			}
		}
		public string sPELayoutTemplate
		{
			get
			{
				return m_sPELayoutTemplate;
			}
			set
			{
				m_sPELayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPELayoutTemplate");
				else
					FieldToNotNull("sPELayoutTemplate");
			}
		}
		public string sPELayoutHeader
		{
			get
			{
				return m_sPELayoutHeader;
			}
			set
			{
				m_sPELayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPELayoutHeader");
				else
					FieldToNotNull("sPELayoutHeader");
			}
		}
		public string sPELayoutFooter
		{
			get
			{
				return m_sPELayoutFooter;
			}
			set
			{
				m_sPELayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPELayoutFooter");
				else
					FieldToNotNull("sPELayoutFooter");
			}
		}
		public string sPCLayoutTemplate
		{
			get
			{
				return m_sPCLayoutTemplate;
			}
			set
			{
				m_sPCLayoutTemplate = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPCLayoutTemplate");
				else
					FieldToNotNull("sPCLayoutTemplate");
			}
		}
		public string sPCLayoutHeader
		{
			get
			{
				return m_sPCLayoutHeader;
			}
			set
			{
				m_sPCLayoutHeader = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPCLayoutHeader");
				else
					FieldToNotNull("sPCLayoutHeader");
			}
		}
		public string sPCLayoutFooter
		{
			get
			{
				return m_sPCLayoutFooter;
			}
			set
			{
				m_sPCLayoutFooter = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPCLayoutFooter");
				else
					FieldToNotNull("sPCLayoutFooter");
			}
		}
		/// <summary>
		/// Each of the audit and concurrency setters calls FieldToNotNull whatever the value,
		/// including null.
		/// </summary>
		public string sInsert_id
		{
			get
			{
				return m_sInsert_id;
			}
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}
		public string dtInsert_dt
		{
			get
			{
				return m_dtInsert_dt;
			}
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		public string sLastUpdate_id
		{
			get
			{
				return m_sLastUpdate_id;
			}
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		public string dtLastUpdate_dt
		{
			get
			{
				return m_dtLastUpdate_dt;
			}
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
		/// <summary>
		/// Through the setter, InsertSQL's reset and UpdateSQL's increment also pass this column to
		/// FieldToNotNull.
		/// </summary>
		public short iConcurrency_id
		{
			get
			{
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		/// <summary>
		/// Sets the PrimaryKey filter and the key, then builds the SELECT from them, so both
		/// assignments must come before SelectSQL. The row cursor is set to 0 only when exactly one
		/// row comes back, and to -1 for zero rows.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iLayout_id = iPK;
			// m_DataSet and m_TotalRows are replaced, so any earlier Open/Read pass over another
			// result set is abandoned.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			// FillProperties runs even when the row count is not 1. What the FieldTo helpers
			// return at index -1 is decided in the base class.
			FillProperties();
		}
		
		/// <summary>
		/// The parameterless InsertSQL first queries Connection for MAX(iLayout_id) and then builds
		/// the INSERT, so this sends two statements over the same connection.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		/// <summary>
		/// UpdateSQL raises iConcurrency_id in memory before the statement is sent. The WHERE
		/// clause compares only iLayout_id, so an object loaded with version 3 writes 4 whatever
		/// version the stored row holds.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iLayout_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		/// <summary>
		/// Deletes by key and leaves WhereFilter set to PrimaryKey and iLayout_id set to iPK on
		/// this object.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iLayout_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Uses whatever WhereFilter is current. With None, the statement is a bare DELETE FROM
		/// jalrabexLayout.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the cursor to 0 before loading, so a following Read loop starts at the first row.
		/// The flag chooses between VALNOLIAUtility's getDataSetBuffer and getDataSet for the same
		/// SELECT text.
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
		/// Cursor-style iteration, which needs Open or LoadByPK to have filled m_DataSet first.
		/// With 2 rows, the calls run as index 0 (fill, then 1), index 1 (fill, then 2) and index 2
		/// (2 &gt; 1, so false). The properties are filled before the increment, so afterwards the
		/// index points to the next row.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			
			FillProperties();
			iDataTableIndex++;
			return true;
		}
		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were. RowCount and
		/// Read can therefore describe a different result set than the one returned here.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		/// <summary>
		/// Example: WhereFilter sCompanyCode with company AB and OrderByFilter sCompanyCode give
		/// SELECT * FROM jalrabexLayout  WHERE sCompanyCode = 'AB' ORDER BY sCompanyCode. The
		/// double space appears because the WHERE suffix starts with a space.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
				default:
					return $@"SELECT * FROM jalrabexLayout {WhereFilterGet()}{OrderByFilterGet()}";
			}
		}

		/// <summary>
		/// Fetches the next key over Connection before any text is built, so merely generating the
		/// INSERT string runs a query.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		/// <summary>
		/// Same as the parameterless overload, but the key query runs inside the given transaction.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		/// <summary>
		/// Sets iConcurrency_id to 1 through its property, so the column is also passed to
		/// FieldToNotNull. When m_PKGenerate is false, iNextID is ignored, although the overloads
		/// above have already queried for it.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;

			if (m_PKGenerate)
				this.m_iLayout_id = iNextID;
			// The column list and the VALUES list must stay in the same order and hold the same 55
			// entries. A column added to one list needs a matching entry at the same position in
			// the other.
			string sSQL = $@"INSERT INTO jalrabexLayout (iLayout_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sQOLayoutTemplate";
			sSQL += ", sQOLayoutHeader";
			sSQL += ", sQOLayoutFooter";
			sSQL += ", sDOLayoutTemplate";
			sSQL += ", sDOLayoutHeader";
			sSQL += ", sDOLayoutFooter";
			sSQL += ", sPILayoutTemplate";
			sSQL += ", sPILayoutHeader";
			sSQL += ", sPILayoutFooter";
			sSQL += ", sIVLayoutTemplate";
			sSQL += ", sIVLayoutHeader";
			sSQL += ", sIVLayoutFooter";
			sSQL += ", sDNLayoutTemplate";
			sSQL += ", sDNLayoutHeader";
			sSQL += ", sDNLayoutFooter";
			sSQL += ", sCNLayoutTemplate";
			sSQL += ", sCNLayoutHeader";
			sSQL += ", sCNLayoutFooter";
			sSQL += ", sRVLayoutTemplate";
			sSQL += ", sRVLayoutHeader";
			sSQL += ", sRVLayoutFooter";
			sSQL += ", sRELayoutTemplate";
			sSQL += ", sRELayoutHeader";
			sSQL += ", sRELayoutFooter";
			sSQL += ", sPOLayoutTemplate";
			sSQL += ", sPOLayoutHeader";
			sSQL += ", sPOLayoutFooter";
			sSQL += ", sROLayoutTemplate";
			sSQL += ", sROLayoutHeader";
			sSQL += ", sROLayoutFooter";
			sSQL += ", sSILayoutTemplate";
			sSQL += ", sSILayoutHeader";
			sSQL += ", sSILayoutFooter";
			sSQL += ", sSDLayoutTemplate";
			sSQL += ", sSDLayoutHeader";
			sSQL += ", sSDLayoutFooter";
			sSQL += ", sSCLayoutTemplate";
			sSQL += ", sSCLayoutHeader";
			sSQL += ", sSCLayoutFooter";
			sSQL += ", sPVLayoutTemplate";
			sSQL += ", sPVLayoutHeader";
			sSQL += ", sPVLayoutFooter";
			sSQL += ", sPELayoutTemplate";
			sSQL += ", sPELayoutHeader";
			sSQL += ", sPELayoutFooter";
			sSQL += ", sPCLayoutTemplate";
			sSQL += ", sPCLayoutHeader";
			sSQL += ", sPCLayoutFooter";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			
			// The key is written as a bare integer. The other values are formatted by the typed
			// SQLCMDValue helpers, each of which receives the column name along with the value.
			sSQL += $@") VALUES ({m_iLayout_id}";
			sSQL += $@", {StringToSQLCMDValue("sCompanyCode", sCompanyCode)}";
			sSQL += $@", {StringToSQLCMDValue("sQOLayoutTemplate", sQOLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sQOLayoutHeader", sQOLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sQOLayoutFooter", sQOLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sDOLayoutTemplate", sDOLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sDOLayoutHeader", sDOLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sDOLayoutFooter", sDOLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sPILayoutTemplate", sPILayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sPILayoutHeader", sPILayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sPILayoutFooter", sPILayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sIVLayoutTemplate", sIVLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sIVLayoutHeader", sIVLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sIVLayoutFooter", sIVLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sDNLayoutTemplate", sDNLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sDNLayoutHeader", sDNLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sDNLayoutFooter", sDNLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sCNLayoutTemplate", sCNLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sCNLayoutHeader", sCNLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sCNLayoutFooter", sCNLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sRVLayoutTemplate", sRVLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sRVLayoutHeader", sRVLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sRVLayoutFooter", sRVLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sRELayoutTemplate", sRELayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sRELayoutHeader", sRELayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sRELayoutFooter", sRELayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sPOLayoutTemplate", sPOLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sPOLayoutHeader", sPOLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sPOLayoutFooter", sPOLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sROLayoutTemplate", sROLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sROLayoutHeader", sROLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sROLayoutFooter", sROLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sSILayoutTemplate", sSILayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sSILayoutHeader", sSILayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sSILayoutFooter", sSILayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sSDLayoutTemplate", sSDLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sSDLayoutHeader", sSDLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sSDLayoutFooter", sSDLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sSCLayoutTemplate", sSCLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sSCLayoutHeader", sSCLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sSCLayoutFooter", sSCLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sPVLayoutTemplate", sPVLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sPVLayoutHeader", sPVLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sPVLayoutFooter", sPVLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sPELayoutTemplate", sPELayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sPELayoutHeader", sPELayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sPELayoutFooter", sPELayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sPCLayoutTemplate", sPCLayoutTemplate)}";
			sSQL += $@", {StringToSQLCMDValue("sPCLayoutHeader", sPCLayoutHeader)}";
			sSQL += $@", {StringToSQLCMDValue("sPCLayoutFooter", sPCLayoutFooter)}";
			sSQL += $@", {StringToSQLCMDValue("sInsert_id", sInsert_id)}";
			// The date columns go through DateTimeToSQLCMDValue, which receives the stored string
			// form of the date.
			sSQL += $@", {DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)}";
			sSQL += $@", {StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)}";
			sSQL += $@", {DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)}";
			sSQL += $@", {Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id)}";
			sSQL += ")";
			return sSQL;
		}
		
		/// <summary>
		/// Each call raises iConcurrency_id, so building the statement twice without running it
		/// adds 2. The SET list covers every column except iLayout_id, which is never changed by an
		/// update.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id++;

			string sSQL = $@"UPDATE jalrabexLayout SET ";
			sSQL += $@"sCompanyCode = {StringToSQLCMDValue("sCompanyCode", sCompanyCode)}, ";
			sSQL += $@"sQOLayoutTemplate = {StringToSQLCMDValue("sQOLayoutTemplate", sQOLayoutTemplate)}, ";
			sSQL += $@"sQOLayoutHeader = {StringToSQLCMDValue("sQOLayoutHeader", sQOLayoutHeader)}, ";
			sSQL += $@"sQOLayoutFooter = {StringToSQLCMDValue("sQOLayoutFooter", sQOLayoutFooter)}, ";
			sSQL += $@"sDOLayoutTemplate = {StringToSQLCMDValue("sDOLayoutTemplate", sDOLayoutTemplate)}, ";
			sSQL += $@"sDOLayoutHeader = {StringToSQLCMDValue("sDOLayoutHeader", sDOLayoutHeader)}, ";
			sSQL += $@"sDOLayoutFooter = {StringToSQLCMDValue("sDOLayoutFooter", sDOLayoutFooter)}, ";
			sSQL += $@"sPILayoutTemplate = {StringToSQLCMDValue("sPILayoutTemplate", sPILayoutTemplate)}, ";
			sSQL += $@"sPILayoutHeader = {StringToSQLCMDValue("sPILayoutHeader", sPILayoutHeader)}, ";
			sSQL += $@"sPILayoutFooter = {StringToSQLCMDValue("sPILayoutFooter", sPILayoutFooter)}, ";
			sSQL += $@"sIVLayoutTemplate = {StringToSQLCMDValue("sIVLayoutTemplate", sIVLayoutTemplate)}, ";
			sSQL += $@"sIVLayoutHeader = {StringToSQLCMDValue("sIVLayoutHeader", sIVLayoutHeader)}, ";
			sSQL += $@"sIVLayoutFooter = {StringToSQLCMDValue("sIVLayoutFooter", sIVLayoutFooter)}, ";
			sSQL += $@"sDNLayoutTemplate = {StringToSQLCMDValue("sDNLayoutTemplate", sDNLayoutTemplate)}, ";
			sSQL += $@"sDNLayoutHeader = {StringToSQLCMDValue("sDNLayoutHeader", sDNLayoutHeader)}, ";
			sSQL += $@"sDNLayoutFooter = {StringToSQLCMDValue("sDNLayoutFooter", sDNLayoutFooter)}, ";
			sSQL += $@"sCNLayoutTemplate = {StringToSQLCMDValue("sCNLayoutTemplate", sCNLayoutTemplate)}, ";
			sSQL += $@"sCNLayoutHeader = {StringToSQLCMDValue("sCNLayoutHeader", sCNLayoutHeader)}, ";
			sSQL += $@"sCNLayoutFooter = {StringToSQLCMDValue("sCNLayoutFooter", sCNLayoutFooter)}, ";
			sSQL += $@"sRVLayoutTemplate = {StringToSQLCMDValue("sRVLayoutTemplate", sRVLayoutTemplate)}, ";
			sSQL += $@"sRVLayoutHeader = {StringToSQLCMDValue("sRVLayoutHeader", sRVLayoutHeader)}, ";
			sSQL += $@"sRVLayoutFooter = {StringToSQLCMDValue("sRVLayoutFooter", sRVLayoutFooter)}, ";
			sSQL += $@"sRELayoutTemplate = {StringToSQLCMDValue("sRELayoutTemplate", sRELayoutTemplate)}, ";
			sSQL += $@"sRELayoutHeader = {StringToSQLCMDValue("sRELayoutHeader", sRELayoutHeader)}, ";
			sSQL += $@"sRELayoutFooter = {StringToSQLCMDValue("sRELayoutFooter", sRELayoutFooter)}, ";
			sSQL += $@"sPOLayoutTemplate = {StringToSQLCMDValue("sPOLayoutTemplate", sPOLayoutTemplate)}, ";
			sSQL += $@"sPOLayoutHeader = {StringToSQLCMDValue("sPOLayoutHeader", sPOLayoutHeader)}, ";
			sSQL += $@"sPOLayoutFooter = {StringToSQLCMDValue("sPOLayoutFooter", sPOLayoutFooter)}, ";
			sSQL += $@"sROLayoutTemplate = {StringToSQLCMDValue("sROLayoutTemplate", sROLayoutTemplate)}, ";
			sSQL += $@"sROLayoutHeader = {StringToSQLCMDValue("sROLayoutHeader", sROLayoutHeader)}, ";
			sSQL += $@"sROLayoutFooter = {StringToSQLCMDValue("sROLayoutFooter", sROLayoutFooter)}, ";
			sSQL += $@"sSILayoutTemplate = {StringToSQLCMDValue("sSILayoutTemplate", sSILayoutTemplate)}, ";
			sSQL += $@"sSILayoutHeader = {StringToSQLCMDValue("sSILayoutHeader", sSILayoutHeader)}, ";
			sSQL += $@"sSILayoutFooter = {StringToSQLCMDValue("sSILayoutFooter", sSILayoutFooter)}, ";
			sSQL += $@"sSDLayoutTemplate = {StringToSQLCMDValue("sSDLayoutTemplate", sSDLayoutTemplate)}, ";
			sSQL += $@"sSDLayoutHeader = {StringToSQLCMDValue("sSDLayoutHeader", sSDLayoutHeader)}, ";
			sSQL += $@"sSDLayoutFooter = {StringToSQLCMDValue("sSDLayoutFooter", sSDLayoutFooter)}, ";
			sSQL += $@"sSCLayoutTemplate = {StringToSQLCMDValue("sSCLayoutTemplate", sSCLayoutTemplate)}, ";
			sSQL += $@"sSCLayoutHeader = {StringToSQLCMDValue("sSCLayoutHeader", sSCLayoutHeader)}, ";
			sSQL += $@"sSCLayoutFooter = {StringToSQLCMDValue("sSCLayoutFooter", sSCLayoutFooter)}, ";
			sSQL += $@"sPVLayoutTemplate = {StringToSQLCMDValue("sPVLayoutTemplate", sPVLayoutTemplate)}, ";
			sSQL += $@"sPVLayoutHeader = {StringToSQLCMDValue("sPVLayoutHeader", sPVLayoutHeader)}, ";
			sSQL += $@"sPVLayoutFooter = {StringToSQLCMDValue("sPVLayoutFooter", sPVLayoutFooter)}, ";
			sSQL += $@"sPELayoutTemplate = {StringToSQLCMDValue("sPELayoutTemplate", sPELayoutTemplate)}, ";
			sSQL += $@"sPELayoutHeader = {StringToSQLCMDValue("sPELayoutHeader", sPELayoutHeader)}, ";
			sSQL += $@"sPELayoutFooter = {StringToSQLCMDValue("sPELayoutFooter", sPELayoutFooter)}, ";
			sSQL += $@"sPCLayoutTemplate = {StringToSQLCMDValue("sPCLayoutTemplate", sPCLayoutTemplate)}, ";
			sSQL += $@"sPCLayoutHeader = {StringToSQLCMDValue("sPCLayoutHeader", sPCLayoutHeader)}, ";
			sSQL += $@"sPCLayoutFooter = {StringToSQLCMDValue("sPCLayoutFooter", sPCLayoutFooter)}, ";
			sSQL += $@"sInsert_id = {StringToSQLCMDValue("sInsert_id", sInsert_id)}, ";
			sSQL += $@"dtInsert_dt = {DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)}, ";
			sSQL += $@"sLastUpdate_id = {StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)}, ";
			sSQL += $@"dtLastUpdate_dt = {DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)}, ";
			sSQL += $@"iConcurrency_id = {Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id)}, ";
			// Removes the trailing ", " after the last assignment before appending the WHERE
			// suffix. For example, "iConcurrency_id = 4, " becomes "iConcurrency_id = 4" followed
			// by " WHERE iLayout_id = 7".
			sSQL = sSQL.Substring(0, sSQL.Length-2) + WhereFilterGet();
			return sSQL;
		}
		/// <summary>
		/// The only guard is the WHERE suffix, so the current WhereFilter alone decides which rows
		/// are removed.
		/// </summary>
		public override string DeleteSQL()
		{
			string sSQL = $@"DELETE FROM jalrabexLayout ";
			sSQL += WhereFilterGet();
			return sSQL;
		}
		/// <summary>
		/// String keys are passed through ConvertStringForSQL and wrapped in single quotes, while
		/// the integer key is written unquoted. The custom filter is inserted after a single space
		/// with no WHERE added, so VALNOLIAWhereCustom has to contain its own keyword.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return $@" WHERE sCompanyCode = '{ConvertStringForSQL(sCompanyCode)}'";
				case WhereFilters.FK_jalrabexLayout_jalrabexCompany:
					return $@" WHERE sCompanyCode = '{ConvertStringForSQL(sCompanyCode)}'";
				case WhereFilters.PK_jalrabexLayout:
					return $@" WHERE iLayout_id = {iLayout_id}";
				case WhereFilters.IX_jalrabexLayout:
					return $@" WHERE sCompanyCode = '{ConvertStringForSQL(sCompanyCode)}'";
				case WhereFilters.ISCDWhereCustom:
					return $@" {VALNOLIAWhereCustom}";
				case WhereFilters.PrimaryKey:
					return $@" WHERE iLayout_id = {iLayout_id}";
				case WhereFilters.None:
					return "";
				// Reached only by values outside the enum, such as (WhereFilters)5. The clause 0 =
				// 1 makes SELECT, UPDATE and DELETE all affect no rows.
				default:
					return $@" WHERE 0 = 1";
			}
		}
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return $@" ORDER BY sCompanyCode";
				// Unlike the custom WHERE, the ORDER BY keyword is supplied here, so
				// VALNOLIAOrderByCustom holds only the sort list.
				case OrderByFilters.ISCDOrderByCustom:
					return $@" ORDER BY {VALNOLIAOrderByCustom}";
				case OrderByFilters.None:
				default:
					return "";
			}
		}
		/// <summary>
		/// Returns the count saved by the last Open or LoadByPK, not the count from GetDataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		/// <summary>
		/// Resets the base class's null tracking with AllFieldToNull, then assigns the backing
		/// fields directly. The property setters, and so their per-column FieldToNull and
		/// FieldToNotNull calls, are bypassed here. Every value is read by column name from the row
		/// at iDataTableIndex.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iLayout_id = FieldToInt32("iLayout_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sQOLayoutTemplate = FieldToString("sQOLayoutTemplate");
			m_sQOLayoutHeader = FieldToString("sQOLayoutHeader");
			m_sQOLayoutFooter = FieldToString("sQOLayoutFooter");
			m_sDOLayoutTemplate = FieldToString("sDOLayoutTemplate");
			m_sDOLayoutHeader = FieldToString("sDOLayoutHeader");
			m_sDOLayoutFooter = FieldToString("sDOLayoutFooter");
			m_sPILayoutTemplate = FieldToString("sPILayoutTemplate");
			m_sPILayoutHeader = FieldToString("sPILayoutHeader");
			m_sPILayoutFooter = FieldToString("sPILayoutFooter");
			m_sIVLayoutTemplate = FieldToString("sIVLayoutTemplate");
			m_sIVLayoutHeader = FieldToString("sIVLayoutHeader");
			m_sIVLayoutFooter = FieldToString("sIVLayoutFooter");
			m_sDNLayoutTemplate = FieldToString("sDNLayoutTemplate");
			m_sDNLayoutHeader = FieldToString("sDNLayoutHeader");
			m_sDNLayoutFooter = FieldToString("sDNLayoutFooter");
			m_sCNLayoutTemplate = FieldToString("sCNLayoutTemplate");
			m_sCNLayoutHeader = FieldToString("sCNLayoutHeader");
			m_sCNLayoutFooter = FieldToString("sCNLayoutFooter");
			m_sRVLayoutTemplate = FieldToString("sRVLayoutTemplate");
			m_sRVLayoutHeader = FieldToString("sRVLayoutHeader");
			m_sRVLayoutFooter = FieldToString("sRVLayoutFooter");
			m_sRELayoutTemplate = FieldToString("sRELayoutTemplate");
			m_sRELayoutHeader = FieldToString("sRELayoutHeader");
			m_sRELayoutFooter = FieldToString("sRELayoutFooter");
			m_sPOLayoutTemplate = FieldToString("sPOLayoutTemplate");
			m_sPOLayoutHeader = FieldToString("sPOLayoutHeader");
			m_sPOLayoutFooter = FieldToString("sPOLayoutFooter");
			m_sROLayoutTemplate = FieldToString("sROLayoutTemplate");
			m_sROLayoutHeader = FieldToString("sROLayoutHeader");
			m_sROLayoutFooter = FieldToString("sROLayoutFooter");
			m_sSILayoutTemplate = FieldToString("sSILayoutTemplate");
			m_sSILayoutHeader = FieldToString("sSILayoutHeader");
			m_sSILayoutFooter = FieldToString("sSILayoutFooter");
			m_sSDLayoutTemplate = FieldToString("sSDLayoutTemplate");
			m_sSDLayoutHeader = FieldToString("sSDLayoutHeader");
			m_sSDLayoutFooter = FieldToString("sSDLayoutFooter");
			m_sSCLayoutTemplate = FieldToString("sSCLayoutTemplate");
			m_sSCLayoutHeader = FieldToString("sSCLayoutHeader");
			m_sSCLayoutFooter = FieldToString("sSCLayoutFooter");
			m_sPVLayoutTemplate = FieldToString("sPVLayoutTemplate");
			m_sPVLayoutHeader = FieldToString("sPVLayoutHeader");
			m_sPVLayoutFooter = FieldToString("sPVLayoutFooter");
			m_sPELayoutTemplate = FieldToString("sPELayoutTemplate");
			m_sPELayoutHeader = FieldToString("sPELayoutHeader");
			m_sPELayoutFooter = FieldToString("sPELayoutFooter");
			m_sPCLayoutTemplate = FieldToString("sPCLayoutTemplate");
			m_sPCLayoutHeader = FieldToString("sPCLayoutHeader");
			m_sPCLayoutFooter = FieldToString("sPCLayoutFooter");
			m_sInsert_id = FieldToString("sInsert_id");
			// Dates come back through FieldToDateTime but are stored in string fields, in whatever
			// text form that helper returns.
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		/// <summary>
		/// Writes one Layout element. iLayout_id is an attribute and every other column is a child
		/// element named after its column, which are the names LoadFromXML looks up.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Layout");
			xmlw.WriteAttributeString("iLayout_id", m_iLayout_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sQOLayoutTemplate", m_sQOLayoutTemplate);
			xmlw.WriteElementString("sQOLayoutHeader", m_sQOLayoutHeader);
			xmlw.WriteElementString("sQOLayoutFooter", m_sQOLayoutFooter);
			xmlw.WriteElementString("sDOLayoutTemplate", m_sDOLayoutTemplate);
			xmlw.WriteElementString("sDOLayoutHeader", m_sDOLayoutHeader);
			xmlw.WriteElementString("sDOLayoutFooter", m_sDOLayoutFooter);
			xmlw.WriteElementString("sPILayoutTemplate", m_sPILayoutTemplate);
			xmlw.WriteElementString("sPILayoutHeader", m_sPILayoutHeader);
			xmlw.WriteElementString("sPILayoutFooter", m_sPILayoutFooter);
			xmlw.WriteElementString("sIVLayoutTemplate", m_sIVLayoutTemplate);
			xmlw.WriteElementString("sIVLayoutHeader", m_sIVLayoutHeader);
			xmlw.WriteElementString("sIVLayoutFooter", m_sIVLayoutFooter);
			xmlw.WriteElementString("sDNLayoutTemplate", m_sDNLayoutTemplate);
			xmlw.WriteElementString("sDNLayoutHeader", m_sDNLayoutHeader);
			xmlw.WriteElementString("sDNLayoutFooter", m_sDNLayoutFooter);
			xmlw.WriteElementString("sCNLayoutTemplate", m_sCNLayoutTemplate);
			xmlw.WriteElementString("sCNLayoutHeader", m_sCNLayoutHeader);
			xmlw.WriteElementString("sCNLayoutFooter", m_sCNLayoutFooter);
			xmlw.WriteElementString("sRVLayoutTemplate", m_sRVLayoutTemplate);
			xmlw.WriteElementString("sRVLayoutHeader", m_sRVLayoutHeader);
			xmlw.WriteElementString("sRVLayoutFooter", m_sRVLayoutFooter);
			xmlw.WriteElementString("sRELayoutTemplate", m_sRELayoutTemplate);
			xmlw.WriteElementString("sRELayoutHeader", m_sRELayoutHeader);
			xmlw.WriteElementString("sRELayoutFooter", m_sRELayoutFooter);
			xmlw.WriteElementString("sPOLayoutTemplate", m_sPOLayoutTemplate);
			xmlw.WriteElementString("sPOLayoutHeader", m_sPOLayoutHeader);
			xmlw.WriteElementString("sPOLayoutFooter", m_sPOLayoutFooter);
			xmlw.WriteElementString("sROLayoutTemplate", m_sROLayoutTemplate);
			xmlw.WriteElementString("sROLayoutHeader", m_sROLayoutHeader);
			xmlw.WriteElementString("sROLayoutFooter", m_sROLayoutFooter);
			xmlw.WriteElementString("sSILayoutTemplate", m_sSILayoutTemplate);
			xmlw.WriteElementString("sSILayoutHeader", m_sSILayoutHeader);
			xmlw.WriteElementString("sSILayoutFooter", m_sSILayoutFooter);
			xmlw.WriteElementString("sSDLayoutTemplate", m_sSDLayoutTemplate);
			xmlw.WriteElementString("sSDLayoutHeader", m_sSDLayoutHeader);
			xmlw.WriteElementString("sSDLayoutFooter", m_sSDLayoutFooter);
			xmlw.WriteElementString("sSCLayoutTemplate", m_sSCLayoutTemplate);
			xmlw.WriteElementString("sSCLayoutHeader", m_sSCLayoutHeader);
			xmlw.WriteElementString("sSCLayoutFooter", m_sSCLayoutFooter);
			xmlw.WriteElementString("sPVLayoutTemplate", m_sPVLayoutTemplate);
			xmlw.WriteElementString("sPVLayoutHeader", m_sPVLayoutHeader);
			xmlw.WriteElementString("sPVLayoutFooter", m_sPVLayoutFooter);
			xmlw.WriteElementString("sPELayoutTemplate", m_sPELayoutTemplate);
			xmlw.WriteElementString("sPELayoutHeader", m_sPELayoutHeader);
			xmlw.WriteElementString("sPELayoutFooter", m_sPELayoutFooter);
			xmlw.WriteElementString("sPCLayoutTemplate", m_sPCLayoutTemplate);
			xmlw.WriteElementString("sPCLayoutHeader", m_sPCLayoutHeader);
			xmlw.WriteElementString("sPCLayoutFooter", m_sPCLayoutFooter);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			// The key and the concurrency value are written with ToString, and LoadFromXML parses
			// them back with ConvertToInt32 and Convert.ToInt16.
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Assigns through the property setters, unlike FillProperties, so each column's null
		/// tracking is recomputed. An empty layout element therefore reaches FieldToNull. A missing
		/// child element makes the indexer return null, and reading InnerText then throws a
		/// NullReferenceException.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// The key is read from the attribute written by SaveAsXML, not from a child element.
			iLayout_id = ConvertToInt32(xmlData.Attributes["iLayout_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sQOLayoutTemplate = xmlData["sQOLayoutTemplate"].InnerText;
			sQOLayoutHeader = xmlData["sQOLayoutHeader"].InnerText;
			sQOLayoutFooter = xmlData["sQOLayoutFooter"].InnerText;
			sDOLayoutTemplate = xmlData["sDOLayoutTemplate"].InnerText;
			sDOLayoutHeader = xmlData["sDOLayoutHeader"].InnerText;
			sDOLayoutFooter = xmlData["sDOLayoutFooter"].InnerText;
			sPILayoutTemplate = xmlData["sPILayoutTemplate"].InnerText;
			sPILayoutHeader = xmlData["sPILayoutHeader"].InnerText;
			sPILayoutFooter = xmlData["sPILayoutFooter"].InnerText;
			sIVLayoutTemplate = xmlData["sIVLayoutTemplate"].InnerText;
			sIVLayoutHeader = xmlData["sIVLayoutHeader"].InnerText;
			sIVLayoutFooter = xmlData["sIVLayoutFooter"].InnerText;
			sDNLayoutTemplate = xmlData["sDNLayoutTemplate"].InnerText;
			sDNLayoutHeader = xmlData["sDNLayoutHeader"].InnerText;
			sDNLayoutFooter = xmlData["sDNLayoutFooter"].InnerText;
			sCNLayoutTemplate = xmlData["sCNLayoutTemplate"].InnerText;
			sCNLayoutHeader = xmlData["sCNLayoutHeader"].InnerText;
			sCNLayoutFooter = xmlData["sCNLayoutFooter"].InnerText;
			sRVLayoutTemplate = xmlData["sRVLayoutTemplate"].InnerText;
			sRVLayoutHeader = xmlData["sRVLayoutHeader"].InnerText;
			sRVLayoutFooter = xmlData["sRVLayoutFooter"].InnerText;
			sRELayoutTemplate = xmlData["sRELayoutTemplate"].InnerText;
			sRELayoutHeader = xmlData["sRELayoutHeader"].InnerText;
			sRELayoutFooter = xmlData["sRELayoutFooter"].InnerText;
			sPOLayoutTemplate = xmlData["sPOLayoutTemplate"].InnerText;
			sPOLayoutHeader = xmlData["sPOLayoutHeader"].InnerText;
			sPOLayoutFooter = xmlData["sPOLayoutFooter"].InnerText;
			sROLayoutTemplate = xmlData["sROLayoutTemplate"].InnerText;
			sROLayoutHeader = xmlData["sROLayoutHeader"].InnerText;
			sROLayoutFooter = xmlData["sROLayoutFooter"].InnerText;
			sSILayoutTemplate = xmlData["sSILayoutTemplate"].InnerText;
			sSILayoutHeader = xmlData["sSILayoutHeader"].InnerText;
			sSILayoutFooter = xmlData["sSILayoutFooter"].InnerText;
			sSDLayoutTemplate = xmlData["sSDLayoutTemplate"].InnerText;
			sSDLayoutHeader = xmlData["sSDLayoutHeader"].InnerText;
			sSDLayoutFooter = xmlData["sSDLayoutFooter"].InnerText;
			sSCLayoutTemplate = xmlData["sSCLayoutTemplate"].InnerText;
			sSCLayoutHeader = xmlData["sSCLayoutHeader"].InnerText;
			sSCLayoutFooter = xmlData["sSCLayoutFooter"].InnerText;
			sPVLayoutTemplate = xmlData["sPVLayoutTemplate"].InnerText;
			sPVLayoutHeader = xmlData["sPVLayoutHeader"].InnerText;
			sPVLayoutFooter = xmlData["sPVLayoutFooter"].InnerText;
			sPELayoutTemplate = xmlData["sPELayoutTemplate"].InnerText;
			sPELayoutHeader = xmlData["sPELayoutHeader"].InnerText;
			sPELayoutFooter = xmlData["sPELayoutFooter"].InnerText;
			sPCLayoutTemplate = xmlData["sPCLayoutTemplate"].InnerText;
			sPCLayoutHeader = xmlData["sPCLayoutHeader"].InnerText;
			sPCLayoutFooter = xmlData["sPCLayoutFooter"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws on empty or non-numeric text and on values outside -32768 to
			// 32767.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		/// <summary>
		/// Takes the largest existing key and adds one. For example, a stored maximum of 41 gives
		/// 42. How an empty table's NULL maximum is converted is decided by ConvertToInt32.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string cmdNext = $@"SELECT MAX(iLayout_id) FROM jalrabexLayout";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmdNext, Connection)) + 1;
		}
		/// <summary>
		/// Same query as the public overload, but it runs on the transaction passed to the method,
		/// so the maximum reflects changes made earlier in that transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string cmdNext = $@"SELECT MAX(iLayout_id) FROM jalrabexLayout";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmdNext, (IDbTransaction)tr)) + 1;
		}
	}
}
