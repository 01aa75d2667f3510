/*
 * Maps one row of the jalrabexDefault table onto a DefaultDC object: a private field per column,
 * and a public property per field whose setter also records whether that column counts as null.
 * Reads go through SelectSQL, which joins the chosen select, where and order-by filters. The
 * results land in the fields through FillProperties, either once via LoadByPK or row by row
 * through Open and Read. Writes build full INSERT or UPDATE text from the current property values
 * and run it on Connection, and SaveAsXML and LoadFromXML carry the same values to and from an XML
 * element. The filter fields are shared state: the ByPK methods switch WhereFilter to PrimaryKey
 * and leave it there, so later SelectSQL, UpdateSQL or DeleteSQL calls keep that filter until it
 * is changed.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// This class is the record for one row of jalrabexDefault. It holds the column values and null
    /// flags, builds the SELECT, INSERT, UPDATE and DELETE text, and exports and imports a row as
    /// XML.
    /// </summary>
    public class DefaultDC : ISCDDC
	{
		/// <summary>
		/// SelectFilters.VALNOLIASelectCustom uses the raw custom statement. Any other value builds
		/// SELECT * with the current filters.
		/// </summary>
		public enum SelectFilters
		{
			/// <summary>
			/// All is zero, the value an unset m_SelectFilter holds, so a new object builds the
			/// generic SELECT without any filter being chosen.
			/// </summary>
			All = 0,
			/// <summary>
			/// With this value SelectSQL returns VALNOLIASelectCustom as it stands, so WhereFilter
			/// and OrderByFilter have no effect on the select text.
			/// </summary>
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// PrimaryKey and PK_jalrabexDefault build the same clause, and the three company-code
		/// values build the same clause as each other.
		/// </summary>
		public enum WhereFilters
		{
			/// <summary>
			/// None makes WhereFilterGet return an empty string. A SELECT then reads the whole
			/// table, and an UPDATE or DELETE built under this filter carries no WHERE clause and
			/// reaches every row.
			/// </summary>
			None = 0,
			/// <summary>
			/// Filters on the current sCompanyCode value. That value passes through
			/// ConvertStringForSQL and is then placed between single quotes.
			/// </summary>
			sCompanyCode = 1,
			FK_jalrabexDefault_jalrabexCompany = 2,
			PK_jalrabexDefault = 3,
			IX_jalrabexDefault = 4,
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// 256 lies outside the range used by the other members. UpdateByPK, DeleteByPK and
			/// LoadByPK all set this value before building their statements.
			/// </summary>
			PrimaryKey = 256
		}
		/// <summary>
		/// Chooses the ORDER BY text that SelectSQL appends after the WHERE text. UpdateSQL and
		/// DeleteSQL never read it.
		/// </summary>
		public enum OrderByFilters
		{
			/// <summary>
			/// None is the zero default and adds no ORDER BY, so the row order is left to the
			/// database.
			/// </summary>
			None = 0,
			sCompanyCode = 1,
			VALNOLIAOrderByCustom = 255
		}

		/// <summary>
		/// The three filter fields are read only when a statement is built, by SelectSQL,
		/// WhereFilterGet and OrderByFilterGet. A change takes effect on the next call and does not
		/// alter a DataSet already loaded.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL(int) overwrites iDefault_id with the key it is given. Set it false
		/// to insert a key assigned through the iDefault_id property instead. It starts true.
		/// </summary>
		private bool m_PKGenerate = true;

		/// <summary>
		/// PKFields gets exactly one entry, iDefault_id, so the row key is that one integer column.
		/// </summary>
		public DefaultDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iDefault_id";
		}

        /// <summary>
        /// Chains to the parameterless constructor first, so PKFields is already filled when
        /// Connection is assigned.
        /// </summary>
        public DefaultDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}
		/// <summary>
		/// The filter properties are plain accessors with no side effects. Setting one builds
		/// nothing until a SQL method runs.
		/// </summary>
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

		/// <summary>
		/// Only InsertSQL(int) reads this flag.
		/// </summary>
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		// fields

		private int m_iDefault_id;
		/// <summary>
		/// Field initialisers set values only and call neither FieldToNull nor FieldToNotNull. A
		/// fresh object's flags change once a setter or FillProperties runs.
		/// </summary>
		private string m_sCompanyCode = "";
		/// <summary>
		/// From here the fields come in blocks sharing a short code infix such as QO, DO or PI.
		/// Most blocks hold a remark, check-ref and print-LH flags, Ref and Subject texts, a title,
		/// five DocuRef slots, a layout code and two property strings. The blocks that differ are
		/// noted where they start.
		/// </summary>
		private string m_sQORemark = "";
		/// <summary>
		/// QO and PO are the only blocks with the Contract, Approved, Close and Invoice flags.
		/// </summary>
		private bool m_isQOContract;
		private bool m_isQOApproved;
		private bool m_isQOClose;
		private bool m_isQOInvoice;
		private bool m_isQOCheckRef;
		private bool m_isQOPrintLH;
		private string m_sQORef = "";
		private string m_sQOSubject = "";
		private string m_sQODocuTitle = "";
		private string m_sQODocuRef1 = "";
		private string m_sQODocuRef2 = "";
		private string m_sQODocuRef3 = "";
		private string m_sQODocuRef4 = "";
		private string m_sQODocuRef5 = "";
		private string m_sQOLayoutCode = "";
		private string m_sQODocuProperties = "";
		private string m_sQOOtherProperties = "";
		private string m_sDORemark = "";
		private bool m_isDOCheckRef;
		private bool m_isDOPrintLH;
		private string m_sDORef = "";
		private string m_sDOSubject = "";
		private string m_sDODocuTitle = "";
		private string m_sDODocuRef1 = "";
		private string m_sDODocuRef2 = "";
		private string m_sDODocuRef3 = "";
		private string m_sDODocuRef4 = "";
		private string m_sDODocuRef5 = "";
		private string m_sDOLayoutCode = "";
		private string m_sDODocuProperties = "";
		private string m_sDOOtherProperties = "";
		private string m_sPIRemark = "";
		private bool m_isPICheckRef;
		private bool m_isPIPrintLH;
		private string m_sPIRef = "";
		private string m_sPISubject = "";
		private string m_sPIDocuTitle = "";
		private string m_sPIDocuRef1 = "";
		private string m_sPIDocuRef2 = "";
		private string m_sPIDocuRef3 = "";
		private string m_sPIDocuRef4 = "";
		private string m_sPIDocuRef5 = "";
		private string m_sPILayoutCode = "";
		private string m_sPIDocuProperties = "";
		private string m_sPIOtherProperties = "";
		private string m_sIVRemark = "";
		private bool m_isIVCheckRef;
		private bool m_isIVPrintLH;
		private string m_sIVRef = "";
		private string m_sIVSubject = "";
		private string m_sIVDocuTitle = "";
		private string m_sIVDocuRef1 = "";
		private string m_sIVDocuRef2 = "";
		private string m_sIVDocuRef3 = "";
		private string m_sIVDocuRef4 = "";
		private string m_sIVDocuRef5 = "";
		private string m_sIVLayoutCode = "";
		/// <summary>
		/// isIVCash exists only in the IV block. sIVMode gives IV a Mode string, a kind that RV, PV
		/// and PC also have while lacking Ref and Subject.
		/// </summary>
		private bool m_isIVCash;
		private string m_sIVMode = "";
		private string m_sIVDocuProperties = "";
		private string m_sIVOtherProperties = "";
		private string m_sDNRemark = "";
		private bool m_isDNCheckRef;
		private bool m_isDNPrintLH;
		private string m_sDNRef = "";
		private string m_sDNSubject = "";
		private string m_sDNDocuTitle = "";
		private string m_sDNDocuRef1 = "";
		private string m_sDNDocuRef2 = "";
		private string m_sDNDocuRef3 = "";
		private string m_sDNDocuRef4 = "";
		private string m_sDNDocuRef5 = "";
		private string m_sDNLayoutCode = "";
		private string m_sDNDocuProperties = "";
		private string m_sDNOtherProperties = "";
		private string m_sCNRemark = "";
		private bool m_isCNCheckRef;
		private bool m_isCNPrintLH;
		private string m_sCNRef = "";
		private string m_sCNSubject = "";
		private string m_sCNDocuTitle = "";
		private string m_sCNDocuRef1 = "";
		private string m_sCNDocuRef2 = "";
		private string m_sCNDocuRef3 = "";
		private string m_sCNDocuRef4 = "";
		private string m_sCNDocuRef5 = "";
		private string m_sCNLayoutCode = "";
		private string m_sCNDocuProperties = "";
		private string m_sCNOtherProperties = "";
		private string m_sRVRemark = "";
		private bool m_isRVCheckRef;
		private bool m_isRVPrintLH;
		/// <summary>
		/// RV has sRVMode in place of the Ref and Subject pair. Adding or removing a column here
		/// means matching edits in the property, both INSERT lists, the UPDATE list,
		/// FillProperties, SaveAsXML and LoadFromXML.
		/// </summary>
		private string m_sRVMode = "";
		private string m_sRVDocuTitle = "";
		private string m_sRVDocuRef1 = "";
		private string m_sRVDocuRef2 = "";
		private string m_sRVDocuRef3 = "";
		private string m_sRVDocuRef4 = "";
		private string m_sRVDocuRef5 = "";
		private string m_sRVLayoutCode = "";
		private string m_sRVDocuProperties = "";
		private string m_sRVOtherProperties = "";
		private string m_sPORemark = "";
		private bool m_isPOContract;
		private bool m_isPOApproved;
		private bool m_isPOClose;
		private bool m_isPOInvoice;
		private bool m_isPOCheckRef;
		private bool m_isPOPrintLH;
		private string m_sPORef = "";
		private string m_sPOSubject = "";
		private string m_sPODocuTitle = "";
		private string m_sPODocuRef1 = "";
		private string m_sPODocuRef2 = "";
		private string m_sPODocuRef3 = "";
		private string m_sPODocuRef4 = "";
		private string m_sPODocuRef5 = "";
		private string m_sPOLayoutCode = "";
		private string m_sPODocuProperties = "";
		private string m_sPOOtherProperties = "";
		private string m_sRORemark = "";
		private bool m_isROCheckRef;
		private bool m_isROPrintLH;
		private string m_sRORef = "";
		private string m_sROSubject = "";
		private string m_sRODocuTitle = "";
		private string m_sRODocuRef1 = "";
		private string m_sRODocuRef2 = "";
		private string m_sRODocuRef3 = "";
		private string m_sRODocuRef4 = "";
		private string m_sRODocuRef5 = "";
		private string m_sROLayoutCode = "";
		private string m_sRODocuProperties = "";
		private string m_sROOtherProperties = "";
		private string m_sSIRemark = "";
		private bool m_isSICheckRef;
		private bool m_isSIPrintLH;
		private string m_sSIRef = "";
		private string m_sSISubject = "";
		private string m_sSIDocuTitle = "";
		private string m_sSIDocuRef1 = "";
		private string m_sSIDocuRef2 = "";
		private string m_sSIDocuRef3 = "";
		private string m_sSIDocuRef4 = "";
		private string m_sSIDocuRef5 = "";
		private string m_sSILayoutCode = "";
		private string m_sSIDocuProperties = "";
		private string m_sSIOtherProperties = "";
		private string m_sSDRemark = "";
		private bool m_isSDCheckRef;
		private bool m_isSDPrintLH;
		private string m_sSDRef = "";
		private string m_sSDSubject = "";
		private string m_sSDDocuTitle = "";
		private string m_sSDDocuRef1 = "";
		private string m_sSDDocuRef2 = "";
		private string m_sSDDocuRef3 = "";
		private string m_sSDDocuRef4 = "";
		private string m_sSDDocuRef5 = "";
		private string m_sSDLayoutCode = "";
		private string m_sSDDocuProperties = "";
		private string m_sSDOtherProperties = "";
		private string m_sSCRemark = "";
		private bool m_isSCCheckRef;
		private bool m_isSCPrintLH;
		private string m_sSCRef = "";
		private string m_sSCSubject = "";
		private string m_sSCDocuTitle = "";
		private string m_sSCDocuRef1 = "";
		private string m_sSCDocuRef2 = "";
		private string m_sSCDocuRef3 = "";
		private string m_sSCDocuRef4 = "";
		private string m_sSCDocuRef5 = "";
		private string m_sSCLayoutCode = "";
		private string m_sSCDocuProperties = "";
		private string m_sSCOtherProperties = "";
		private string m_sPVRemark = "";
		private string m_sPVMode = "";
		/// <summary>
		/// PV carries three extra flags, isPVAC, isPVBearer and isPVRemark. isPVRemark is a bool
		/// kept beside the sPVRemark string, and the two map to different columns.
		/// </summary>
		private bool m_isPVAC;
		private bool m_isPVBearer;
		private bool m_isPVRemark;
		private bool m_isPVCheckRef;
		private bool m_isPVPrintLH;
		private string m_sPVDocuTitle = "";
		private string m_sPVDocuRef1 = "";
		private string m_sPVDocuRef2 = "";
		private string m_sPVDocuRef3 = "";
		private string m_sPVDocuRef4 = "";
		private string m_sPVDocuRef5 = "";
		private string m_sPVLayoutCode = "";
		private string m_sPVDocuProperties = "";
		private string m_sPVOtherProperties = "";
		private string m_sPCRemark = "";
		private bool m_isPCCheckRef;
		private bool m_isPCPrintLH;
		private string m_sPCMode = "";
		private string m_sPCDocuTitle = "";
		private string m_sPCDocuRef1 = "";
		private string m_sPCDocuRef2 = "";
		private string m_sPCDocuRef3 = "";
		private string m_sPCDocuRef4 = "";
		private string m_sPCDocuRef5 = "";
		private string m_sPCLayoutCode = "";
		private string m_sPCDocuProperties = "";
		private string m_sPCOtherProperties = "";
		/// <summary>
		/// SA has only a print-LH flag. JE and SOA each have a print flag, a layout code and two
		/// property strings.
		/// </summary>
		private bool m_isSAPrintLH;
		private bool m_isJEPrintLH;
		private string m_sJELayoutCode = "";
		private string m_sJEDocuProperties = "";
		private string m_sJEOtherProperties = "";
		private bool m_isSOAPrintLH;
		private string m_sSOALayoutCode = "";
		private string m_sSOADocuProperties = "";
		private string m_sSOAOtherProperties = "";
		/// <summary>
		/// sOtherProperties belongs to no block and is stored in its own column.
		/// </summary>
		private string m_sOtherProperties = "";
		/// <summary>
		/// Both ints start at 0 and are written through Int32ToSQLCMDValue.
		/// </summary>
		private int m_iReportQtyDecimals;
		private int m_iRecordCount;
		/// <summary>
		/// The audit fields have no initialiser, so they start as null strings, unlike the block
		/// strings, which start empty. The two dt fields hold dates as text: FillProperties fills
		/// them from FieldToDateTime, and the SQL builders pass them to DateTimeToSQLCMDValue.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Version counter held as a short. InsertSQL sets it to 1 and each UpdateSQL call adds
		/// one.
		/// </summary>
		private short m_iConcurrency_id;

		/// <summary>
		/// The setter assigns the field only and calls no flag method, so the key's flag is never
		/// changed here. The ByPK methods and InsertSQL(int) write the key directly.
		/// </summary>
		public int iDefault_id
		{
			get { return m_iDefault_id; }
			set { m_iDefault_id = value; }
		}

		/// <summary>
		/// Fixed table name. The SQL text below spells jalrabexDefault literally instead of reading
		/// this property, so a rename has to change those strings too.
		/// </summary>
		public string TableName
		{
			get { return "jalrabexDefault"; }
		}
		/// <summary>
		/// Unlike the other string setters, this one marks the column not-null even for null, empty
		/// or blank input, so INSERT and UPDATE always pass it to StringToSQLCMDValue as a present
		/// value.
		/// </summary>
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}

		/// <summary>
		/// Null, empty or whitespace-only input flags the column as null, yet the raw value is
		/// still stored. For example, "  " is kept in m_sQORemark while the flag says null.
		/// value.Trim() runs only after the null test fails, so null input cannot throw. The block
		/// string properties below follow the same pattern.
		/// </summary>
		public string sQORemark
		{
			get { return m_sQORemark; }
			set
			{
				m_sQORemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQORemark");
				else
					FieldToNotNull("sQORemark");
			}
		}

		/// <summary>
		/// Bool setters always call FieldToNotNull, so a value of false is flagged exactly like
		/// true.
		/// </summary>
		public bool isQOContract
		{
			get { return m_isQOContract; }
			set
			{
				m_isQOContract = value;
				FieldToNotNull("isQOContract");
			}
		}

		public bool isQOApproved
		{
			get { return m_isQOApproved; }
			set
			{
				m_isQOApproved = value;
				FieldToNotNull("isQOApproved");
			}
		}

		public bool isQOClose
		{
			get { return m_isQOClose; }
			set
			{
				m_isQOClose = value;
				FieldToNotNull("isQOClose");
			}
		}

		public bool isQOInvoice
		{
			get { return m_isQOInvoice; }
			set
			{
				m_isQOInvoice = value;
				FieldToNotNull("isQOInvoice");
			}
		}

		public bool isQOCheckRef
		{
			get { return m_isQOCheckRef; }
			set
			{
				m_isQOCheckRef = value;
				FieldToNotNull("isQOCheckRef");
			}
		}

		public bool isQOPrintLH
		{
			get { return m_isQOPrintLH; }
			set
			{
				m_isQOPrintLH = value;
				FieldToNotNull("isQOPrintLH");
			}
		}

		public string sQORef
		{
			get { return m_sQORef; }
			set
			{
				m_sQORef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQORef");
				else
					FieldToNotNull("sQORef");
			}
		}

		public string sQOSubject
		{
			get { return m_sQOSubject; }
			set
			{
				m_sQOSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQOSubject");
				else
					FieldToNotNull("sQOSubject");
			}
		}

		public string sQODocuTitle
		{
			get { return m_sQODocuTitle; }
			set
			{
				m_sQODocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQODocuTitle");
				else
					FieldToNotNull("sQODocuTitle");
			}
		}

		/// <summary>
		/// The five DocuRef slots are independent columns. Leaving a middle slot blank flags only
		/// that slot null and does not shift the others.
		/// </summary>
		public string sQODocuRef1
		{
			get { return m_sQODocuRef1; }
			set
			{
				m_sQODocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQODocuRef1");
				else
					FieldToNotNull("sQODocuRef1");
			}
		}

		public string sQODocuRef2
		{
			get { return m_sQODocuRef2; }
			set
			{
				m_sQODocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQODocuRef2");
				else
					FieldToNotNull("sQODocuRef2");
			}
		}

		public string sQODocuRef3
		{
			get { return m_sQODocuRef3; }
			set
			{
				m_sQODocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQODocuRef3");
				else
					FieldToNotNull("sQODocuRef3");
			}
		}

		public string sQODocuRef4
		{
			get { return m_sQODocuRef4; }
			set
			{
				m_sQODocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQODocuRef4");
				else
					FieldToNotNull("sQODocuRef4");
			}
		}

		public string sQODocuRef5
		{
			get { return m_sQODocuRef5; }
			set
			{
				m_sQODocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQODocuRef5");
				else
					FieldToNotNull("sQODocuRef5");
			}
		}

		public string sQOLayoutCode
		{
			get { return m_sQOLayoutCode; }
			set
			{
				m_sQOLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQOLayoutCode");
				else
					FieldToNotNull("sQOLayoutCode");
			}
		}

		/// <summary>
		/// DocuProperties and OtherProperties are kept as opaque strings; nothing in this class
		/// parses them. SaveAsXML writes them as element text, which XmlWriter escapes.
		/// </summary>
		public string sQODocuProperties
		{
			get { return m_sQODocuProperties; }
			set
			{
				m_sQODocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQODocuProperties");
				else
					FieldToNotNull("sQODocuProperties");
			}
		}

		public string sQOOtherProperties
		{
			get { return m_sQOOtherProperties; }
			set
			{
				m_sQOOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sQOOtherProperties");
				else
					FieldToNotNull("sQOOtherProperties");
			}
		}

		/// <summary>
		/// The DO block starts here: the common set without QO's four extra flags. Each property
		/// name is repeated as a string literal in its setter, in InsertSQL's column list and value
		/// call, and in UpdateSQL, FillProperties, SaveAsXML and LoadFromXML. Renaming one means
		/// changing all of those literals.
		/// </summary>
		public string sDORemark
		{
			get { return m_sDORemark; }
			set
			{
				m_sDORemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDORemark");
				else
					FieldToNotNull("sDORemark");
			}
		}

		public bool isDOCheckRef
		{
			get { return m_isDOCheckRef; }
			set
			{
				m_isDOCheckRef = value;
				FieldToNotNull("isDOCheckRef");
			}
		}

		public bool isDOPrintLH
		{
			get { return m_isDOPrintLH; }
			set
			{
				m_isDOPrintLH = value;
				FieldToNotNull("isDOPrintLH");
			}
		}

		public string sDORef
		{
			get { return m_sDORef; }
			set
			{
				m_sDORef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDORef");
				else
					FieldToNotNull("sDORef");
			}
		}

		public string sDOSubject
		{
			get { return m_sDOSubject; }
			set
			{
				m_sDOSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDOSubject");
				else
					FieldToNotNull("sDOSubject");
			}
		}

		public string sDODocuTitle
		{
			get { return m_sDODocuTitle; }
			set
			{
				m_sDODocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODocuTitle");
				else
					FieldToNotNull("sDODocuTitle");
			}
		}

		public string sDODocuRef1
		{
			get { return m_sDODocuRef1; }
			set
			{
				m_sDODocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODocuRef1");
				else
					FieldToNotNull("sDODocuRef1");
			}
		}

		public string sDODocuRef2
		{
			get { return m_sDODocuRef2; }
			set
			{
				m_sDODocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODocuRef2");
				else
					FieldToNotNull("sDODocuRef2");
			}
		}

		public string sDODocuRef3
		{
			get { return m_sDODocuRef3; }
			set
			{
				m_sDODocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODocuRef3");
				else
					FieldToNotNull("sDODocuRef3");
			}
		}

		public string sDODocuRef4
		{
			get { return m_sDODocuRef4; }
			set
			{
				m_sDODocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODocuRef4");
				else
					FieldToNotNull("sDODocuRef4");
			}
		}

		public string sDODocuRef5
		{
			get { return m_sDODocuRef5; }
			set
			{
				m_sDODocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODocuRef5");
				else
					FieldToNotNull("sDODocuRef5");
			}
		}

		public string sDOLayoutCode
		{
			get { return m_sDOLayoutCode; }
			set
			{
				m_sDOLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDOLayoutCode");
				else
					FieldToNotNull("sDOLayoutCode");
			}
		}

		public string sDODocuProperties
		{
			get { return m_sDODocuProperties; }
			set
			{
				m_sDODocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODocuProperties");
				else
					FieldToNotNull("sDODocuProperties");
			}
		}

		public string sDOOtherProperties
		{
			get { return m_sDOOtherProperties; }
			set
			{
				m_sDOOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDOOtherProperties");
				else
					FieldToNotNull("sDOOtherProperties");
			}
		}

		/// <summary>
		/// PI block: the common set in the same order as DO, with no extra members.
		/// </summary>
		public string sPIRemark
		{
			get { return m_sPIRemark; }
			set
			{
				m_sPIRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIRemark");
				else
					FieldToNotNull("sPIRemark");
			}
		}

		public bool isPICheckRef
		{
			get { return m_isPICheckRef; }
			set
			{
				m_isPICheckRef = value;
				FieldToNotNull("isPICheckRef");
			}
		}

		public bool isPIPrintLH
		{
			get { return m_isPIPrintLH; }
			set
			{
				m_isPIPrintLH = value;
				FieldToNotNull("isPIPrintLH");
			}
		}

		public string sPIRef
		{
			get { return m_sPIRef; }
			set
			{
				m_sPIRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIRef");
				else
					FieldToNotNull("sPIRef");
			}
		}

		public string sPISubject
		{
			get { return m_sPISubject; }
			set
			{
				m_sPISubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPISubject");
				else
					FieldToNotNull("sPISubject");
			}
		}

		public string sPIDocuTitle
		{
			get { return m_sPIDocuTitle; }
			set
			{
				m_sPIDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIDocuTitle");
				else
					FieldToNotNull("sPIDocuTitle");
			}
		}

		public string sPIDocuRef1
		{
			get { return m_sPIDocuRef1; }
			set
			{
				m_sPIDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIDocuRef1");
				else
					FieldToNotNull("sPIDocuRef1");
			}
		}

		public string sPIDocuRef2
		{
			get { return m_sPIDocuRef2; }
			set
			{
				m_sPIDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIDocuRef2");
				else
					FieldToNotNull("sPIDocuRef2");
			}
		}

		public string sPIDocuRef3
		{
			get { return m_sPIDocuRef3; }
			set
			{
				m_sPIDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIDocuRef3");
				else
					FieldToNotNull("sPIDocuRef3");
			}
		}

		public string sPIDocuRef4
		{
			get { return m_sPIDocuRef4; }
			set
			{
				m_sPIDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIDocuRef4");
				else
					FieldToNotNull("sPIDocuRef4");
			}
		}

		public string sPIDocuRef5
		{
			get { return m_sPIDocuRef5; }
			set
			{
				m_sPIDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIDocuRef5");
				else
					FieldToNotNull("sPIDocuRef5");
			}
		}

		public string sPILayoutCode
		{
			get { return m_sPILayoutCode; }
			set
			{
				m_sPILayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPILayoutCode");
				else
					FieldToNotNull("sPILayoutCode");
			}
		}

		public string sPIDocuProperties
		{
			get { return m_sPIDocuProperties; }
			set
			{
				m_sPIDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIDocuProperties");
				else
					FieldToNotNull("sPIDocuProperties");
			}
		}

		public string sPIOtherProperties
		{
			get { return m_sPIOtherProperties; }
			set
			{
				m_sPIOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPIOtherProperties");
				else
					FieldToNotNull("sPIOtherProperties");
			}
		}

		/// <summary>
		/// IV block: the common set plus isIVCash and sIVMode. These two follow sIVLayoutCode in
		/// the field order and in the INSERT, UPDATE, fill and XML lists.
		/// </summary>
		public string sIVRemark
		{
			get { return m_sIVRemark; }
			set
			{
				m_sIVRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVRemark");
				else
					FieldToNotNull("sIVRemark");
			}
		}

		public bool isIVCheckRef
		{
			get { return m_isIVCheckRef; }
			set
			{
				m_isIVCheckRef = value;
				FieldToNotNull("isIVCheckRef");
			}
		}

		public bool isIVPrintLH
		{
			get { return m_isIVPrintLH; }
			set
			{
				m_isIVPrintLH = value;
				FieldToNotNull("isIVPrintLH");
			}
		}

		public string sIVRef
		{
			get { return m_sIVRef; }
			set
			{
				m_sIVRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVRef");
				else
					FieldToNotNull("sIVRef");
			}
		}

		public string sIVSubject
		{
			get { return m_sIVSubject; }
			set
			{
				m_sIVSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVSubject");
				else
					FieldToNotNull("sIVSubject");
			}
		}

		public string sIVDocuTitle
		{
			get { return m_sIVDocuTitle; }
			set
			{
				m_sIVDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuTitle");
				else
					FieldToNotNull("sIVDocuTitle");
			}
		}

		public string sIVDocuRef1
		{
			get { return m_sIVDocuRef1; }
			set
			{
				m_sIVDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuRef1");
				else
					FieldToNotNull("sIVDocuRef1");
			}
		}

		public string sIVDocuRef2
		{
			get { return m_sIVDocuRef2; }
			set
			{
				m_sIVDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuRef2");
				else
					FieldToNotNull("sIVDocuRef2");
			}
		}

		public string sIVDocuRef3
		{
			get { return m_sIVDocuRef3; }
			set
			{
				m_sIVDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuRef3");
				else
					FieldToNotNull("sIVDocuRef3");
			}
		}

		public string sIVDocuRef4
		{
			get { return m_sIVDocuRef4; }
			set
			{
				m_sIVDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuRef4");
				else
					FieldToNotNull("sIVDocuRef4");
			}
		}

		public string sIVDocuRef5
		{
			get { return m_sIVDocuRef5; }
			set
			{
				m_sIVDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuRef5");
				else
					FieldToNotNull("sIVDocuRef5");
			}
		}

		public string sIVLayoutCode
		{
			get { return m_sIVLayoutCode; }
			set
			{
				m_sIVLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVLayoutCode");
				else
					FieldToNotNull("sIVLayoutCode");
			}
		}

		public bool isIVCash
		{
			get { return m_isIVCash; }
			set
			{
				m_isIVCash = value;
				FieldToNotNull("isIVCash");
			}
		}

		/// <summary>
		/// Mode string with the usual rule that blank input flags the column null.
		/// </summary>
		public string sIVMode
		{
			get { return m_sIVMode; }
			set
			{
				m_sIVMode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVMode");
				else
					FieldToNotNull("sIVMode");
			}
		}

		public string sIVDocuProperties
		{
			get { return m_sIVDocuProperties; }
			set
			{
				m_sIVDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuProperties");
				else
					FieldToNotNull("sIVDocuProperties");
			}
		}

		public string sIVOtherProperties
		{
			get { return m_sIVOtherProperties; }
			set
			{
				m_sIVOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVOtherProperties");
				else
					FieldToNotNull("sIVOtherProperties");
			}
		}

		/// <summary>
		/// DN block: the common set with no additional members.
		/// </summary>
		public string sDNRemark
		{
			get { return m_sDNRemark; }
			set
			{
				m_sDNRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNRemark");
				else
					FieldToNotNull("sDNRemark");
			}
		}

		public bool isDNCheckRef
		{
			get { return m_isDNCheckRef; }
			set
			{
				m_isDNCheckRef = value;
				FieldToNotNull("isDNCheckRef");
			}
		}

		public bool isDNPrintLH
		{
			get { return m_isDNPrintLH; }
			set
			{
				m_isDNPrintLH = value;
				FieldToNotNull("isDNPrintLH");
			}
		}

		public string sDNRef
		{
			get { return m_sDNRef; }
			set
			{
				m_sDNRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNRef");
				else
					FieldToNotNull("sDNRef");
			}
		}

		public string sDNSubject
		{
			get { return m_sDNSubject; }
			set
			{
				m_sDNSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNSubject");
				else
					FieldToNotNull("sDNSubject");
			}
		}

		public string sDNDocuTitle
		{
			get { return m_sDNDocuTitle; }
			set
			{
				m_sDNDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNDocuTitle");
				else
					FieldToNotNull("sDNDocuTitle");
			}
		}

		public string sDNDocuRef1
		{
			get { return m_sDNDocuRef1; }
			set
			{
				m_sDNDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNDocuRef1");
				else
					FieldToNotNull("sDNDocuRef1");
			}
		}

		public string sDNDocuRef2
		{
			get { return m_sDNDocuRef2; }
			set
			{
				m_sDNDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNDocuRef2");
				else
					FieldToNotNull("sDNDocuRef2");
			}
		}

		public string sDNDocuRef3
		{
			get { return m_sDNDocuRef3; }
			set
			{
				m_sDNDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNDocuRef3");
				else
					FieldToNotNull("sDNDocuRef3");
			}
		}

		public string sDNDocuRef4
		{
			get { return m_sDNDocuRef4; }
			set
			{
				m_sDNDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNDocuRef4");
				else
					FieldToNotNull("sDNDocuRef4");
			}
		}

		public string sDNDocuRef5
		{
			get { return m_sDNDocuRef5; }
			set
			{
				m_sDNDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNDocuRef5");
				else
					FieldToNotNull("sDNDocuRef5");
			}
		}

		public string sDNLayoutCode
		{
			get { return m_sDNLayoutCode; }
			set
			{
				m_sDNLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNLayoutCode");
				else
					FieldToNotNull("sDNLayoutCode");
			}
		}

		public string sDNDocuProperties
		{
			get { return m_sDNDocuProperties; }
			set
			{
				m_sDNDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNDocuProperties");
				else
					FieldToNotNull("sDNDocuProperties");
			}
		}

		public string sDNOtherProperties
		{
			get { return m_sDNOtherProperties; }
			set
			{
				m_sDNOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDNOtherProperties");
				else
					FieldToNotNull("sDNOtherProperties");
			}
		}

		/// <summary>
		/// CN block: same members and order as DN.
		/// </summary>
		public string sCNRemark
		{
			get { return m_sCNRemark; }
			set
			{
				m_sCNRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNRemark");
				else
					FieldToNotNull("sCNRemark");
			}
		}

		public bool isCNCheckRef
		{
			get { return m_isCNCheckRef; }
			set
			{
				m_isCNCheckRef = value;
				FieldToNotNull("isCNCheckRef");
			}
		}

		public bool isCNPrintLH
		{
			get { return m_isCNPrintLH; }
			set
			{
				m_isCNPrintLH = value;
				FieldToNotNull("isCNPrintLH");
			}
		}

		public string sCNRef
		{
			get { return m_sCNRef; }
			set
			{
				m_sCNRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNRef");
				else
					FieldToNotNull("sCNRef");
			}
		}

		public string sCNSubject
		{
			get { return m_sCNSubject; }
			set
			{
				m_sCNSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNSubject");
				else
					FieldToNotNull("sCNSubject");
			}
		}

		public string sCNDocuTitle
		{
			get { return m_sCNDocuTitle; }
			set
			{
				m_sCNDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNDocuTitle");
				else
					FieldToNotNull("sCNDocuTitle");
			}
		}

		public string sCNDocuRef1
		{
			get { return m_sCNDocuRef1; }
			set
			{
				m_sCNDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNDocuRef1");
				else
					FieldToNotNull("sCNDocuRef1");
			}
		}

		public string sCNDocuRef2
		{
			get { return m_sCNDocuRef2; }
			set
			{
				m_sCNDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNDocuRef2");
				else
					FieldToNotNull("sCNDocuRef2");
			}
		}

		public string sCNDocuRef3
		{
			get { return m_sCNDocuRef3; }
			set
			{
				m_sCNDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNDocuRef3");
				else
					FieldToNotNull("sCNDocuRef3");
			}
		}

		public string sCNDocuRef4
		{
			get { return m_sCNDocuRef4; }
			set
			{
				m_sCNDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNDocuRef4");
				else
					FieldToNotNull("sCNDocuRef4");
			}
		}

		public string sCNDocuRef5
		{
			get { return m_sCNDocuRef5; }
			set
			{
				m_sCNDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNDocuRef5");
				else
					FieldToNotNull("sCNDocuRef5");
			}
		}

		public string sCNLayoutCode
		{
			get { return m_sCNLayoutCode; }
			set
			{
				m_sCNLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNLayoutCode");
				else
					FieldToNotNull("sCNLayoutCode");
			}
		}

		public string sCNDocuProperties
		{
			get { return m_sCNDocuProperties; }
			set
			{
				m_sCNDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNDocuProperties");
				else
					FieldToNotNull("sCNDocuProperties");
			}
		}

		public string sCNOtherProperties
		{
			get { return m_sCNOtherProperties; }
			set
			{
				m_sCNOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCNOtherProperties");
				else
					FieldToNotNull("sCNOtherProperties");
			}
		}

		/// <summary>
		/// RV block: no Ref or Subject members; sRVMode takes their place after the print flag.
		/// </summary>
		public string sRVRemark
		{
			get { return m_sRVRemark; }
			set
			{
				m_sRVRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVRemark");
				else
					FieldToNotNull("sRVRemark");
			}
		}

		public bool isRVCheckRef
		{
			get { return m_isRVCheckRef; }
			set
			{
				m_isRVCheckRef = value;
				FieldToNotNull("isRVCheckRef");
			}
		}

		public bool isRVPrintLH
		{
			get { return m_isRVPrintLH; }
			set
			{
				m_isRVPrintLH = value;
				FieldToNotNull("isRVPrintLH");
			}
		}

		public string sRVMode
		{
			get { return m_sRVMode; }
			set
			{
				m_sRVMode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVMode");
				else
					FieldToNotNull("sRVMode");
			}
		}

		public string sRVDocuTitle
		{
			get { return m_sRVDocuTitle; }
			set
			{
				m_sRVDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVDocuTitle");
				else
					FieldToNotNull("sRVDocuTitle");
			}
		}

		public string sRVDocuRef1
		{
			get { return m_sRVDocuRef1; }
			set
			{
				m_sRVDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVDocuRef1");
				else
					FieldToNotNull("sRVDocuRef1");
			}
		}

		public string sRVDocuRef2
		{
			get { return m_sRVDocuRef2; }
			set
			{
				m_sRVDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVDocuRef2");
				else
					FieldToNotNull("sRVDocuRef2");
			}
		}

		public string sRVDocuRef3
		{
			get { return m_sRVDocuRef3; }
			set
			{
				m_sRVDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVDocuRef3");
				else
					FieldToNotNull("sRVDocuRef3");
			}
		}

		public string sRVDocuRef4
		{
			get { return m_sRVDocuRef4; }
			set
			{
				m_sRVDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVDocuRef4");
				else
					FieldToNotNull("sRVDocuRef4");
			}
		}

		public string sRVDocuRef5
		{
			get { return m_sRVDocuRef5; }
			set
			{
				m_sRVDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVDocuRef5");
				else
					FieldToNotNull("sRVDocuRef5");
			}
		}

		public string sRVLayoutCode
		{
			get { return m_sRVLayoutCode; }
			set
			{
				m_sRVLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVLayoutCode");
				else
					FieldToNotNull("sRVLayoutCode");
			}
		}

		public string sRVDocuProperties
		{
			get { return m_sRVDocuProperties; }
			set
			{
				m_sRVDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVDocuProperties");
				else
					FieldToNotNull("sRVDocuProperties");
			}
		}

		public string sRVOtherProperties
		{
			get { return m_sRVOtherProperties; }
			set
			{
				m_sRVOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRVOtherProperties");
				else
					FieldToNotNull("sRVOtherProperties");
			}
		}

		/// <summary>
		/// PO block: same shape as QO, including the Contract, Approved, Close and Invoice flags.
		/// </summary>
		public string sPORemark
		{
			get { return m_sPORemark; }
			set
			{
				m_sPORemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPORemark");
				else
					FieldToNotNull("sPORemark");
			}
		}

		/// <summary>
		/// PO's four extra flags behave like QO's: bools that always flag not-null.
		/// </summary>
		public bool isPOContract
		{
			get { return m_isPOContract; }
			set
			{
				m_isPOContract = value;
				FieldToNotNull("isPOContract");
			}
		}

		public bool isPOApproved
		{
			get { return m_isPOApproved; }
			set
			{
				m_isPOApproved = value;
				FieldToNotNull("isPOApproved");
			}
		}

		public bool isPOClose
		{
			get { return m_isPOClose; }
			set
			{
				m_isPOClose = value;
				FieldToNotNull("isPOClose");
			}
		}

		public bool isPOInvoice
		{
			get { return m_isPOInvoice; }
			set
			{
				m_isPOInvoice = value;
				FieldToNotNull("isPOInvoice");
			}
		}

		public bool isPOCheckRef
		{
			get { return m_isPOCheckRef; }
			set
			{
				m_isPOCheckRef = value;
				FieldToNotNull("isPOCheckRef");
			}
		}

		public bool isPOPrintLH
		{
			get { return m_isPOPrintLH; }
			set
			{
				m_isPOPrintLH = value;
				FieldToNotNull("isPOPrintLH");
			}
		}

		public string sPORef
		{
			get { return m_sPORef; }
			set
			{
				m_sPORef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPORef");
				else
					FieldToNotNull("sPORef");
			}
		}

		public string sPOSubject
		{
			get { return m_sPOSubject; }
			set
			{
				m_sPOSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPOSubject");
				else
					FieldToNotNull("sPOSubject");
			}
		}

		public string sPODocuTitle
		{
			get { return m_sPODocuTitle; }
			set
			{
				m_sPODocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuTitle");
				else
					FieldToNotNull("sPODocuTitle");
			}
		}

		public string sPODocuRef1
		{
			get { return m_sPODocuRef1; }
			set
			{
				m_sPODocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuRef1");
				else
					FieldToNotNull("sPODocuRef1");
			}
		}

		public string sPODocuRef2
		{
			get { return m_sPODocuRef2; }
			set
			{
				m_sPODocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuRef2");
				else
					FieldToNotNull("sPODocuRef2");
			}
		}

		public string sPODocuRef3
		{
			get { return m_sPODocuRef3; }
			set
			{
				m_sPODocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuRef3");
				else
					FieldToNotNull("sPODocuRef3");
			}
		}

		public string sPODocuRef4
		{
			get { return m_sPODocuRef4; }
			set
			{
				m_sPODocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuRef4");
				else
					FieldToNotNull("sPODocuRef4");
			}
		}

		public string sPODocuRef5
		{
			get { return m_sPODocuRef5; }
			set
			{
				m_sPODocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuRef5");
				else
					FieldToNotNull("sPODocuRef5");
			}
		}

		public string sPOLayoutCode
		{
			get { return m_sPOLayoutCode; }
			set
			{
				m_sPOLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPOLayoutCode");
				else
					FieldToNotNull("sPOLayoutCode");
			}
		}

		public string sPODocuProperties
		{
			get { return m_sPODocuProperties; }
			set
			{
				m_sPODocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuProperties");
				else
					FieldToNotNull("sPODocuProperties");
			}
		}

		public string sPOOtherProperties
		{
			get { return m_sPOOtherProperties; }
			set
			{
				m_sPOOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPOOtherProperties");
				else
					FieldToNotNull("sPOOtherProperties");
			}
		}

		/// <summary>
		/// RO block: the common set with no extras.
		/// </summary>
		public string sRORemark
		{
			get { return m_sRORemark; }
			set
			{
				m_sRORemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRORemark");
				else
					FieldToNotNull("sRORemark");
			}
		}

		public bool isROCheckRef
		{
			get { return m_isROCheckRef; }
			set
			{
				m_isROCheckRef = value;
				FieldToNotNull("isROCheckRef");
			}
		}

		public bool isROPrintLH
		{
			get { return m_isROPrintLH; }
			set
			{
				m_isROPrintLH = value;
				FieldToNotNull("isROPrintLH");
			}
		}

		public string sRORef
		{
			get { return m_sRORef; }
			set
			{
				m_sRORef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRORef");
				else
					FieldToNotNull("sRORef");
			}
		}

		public string sROSubject
		{
			get { return m_sROSubject; }
			set
			{
				m_sROSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sROSubject");
				else
					FieldToNotNull("sROSubject");
			}
		}

		public string sRODocuTitle
		{
			get { return m_sRODocuTitle; }
			set
			{
				m_sRODocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuTitle");
				else
					FieldToNotNull("sRODocuTitle");
			}
		}

		public string sRODocuRef1
		{
			get { return m_sRODocuRef1; }
			set
			{
				m_sRODocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuRef1");
				else
					FieldToNotNull("sRODocuRef1");
			}
		}

		public string sRODocuRef2
		{
			get { return m_sRODocuRef2; }
			set
			{
				m_sRODocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuRef2");
				else
					FieldToNotNull("sRODocuRef2");
			}
		}

		public string sRODocuRef3
		{
			get { return m_sRODocuRef3; }
			set
			{
				m_sRODocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuRef3");
				else
					FieldToNotNull("sRODocuRef3");
			}
		}

		public string sRODocuRef4
		{
			get { return m_sRODocuRef4; }
			set
			{
				m_sRODocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuRef4");
				else
					FieldToNotNull("sRODocuRef4");
			}
		}

		public string sRODocuRef5
		{
			get { return m_sRODocuRef5; }
			set
			{
				m_sRODocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuRef5");
				else
					FieldToNotNull("sRODocuRef5");
			}
		}

		public string sROLayoutCode
		{
			get { return m_sROLayoutCode; }
			set
			{
				m_sROLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sROLayoutCode");
				else
					FieldToNotNull("sROLayoutCode");
			}
		}

		public string sRODocuProperties
		{
			get { return m_sRODocuProperties; }
			set
			{
				m_sRODocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuProperties");
				else
					FieldToNotNull("sRODocuProperties");
			}
		}

		public string sROOtherProperties
		{
			get { return m_sROOtherProperties; }
			set
			{
				m_sROOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sROOtherProperties");
				else
					FieldToNotNull("sROOtherProperties");
			}
		}

		/// <summary>
		/// SI block: the common set with no extras.
		/// </summary>
		public string sSIRemark
		{
			get { return m_sSIRemark; }
			set
			{
				m_sSIRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIRemark");
				else
					FieldToNotNull("sSIRemark");
			}
		}

		public bool isSICheckRef
		{
			get { return m_isSICheckRef; }
			set
			{
				m_isSICheckRef = value;
				FieldToNotNull("isSICheckRef");
			}
		}

		public bool isSIPrintLH
		{
			get { return m_isSIPrintLH; }
			set
			{
				m_isSIPrintLH = value;
				FieldToNotNull("isSIPrintLH");
			}
		}

		public string sSIRef
		{
			get { return m_sSIRef; }
			set
			{
				m_sSIRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIRef");
				else
					FieldToNotNull("sSIRef");
			}
		}

		public string sSISubject
		{
			get { return m_sSISubject; }
			set
			{
				m_sSISubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSISubject");
				else
					FieldToNotNull("sSISubject");
			}
		}

		public string sSIDocuTitle
		{
			get { return m_sSIDocuTitle; }
			set
			{
				m_sSIDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuTitle");
				else
					FieldToNotNull("sSIDocuTitle");
			}
		}

		public string sSIDocuRef1
		{
			get { return m_sSIDocuRef1; }
			set
			{
				m_sSIDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuRef1");
				else
					FieldToNotNull("sSIDocuRef1");
			}
		}

		public string sSIDocuRef2
		{
			get { return m_sSIDocuRef2; }
			set
			{
				m_sSIDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuRef2");
				else
					FieldToNotNull("sSIDocuRef2");
			}
		}

		public string sSIDocuRef3
		{
			get { return m_sSIDocuRef3; }
			set
			{
				m_sSIDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuRef3");
				else
					FieldToNotNull("sSIDocuRef3");
			}
		}

		public string sSIDocuRef4
		{
			get { return m_sSIDocuRef4; }
			set
			{
				m_sSIDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuRef4");
				else
					FieldToNotNull("sSIDocuRef4");
			}
		}

		public string sSIDocuRef5
		{
			get { return m_sSIDocuRef5; }
			set
			{
				m_sSIDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuRef5");
				else
					FieldToNotNull("sSIDocuRef5");
			}
		}

		public string sSILayoutCode
		{
			get { return m_sSILayoutCode; }
			set
			{
				m_sSILayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSILayoutCode");
				else
					FieldToNotNull("sSILayoutCode");
			}
		}

		public string sSIDocuProperties
		{
			get { return m_sSIDocuProperties; }
			set
			{
				m_sSIDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuProperties");
				else
					FieldToNotNull("sSIDocuProperties");
			}
		}

		public string sSIOtherProperties
		{
			get { return m_sSIOtherProperties; }
			set
			{
				m_sSIOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIOtherProperties");
				else
					FieldToNotNull("sSIOtherProperties");
			}
		}

		/// <summary>
		/// SD block: the common set with no extras.
		/// </summary>
		public string sSDRemark
		{
			get { return m_sSDRemark; }
			set
			{
				m_sSDRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDRemark");
				else
					FieldToNotNull("sSDRemark");
			}
		}

		public bool isSDCheckRef
		{
			get { return m_isSDCheckRef; }
			set
			{
				m_isSDCheckRef = value;
				FieldToNotNull("isSDCheckRef");
			}
		}

		public bool isSDPrintLH
		{
			get { return m_isSDPrintLH; }
			set
			{
				m_isSDPrintLH = value;
				FieldToNotNull("isSDPrintLH");
			}
		}

		public string sSDRef
		{
			get { return m_sSDRef; }
			set
			{
				m_sSDRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDRef");
				else
					FieldToNotNull("sSDRef");
			}
		}

		public string sSDSubject
		{
			get { return m_sSDSubject; }
			set
			{
				m_sSDSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDSubject");
				else
					FieldToNotNull("sSDSubject");
			}
		}

		public string sSDDocuTitle
		{
			get { return m_sSDDocuTitle; }
			set
			{
				m_sSDDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDDocuTitle");
				else
					FieldToNotNull("sSDDocuTitle");
			}
		}

		public string sSDDocuRef1
		{
			get { return m_sSDDocuRef1; }
			set
			{
				m_sSDDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDDocuRef1");
				else
					FieldToNotNull("sSDDocuRef1");
			}
		}

		public string sSDDocuRef2
		{
			get { return m_sSDDocuRef2; }
			set
			{
				m_sSDDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDDocuRef2");
				else
					FieldToNotNull("sSDDocuRef2");
			}
		}

		public string sSDDocuRef3
		{
			get { return m_sSDDocuRef3; }
			set
			{
				m_sSDDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDDocuRef3");
				else
					FieldToNotNull("sSDDocuRef3");
			}
		}

		public string sSDDocuRef4
		{
			get { return m_sSDDocuRef4; }
			set
			{
				m_sSDDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDDocuRef4");
				else
					FieldToNotNull("sSDDocuRef4");
			}
		}

		public string sSDDocuRef5
		{
			get { return m_sSDDocuRef5; }
			set
			{
				m_sSDDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDDocuRef5");
				else
					FieldToNotNull("sSDDocuRef5");
			}
		}

		public string sSDLayoutCode
		{
			get { return m_sSDLayoutCode; }
			set
			{
				m_sSDLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDLayoutCode");
				else
					FieldToNotNull("sSDLayoutCode");
			}
		}

		public string sSDDocuProperties
		{
			get { return m_sSDDocuProperties; }
			set
			{
				m_sSDDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDDocuProperties");
				else
					FieldToNotNull("sSDDocuProperties");
			}
		}

		public string sSDOtherProperties
		{
			get { return m_sSDOtherProperties; }
			set
			{
				m_sSDOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSDOtherProperties");
				else
					FieldToNotNull("sSDOtherProperties");
			}
		}

		/// <summary>
		/// SC block: the common set with no extras, and the last block that has Ref and Subject.
		/// </summary>
		public string sSCRemark
		{
			get { return m_sSCRemark; }
			set
			{
				m_sSCRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCRemark");
				else
					FieldToNotNull("sSCRemark");
			}
		}

		public bool isSCCheckRef
		{
			get { return m_isSCCheckRef; }
			set
			{
				m_isSCCheckRef = value;
				FieldToNotNull("isSCCheckRef");
			}
		}

		public bool isSCPrintLH
		{
			get { return m_isSCPrintLH; }
			set
			{
				m_isSCPrintLH = value;
				FieldToNotNull("isSCPrintLH");
			}
		}

		public string sSCRef
		{
			get { return m_sSCRef; }
			set
			{
				m_sSCRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCRef");
				else
					FieldToNotNull("sSCRef");
			}
		}

		public string sSCSubject
		{
			get { return m_sSCSubject; }
			set
			{
				m_sSCSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCSubject");
				else
					FieldToNotNull("sSCSubject");
			}
		}

		public string sSCDocuTitle
		{
			get { return m_sSCDocuTitle; }
			set
			{
				m_sSCDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCDocuTitle");
				else
					FieldToNotNull("sSCDocuTitle");
			}
		}

		public string sSCDocuRef1
		{
			get { return m_sSCDocuRef1; }
			set
			{
				m_sSCDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCDocuRef1");
				else
					FieldToNotNull("sSCDocuRef1");
			}
		}

		public string sSCDocuRef2
		{
			get { return m_sSCDocuRef2; }
			set
			{
				m_sSCDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCDocuRef2");
				else
					FieldToNotNull("sSCDocuRef2");
			}
		}

		public string sSCDocuRef3
		{
			get { return m_sSCDocuRef3; }
			set
			{
				m_sSCDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCDocuRef3");
				else
					FieldToNotNull("sSCDocuRef3");
			}
		}

		public string sSCDocuRef4
		{
			get { return m_sSCDocuRef4; }
			set
			{
				m_sSCDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCDocuRef4");
				else
					FieldToNotNull("sSCDocuRef4");
			}
		}

		public string sSCDocuRef5
		{
			get { return m_sSCDocuRef5; }
			set
			{
				m_sSCDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCDocuRef5");
				else
					FieldToNotNull("sSCDocuRef5");
			}
		}

		public string sSCLayoutCode
		{
			get { return m_sSCLayoutCode; }
			set
			{
				m_sSCLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCLayoutCode");
				else
					FieldToNotNull("sSCLayoutCode");
			}
		}

		public string sSCDocuProperties
		{
			get { return m_sSCDocuProperties; }
			set
			{
				m_sSCDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCDocuProperties");
				else
					FieldToNotNull("sSCDocuProperties");
			}
		}

		public string sSCOtherProperties
		{
			get { return m_sSCOtherProperties; }
			set
			{
				m_sSCOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSCOtherProperties");
				else
					FieldToNotNull("sSCOtherProperties");
			}
		}

		/// <summary>
		/// The PV block starts with the remark and Mode strings, then five flags. Like RV, it has
		/// no Ref or Subject.
		/// </summary>
		public string sPVRemark
		{
			get { return m_sPVRemark; }
			set
			{
				m_sPVRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVRemark");
				else
					FieldToNotNull("sPVRemark");
			}
		}

		public string sPVMode
		{
			get { return m_sPVMode; }
			set
			{
				m_sPVMode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVMode");
				else
					FieldToNotNull("sPVMode");
			}
		}

		public bool isPVAC
		{
			get { return m_isPVAC; }
			set
			{
				m_isPVAC = value;
				FieldToNotNull("isPVAC");
			}
		}

		public bool isPVBearer
		{
			get { return m_isPVBearer; }
			set
			{
				m_isPVBearer = value;
				FieldToNotNull("isPVBearer");
			}
		}

		/// <summary>
		/// A bool column separate from sPVRemark. Neither setter touches the other's field or flag.
		/// </summary>
		public bool isPVRemark
		{
			get { return m_isPVRemark; }
			set
			{
				m_isPVRemark = value;
				FieldToNotNull("isPVRemark");
			}
		}

		public bool isPVCheckRef
		{
			get { return m_isPVCheckRef; }
			set
			{
				m_isPVCheckRef = value;
				FieldToNotNull("isPVCheckRef");
			}
		}

		public bool isPVPrintLH
		{
			get { return m_isPVPrintLH; }
			set
			{
				m_isPVPrintLH = value;
				FieldToNotNull("isPVPrintLH");
			}
		}

		public string sPVDocuTitle
		{
			get { return m_sPVDocuTitle; }
			set
			{
				m_sPVDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVDocuTitle");
				else
					FieldToNotNull("sPVDocuTitle");
			}
		}

		public string sPVDocuRef1
		{
			get { return m_sPVDocuRef1; }
			set
			{
				m_sPVDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVDocuRef1");
				else
					FieldToNotNull("sPVDocuRef1");
			}
		}

		public string sPVDocuRef2
		{
			get { return m_sPVDocuRef2; }
			set
			{
				m_sPVDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVDocuRef2");
				else
					FieldToNotNull("sPVDocuRef2");
			}
		}

		public string sPVDocuRef3
		{
			get { return m_sPVDocuRef3; }
			set
			{
				m_sPVDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVDocuRef3");
				else
					FieldToNotNull("sPVDocuRef3");
			}
		}

		public string sPVDocuRef4
		{
			get { return m_sPVDocuRef4; }
			set
			{
				m_sPVDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVDocuRef4");
				else
					FieldToNotNull("sPVDocuRef4");
			}
		}

		public string sPVDocuRef5
		{
			get { return m_sPVDocuRef5; }
			set
			{
				m_sPVDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVDocuRef5");
				else
					FieldToNotNull("sPVDocuRef5");
			}
		}

		public string sPVLayoutCode
		{
			get { return m_sPVLayoutCode; }
			set
			{
				m_sPVLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVLayoutCode");
				else
					FieldToNotNull("sPVLayoutCode");
			}
		}

		public string sPVDocuProperties
		{
			get { return m_sPVDocuProperties; }
			set
			{
				m_sPVDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVDocuProperties");
				else
					FieldToNotNull("sPVDocuProperties");
			}
		}

		public string sPVOtherProperties
		{
			get { return m_sPVOtherProperties; }
			set
			{
				m_sPVOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPVOtherProperties");
				else
					FieldToNotNull("sPVOtherProperties");
			}
		}

		/// <summary>
		/// PC block: like RV, a Mode string stands in for Ref and Subject.
		/// </summary>
		public string sPCRemark
		{
			get { return m_sPCRemark; }
			set
			{
				m_sPCRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCRemark");
				else
					FieldToNotNull("sPCRemark");
			}
		}

		public bool isPCCheckRef
		{
			get { return m_isPCCheckRef; }
			set
			{
				m_isPCCheckRef = value;
				FieldToNotNull("isPCCheckRef");
			}
		}

		public bool isPCPrintLH
		{
			get { return m_isPCPrintLH; }
			set
			{
				m_isPCPrintLH = value;
				FieldToNotNull("isPCPrintLH");
			}
		}

		public string sPCMode
		{
			get { return m_sPCMode; }
			set
			{
				m_sPCMode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCMode");
				else
					FieldToNotNull("sPCMode");
			}
		}

		public string sPCDocuTitle
		{
			get { return m_sPCDocuTitle; }
			set
			{
				m_sPCDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCDocuTitle");
				else
					FieldToNotNull("sPCDocuTitle");
			}
		}

		public string sPCDocuRef1
		{
			get { return m_sPCDocuRef1; }
			set
			{
				m_sPCDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCDocuRef1");
				else
					FieldToNotNull("sPCDocuRef1");
			}
		}

		public string sPCDocuRef2
		{
			get { return m_sPCDocuRef2; }
			set
			{
				m_sPCDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCDocuRef2");
				else
					FieldToNotNull("sPCDocuRef2");
			}
		}

		public string sPCDocuRef3
		{
			get { return m_sPCDocuRef3; }
			set
			{
				m_sPCDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCDocuRef3");
				else
					FieldToNotNull("sPCDocuRef3");
			}
		}

		public string sPCDocuRef4
		{
			get { return m_sPCDocuRef4; }
			set
			{
				m_sPCDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCDocuRef4");
				else
					FieldToNotNull("sPCDocuRef4");
			}
		}

		public string sPCDocuRef5
		{
			get { return m_sPCDocuRef5; }
			set
			{
				m_sPCDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCDocuRef5");
				else
					FieldToNotNull("sPCDocuRef5");
			}
		}

		public string sPCLayoutCode
		{
			get { return m_sPCLayoutCode; }
			set
			{
				m_sPCLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCLayoutCode");
				else
					FieldToNotNull("sPCLayoutCode");
			}
		}

		public string sPCDocuProperties
		{
			get { return m_sPCDocuProperties; }
			set
			{
				m_sPCDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCDocuProperties");
				else
					FieldToNotNull("sPCDocuProperties");
			}
		}

		public string sPCOtherProperties
		{
			get { return m_sPCOtherProperties; }
			set
			{
				m_sPCOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPCOtherProperties");
				else
					FieldToNotNull("sPCOtherProperties");
			}
		}

		/// <summary>
		/// isSAPrintLH is the only SA member.
		/// </summary>
		public bool isSAPrintLH
		{
			get { return m_isSAPrintLH; }
			set
			{
				m_isSAPrintLH = value;
				FieldToNotNull("isSAPrintLH");
			}
		}

		/// <summary>
		/// JE has a print flag, a layout code and the two property strings, with no remark, refs or
		/// title.
		/// </summary>
		public bool isJEPrintLH
		{
			get { return m_isJEPrintLH; }
			set
			{
				m_isJEPrintLH = value;
				FieldToNotNull("isJEPrintLH");
			}
		}

		public string sJELayoutCode
		{
			get { return m_sJELayoutCode; }
			set
			{
				m_sJELayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJELayoutCode");
				else
					FieldToNotNull("sJELayoutCode");
			}
		}

		public string sJEDocuProperties
		{
			get { return m_sJEDocuProperties; }
			set
			{
				m_sJEDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJEDocuProperties");
				else
					FieldToNotNull("sJEDocuProperties");
			}
		}

		public string sJEOtherProperties
		{
			get { return m_sJEOtherProperties; }
			set
			{
				m_sJEOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJEOtherProperties");
				else
					FieldToNotNull("sJEOtherProperties");
			}
		}

		/// <summary>
		/// SOA has the same four-member shape as JE.
		/// </summary>
		public bool isSOAPrintLH
		{
			get { return m_isSOAPrintLH; }
			set
			{
				m_isSOAPrintLH = value;
				FieldToNotNull("isSOAPrintLH");
			}
		}

		public string sSOALayoutCode
		{
			get { return m_sSOALayoutCode; }
			set
			{
				m_sSOALayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSOALayoutCode");
				else
					FieldToNotNull("sSOALayoutCode");
			}
		}

		public string sSOADocuProperties
		{
			get { return m_sSOADocuProperties; }
			set
			{
				m_sSOADocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSOADocuProperties");
				else
					FieldToNotNull("sSOADocuProperties");
			}
		}

		public string sSOAOtherProperties
		{
			get { return m_sSOAOtherProperties; }
			set
			{
				m_sSOAOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSOAOtherProperties");
				else
					FieldToNotNull("sSOAOtherProperties");
			}
		}

		/// <summary>
		/// Separate from each block's own OtherProperties string, and follows the same
		/// blank-means-null rule.
		/// </summary>
		public string sOtherProperties
		{
			get { return m_sOtherProperties; }
			set
			{
				m_sOtherProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sOtherProperties");
				else
					FieldToNotNull("sOtherProperties");
			}
		}

		/// <summary>
		/// The int setter always flags not-null, so 0 counts as a value.
		/// </summary>
		public int iReportQtyDecimals
		{
			get { return m_iReportQtyDecimals; }
			set
			{
				m_iReportQtyDecimals = value;
				FieldToNotNull("iReportQtyDecimals");
			}
		}

		public int iRecordCount
		{
			get { return m_iRecordCount; }
			set
			{
				m_iRecordCount = value;
				FieldToNotNull("iRecordCount");
			}
		}

		/// <summary>
		/// Audit setters always flag not-null, even for null input. No code here fills these fields
		/// before a write, so InsertSQL and UpdateSQL send whatever the caller or the last fill
		/// left in them.
		/// </summary>
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}

		/// <summary>
		/// Takes a string. LoadFromXML stores the element text here unparsed, and the SQL builders
		/// hand it to DateTimeToSQLCMDValue.
		/// </summary>
		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}

		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}

		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		/// <summary>
		/// InsertSQL and UpdateSQL both write through this setter, so the version column is flagged
		/// not-null whenever either statement is built.
		/// </summary>
		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		/// <summary>
		/// Loads a single row by key. It sets the filter and key, fetches through SelectSQL, then
		/// fills the fields. Because SelectSQL still honours m_SelectFilter, a custom select left
		/// in place runs instead of the key query.
		/// </summary>
		public virtual void LoadByPK (
			System.Int32 iPK)
		{
			// WhereFilter stays PrimaryKey after this call. Change it before using another filter
			// with Open, GetDataSet, UpdateSQL or DeleteSQL.
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iDefault_id = iPK;

			// Always uses getDataSet, never the buffered variant that Open can choose.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// For example, key 7 matching one row gives m_TotalRows 1 and index 0. A missing key
			// gives 0 rows, and the index is set to -1 before FillProperties runs.
			if (m_TotalRows == 1)
				this.iDataTableIndex = 0;
			else
				this.iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() runs the MAX(iDefault_id) query on Connection before the INSERT text exists;
		/// the INSERT then runs with no transaction.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Targets the row with key iPK: the key goes into iDefault_id and the filter becomes
		/// PrimaryKey. UpdateSQL then writes every other listed column from the current properties.
		/// </summary>
		public virtual void UpdateByPK (
			System.Int32 iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iDefault_id = iPK;
			// UpdateSQL raises iConcurrency_id in memory while building the text, so the object
			// holds the new version even if the statement then fails.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Deletes with the PrimaryKey clause. For example, iPK 12 gives "DELETE FROM
		/// jalrabexDefault  WHERE iDefault_id = 12". The double space comes from the table name's
		/// trailing space and the clause's leading one.
		/// </summary>
		public virtual void DeleteByPK (
			System.Int32 iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iDefault_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Runs DeleteSQL under whatever WhereFilter is current. With None there is no WHERE clause
		/// and every row of the table is removed. With a value outside the named members the clause
		/// matches no row.
		/// </summary>
		public virtual void Delete(
			bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Starts a forward read: the index returns to 0 and the rows are fetched, but no field is
		/// filled until Read is called. isUseBuffer picks getDataSetBuffer over getDataSet.
		/// </summary>
		public void Open(
			bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			// RowCount reports this count until the next Open or LoadByPK.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Fills the fields from the row at iDataTableIndex, then advances the index. With 3 rows,
		/// the calls at index 0, 1 and 2 return true. The fourth call sees 3 &gt; 2 and returns
		/// false without touching the fields, which keep the last row.
		/// </summary>
		public bool Read()
		{
			// Compares against the live row count of m_DataSet, not m_TotalRows, so a GetDataSet
			// call between Reads changes where the loop stops.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;

			FillProperties();
			// Advancing after the fill leaves the index on the next unread row between calls.
			iDataTableIndex++;
			return true;
		}

		/// <summary>
		/// Replaces m_DataSet with a fresh unbuffered query and returns it. m_TotalRows and
		/// iDataTableIndex keep their earlier values, so RowCount and the read position are not
		/// reset.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// For example, WhereFilter sCompanyCode with sCompanyCode A1 and OrderByFilter
		/// sCompanyCode produce "SELECT * FROM jalrabexDefault  WHERE sCompanyCode = 'A1' ORDER BY
		/// sCompanyCode", provided ConvertStringForSQL leaves A1 unchanged.
		/// </summary>
		public override String SelectSQL()
		{
			String s;
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					s = VALNOLIASelectCustom;
					break;
				case SelectFilters.All:
				// Every SelectFilters value other than the custom one lands here, including
				// numbers cast to the enum that have no named member.
				default:
					// The * selects every column, so FillProperties needs each column it reads to
					// be present in jalrabexDefault.
					s = "SELECT ";
					s = s + "* ";
					s = s + "FROM jalrabexDefault ";
					// WhereFilterGet adds its own leading space after the table name's trailing
					// one; SQL Server ignores the extra space.
					s = s + WhereFilterGet();
					// The ORDER BY text comes after the WHERE text, the order SQL requires.
					s = s + OrderByFilterGet();
					break;
			}
			return s;
		}

		/// <summary>
		/// Gets the next key from GetNewPrimaryKey on Connection and passes it on. The lookup runs
		/// whether or not PKGenerate will use the result.
		/// </summary>
		public override String InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		/// <summary>
		/// Same as above, except the MAX query runs through tr instead of Connection.
		/// </summary>
		public override String InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Builds the full INSERT from the current property values. The column list and the VALUES
		/// list are two parallel sequences: the n-th name pairs with the n-th value. Any column
		/// added, removed or reordered must change both at the same position.
		/// </summary>
		public override String InsertSQL(int iNextID)
		{
			// A new row always starts at version 1, overwriting any value the caller set. The
			// setter also flags the column not-null.
			iConcurrency_id = 1;

			// With PKGenerate true the passed key replaces iDefault_id, so a table whose MAX is 41
			// gets 42. With it false the caller's iDefault_id is kept and iNextID is ignored.
			if (m_PKGenerate)
				m_iDefault_id = iNextID;

			String s;
			// The names follow the field order, block by block.
			s = "INSERT INTO jalrabexDefault (";
			s = s + "iDefault_id";
			s = s + ", sCompanyCode";
			s = s + ", sQORemark";
			s = s + ", isQOContract";
			s = s + ", isQOApproved";
			s = s + ", isQOClose";
			s = s + ", isQOInvoice";
			s = s + ", isQOCheckRef";
			s = s + ", isQOPrintLH";
			s = s + ", sQORef";
			s = s + ", sQOSubject";
			s = s + ", sQODocuTitle";
			s = s + ", sQODocuRef1";
			s = s + ", sQODocuRef2";
			s = s + ", sQODocuRef3";
			s = s + ", sQODocuRef4";
			s = s + ", sQODocuRef5";
			s = s + ", sQOLayoutCode";
			s = s + ", sQODocuProperties";
			s = s + ", sQOOtherProperties";
			s = s + ", sDORemark";
			s = s + ", isDOCheckRef";
			s = s + ", isDOPrintLH";
			s = s + ", sDORef";
			s = s + ", sDOSubject";
			s = s + ", sDODocuTitle";
			s = s + ", sDODocuRef1";
			s = s + ", sDODocuRef2";
			s = s + ", sDODocuRef3";
			s = s + ", sDODocuRef4";
			s = s + ", sDODocuRef5";
			s = s + ", sDOLayoutCode";
			s = s + ", sDODocuProperties";
			s = s + ", sDOOtherProperties";
			s = s + ", sPIRemark";
			s = s + ", isPICheckRef";
			s = s + ", isPIPrintLH";
			s = s + ", sPIRef";
			s = s + ", sPISubject";
			s = s + ", sPIDocuTitle";
			s = s + ", sPIDocuRef1";
			s = s + ", sPIDocuRef2";
			s = s + ", sPIDocuRef3";
			s = s + ", sPIDocuRef4";
			s = s + ", sPIDocuRef5";
			s = s + ", sPILayoutCode";
			s = s + ", sPIDocuProperties";
			s = s + ", sPIOtherProperties";
			s = s + ", sIVRemark";
			s = s + ", isIVCheckRef";
			s = s + ", isIVPrintLH";
			s = s + ", sIVRef";
			s = s + ", sIVSubject";
			s = s + ", sIVDocuTitle";
			s = s + ", sIVDocuRef1";
			s = s + ", sIVDocuRef2";
			s = s + ", sIVDocuRef3";
			s = s + ", sIVDocuRef4";
			s = s + ", sIVDocuRef5";
			s = s + ", sIVLayoutCode";
			// isIVCash sits between sIVLayoutCode and sIVMode here and in the VALUES list; keep
			// the same order in both.
			s = s + ", isIVCash";
			s = s + ", sIVMode";
			s = s + ", sIVDocuProperties";
			s = s + ", sIVOtherProperties";
			s = s + ", sDNRemark";
			s = s + ", isDNCheckRef";
			s = s + ", isDNPrintLH";
			s = s + ", sDNRef";
			s = s + ", sDNSubject";
			s = s + ", sDNDocuTitle";
			s = s + ", sDNDocuRef1";
			s = s + ", sDNDocuRef2";
			s = s + ", sDNDocuRef3";
			s = s + ", sDNDocuRef4";
			s = s + ", sDNDocuRef5";
			s = s + ", sDNLayoutCode";
			s = s + ", sDNDocuProperties";
			s = s + ", sDNOtherProperties";
			s = s + ", sCNRemark";
			s = s + ", isCNCheckRef";
			s = s + ", isCNPrintLH";
			s = s + ", sCNRef";
			s = s + ", sCNSubject";
			s = s + ", sCNDocuTitle";
			s = s + ", sCNDocuRef1";
			s = s + ", sCNDocuRef2";
			s = s + ", sCNDocuRef3";
			s = s + ", sCNDocuRef4";
			s = s + ", sCNDocuRef5";
			s = s + ", sCNLayoutCode";
			s = s + ", sCNDocuProperties";
			s = s + ", sCNOtherProperties";
			s = s + ", sRVRemark";
			s = s + ", isRVCheckRef";
			s = s + ", isRVPrintLH";
			// RV has no Ref or Subject columns, so sRVMode follows the print flag directly.
			s = s + ", sRVMode";
			s = s + ", sRVDocuTitle";
			s = s + ", sRVDocuRef1";
			s = s + ", sRVDocuRef2";
			s = s + ", sRVDocuRef3";
			s = s + ", sRVDocuRef4";
			s = s + ", sRVDocuRef5";
			s = s + ", sRVLayoutCode";
			s = s + ", sRVDocuProperties";
			s = s + ", sRVOtherProperties";
			s = s + ", sPORemark";
			s = s + ", isPOContract";
			s = s + ", isPOApproved";
			s = s + ", isPOClose";
			s = s + ", isPOInvoice";
			s = s + ", isPOCheckRef";
			s = s + ", isPOPrintLH";
			s = s + ", sPORef";
			s = s + ", sPOSubject";
			s = s + ", sPODocuTitle";
			s = s + ", sPODocuRef1";
			s = s + ", sPODocuRef2";
			s = s + ", sPODocuRef3";
			s = s + ", sPODocuRef4";
			s = s + ", sPODocuRef5";
			s = s + ", sPOLayoutCode";
			s = s + ", sPODocuProperties";
			s = s + ", sPOOtherProperties";
			s = s + ", sRORemark";
			s = s + ", isROCheckRef";
			s = s + ", isROPrintLH";
			s = s + ", sRORef";
			s = s + ", sROSubject";
			s = s + ", sRODocuTitle";
			s = s + ", sRODocuRef1";
			s = s + ", sRODocuRef2";
			s = s + ", sRODocuRef3";
			s = s + ", sRODocuRef4";
			s = s + ", sRODocuRef5";
			s = s + ", sROLayoutCode";
			s = s + ", sRODocuProperties";
			s = s + ", sROOtherProperties";
			s = s + ", sSIRemark";
			s = s + ", isSICheckRef";
			s = s + ", isSIPrintLH";
			s = s + ", sSIRef";
			s = s + ", sSISubject";
			s = s + ", sSIDocuTitle";
			s = s + ", sSIDocuRef1";
			s = s + ", sSIDocuRef2";
			s = s + ", sSIDocuRef3";
			s = s + ", sSIDocuRef4";
			s = s + ", sSIDocuRef5";
			s = s + ", sSILayoutCode";
			s = s + ", sSIDocuProperties";
			s = s + ", sSIOtherProperties";
			s = s + ", sSDRemark";
			s = s + ", isSDCheckRef";
			s = s + ", isSDPrintLH";
			s = s + ", sSDRef";
			s = s + ", sSDSubject";
			s = s + ", sSDDocuTitle";
			s = s + ", sSDDocuRef1";
			s = s + ", sSDDocuRef2";
			s = s + ", sSDDocuRef3";
			s = s + ", sSDDocuRef4";
			s = s + ", sSDDocuRef5";
			s = s + ", sSDLayoutCode";
			s = s + ", sSDDocuProperties";
			s = s + ", sSDOtherProperties";
			s = s + ", sSCRemark";
			s = s + ", isSCCheckRef";
			s = s + ", isSCPrintLH";
			s = s + ", sSCRef";
			s = s + ", sSCSubject";
			s = s + ", sSCDocuTitle";
			s = s + ", sSCDocuRef1";
			s = s + ", sSCDocuRef2";
			s = s + ", sSCDocuRef3";
			s = s + ", sSCDocuRef4";
			s = s + ", sSCDocuRef5";
			s = s + ", sSCLayoutCode";
			s = s + ", sSCDocuProperties";
			s = s + ", sSCOtherProperties";
			s = s + ", sPVRemark";
			s = s + ", sPVMode";
			// PV lists sPVMode and its three extra flags before the check-ref and print flags, an
			// order unlike the other blocks. The VALUES list mirrors it.
			s = s + ", isPVAC";
			s = s + ", isPVBearer";
			s = s + ", isPVRemark";
			s = s + ", isPVCheckRef";
			s = s + ", isPVPrintLH";
			s = s + ", sPVDocuTitle";
			s = s + ", sPVDocuRef1";
			s = s + ", sPVDocuRef2";
			s = s + ", sPVDocuRef3";
			s = s + ", sPVDocuRef4";
			s = s + ", sPVDocuRef5";
			s = s + ", sPVLayoutCode";
			s = s + ", sPVDocuProperties";
			s = s + ", sPVOtherProperties";
			s = s + ", sPCRemark";
			s = s + ", isPCCheckRef";
			s = s + ", isPCPrintLH";
			s = s + ", sPCMode";
			s = s + ", sPCDocuTitle";
			s = s + ", sPCDocuRef1";
			s = s + ", sPCDocuRef2";
			s = s + ", sPCDocuRef3";
			s = s + ", sPCDocuRef4";
			s = s + ", sPCDocuRef5";
			s = s + ", sPCLayoutCode";
			s = s + ", sPCDocuProperties";
			s = s + ", sPCOtherProperties";
			s = s + ", isSAPrintLH";
			s = s + ", isJEPrintLH";
			s = s + ", sJELayoutCode";
			s = s + ", sJEDocuProperties";
			s = s + ", sJEOtherProperties";
			s = s + ", isSOAPrintLH";
			s = s + ", sSOALayoutCode";
			s = s + ", sSOADocuProperties";
			s = s + ", sSOAOtherProperties";
			s = s + ", sOtherProperties";
			// The shared settings, audit and version columns come last in both lists.
			s = s + ", iReportQtyDecimals";
			s = s + ", iRecordCount";
			s = s + ", sInsert_id";
			s = s + ", dtInsert_dt";
			s = s + ", sLastUpdate_id";
			s = s + ", dtLastUpdate_dt";
			s = s + ", iConcurrency_id";
			// Each value below comes from a helper chosen by the column's type and given the
			// column name, except the key, which is appended as a bare integer.
			s = s + ") VALUES (";
			// m_iDefault_id is concatenated as decimal text, such as 42, without passing through
			// any helper.
			s = s + m_iDefault_id;
			// sCompanyCode goes through StringToSQLCMDValue like the other strings, but its setter
			// never flags it null.
			s = s + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			s = s + ", " + StringToSQLCMDValue("sQORemark", sQORemark);
			s = s + ", " + BoolToSQLCMDValue("isQOContract", isQOContract);
			s = s + ", " + BoolToSQLCMDValue("isQOApproved", isQOApproved);
			s = s + ", " + BoolToSQLCMDValue("isQOClose", isQOClose);
			s = s + ", " + BoolToSQLCMDValue("isQOInvoice", isQOInvoice);
			s = s + ", " + BoolToSQLCMDValue("isQOCheckRef", isQOCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isQOPrintLH", isQOPrintLH);
			s = s + ", " + StringToSQLCMDValue("sQORef", sQORef);
			s = s + ", " + StringToSQLCMDValue("sQOSubject", sQOSubject);
			s = s + ", " + StringToSQLCMDValue("sQODocuTitle", sQODocuTitle);
			s = s + ", " + StringToSQLCMDValue("sQODocuRef1", sQODocuRef1);
			s = s + ", " + StringToSQLCMDValue("sQODocuRef2", sQODocuRef2);
			s = s + ", " + StringToSQLCMDValue("sQODocuRef3", sQODocuRef3);
			s = s + ", " + StringToSQLCMDValue("sQODocuRef4", sQODocuRef4);
			s = s + ", " + StringToSQLCMDValue("sQODocuRef5", sQODocuRef5);
			s = s + ", " + StringToSQLCMDValue("sQOLayoutCode", sQOLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sQODocuProperties", sQODocuProperties);
			s = s + ", " + StringToSQLCMDValue("sQOOtherProperties", sQOOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sDORemark", sDORemark);
			s = s + ", " + BoolToSQLCMDValue("isDOCheckRef", isDOCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isDOPrintLH", isDOPrintLH);
			s = s + ", " + StringToSQLCMDValue("sDORef", sDORef);
			s = s + ", " + StringToSQLCMDValue("sDOSubject", sDOSubject);
			s = s + ", " + StringToSQLCMDValue("sDODocuTitle", sDODocuTitle);
			s = s + ", " + StringToSQLCMDValue("sDODocuRef1", sDODocuRef1);
			s = s + ", " + StringToSQLCMDValue("sDODocuRef2", sDODocuRef2);
			s = s + ", " + StringToSQLCMDValue("sDODocuRef3", sDODocuRef3);
			s = s + ", " + StringToSQLCMDValue("sDODocuRef4", sDODocuRef4);
			s = s + ", " + StringToSQLCMDValue("sDODocuRef5", sDODocuRef5);
			s = s + ", " + StringToSQLCMDValue("sDOLayoutCode", sDOLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sDODocuProperties", sDODocuProperties);
			s = s + ", " + StringToSQLCMDValue("sDOOtherProperties", sDOOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sPIRemark", sPIRemark);
			s = s + ", " + BoolToSQLCMDValue("isPICheckRef", isPICheckRef);
			s = s + ", " + BoolToSQLCMDValue("isPIPrintLH", isPIPrintLH);
			s = s + ", " + StringToSQLCMDValue("sPIRef", sPIRef);
			s = s + ", " + StringToSQLCMDValue("sPISubject", sPISubject);
			s = s + ", " + StringToSQLCMDValue("sPIDocuTitle", sPIDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sPIDocuRef1", sPIDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sPIDocuRef2", sPIDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sPIDocuRef3", sPIDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sPIDocuRef4", sPIDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sPIDocuRef5", sPIDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sPILayoutCode", sPILayoutCode);
			s = s + ", " + StringToSQLCMDValue("sPIDocuProperties", sPIDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sPIOtherProperties", sPIOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sIVRemark", sIVRemark);
			s = s + ", " + BoolToSQLCMDValue("isIVCheckRef", isIVCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isIVPrintLH", isIVPrintLH);
			s = s + ", " + StringToSQLCMDValue("sIVRef", sIVRef);
			s = s + ", " + StringToSQLCMDValue("sIVSubject", sIVSubject);
			s = s + ", " + StringToSQLCMDValue("sIVDocuTitle", sIVDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sIVDocuRef1", sIVDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sIVDocuRef2", sIVDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sIVDocuRef3", sIVDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sIVDocuRef4", sIVDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sIVDocuRef5", sIVDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sIVLayoutCode", sIVLayoutCode);
			s = s + ", " + BoolToSQLCMDValue("isIVCash", isIVCash);
			s = s + ", " + StringToSQLCMDValue("sIVMode", sIVMode);
			s = s + ", " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sIVOtherProperties", sIVOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sDNRemark", sDNRemark);
			s = s + ", " + BoolToSQLCMDValue("isDNCheckRef", isDNCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isDNPrintLH", isDNPrintLH);
			s = s + ", " + StringToSQLCMDValue("sDNRef", sDNRef);
			s = s + ", " + StringToSQLCMDValue("sDNSubject", sDNSubject);
			s = s + ", " + StringToSQLCMDValue("sDNDocuTitle", sDNDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sDNDocuRef1", sDNDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sDNDocuRef2", sDNDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sDNDocuRef3", sDNDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sDNDocuRef4", sDNDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sDNDocuRef5", sDNDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sDNLayoutCode", sDNLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sDNDocuProperties", sDNDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sDNOtherProperties", sDNOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sCNRemark", sCNRemark);
			s = s + ", " + BoolToSQLCMDValue("isCNCheckRef", isCNCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isCNPrintLH", isCNPrintLH);
			s = s + ", " + StringToSQLCMDValue("sCNRef", sCNRef);
			s = s + ", " + StringToSQLCMDValue("sCNSubject", sCNSubject);
			s = s + ", " + StringToSQLCMDValue("sCNDocuTitle", sCNDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sCNDocuRef1", sCNDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sCNDocuRef2", sCNDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sCNDocuRef3", sCNDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sCNDocuRef4", sCNDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sCNDocuRef5", sCNDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sCNLayoutCode", sCNLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sCNDocuProperties", sCNDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sCNOtherProperties", sCNOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sRVRemark", sRVRemark);
			s = s + ", " + BoolToSQLCMDValue("isRVCheckRef", isRVCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isRVPrintLH", isRVPrintLH);
			s = s + ", " + StringToSQLCMDValue("sRVMode", sRVMode);
			s = s + ", " + StringToSQLCMDValue("sRVDocuTitle", sRVDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sRVDocuRef1", sRVDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sRVDocuRef2", sRVDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sRVDocuRef3", sRVDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sRVDocuRef4", sRVDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sRVDocuRef5", sRVDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sRVLayoutCode", sRVLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sRVDocuProperties", sRVDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sRVOtherProperties", sRVOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sPORemark", sPORemark);
			s = s + ", " + BoolToSQLCMDValue("isPOContract", isPOContract);
			s = s + ", " + BoolToSQLCMDValue("isPOApproved", isPOApproved);
			s = s + ", " + BoolToSQLCMDValue("isPOClose", isPOClose);
			s = s + ", " + BoolToSQLCMDValue("isPOInvoice", isPOInvoice);
			s = s + ", " + BoolToSQLCMDValue("isPOCheckRef", isPOCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isPOPrintLH", isPOPrintLH);
			s = s + ", " + StringToSQLCMDValue("sPORef", sPORef);
			s = s + ", " + StringToSQLCMDValue("sPOSubject", sPOSubject);
			s = s + ", " + StringToSQLCMDValue("sPODocuTitle", sPODocuTitle);
			s = s + ", " + StringToSQLCMDValue("sPODocuRef1", sPODocuRef1);
			s = s + ", " + StringToSQLCMDValue("sPODocuRef2", sPODocuRef2);
			s = s + ", " + StringToSQLCMDValue("sPODocuRef3", sPODocuRef3);
			s = s + ", " + StringToSQLCMDValue("sPODocuRef4", sPODocuRef4);
			s = s + ", " + StringToSQLCMDValue("sPODocuRef5", sPODocuRef5);
			s = s + ", " + StringToSQLCMDValue("sPOLayoutCode", sPOLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sPODocuProperties", sPODocuProperties);
			s = s + ", " + StringToSQLCMDValue("sPOOtherProperties", sPOOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sRORemark", sRORemark);
			s = s + ", " + BoolToSQLCMDValue("isROCheckRef", isROCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isROPrintLH", isROPrintLH);
			s = s + ", " + StringToSQLCMDValue("sRORef", sRORef);
			s = s + ", " + StringToSQLCMDValue("sROSubject", sROSubject);
			s = s + ", " + StringToSQLCMDValue("sRODocuTitle", sRODocuTitle);
			s = s + ", " + StringToSQLCMDValue("sRODocuRef1", sRODocuRef1);
			s = s + ", " + StringToSQLCMDValue("sRODocuRef2", sRODocuRef2);
			s = s + ", " + StringToSQLCMDValue("sRODocuRef3", sRODocuRef3);
			s = s + ", " + StringToSQLCMDValue("sRODocuRef4", sRODocuRef4);
			s = s + ", " + StringToSQLCMDValue("sRODocuRef5", sRODocuRef5);
			s = s + ", " + StringToSQLCMDValue("sROLayoutCode", sROLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sRODocuProperties", sRODocuProperties);
			s = s + ", " + StringToSQLCMDValue("sROOtherProperties", sROOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sSIRemark", sSIRemark);
			s = s + ", " + BoolToSQLCMDValue("isSICheckRef", isSICheckRef);
			s = s + ", " + BoolToSQLCMDValue("isSIPrintLH", isSIPrintLH);
			s = s + ", " + StringToSQLCMDValue("sSIRef", sSIRef);
			s = s + ", " + StringToSQLCMDValue("sSISubject", sSISubject);
			s = s + ", " + StringToSQLCMDValue("sSIDocuTitle", sSIDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sSIDocuRef1", sSIDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sSIDocuRef2", sSIDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sSIDocuRef3", sSIDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sSIDocuRef4", sSIDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sSIDocuRef5", sSIDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sSILayoutCode", sSILayoutCode);
			s = s + ", " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sSIOtherProperties", sSIOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sSDRemark", sSDRemark);
			s = s + ", " + BoolToSQLCMDValue("isSDCheckRef", isSDCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isSDPrintLH", isSDPrintLH);
			s = s + ", " + StringToSQLCMDValue("sSDRef", sSDRef);
			s = s + ", " + StringToSQLCMDValue("sSDSubject", sSDSubject);
			s = s + ", " + StringToSQLCMDValue("sSDDocuTitle", sSDDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sSDDocuRef1", sSDDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sSDDocuRef2", sSDDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sSDDocuRef3", sSDDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sSDDocuRef4", sSDDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sSDDocuRef5", sSDDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sSDLayoutCode", sSDLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sSDDocuProperties", sSDDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sSDOtherProperties", sSDOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sSCRemark", sSCRemark);
			s = s + ", " + BoolToSQLCMDValue("isSCCheckRef", isSCCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isSCPrintLH", isSCPrintLH);
			s = s + ", " + StringToSQLCMDValue("sSCRef", sSCRef);
			s = s + ", " + StringToSQLCMDValue("sSCSubject", sSCSubject);
			s = s + ", " + StringToSQLCMDValue("sSCDocuTitle", sSCDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sSCDocuRef1", sSCDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sSCDocuRef2", sSCDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sSCDocuRef3", sSCDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sSCDocuRef4", sSCDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sSCDocuRef5", sSCDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sSCLayoutCode", sSCLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sSCDocuProperties", sSCDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sSCOtherProperties", sSCOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sPVRemark", sPVRemark);
			s = s + ", " + StringToSQLCMDValue("sPVMode", sPVMode);
			s = s + ", " + BoolToSQLCMDValue("isPVAC", isPVAC);
			s = s + ", " + BoolToSQLCMDValue("isPVBearer", isPVBearer);
			s = s + ", " + BoolToSQLCMDValue("isPVRemark", isPVRemark);
			s = s + ", " + BoolToSQLCMDValue("isPVCheckRef", isPVCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isPVPrintLH", isPVPrintLH);
			s = s + ", " + StringToSQLCMDValue("sPVDocuTitle", sPVDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sPVDocuRef1", sPVDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sPVDocuRef2", sPVDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sPVDocuRef3", sPVDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sPVDocuRef4", sPVDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sPVDocuRef5", sPVDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sPVLayoutCode", sPVLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sPVDocuProperties", sPVDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sPVOtherProperties", sPVOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sPCRemark", sPCRemark);
			s = s + ", " + BoolToSQLCMDValue("isPCCheckRef", isPCCheckRef);
			s = s + ", " + BoolToSQLCMDValue("isPCPrintLH", isPCPrintLH);
			s = s + ", " + StringToSQLCMDValue("sPCMode", sPCMode);
			s = s + ", " + StringToSQLCMDValue("sPCDocuTitle", sPCDocuTitle);
			s = s + ", " + StringToSQLCMDValue("sPCDocuRef1", sPCDocuRef1);
			s = s + ", " + StringToSQLCMDValue("sPCDocuRef2", sPCDocuRef2);
			s = s + ", " + StringToSQLCMDValue("sPCDocuRef3", sPCDocuRef3);
			s = s + ", " + StringToSQLCMDValue("sPCDocuRef4", sPCDocuRef4);
			s = s + ", " + StringToSQLCMDValue("sPCDocuRef5", sPCDocuRef5);
			s = s + ", " + StringToSQLCMDValue("sPCLayoutCode", sPCLayoutCode);
			s = s + ", " + StringToSQLCMDValue("sPCDocuProperties", sPCDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sPCOtherProperties", sPCOtherProperties);
			s = s + ", " + BoolToSQLCMDValue("isSAPrintLH", isSAPrintLH);
			s = s + ", " + BoolToSQLCMDValue("isJEPrintLH", isJEPrintLH);
			s = s + ", " + StringToSQLCMDValue("sJELayoutCode", sJELayoutCode);
			s = s + ", " + StringToSQLCMDValue("sJEDocuProperties", sJEDocuProperties);
			s = s + ", " + StringToSQLCMDValue("sJEOtherProperties", sJEOtherProperties);
			s = s + ", " + BoolToSQLCMDValue("isSOAPrintLH", isSOAPrintLH);
			s = s + ", " + StringToSQLCMDValue("sSOALayoutCode", sSOALayoutCode);
			s = s + ", " + StringToSQLCMDValue("sSOADocuProperties", sSOADocuProperties);
			s = s + ", " + StringToSQLCMDValue("sSOAOtherProperties", sSOAOtherProperties);
			s = s + ", " + StringToSQLCMDValue("sOtherProperties", sOtherProperties);
			// Int32, DateTime and Int16 helpers handle the last columns. The dt values are strings
			// but still go through DateTimeToSQLCMDValue.
			s = s + ", " + Int32ToSQLCMDValue("iReportQtyDecimals", iReportQtyDecimals);
			s = s + ", " + Int32ToSQLCMDValue("iRecordCount", iRecordCount);
			s = s + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			s = s + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			s = s + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			s = s + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			s = s + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			// The result has the shape "INSERT INTO jalrabexDefault (iDefault_id, sCompanyCode,
			// ...) VALUES (42, <company value>, ...)".
			s = s + ")";
			return s;
		}

		/// <summary>
		/// Builds an UPDATE that sets each listed column from the current properties and then
		/// appends WhereFilterGet. iDefault_id is never in the SET list, so the key cannot be
		/// changed this way; it only selects the row.
		/// </summary>
		public override String UpdateSQL()
		{
			// The version rises before the text is built, so the raised value is the one written.
			// Calling UpdateSQL twice without executing raises it twice. As a short, 32767 wraps
			// to -32768 unless the build checks overflow.
			iConcurrency_id++;
			String s;
			s = "UPDATE jalrabexDefault SET ";
			// Each entry ends with ", ". The separator after the last entry is cut off below.
			s = s + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			s = s + "sQORemark = " + StringToSQLCMDValue("sQORemark", sQORemark) + ", ";
			s = s + "isQOContract = " + BoolToSQLCMDValue("isQOContract", isQOContract) + ", ";
			s = s + "isQOApproved = " + BoolToSQLCMDValue("isQOApproved", isQOApproved) + ", ";
			s = s + "isQOClose = " + BoolToSQLCMDValue("isQOClose", isQOClose) + ", ";
			s = s + "isQOInvoice = " + BoolToSQLCMDValue("isQOInvoice", isQOInvoice) + ", ";
			s = s + "isQOCheckRef = " + BoolToSQLCMDValue("isQOCheckRef", isQOCheckRef) + ", ";
			s = s + "isQOPrintLH = " + BoolToSQLCMDValue("isQOPrintLH", isQOPrintLH) + ", ";
			s = s + "sQORef = " + StringToSQLCMDValue("sQORef", sQORef) + ", ";
			s = s + "sQOSubject = " + StringToSQLCMDValue("sQOSubject", sQOSubject) + ", ";
			s = s + "sQODocuTitle = " + StringToSQLCMDValue("sQODocuTitle", sQODocuTitle) + ", ";
			s = s + "sQODocuRef1 = " + StringToSQLCMDValue("sQODocuRef1", sQODocuRef1) + ", ";
			s = s + "sQODocuRef2 = " + StringToSQLCMDValue("sQODocuRef2", sQODocuRef2) + ", ";
			s = s + "sQODocuRef3 = " + StringToSQLCMDValue("sQODocuRef3", sQODocuRef3) + ", ";
			s = s + "sQODocuRef4 = " + StringToSQLCMDValue("sQODocuRef4", sQODocuRef4) + ", ";
			s = s + "sQODocuRef5 = " + StringToSQLCMDValue("sQODocuRef5", sQODocuRef5) + ", ";
			s = s + "sQOLayoutCode = " + StringToSQLCMDValue("sQOLayoutCode", sQOLayoutCode) + ", ";
			s = s + "sQODocuProperties = " + StringToSQLCMDValue("sQODocuProperties", sQODocuProperties) + ", ";
			s = s + "sQOOtherProperties = " + StringToSQLCMDValue("sQOOtherProperties", sQOOtherProperties) + ", ";
			s = s + "sDORemark = " + StringToSQLCMDValue("sDORemark", sDORemark) + ", ";
			s = s + "isDOCheckRef = " + BoolToSQLCMDValue("isDOCheckRef", isDOCheckRef) + ", ";
			s = s + "isDOPrintLH = " + BoolToSQLCMDValue("isDOPrintLH", isDOPrintLH) + ", ";
			s = s + "sDORef = " + StringToSQLCMDValue("sDORef", sDORef) + ", ";
			s = s + "sDOSubject = " + StringToSQLCMDValue("sDOSubject", sDOSubject) + ", ";
			s = s + "sDODocuTitle = " + StringToSQLCMDValue("sDODocuTitle", sDODocuTitle) + ", ";
			s = s + "sDODocuRef1 = " + StringToSQLCMDValue("sDODocuRef1", sDODocuRef1) + ", ";
			s = s + "sDODocuRef2 = " + StringToSQLCMDValue("sDODocuRef2", sDODocuRef2) + ", ";
			s = s + "sDODocuRef3 = " + StringToSQLCMDValue("sDODocuRef3", sDODocuRef3) + ", ";
			s = s + "sDODocuRef4 = " + StringToSQLCMDValue("sDODocuRef4", sDODocuRef4) + ", ";
			s = s + "sDODocuRef5 = " + StringToSQLCMDValue("sDODocuRef5", sDODocuRef5) + ", ";
			s = s + "sDOLayoutCode = " + StringToSQLCMDValue("sDOLayoutCode", sDOLayoutCode) + ", ";
			s = s + "sDODocuProperties = " + StringToSQLCMDValue("sDODocuProperties", sDODocuProperties) + ", ";
			s = s + "sDOOtherProperties = " + StringToSQLCMDValue("sDOOtherProperties", sDOOtherProperties) + ", ";
			s = s + "sPIRemark = " + StringToSQLCMDValue("sPIRemark", sPIRemark) + ", ";
			s = s + "isPICheckRef = " + BoolToSQLCMDValue("isPICheckRef", isPICheckRef) + ", ";
			s = s + "isPIPrintLH = " + BoolToSQLCMDValue("isPIPrintLH", isPIPrintLH) + ", ";
			s = s + "sPIRef = " + StringToSQLCMDValue("sPIRef", sPIRef) + ", ";
			s = s + "sPISubject = " + StringToSQLCMDValue("sPISubject", sPISubject) + ", ";
			s = s + "sPIDocuTitle = " + StringToSQLCMDValue("sPIDocuTitle", sPIDocuTitle) + ", ";
			s = s + "sPIDocuRef1 = " + StringToSQLCMDValue("sPIDocuRef1", sPIDocuRef1) + ", ";
			s = s + "sPIDocuRef2 = " + StringToSQLCMDValue("sPIDocuRef2", sPIDocuRef2) + ", ";
			s = s + "sPIDocuRef3 = " + StringToSQLCMDValue("sPIDocuRef3", sPIDocuRef3) + ", ";
			s = s + "sPIDocuRef4 = " + StringToSQLCMDValue("sPIDocuRef4", sPIDocuRef4) + ", ";
			s = s + "sPIDocuRef5 = " + StringToSQLCMDValue("sPIDocuRef5", sPIDocuRef5) + ", ";
			s = s + "sPILayoutCode = " + StringToSQLCMDValue("sPILayoutCode", sPILayoutCode) + ", ";
			s = s + "sPIDocuProperties = " + StringToSQLCMDValue("sPIDocuProperties", sPIDocuProperties) + ", ";
			s = s + "sPIOtherProperties = " + StringToSQLCMDValue("sPIOtherProperties", sPIOtherProperties) + ", ";
			s = s + "sIVRemark = " + StringToSQLCMDValue("sIVRemark", sIVRemark) + ", ";
			s = s + "isIVCheckRef = " + BoolToSQLCMDValue("isIVCheckRef", isIVCheckRef) + ", ";
			s = s + "isIVPrintLH = " + BoolToSQLCMDValue("isIVPrintLH", isIVPrintLH) + ", ";
			s = s + "sIVRef = " + StringToSQLCMDValue("sIVRef", sIVRef) + ", ";
			s = s + "sIVSubject = " + StringToSQLCMDValue("sIVSubject", sIVSubject) + ", ";
			s = s + "sIVDocuTitle = " + StringToSQLCMDValue("sIVDocuTitle", sIVDocuTitle) + ", ";
			s = s + "sIVDocuRef1 = " + StringToSQLCMDValue("sIVDocuRef1", sIVDocuRef1) + ", ";
			s = s + "sIVDocuRef2 = " + StringToSQLCMDValue("sIVDocuRef2", sIVDocuRef2) + ", ";
			s = s + "sIVDocuRef3 = " + StringToSQLCMDValue("sIVDocuRef3", sIVDocuRef3) + ", ";
			s = s + "sIVDocuRef4 = " + StringToSQLCMDValue("sIVDocuRef4", sIVDocuRef4) + ", ";
			s = s + "sIVDocuRef5 = " + StringToSQLCMDValue("sIVDocuRef5", sIVDocuRef5) + ", ";
			s = s + "sIVLayoutCode = " + StringToSQLCMDValue("sIVLayoutCode", sIVLayoutCode) + ", ";
			s = s + "isIVCash = " + BoolToSQLCMDValue("isIVCash", isIVCash) + ", ";
			s = s + "sIVMode = " + StringToSQLCMDValue("sIVMode", sIVMode) + ", ";
			s = s + "sIVDocuProperties = " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties) + ", ";
			s = s + "sIVOtherProperties = " + StringToSQLCMDValue("sIVOtherProperties", sIVOtherProperties) + ", ";
			s = s + "sDNRemark = " + StringToSQLCMDValue("sDNRemark", sDNRemark) + ", ";
			s = s + "isDNCheckRef = " + BoolToSQLCMDValue("isDNCheckRef", isDNCheckRef) + ", ";
			s = s + "isDNPrintLH = " + BoolToSQLCMDValue("isDNPrintLH", isDNPrintLH) + ", ";
			s = s + "sDNRef = " + StringToSQLCMDValue("sDNRef", sDNRef) + ", ";
			s = s + "sDNSubject = " + StringToSQLCMDValue("sDNSubject", sDNSubject) + ", ";
			s = s + "sDNDocuTitle = " + StringToSQLCMDValue("sDNDocuTitle", sDNDocuTitle) + ", ";
			s = s + "sDNDocuRef1 = " + StringToSQLCMDValue("sDNDocuRef1", sDNDocuRef1) + ", ";
			s = s + "sDNDocuRef2 = " + StringToSQLCMDValue("sDNDocuRef2", sDNDocuRef2) + ", ";
			s = s + "sDNDocuRef3 = " + StringToSQLCMDValue("sDNDocuRef3", sDNDocuRef3) + ", ";
			s = s + "sDNDocuRef4 = " + StringToSQLCMDValue("sDNDocuRef4", sDNDocuRef4) + ", ";
			s = s + "sDNDocuRef5 = " + StringToSQLCMDValue("sDNDocuRef5", sDNDocuRef5) + ", ";
			s = s + "sDNLayoutCode = " + StringToSQLCMDValue("sDNLayoutCode", sDNLayoutCode) + ", ";
			s = s + "sDNDocuProperties = " + StringToSQLCMDValue("sDNDocuProperties", sDNDocuProperties) + ", ";
			s = s + "sDNOtherProperties = " + StringToSQLCMDValue("sDNOtherProperties", sDNOtherProperties) + ", ";
			s = s + "sCNRemark = " + StringToSQLCMDValue("sCNRemark", sCNRemark) + ", ";
			s = s + "isCNCheckRef = " + BoolToSQLCMDValue("isCNCheckRef", isCNCheckRef) + ", ";
			s = s + "isCNPrintLH = " + BoolToSQLCMDValue("isCNPrintLH", isCNPrintLH) + ", ";
			s = s + "sCNRef = " + StringToSQLCMDValue("sCNRef", sCNRef) + ", ";
			s = s + "sCNSubject = " + StringToSQLCMDValue("sCNSubject", sCNSubject) + ", ";
			s = s + "sCNDocuTitle = " + StringToSQLCMDValue("sCNDocuTitle", sCNDocuTitle) + ", ";
			s = s + "sCNDocuRef1 = " + StringToSQLCMDValue("sCNDocuRef1", sCNDocuRef1) + ", ";
			s = s + "sCNDocuRef2 = " + StringToSQLCMDValue("sCNDocuRef2", sCNDocuRef2) + ", ";
			s = s + "sCNDocuRef3 = " + StringToSQLCMDValue("sCNDocuRef3", sCNDocuRef3) + ", ";
			s = s + "sCNDocuRef4 = " + StringToSQLCMDValue("sCNDocuRef4", sCNDocuRef4) + ", ";
			s = s + "sCNDocuRef5 = " + StringToSQLCMDValue("sCNDocuRef5", sCNDocuRef5) + ", ";
			s = s + "sCNLayoutCode = " + StringToSQLCMDValue("sCNLayoutCode", sCNLayoutCode) + ", ";
			s = s + "sCNDocuProperties = " + StringToSQLCMDValue("sCNDocuProperties", sCNDocuProperties) + ", ";
			s = s + "sCNOtherProperties = " + StringToSQLCMDValue("sCNOtherProperties", sCNOtherProperties) + ", ";
			s = s + "sRVRemark = " + StringToSQLCMDValue("sRVRemark", sRVRemark) + ", ";
			s = s + "isRVCheckRef = " + BoolToSQLCMDValue("isRVCheckRef", isRVCheckRef) + ", ";
			s = s + "isRVPrintLH = " + BoolToSQLCMDValue("isRVPrintLH", isRVPrintLH) + ", ";
			s = s + "sRVMode = " + StringToSQLCMDValue("sRVMode", sRVMode) + ", ";
			s = s + "sRVDocuTitle = " + StringToSQLCMDValue("sRVDocuTitle", sRVDocuTitle) + ", ";
			s = s + "sRVDocuRef1 = " + StringToSQLCMDValue("sRVDocuRef1", sRVDocuRef1) + ", ";
			s = s + "sRVDocuRef2 = " + StringToSQLCMDValue("sRVDocuRef2", sRVDocuRef2) + ", ";
			s = s + "sRVDocuRef3 = " + StringToSQLCMDValue("sRVDocuRef3", sRVDocuRef3) + ", ";
			s = s + "sRVDocuRef4 = " + StringToSQLCMDValue("sRVDocuRef4", sRVDocuRef4) + ", ";
			s = s + "sRVDocuRef5 = " + StringToSQLCMDValue("sRVDocuRef5", sRVDocuRef5) + ", ";
			s = s + "sRVLayoutCode = " + StringToSQLCMDValue("sRVLayoutCode", sRVLayoutCode) + ", ";
			s = s + "sRVDocuProperties = " + StringToSQLCMDValue("sRVDocuProperties", sRVDocuProperties) + ", ";
			s = s + "sRVOtherProperties = " + StringToSQLCMDValue("sRVOtherProperties", sRVOtherProperties) + ", ";
			s = s + "sPORemark = " + StringToSQLCMDValue("sPORemark", sPORemark) + ", ";
			s = s + "isPOContract = " + BoolToSQLCMDValue("isPOContract", isPOContract) + ", ";
			s = s + "isPOApproved = " + BoolToSQLCMDValue("isPOApproved", isPOApproved) + ", ";
			s = s + "isPOClose = " + BoolToSQLCMDValue("isPOClose", isPOClose) + ", ";
			s = s + "isPOInvoice = " + BoolToSQLCMDValue("isPOInvoice", isPOInvoice) + ", ";
			s = s + "isPOCheckRef = " + BoolToSQLCMDValue("isPOCheckRef", isPOCheckRef) + ", ";
			s = s + "isPOPrintLH = " + BoolToSQLCMDValue("isPOPrintLH", isPOPrintLH) + ", ";
			s = s + "sPORef = " + StringToSQLCMDValue("sPORef", sPORef) + ", ";
			s = s + "sPOSubject = " + StringToSQLCMDValue("sPOSubject", sPOSubject) + ", ";
			s = s + "sPODocuTitle = " + StringToSQLCMDValue("sPODocuTitle", sPODocuTitle) + ", ";
			s = s + "sPODocuRef1 = " + StringToSQLCMDValue("sPODocuRef1", sPODocuRef1) + ", ";
			s = s + "sPODocuRef2 = " + StringToSQLCMDValue("sPODocuRef2", sPODocuRef2) + ", ";
			s = s + "sPODocuRef3 = " + StringToSQLCMDValue("sPODocuRef3", sPODocuRef3) + ", ";
			s = s + "sPODocuRef4 = " + StringToSQLCMDValue("sPODocuRef4", sPODocuRef4) + ", ";
			s = s + "sPODocuRef5 = " + StringToSQLCMDValue("sPODocuRef5", sPODocuRef5) + ", ";
			s = s + "sPOLayoutCode = " + StringToSQLCMDValue("sPOLayoutCode", sPOLayoutCode) + ", ";
			s = s + "sPODocuProperties = " + StringToSQLCMDValue("sPODocuProperties", sPODocuProperties) + ", ";
			s = s + "sPOOtherProperties = " + StringToSQLCMDValue("sPOOtherProperties", sPOOtherProperties) + ", ";
			s = s + "sRORemark = " + StringToSQLCMDValue("sRORemark", sRORemark) + ", ";
			s = s + "isROCheckRef = " + BoolToSQLCMDValue("isROCheckRef", isROCheckRef) + ", ";
			s = s + "isROPrintLH = " + BoolToSQLCMDValue("isROPrintLH", isROPrintLH) + ", ";
			s = s + "sRORef = " + StringToSQLCMDValue("sRORef", sRORef) + ", ";
			s = s + "sROSubject = " + StringToSQLCMDValue("sROSubject", sROSubject) + ", ";
			s = s + "sRODocuTitle = " + StringToSQLCMDValue("sRODocuTitle", sRODocuTitle) + ", ";
			s = s + "sRODocuRef1 = " + StringToSQLCMDValue("sRODocuRef1", sRODocuRef1) + ", ";
			s = s + "sRODocuRef2 = " + StringToSQLCMDValue("sRODocuRef2", sRODocuRef2) + ", ";
			s = s + "sRODocuRef3 = " + StringToSQLCMDValue("sRODocuRef3", sRODocuRef3) + ", ";
			s = s + "sRODocuRef4 = " + StringToSQLCMDValue("sRODocuRef4", sRODocuRef4) + ", ";
			s = s + "sRODocuRef5 = " + StringToSQLCMDValue("sRODocuRef5", sRODocuRef5) + ", ";
			s = s + "sROLayoutCode = " + StringToSQLCMDValue("sROLayoutCode", sROLayoutCode) + ", ";
			s = s + "sRODocuProperties = " + StringToSQLCMDValue("sRODocuProperties", sRODocuProperties) + ", ";
			s = s + "sROOtherProperties = " + StringToSQLCMDValue("sROOtherProperties", sROOtherProperties) + ", ";
			s = s + "sSIRemark = " + StringToSQLCMDValue("sSIRemark", sSIRemark) + ", ";
			s = s + "isSICheckRef = " + BoolToSQLCMDValue("isSICheckRef", isSICheckRef) + ", ";
			s = s + "isSIPrintLH = " + BoolToSQLCMDValue("isSIPrintLH", isSIPrintLH) + ", ";
			s = s + "sSIRef = " + StringToSQLCMDValue("sSIRef", sSIRef) + ", ";
			s = s + "sSISubject = " + StringToSQLCMDValue("sSISubject", sSISubject) + ", ";
			s = s + "sSIDocuTitle = " + StringToSQLCMDValue("sSIDocuTitle", sSIDocuTitle) + ", ";
			s = s + "sSIDocuRef1 = " + StringToSQLCMDValue("sSIDocuRef1", sSIDocuRef1) + ", ";
			s = s + "sSIDocuRef2 = " + StringToSQLCMDValue("sSIDocuRef2", sSIDocuRef2) + ", ";
			s = s + "sSIDocuRef3 = " + StringToSQLCMDValue("sSIDocuRef3", sSIDocuRef3) + ", ";
			s = s + "sSIDocuRef4 = " + StringToSQLCMDValue("sSIDocuRef4", sSIDocuRef4) + ", ";
			s = s + "sSIDocuRef5 = " + StringToSQLCMDValue("sSIDocuRef5", sSIDocuRef5) + ", ";
			s = s + "sSILayoutCode = " + StringToSQLCMDValue("sSILayoutCode", sSILayoutCode) + ", ";
			s = s + "sSIDocuProperties = " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties) + ", ";
			s = s + "sSIOtherProperties = " + StringToSQLCMDValue("sSIOtherProperties", sSIOtherProperties) + ", ";
			s = s + "sSDRemark = " + StringToSQLCMDValue("sSDRemark", sSDRemark) + ", ";
			s = s + "isSDCheckRef = " + BoolToSQLCMDValue("isSDCheckRef", isSDCheckRef) + ", ";
			s = s + "isSDPrintLH = " + BoolToSQLCMDValue("isSDPrintLH", isSDPrintLH) + ", ";
			s = s + "sSDRef = " + StringToSQLCMDValue("sSDRef", sSDRef) + ", ";
			s = s + "sSDSubject = " + StringToSQLCMDValue("sSDSubject", sSDSubject) + ", ";
			s = s + "sSDDocuTitle = " + StringToSQLCMDValue("sSDDocuTitle", sSDDocuTitle) + ", ";
			s = s + "sSDDocuRef1 = " + StringToSQLCMDValue("sSDDocuRef1", sSDDocuRef1) + ", ";
			s = s + "sSDDocuRef2 = " + StringToSQLCMDValue("sSDDocuRef2", sSDDocuRef2) + ", ";
			s = s + "sSDDocuRef3 = " + StringToSQLCMDValue("sSDDocuRef3", sSDDocuRef3) + ", ";
			s = s + "sSDDocuRef4 = " + StringToSQLCMDValue("sSDDocuRef4", sSDDocuRef4) + ", ";
			s = s + "sSDDocuRef5 = " + StringToSQLCMDValue("sSDDocuRef5", sSDDocuRef5) + ", ";
			s = s + "sSDLayoutCode = " + StringToSQLCMDValue("sSDLayoutCode", sSDLayoutCode) + ", ";
			s = s + "sSDDocuProperties = " + StringToSQLCMDValue("sSDDocuProperties", sSDDocuProperties) + ", ";
			s = s + "sSDOtherProperties = " + StringToSQLCMDValue("sSDOtherProperties", sSDOtherProperties) + ", ";
			s = s + "sSCRemark = " + StringToSQLCMDValue("sSCRemark", sSCRemark) + ", ";
			s = s + "isSCCheckRef = " + BoolToSQLCMDValue("isSCCheckRef", isSCCheckRef) + ", ";
			s = s + "isSCPrintLH = " + BoolToSQLCMDValue("isSCPrintLH", isSCPrintLH) + ", ";
			s = s + "sSCRef = " + StringToSQLCMDValue("sSCRef", sSCRef) + ", ";
			s = s + "sSCSubject = " + StringToSQLCMDValue("sSCSubject", sSCSubject) + ", ";
			s = s + "sSCDocuTitle = " + StringToSQLCMDValue("sSCDocuTitle", sSCDocuTitle) + ", ";
			s = s + "sSCDocuRef1 = " + StringToSQLCMDValue("sSCDocuRef1", sSCDocuRef1) + ", ";
			s = s + "sSCDocuRef2 = " + StringToSQLCMDValue("sSCDocuRef2", sSCDocuRef2) + ", ";
			s = s + "sSCDocuRef3 = " + StringToSQLCMDValue("sSCDocuRef3", sSCDocuRef3) + ", ";
			s = s + "sSCDocuRef4 = " + StringToSQLCMDValue("sSCDocuRef4", sSCDocuRef4) + ", ";
			s = s + "sSCDocuRef5 = " + StringToSQLCMDValue("sSCDocuRef5", sSCDocuRef5) + ", ";
			s = s + "sSCLayoutCode = " + StringToSQLCMDValue("sSCLayoutCode", sSCLayoutCode) + ", ";
			s = s + "sSCDocuProperties = " + StringToSQLCMDValue("sSCDocuProperties", sSCDocuProperties) + ", ";
			s = s + "sSCOtherProperties = " + StringToSQLCMDValue("sSCOtherProperties", sSCOtherProperties) + ", ";
			s = s + "sPVRemark = " + StringToSQLCMDValue("sPVRemark", sPVRemark) + ", ";
			s = s + "sPVMode = " + StringToSQLCMDValue("sPVMode", sPVMode) + ", ";
			s = s + "isPVAC = " + BoolToSQLCMDValue("isPVAC", isPVAC) + ", ";
			s = s + "isPVBearer = " + BoolToSQLCMDValue("isPVBearer", isPVBearer) + ", ";
			s = s + "isPVRemark = " + BoolToSQLCMDValue("isPVRemark", isPVRemark) + ", ";
			s = s + "isPVCheckRef = " + BoolToSQLCMDValue("isPVCheckRef", isPVCheckRef) + ", ";
			s = s + "isPVPrintLH = " + BoolToSQLCMDValue("isPVPrintLH", isPVPrintLH) + ", ";
			s = s + "sPVDocuTitle = " + StringToSQLCMDValue("sPVDocuTitle", sPVDocuTitle) + ", ";
			s = s + "sPVDocuRef1 = " + StringToSQLCMDValue("sPVDocuRef1", sPVDocuRef1) + ", ";
			s = s + "sPVDocuRef2 = " + StringToSQLCMDValue("sPVDocuRef2", sPVDocuRef2) + ", ";
			s = s + "sPVDocuRef3 = " + StringToSQLCMDValue("sPVDocuRef3", sPVDocuRef3) + ", ";
			s = s + "sPVDocuRef4 = " + StringToSQLCMDValue("sPVDocuRef4", sPVDocuRef4) + ", ";
			s = s + "sPVDocuRef5 = " + StringToSQLCMDValue("sPVDocuRef5", sPVDocuRef5) + ", ";
			s = s + "sPVLayoutCode = " + StringToSQLCMDValue("sPVLayoutCode", sPVLayoutCode) + ", ";
			s = s + "sPVDocuProperties = " + StringToSQLCMDValue("sPVDocuProperties", sPVDocuProperties) + ", ";
			s = s + "sPVOtherProperties = " + StringToSQLCMDValue("sPVOtherProperties", sPVOtherProperties) + ", ";
			s = s + "sPCRemark = " + StringToSQLCMDValue("sPCRemark", sPCRemark) + ", ";
			s = s + "isPCCheckRef = " + BoolToSQLCMDValue("isPCCheckRef", isPCCheckRef) + ", ";
			s = s + "isPCPrintLH = " + BoolToSQLCMDValue("isPCPrintLH", isPCPrintLH) + ", ";
			s = s + "sPCMode = " + StringToSQLCMDValue("sPCMode", sPCMode) + ", ";
			s = s + "sPCDocuTitle = " + StringToSQLCMDValue("sPCDocuTitle", sPCDocuTitle) + ", ";
			s = s + "sPCDocuRef1 = " + StringToSQLCMDValue("sPCDocuRef1", sPCDocuRef1) + ", ";
			s = s + "sPCDocuRef2 = " + StringToSQLCMDValue("sPCDocuRef2", sPCDocuRef2) + ", ";
			s = s + "sPCDocuRef3 = " + StringToSQLCMDValue("sPCDocuRef3", sPCDocuRef3) + ", ";
			s = s + "sPCDocuRef4 = " + StringToSQLCMDValue("sPCDocuRef4", sPCDocuRef4) + ", ";
			s = s + "sPCDocuRef5 = " + StringToSQLCMDValue("sPCDocuRef5", sPCDocuRef5) + ", ";
			s = s + "sPCLayoutCode = " + StringToSQLCMDValue("sPCLayoutCode", sPCLayoutCode) + ", ";
			s = s + "sPCDocuProperties = " + StringToSQLCMDValue("sPCDocuProperties", sPCDocuProperties) + ", ";
			s = s + "sPCOtherProperties = " + StringToSQLCMDValue("sPCOtherProperties", sPCOtherProperties) + ", ";
			s = s + "isSAPrintLH = " + BoolToSQLCMDValue("isSAPrintLH", isSAPrintLH) + ", ";
			s = s + "isJEPrintLH = " + BoolToSQLCMDValue("isJEPrintLH", isJEPrintLH) + ", ";
			s = s + "sJELayoutCode = " + StringToSQLCMDValue("sJELayoutCode", sJELayoutCode) + ", ";
			s = s + "sJEDocuProperties = " + StringToSQLCMDValue("sJEDocuProperties", sJEDocuProperties) + ", ";
			s = s + "sJEOtherProperties = " + StringToSQLCMDValue("sJEOtherProperties", sJEOtherProperties) + ", ";
			s = s + "isSOAPrintLH = " + BoolToSQLCMDValue("isSOAPrintLH", isSOAPrintLH) + ", ";
			s = s + "sSOALayoutCode = " + StringToSQLCMDValue("sSOALayoutCode", sSOALayoutCode) + ", ";
			s = s + "sSOADocuProperties = " + StringToSQLCMDValue("sSOADocuProperties", sSOADocuProperties) + ", ";
			s = s + "sSOAOtherProperties = " + StringToSQLCMDValue("sSOAOtherProperties", sSOAOtherProperties) + ", ";
			s = s + "sOtherProperties = " + StringToSQLCMDValue("sOtherProperties", sOtherProperties) + ", ";
			s = s + "iReportQtyDecimals = " + Int32ToSQLCMDValue("iReportQtyDecimals", iReportQtyDecimals) + ", ";
			s = s + "iRecordCount = " + Int32ToSQLCMDValue("iRecordCount", iRecordCount) + ", ";
			s = s + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			s = s + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			s = s + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			s = s + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			// The version column is the last entry, and its trailing ", " is the one the Substring
			// removes.
			s = s + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Drops the final two characters and appends the WHERE text. For example, "...
			// iConcurrency_id = 3, " becomes "... iConcurrency_id = 3 WHERE iDefault_id = 7" under
			// the PrimaryKey filter, if the helper renders 3 as 3.
			s = s.Substring(0, s.Length - 2) + WhereFilterGet();
			return s;
		}

		/// <summary>
		/// A DELETE with the current WhereFilter and no ORDER BY.
		/// </summary>
		public override String DeleteSQL()
		{
			String s;
			s = "DELETE FROM jalrabexDefault ";
			s = s + WhereFilterGet();
			return s;
		}
		/// <summary>
		/// Returns the WHERE clause for the current filter with a leading space. It reads
		/// sCompanyCode or iDefault_id at call time, so setting the property after choosing the
		/// filter still counts.
		/// </summary>
		public String WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// For example, sCompanyCode A1 gives " WHERE sCompanyCode = 'A1'";
					// ConvertStringForSQL processes the value before it sits between the quotes.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexDefault_jalrabexCompany:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexDefault:
					// The integer key is appended as decimal text, so 7 gives " WHERE iDefault_id
					// = 7".
					return " WHERE iDefault_id = " + iDefault_id;
				case WhereFilters.IX_jalrabexDefault:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					// The custom text is appended after one space with no WHERE keyword, so
					// VALNOLIAWhereCustom has to supply its own WHERE.
					return " " + VALNOLIAWhereCustom;
				// Same text as PK_jalrabexDefault; this is the member the ByPK methods select.
				case WhereFilters.PrimaryKey:
					return " WHERE iDefault_id = " + iDefault_id;
				// An empty result leaves the caller's statement with no condition.
				case WhereFilters.None:
					return "";
				default:
					// Reached only by values outside the named members. The always-false condition
					// makes a SELECT return no rows and an UPDATE or DELETE touch none.
					return " WHERE 0 = 1";
			}
		}
		/// <summary>
		/// Returns the ORDER BY clause for SelectSQL, or an empty string.
		/// </summary>
		public String OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					// Sorts by company code in the database's default ascending direction.
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// The custom order is appended after ORDER BY, so VALNOLIAOrderByCustom holds
					// only the column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
				default:
					return "";
			}
		}
		/// <summary>
		/// Returns the count saved by the last Open or LoadByPK; GetDataSet does not update it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Copies the current row into the backing fields. It writes the fields directly, bypassing
		/// the setters, so the setters' blank-means-null rule is not applied here; the flags come
		/// from AllFieldToNull and the FieldTo readers. Callers set iDataTableIndex first: LoadByPK
		/// to 0 or -1, and Read to its current row.
		/// </summary>
		private void FillProperties()
		{
			// Runs before any reader, so the reset cannot overwrite what the readers record.
			AllFieldToNull();
			// The key is read like any other column, so after a fill iDefault_id matches the
			// loaded row for the PrimaryKey filter.
			m_iDefault_id = FieldToInt32("iDefault_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sQORemark = FieldToString("sQORemark");
			m_isQOContract = FieldToBool("isQOContract");
			m_isQOApproved = FieldToBool("isQOApproved");
			m_isQOClose = FieldToBool("isQOClose");
			m_isQOInvoice = FieldToBool("isQOInvoice");
			m_isQOCheckRef = FieldToBool("isQOCheckRef");
			m_isQOPrintLH = FieldToBool("isQOPrintLH");
			m_sQORef = FieldToString("sQORef");
			m_sQOSubject = FieldToString("sQOSubject");
			m_sQODocuTitle = FieldToString("sQODocuTitle");
			m_sQODocuRef1 = FieldToString("sQODocuRef1");
			m_sQODocuRef2 = FieldToString("sQODocuRef2");
			m_sQODocuRef3 = FieldToString("sQODocuRef3");
			m_sQODocuRef4 = FieldToString("sQODocuRef4");
			m_sQODocuRef5 = FieldToString("sQODocuRef5");
			m_sQOLayoutCode = FieldToString("sQOLayoutCode");
			m_sQODocuProperties = FieldToString("sQODocuProperties");
			m_sQOOtherProperties = FieldToString("sQOOtherProperties");
			m_sDORemark = FieldToString("sDORemark");
			m_isDOCheckRef = FieldToBool("isDOCheckRef");
			m_isDOPrintLH = FieldToBool("isDOPrintLH");
			m_sDORef = FieldToString("sDORef");
			m_sDOSubject = FieldToString("sDOSubject");
			m_sDODocuTitle = FieldToString("sDODocuTitle");
			m_sDODocuRef1 = FieldToString("sDODocuRef1");
			m_sDODocuRef2 = FieldToString("sDODocuRef2");
			m_sDODocuRef3 = FieldToString("sDODocuRef3");
			m_sDODocuRef4 = FieldToString("sDODocuRef4");
			m_sDODocuRef5 = FieldToString("sDODocuRef5");
			m_sDOLayoutCode = FieldToString("sDOLayoutCode");
			m_sDODocuProperties = FieldToString("sDODocuProperties");
			m_sDOOtherProperties = FieldToString("sDOOtherProperties");
			m_sPIRemark = FieldToString("sPIRemark");
			m_isPICheckRef = FieldToBool("isPICheckRef");
			m_isPIPrintLH = FieldToBool("isPIPrintLH");
			m_sPIRef = FieldToString("sPIRef");
			m_sPISubject = FieldToString("sPISubject");
			m_sPIDocuTitle = FieldToString("sPIDocuTitle");
			m_sPIDocuRef1 = FieldToString("sPIDocuRef1");
			m_sPIDocuRef2 = FieldToString("sPIDocuRef2");
			m_sPIDocuRef3 = FieldToString("sPIDocuRef3");
			m_sPIDocuRef4 = FieldToString("sPIDocuRef4");
			m_sPIDocuRef5 = FieldToString("sPIDocuRef5");
			m_sPILayoutCode = FieldToString("sPILayoutCode");
			m_sPIDocuProperties = FieldToString("sPIDocuProperties");
			m_sPIOtherProperties = FieldToString("sPIOtherProperties");
			m_sIVRemark = FieldToString("sIVRemark");
			m_isIVCheckRef = FieldToBool("isIVCheckRef");
			m_isIVPrintLH = FieldToBool("isIVPrintLH");
			m_sIVRef = FieldToString("sIVRef");
			m_sIVSubject = FieldToString("sIVSubject");
			m_sIVDocuTitle = FieldToString("sIVDocuTitle");
			m_sIVDocuRef1 = FieldToString("sIVDocuRef1");
			m_sIVDocuRef2 = FieldToString("sIVDocuRef2");
			m_sIVDocuRef3 = FieldToString("sIVDocuRef3");
			m_sIVDocuRef4 = FieldToString("sIVDocuRef4");
			m_sIVDocuRef5 = FieldToString("sIVDocuRef5");
			m_sIVLayoutCode = FieldToString("sIVLayoutCode");
			m_isIVCash = FieldToBool("isIVCash");
			m_sIVMode = FieldToString("sIVMode");
			m_sIVDocuProperties = FieldToString("sIVDocuProperties");
			m_sIVOtherProperties = FieldToString("sIVOtherProperties");
			m_sDNRemark = FieldToString("sDNRemark");
			m_isDNCheckRef = FieldToBool("isDNCheckRef");
			m_isDNPrintLH = FieldToBool("isDNPrintLH");
			m_sDNRef = FieldToString("sDNRef");
			m_sDNSubject = FieldToString("sDNSubject");
			m_sDNDocuTitle = FieldToString("sDNDocuTitle");
			m_sDNDocuRef1 = FieldToString("sDNDocuRef1");
			m_sDNDocuRef2 = FieldToString("sDNDocuRef2");
			m_sDNDocuRef3 = FieldToString("sDNDocuRef3");
			m_sDNDocuRef4 = FieldToString("sDNDocuRef4");
			m_sDNDocuRef5 = FieldToString("sDNDocuRef5");
			m_sDNLayoutCode = FieldToString("sDNLayoutCode");
			m_sDNDocuProperties = FieldToString("sDNDocuProperties");
			m_sDNOtherProperties = FieldToString("sDNOtherProperties");
			m_sCNRemark = FieldToString("sCNRemark");
			m_isCNCheckRef = FieldToBool("isCNCheckRef");
			m_isCNPrintLH = FieldToBool("isCNPrintLH");
			m_sCNRef = FieldToString("sCNRef");
			m_sCNSubject = FieldToString("sCNSubject");
			m_sCNDocuTitle = FieldToString("sCNDocuTitle");
			m_sCNDocuRef1 = FieldToString("sCNDocuRef1");
			m_sCNDocuRef2 = FieldToString("sCNDocuRef2");
			m_sCNDocuRef3 = FieldToString("sCNDocuRef3");
			m_sCNDocuRef4 = FieldToString("sCNDocuRef4");
			m_sCNDocuRef5 = FieldToString("sCNDocuRef5");
			m_sCNLayoutCode = FieldToString("sCNLayoutCode");
			m_sCNDocuProperties = FieldToString("sCNDocuProperties");
			m_sCNOtherProperties = FieldToString("sCNOtherProperties");
			m_sRVRemark = FieldToString("sRVRemark");
			m_isRVCheckRef = FieldToBool("isRVCheckRef");
			m_isRVPrintLH = FieldToBool("isRVPrintLH");
			m_sRVMode = FieldToString("sRVMode");
			m_sRVDocuTitle = FieldToString("sRVDocuTitle");
			m_sRVDocuRef1 = FieldToString("sRVDocuRef1");
			m_sRVDocuRef2 = FieldToString("sRVDocuRef2");
			m_sRVDocuRef3 = FieldToString("sRVDocuRef3");
			m_sRVDocuRef4 = FieldToString("sRVDocuRef4");
			m_sRVDocuRef5 = FieldToString("sRVDocuRef5");
			m_sRVLayoutCode = FieldToString("sRVLayoutCode");
			m_sRVDocuProperties = FieldToString("sRVDocuProperties");
			m_sRVOtherProperties = FieldToString("sRVOtherProperties");
			m_sPORemark = FieldToString("sPORemark");
			m_isPOContract = FieldToBool("isPOContract");
			m_isPOApproved = FieldToBool("isPOApproved");
			m_isPOClose = FieldToBool("isPOClose");
			m_isPOInvoice = FieldToBool("isPOInvoice");
			m_isPOCheckRef = FieldToBool("isPOCheckRef");
			m_isPOPrintLH = FieldToBool("isPOPrintLH");
			m_sPORef = FieldToString("sPORef");
			m_sPOSubject = FieldToString("sPOSubject");
			m_sPODocuTitle = FieldToString("sPODocuTitle");
			m_sPODocuRef1 = FieldToString("sPODocuRef1");
			m_sPODocuRef2 = FieldToString("sPODocuRef2");
			m_sPODocuRef3 = FieldToString("sPODocuRef3");
			m_sPODocuRef4 = FieldToString("sPODocuRef4");
			m_sPODocuRef5 = FieldToString("sPODocuRef5");
			m_sPOLayoutCode = FieldToString("sPOLayoutCode");
			m_sPODocuProperties = FieldToString("sPODocuProperties");
			m_sPOOtherProperties = FieldToString("sPOOtherProperties");
			m_sRORemark = FieldToString("sRORemark");
			m_isROCheckRef = FieldToBool("isROCheckRef");
			m_isROPrintLH = FieldToBool("isROPrintLH");
			m_sRORef = FieldToString("sRORef");
			m_sROSubject = FieldToString("sROSubject");
			m_sRODocuTitle = FieldToString("sRODocuTitle");
			m_sRODocuRef1 = FieldToString("sRODocuRef1");
			m_sRODocuRef2 = FieldToString("sRODocuRef2");
			m_sRODocuRef3 = FieldToString("sRODocuRef3");
			m_sRODocuRef4 = FieldToString("sRODocuRef4");
			m_sRODocuRef5 = FieldToString("sRODocuRef5");
			m_sROLayoutCode = FieldToString("sROLayoutCode");
			m_sRODocuProperties = FieldToString("sRODocuProperties");
			m_sROOtherProperties = FieldToString("sROOtherProperties");
			m_sSIRemark = FieldToString("sSIRemark");
			m_isSICheckRef = FieldToBool("isSICheckRef");
			m_isSIPrintLH = FieldToBool("isSIPrintLH");
			m_sSIRef = FieldToString("sSIRef");
			m_sSISubject = FieldToString("sSISubject");
			m_sSIDocuTitle = FieldToString("sSIDocuTitle");
			m_sSIDocuRef1 = FieldToString("sSIDocuRef1");
			m_sSIDocuRef2 = FieldToString("sSIDocuRef2");
			m_sSIDocuRef3 = FieldToString("sSIDocuRef3");
			m_sSIDocuRef4 = FieldToString("sSIDocuRef4");
			m_sSIDocuRef5 = FieldToString("sSIDocuRef5");
			m_sSILayoutCode = FieldToString("sSILayoutCode");
			m_sSIDocuProperties = FieldToString("sSIDocuProperties");
			m_sSIOtherProperties = FieldToString("sSIOtherProperties");
			m_sSDRemark = FieldToString("sSDRemark");
			m_isSDCheckRef = FieldToBool("isSDCheckRef");
			m_isSDPrintLH = FieldToBool("isSDPrintLH");
			m_sSDRef = FieldToString("sSDRef");
			m_sSDSubject = FieldToString("sSDSubject");
			m_sSDDocuTitle = FieldToString("sSDDocuTitle");
			m_sSDDocuRef1 = FieldToString("sSDDocuRef1");
			m_sSDDocuRef2 = FieldToString("sSDDocuRef2");
			m_sSDDocuRef3 = FieldToString("sSDDocuRef3");
			m_sSDDocuRef4 = FieldToString("sSDDocuRef4");
			m_sSDDocuRef5 = FieldToString("sSDDocuRef5");
			m_sSDLayoutCode = FieldToString("sSDLayoutCode");
			m_sSDDocuProperties = FieldToString("sSDDocuProperties");
			m_sSDOtherProperties = FieldToString("sSDOtherProperties");
			m_sSCRemark = FieldToString("sSCRemark");
			m_isSCCheckRef = FieldToBool("isSCCheckRef");
			m_isSCPrintLH = FieldToBool("isSCPrintLH");
			m_sSCRef = FieldToString("sSCRef");
			m_sSCSubject = FieldToString("sSCSubject");
			m_sSCDocuTitle = FieldToString("sSCDocuTitle");
			m_sSCDocuRef1 = FieldToString("sSCDocuRef1");
			m_sSCDocuRef2 = FieldToString("sSCDocuRef2");
			m_sSCDocuRef3 = FieldToString("sSCDocuRef3");
			m_sSCDocuRef4 = FieldToString("sSCDocuRef4");
			m_sSCDocuRef5 = FieldToString("sSCDocuRef5");
			m_sSCLayoutCode = FieldToString("sSCLayoutCode");
			m_sSCDocuProperties = FieldToString("sSCDocuProperties");
			m_sSCOtherProperties = FieldToString("sSCOtherProperties");
			m_sPVRemark = FieldToString("sPVRemark");
			m_sPVMode = FieldToString("sPVMode");
			m_isPVAC = FieldToBool("isPVAC");
			m_isPVBearer = FieldToBool("isPVBearer");
			m_isPVRemark = FieldToBool("isPVRemark");
			m_isPVCheckRef = FieldToBool("isPVCheckRef");
			m_isPVPrintLH = FieldToBool("isPVPrintLH");
			m_sPVDocuTitle = FieldToString("sPVDocuTitle");
			m_sPVDocuRef1 = FieldToString("sPVDocuRef1");
			m_sPVDocuRef2 = FieldToString("sPVDocuRef2");
			m_sPVDocuRef3 = FieldToString("sPVDocuRef3");
			m_sPVDocuRef4 = FieldToString("sPVDocuRef4");
			m_sPVDocuRef5 = FieldToString("sPVDocuRef5");
			m_sPVLayoutCode = FieldToString("sPVLayoutCode");
			m_sPVDocuProperties = FieldToString("sPVDocuProperties");
			m_sPVOtherProperties = FieldToString("sPVOtherProperties");
			m_sPCRemark = FieldToString("sPCRemark");
			m_isPCCheckRef = FieldToBool("isPCCheckRef");
			m_isPCPrintLH = FieldToBool("isPCPrintLH");
			m_sPCMode = FieldToString("sPCMode");
			m_sPCDocuTitle = FieldToString("sPCDocuTitle");
			m_sPCDocuRef1 = FieldToString("sPCDocuRef1");
			m_sPCDocuRef2 = FieldToString("sPCDocuRef2");
			m_sPCDocuRef3 = FieldToString("sPCDocuRef3");
			m_sPCDocuRef4 = FieldToString("sPCDocuRef4");
			m_sPCDocuRef5 = FieldToString("sPCDocuRef5");
			m_sPCLayoutCode = FieldToString("sPCLayoutCode");
			m_sPCDocuProperties = FieldToString("sPCDocuProperties");
			m_sPCOtherProperties = FieldToString("sPCOtherProperties");
			m_isSAPrintLH = FieldToBool("isSAPrintLH");
			m_isJEPrintLH = FieldToBool("isJEPrintLH");
			m_sJELayoutCode = FieldToString("sJELayoutCode");
			m_sJEDocuProperties = FieldToString("sJEDocuProperties");
			m_sJEOtherProperties = FieldToString("sJEOtherProperties");
			m_isSOAPrintLH = FieldToBool("isSOAPrintLH");
			m_sSOALayoutCode = FieldToString("sSOALayoutCode");
			m_sSOADocuProperties = FieldToString("sSOADocuProperties");
			m_sSOAOtherProperties = FieldToString("sSOAOtherProperties");
			m_sOtherProperties = FieldToString("sOtherProperties");
			m_iReportQtyDecimals = FieldToInt32("iReportQtyDecimals");
			m_iRecordCount = FieldToInt32("iRecordCount");
			m_sInsert_id = FieldToString("sInsert_id");
			// The FieldToDateTime result goes into the string fields, so dates stay as text
			// between load and save.
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			// The version is read back, so a following UpdateSQL writes the stored value plus one;
			// for example, 4 read gives 5 written.
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes one Default element, with the key as the attribute iDefault_id and one child
		/// element per column in field order, reading the fields directly. It writes no document
		/// start or end, so the writer must already be where an element may go.
		/// </summary>
		public void SaveAsXML(
			XmlWriter xmlw)
		{
			// The element is named Default, not after the table. LoadFromXML takes the node itself
			// and does not check this name.
			xmlw.WriteStartElement("Default");
			// The key is an attribute and everything else is a child element, which is why
			// LoadFromXML reads the key from Attributes.
			xmlw.WriteAttributeString("iDefault_id", m_iDefault_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sQORemark", m_sQORemark);
			// bool.ToString gives True or False, which Convert.ToBoolean in LoadFromXML accepts.
			xmlw.WriteElementString("isQOContract", m_isQOContract.ToString());
			xmlw.WriteElementString("isQOApproved", m_isQOApproved.ToString());
			xmlw.WriteElementString("isQOClose", m_isQOClose.ToString());
			xmlw.WriteElementString("isQOInvoice", m_isQOInvoice.ToString());
			xmlw.WriteElementString("isQOCheckRef", m_isQOCheckRef.ToString());
			xmlw.WriteElementString("isQOPrintLH", m_isQOPrintLH.ToString());
			xmlw.WriteElementString("sQORef", m_sQORef);
			xmlw.WriteElementString("sQOSubject", m_sQOSubject);
			xmlw.WriteElementString("sQODocuTitle", m_sQODocuTitle);
			xmlw.WriteElementString("sQODocuRef1", m_sQODocuRef1);
			xmlw.WriteElementString("sQODocuRef2", m_sQODocuRef2);
			xmlw.WriteElementString("sQODocuRef3", m_sQODocuRef3);
			xmlw.WriteElementString("sQODocuRef4", m_sQODocuRef4);
			xmlw.WriteElementString("sQODocuRef5", m_sQODocuRef5);
			xmlw.WriteElementString("sQOLayoutCode", m_sQOLayoutCode);
			xmlw.WriteElementString("sQODocuProperties", m_sQODocuProperties);
			xmlw.WriteElementString("sQOOtherProperties", m_sQOOtherProperties);
			xmlw.WriteElementString("sDORemark", m_sDORemark);
			xmlw.WriteElementString("isDOCheckRef", m_isDOCheckRef.ToString());
			xmlw.WriteElementString("isDOPrintLH", m_isDOPrintLH.ToString());
			xmlw.WriteElementString("sDORef", m_sDORef);
			xmlw.WriteElementString("sDOSubject", m_sDOSubject);
			xmlw.WriteElementString("sDODocuTitle", m_sDODocuTitle);
			xmlw.WriteElementString("sDODocuRef1", m_sDODocuRef1);
			xmlw.WriteElementString("sDODocuRef2", m_sDODocuRef2);
			xmlw.WriteElementString("sDODocuRef3", m_sDODocuRef3);
			xmlw.WriteElementString("sDODocuRef4", m_sDODocuRef4);
			xmlw.WriteElementString("sDODocuRef5", m_sDODocuRef5);
			xmlw.WriteElementString("sDOLayoutCode", m_sDOLayoutCode);
			xmlw.WriteElementString("sDODocuProperties", m_sDODocuProperties);
			xmlw.WriteElementString("sDOOtherProperties", m_sDOOtherProperties);
			xmlw.WriteElementString("sPIRemark", m_sPIRemark);
			xmlw.WriteElementString("isPICheckRef", m_isPICheckRef.ToString());
			xmlw.WriteElementString("isPIPrintLH", m_isPIPrintLH.ToString());
			xmlw.WriteElementString("sPIRef", m_sPIRef);
			xmlw.WriteElementString("sPISubject", m_sPISubject);
			xmlw.WriteElementString("sPIDocuTitle", m_sPIDocuTitle);
			xmlw.WriteElementString("sPIDocuRef1", m_sPIDocuRef1);
			xmlw.WriteElementString("sPIDocuRef2", m_sPIDocuRef2);
			xmlw.WriteElementString("sPIDocuRef3", m_sPIDocuRef3);
			xmlw.WriteElementString("sPIDocuRef4", m_sPIDocuRef4);
			xmlw.WriteElementString("sPIDocuRef5", m_sPIDocuRef5);
			xmlw.WriteElementString("sPILayoutCode", m_sPILayoutCode);
			xmlw.WriteElementString("sPIDocuProperties", m_sPIDocuProperties);
			xmlw.WriteElementString("sPIOtherProperties", m_sPIOtherProperties);
			xmlw.WriteElementString("sIVRemark", m_sIVRemark);
			xmlw.WriteElementString("isIVCheckRef", m_isIVCheckRef.ToString());
			xmlw.WriteElementString("isIVPrintLH", m_isIVPrintLH.ToString());
			xmlw.WriteElementString("sIVRef", m_sIVRef);
			xmlw.WriteElementString("sIVSubject", m_sIVSubject);
			xmlw.WriteElementString("sIVDocuTitle", m_sIVDocuTitle);
			xmlw.WriteElementString("sIVDocuRef1", m_sIVDocuRef1);
			xmlw.WriteElementString("sIVDocuRef2", m_sIVDocuRef2);
			xmlw.WriteElementString("sIVDocuRef3", m_sIVDocuRef3);
			xmlw.WriteElementString("sIVDocuRef4", m_sIVDocuRef4);
			xmlw.WriteElementString("sIVDocuRef5", m_sIVDocuRef5);
			xmlw.WriteElementString("sIVLayoutCode", m_sIVLayoutCode);
			xmlw.WriteElementString("isIVCash", m_isIVCash.ToString());
			xmlw.WriteElementString("sIVMode", m_sIVMode);
			xmlw.WriteElementString("sIVDocuProperties", m_sIVDocuProperties);
			xmlw.WriteElementString("sIVOtherProperties", m_sIVOtherProperties);
			xmlw.WriteElementString("sDNRemark", m_sDNRemark);
			xmlw.WriteElementString("isDNCheckRef", m_isDNCheckRef.ToString());
			xmlw.WriteElementString("isDNPrintLH", m_isDNPrintLH.ToString());
			xmlw.WriteElementString("sDNRef", m_sDNRef);
			xmlw.WriteElementString("sDNSubject", m_sDNSubject);
			xmlw.WriteElementString("sDNDocuTitle", m_sDNDocuTitle);
			xmlw.WriteElementString("sDNDocuRef1", m_sDNDocuRef1);
			xmlw.WriteElementString("sDNDocuRef2", m_sDNDocuRef2);
			xmlw.WriteElementString("sDNDocuRef3", m_sDNDocuRef3);
			xmlw.WriteElementString("sDNDocuRef4", m_sDNDocuRef4);
			xmlw.WriteElementString("sDNDocuRef5", m_sDNDocuRef5);
			xmlw.WriteElementString("sDNLayoutCode", m_sDNLayoutCode);
			xmlw.WriteElementString("sDNDocuProperties", m_sDNDocuProperties);
			xmlw.WriteElementString("sDNOtherProperties", m_sDNOtherProperties);
			xmlw.WriteElementString("sCNRemark", m_sCNRemark);
			xmlw.WriteElementString("isCNCheckRef", m_isCNCheckRef.ToString());
			xmlw.WriteElementString("isCNPrintLH", m_isCNPrintLH.ToString());
			xmlw.WriteElementString("sCNRef", m_sCNRef);
			xmlw.WriteElementString("sCNSubject", m_sCNSubject);
			xmlw.WriteElementString("sCNDocuTitle", m_sCNDocuTitle);
			xmlw.WriteElementString("sCNDocuRef1", m_sCNDocuRef1);
			xmlw.WriteElementString("sCNDocuRef2", m_sCNDocuRef2);
			xmlw.WriteElementString("sCNDocuRef3", m_sCNDocuRef3);
			xmlw.WriteElementString("sCNDocuRef4", m_sCNDocuRef4);
			xmlw.WriteElementString("sCNDocuRef5", m_sCNDocuRef5);
			xmlw.WriteElementString("sCNLayoutCode", m_sCNLayoutCode);
			xmlw.WriteElementString("sCNDocuProperties", m_sCNDocuProperties);
			xmlw.WriteElementString("sCNOtherProperties", m_sCNOtherProperties);
			xmlw.WriteElementString("sRVRemark", m_sRVRemark);
			xmlw.WriteElementString("isRVCheckRef", m_isRVCheckRef.ToString());
			xmlw.WriteElementString("isRVPrintLH", m_isRVPrintLH.ToString());
			xmlw.WriteElementString("sRVMode", m_sRVMode);
			xmlw.WriteElementString("sRVDocuTitle", m_sRVDocuTitle);
			xmlw.WriteElementString("sRVDocuRef1", m_sRVDocuRef1);
			xmlw.WriteElementString("sRVDocuRef2", m_sRVDocuRef2);
			xmlw.WriteElementString("sRVDocuRef3", m_sRVDocuRef3);
			xmlw.WriteElementString("sRVDocuRef4", m_sRVDocuRef4);
			xmlw.WriteElementString("sRVDocuRef5", m_sRVDocuRef5);
			xmlw.WriteElementString("sRVLayoutCode", m_sRVLayoutCode);
			xmlw.WriteElementString("sRVDocuProperties", m_sRVDocuProperties);
			xmlw.WriteElementString("sRVOtherProperties", m_sRVOtherProperties);
			xmlw.WriteElementString("sPORemark", m_sPORemark);
			xmlw.WriteElementString("isPOContract", m_isPOContract.ToString());
			xmlw.WriteElementString("isPOApproved", m_isPOApproved.ToString());
			xmlw.WriteElementString("isPOClose", m_isPOClose.ToString());
			xmlw.WriteElementString("isPOInvoice", m_isPOInvoice.ToString());
			xmlw.WriteElementString("isPOCheckRef", m_isPOCheckRef.ToString());
			xmlw.WriteElementString("isPOPrintLH", m_isPOPrintLH.ToString());
			xmlw.WriteElementString("sPORef", m_sPORef);
			xmlw.WriteElementString("sPOSubject", m_sPOSubject);
			xmlw.WriteElementString("sPODocuTitle", m_sPODocuTitle);
			xmlw.WriteElementString("sPODocuRef1", m_sPODocuRef1);
			xmlw.WriteElementString("sPODocuRef2", m_sPODocuRef2);
			xmlw.WriteElementString("sPODocuRef3", m_sPODocuRef3);
			xmlw.WriteElementString("sPODocuRef4", m_sPODocuRef4);
			xmlw.WriteElementString("sPODocuRef5", m_sPODocuRef5);
			xmlw.WriteElementString("sPOLayoutCode", m_sPOLayoutCode);
			xmlw.WriteElementString("sPODocuProperties", m_sPODocuProperties);
			xmlw.WriteElementString("sPOOtherProperties", m_sPOOtherProperties);
			xmlw.WriteElementString("sRORemark", m_sRORemark);
			xmlw.WriteElementString("isROCheckRef", m_isROCheckRef.ToString());
			xmlw.WriteElementString("isROPrintLH", m_isROPrintLH.ToString());
			xmlw.WriteElementString("sRORef", m_sRORef);
			xmlw.WriteElementString("sROSubject", m_sROSubject);
			xmlw.WriteElementString("sRODocuTitle", m_sRODocuTitle);
			xmlw.WriteElementString("sRODocuRef1", m_sRODocuRef1);
			xmlw.WriteElementString("sRODocuRef2", m_sRODocuRef2);
			xmlw.WriteElementString("sRODocuRef3", m_sRODocuRef3);
			xmlw.WriteElementString("sRODocuRef4", m_sRODocuRef4);
			xmlw.WriteElementString("sRODocuRef5", m_sRODocuRef5);
			xmlw.WriteElementString("sROLayoutCode", m_sROLayoutCode);
			xmlw.WriteElementString("sRODocuProperties", m_sRODocuProperties);
			xmlw.WriteElementString("sROOtherProperties", m_sROOtherProperties);
			xmlw.WriteElementString("sSIRemark", m_sSIRemark);
			xmlw.WriteElementString("isSICheckRef", m_isSICheckRef.ToString());
			xmlw.WriteElementString("isSIPrintLH", m_isSIPrintLH.ToString());
			xmlw.WriteElementString("sSIRef", m_sSIRef);
			xmlw.WriteElementString("sSISubject", m_sSISubject);
			xmlw.WriteElementString("sSIDocuTitle", m_sSIDocuTitle);
			xmlw.WriteElementString("sSIDocuRef1", m_sSIDocuRef1);
			xmlw.WriteElementString("sSIDocuRef2", m_sSIDocuRef2);
			xmlw.WriteElementString("sSIDocuRef3", m_sSIDocuRef3);
			xmlw.WriteElementString("sSIDocuRef4", m_sSIDocuRef4);
			xmlw.WriteElementString("sSIDocuRef5", m_sSIDocuRef5);
			xmlw.WriteElementString("sSILayoutCode", m_sSILayoutCode);
			xmlw.WriteElementString("sSIDocuProperties", m_sSIDocuProperties);
			xmlw.WriteElementString("sSIOtherProperties", m_sSIOtherProperties);
			xmlw.WriteElementString("sSDRemark", m_sSDRemark);
			xmlw.WriteElementString("isSDCheckRef", m_isSDCheckRef.ToString());
			xmlw.WriteElementString("isSDPrintLH", m_isSDPrintLH.ToString());
			xmlw.WriteElementString("sSDRef", m_sSDRef);
			xmlw.WriteElementString("sSDSubject", m_sSDSubject);
			xmlw.WriteElementString("sSDDocuTitle", m_sSDDocuTitle);
			xmlw.WriteElementString("sSDDocuRef1", m_sSDDocuRef1);
			xmlw.WriteElementString("sSDDocuRef2", m_sSDDocuRef2);
			xmlw.WriteElementString("sSDDocuRef3", m_sSDDocuRef3);
			xmlw.WriteElementString("sSDDocuRef4", m_sSDDocuRef4);
			xmlw.WriteElementString("sSDDocuRef5", m_sSDDocuRef5);
			xmlw.WriteElementString("sSDLayoutCode", m_sSDLayoutCode);
			xmlw.WriteElementString("sSDDocuProperties", m_sSDDocuProperties);
			xmlw.WriteElementString("sSDOtherProperties", m_sSDOtherProperties);
			xmlw.WriteElementString("sSCRemark", m_sSCRemark);
			xmlw.WriteElementString("isSCCheckRef", m_isSCCheckRef.ToString());
			xmlw.WriteElementString("isSCPrintLH", m_isSCPrintLH.ToString());
			xmlw.WriteElementString("sSCRef", m_sSCRef);
			xmlw.WriteElementString("sSCSubject", m_sSCSubject);
			xmlw.WriteElementString("sSCDocuTitle", m_sSCDocuTitle);
			xmlw.WriteElementString("sSCDocuRef1", m_sSCDocuRef1);
			xmlw.WriteElementString("sSCDocuRef2", m_sSCDocuRef2);
			xmlw.WriteElementString("sSCDocuRef3", m_sSCDocuRef3);
			xmlw.WriteElementString("sSCDocuRef4", m_sSCDocuRef4);
			xmlw.WriteElementString("sSCDocuRef5", m_sSCDocuRef5);
			xmlw.WriteElementString("sSCLayoutCode", m_sSCLayoutCode);
			xmlw.WriteElementString("sSCDocuProperties", m_sSCDocuProperties);
			xmlw.WriteElementString("sSCOtherProperties", m_sSCOtherProperties);
			xmlw.WriteElementString("sPVRemark", m_sPVRemark);
			xmlw.WriteElementString("sPVMode", m_sPVMode);
			xmlw.WriteElementString("isPVAC", m_isPVAC.ToString());
			xmlw.WriteElementString("isPVBearer", m_isPVBearer.ToString());
			xmlw.WriteElementString("isPVRemark", m_isPVRemark.ToString());
			xmlw.WriteElementString("isPVCheckRef", m_isPVCheckRef.ToString());
			xmlw.WriteElementString("isPVPrintLH", m_isPVPrintLH.ToString());
			xmlw.WriteElementString("sPVDocuTitle", m_sPVDocuTitle);
			xmlw.WriteElementString("sPVDocuRef1", m_sPVDocuRef1);
			xmlw.WriteElementString("sPVDocuRef2", m_sPVDocuRef2);
			xmlw.WriteElementString("sPVDocuRef3", m_sPVDocuRef3);
			xmlw.WriteElementString("sPVDocuRef4", m_sPVDocuRef4);
			xmlw.WriteElementString("sPVDocuRef5", m_sPVDocuRef5);
			xmlw.WriteElementString("sPVLayoutCode", m_sPVLayoutCode);
			xmlw.WriteElementString("sPVDocuProperties", m_sPVDocuProperties);
			xmlw.WriteElementString("sPVOtherProperties", m_sPVOtherProperties);
			xmlw.WriteElementString("sPCRemark", m_sPCRemark);
			xmlw.WriteElementString("isPCCheckRef", m_isPCCheckRef.ToString());
			xmlw.WriteElementString("isPCPrintLH", m_isPCPrintLH.ToString());
			xmlw.WriteElementString("sPCMode", m_sPCMode);
			xmlw.WriteElementString("sPCDocuTitle", m_sPCDocuTitle);
			xmlw.WriteElementString("sPCDocuRef1", m_sPCDocuRef1);
			xmlw.WriteElementString("sPCDocuRef2", m_sPCDocuRef2);
			xmlw.WriteElementString("sPCDocuRef3", m_sPCDocuRef3);
			xmlw.WriteElementString("sPCDocuRef4", m_sPCDocuRef4);
			xmlw.WriteElementString("sPCDocuRef5", m_sPCDocuRef5);
			xmlw.WriteElementString("sPCLayoutCode", m_sPCLayoutCode);
			xmlw.WriteElementString("sPCDocuProperties", m_sPCDocuProperties);
			xmlw.WriteElementString("sPCOtherProperties", m_sPCOtherProperties);
			xmlw.WriteElementString("isSAPrintLH", m_isSAPrintLH.ToString());
			xmlw.WriteElementString("isJEPrintLH", m_isJEPrintLH.ToString());
			xmlw.WriteElementString("sJELayoutCode", m_sJELayoutCode);
			xmlw.WriteElementString("sJEDocuProperties", m_sJEDocuProperties);
			xmlw.WriteElementString("sJEOtherProperties", m_sJEOtherProperties);
			xmlw.WriteElementString("isSOAPrintLH", m_isSOAPrintLH.ToString());
			xmlw.WriteElementString("sSOALayoutCode", m_sSOALayoutCode);
			xmlw.WriteElementString("sSOADocuProperties", m_sSOADocuProperties);
			xmlw.WriteElementString("sSOAOtherProperties", m_sSOAOtherProperties);
			xmlw.WriteElementString("sOtherProperties", m_sOtherProperties);
			// Integers are written as ToString text and read back with ConvertToInt32.
			xmlw.WriteElementString("iReportQtyDecimals", m_iReportQtyDecimals.ToString());
			xmlw.WriteElementString("iRecordCount", m_iRecordCount.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			// The date strings are written as stored, with no reformatting.
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			// The version is saved so a round trip keeps it; LoadFromXML parses it with
			// Convert.ToInt16.
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			// Closes Default; any enclosing elements are the caller's to close.
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Reads a node in the SaveAsXML layout back through the property setters. String elements
		/// that are empty therefore get flagged null, and bools and ints get flagged not-null.
		/// Children are looked up by name, so their order does not matter. A missing element yields
		/// null, and the InnerText access then throws NullReferenceException; properties assigned
		/// before that point keep their new values.
		/// </summary>
		public void LoadFromXML(
			XmlNode xmlData)
		{
			// A missing iDefault_id attribute gives null from the Attributes indexer and throws at
			// .Value. The key setter calls no flag method.
			iDefault_id = ConvertToInt32(xmlData.Attributes["iDefault_id"].Value);
			// The sCompanyCode setter flags it not-null even when the element is empty.
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sQORemark = xmlData["sQORemark"].InnerText;
			// Convert.ToBoolean accepts True or False in any letter case with surrounding
			// whitespace. It throws FormatException on anything else, including an empty element.
			isQOContract = System.Convert.ToBoolean(xmlData["isQOContract"].InnerText);
			isQOApproved = System.Convert.ToBoolean(xmlData["isQOApproved"].InnerText);
			isQOClose = System.Convert.ToBoolean(xmlData["isQOClose"].InnerText);
			isQOInvoice = System.Convert.ToBoolean(xmlData["isQOInvoice"].InnerText);
			isQOCheckRef = System.Convert.ToBoolean(xmlData["isQOCheckRef"].InnerText);
			isQOPrintLH = System.Convert.ToBoolean(xmlData["isQOPrintLH"].InnerText);
			sQORef = xmlData["sQORef"].InnerText;
			sQOSubject = xmlData["sQOSubject"].InnerText;
			sQODocuTitle = xmlData["sQODocuTitle"].InnerText;
			sQODocuRef1 = xmlData["sQODocuRef1"].InnerText;
			sQODocuRef2 = xmlData["sQODocuRef2"].InnerText;
			sQODocuRef3 = xmlData["sQODocuRef3"].InnerText;
			sQODocuRef4 = xmlData["sQODocuRef4"].InnerText;
			sQODocuRef5 = xmlData["sQODocuRef5"].InnerText;
			sQOLayoutCode = xmlData["sQOLayoutCode"].InnerText;
			sQODocuProperties = xmlData["sQODocuProperties"].InnerText;
			sQOOtherProperties = xmlData["sQOOtherProperties"].InnerText;
			sDORemark = xmlData["sDORemark"].InnerText;
			isDOCheckRef = System.Convert.ToBoolean(xmlData["isDOCheckRef"].InnerText);
			isDOPrintLH = System.Convert.ToBoolean(xmlData["isDOPrintLH"].InnerText);
			sDORef = xmlData["sDORef"].InnerText;
			sDOSubject = xmlData["sDOSubject"].InnerText;
			sDODocuTitle = xmlData["sDODocuTitle"].InnerText;
			sDODocuRef1 = xmlData["sDODocuRef1"].InnerText;
			sDODocuRef2 = xmlData["sDODocuRef2"].InnerText;
			sDODocuRef3 = xmlData["sDODocuRef3"].InnerText;
			sDODocuRef4 = xmlData["sDODocuRef4"].InnerText;
			sDODocuRef5 = xmlData["sDODocuRef5"].InnerText;
			sDOLayoutCode = xmlData["sDOLayoutCode"].InnerText;
			sDODocuProperties = xmlData["sDODocuProperties"].InnerText;
			sDOOtherProperties = xmlData["sDOOtherProperties"].InnerText;
			sPIRemark = xmlData["sPIRemark"].InnerText;
			isPICheckRef = System.Convert.ToBoolean(xmlData["isPICheckRef"].InnerText);
			isPIPrintLH = System.Convert.ToBoolean(xmlData["isPIPrintLH"].InnerText);
			sPIRef = xmlData["sPIRef"].InnerText;
			sPISubject = xmlData["sPISubject"].InnerText;
			sPIDocuTitle = xmlData["sPIDocuTitle"].InnerText;
			sPIDocuRef1 = xmlData["sPIDocuRef1"].InnerText;
			sPIDocuRef2 = xmlData["sPIDocuRef2"].InnerText;
			sPIDocuRef3 = xmlData["sPIDocuRef3"].InnerText;
			sPIDocuRef4 = xmlData["sPIDocuRef4"].InnerText;
			sPIDocuRef5 = xmlData["sPIDocuRef5"].InnerText;
			sPILayoutCode = xmlData["sPILayoutCode"].InnerText;
			sPIDocuProperties = xmlData["sPIDocuProperties"].InnerText;
			sPIOtherProperties = xmlData["sPIOtherProperties"].InnerText;
			sIVRemark = xmlData["sIVRemark"].InnerText;
			isIVCheckRef = System.Convert.ToBoolean(xmlData["isIVCheckRef"].InnerText);
			isIVPrintLH = System.Convert.ToBoolean(xmlData["isIVPrintLH"].InnerText);
			sIVRef = xmlData["sIVRef"].InnerText;
			sIVSubject = xmlData["sIVSubject"].InnerText;
			sIVDocuTitle = xmlData["sIVDocuTitle"].InnerText;
			sIVDocuRef1 = xmlData["sIVDocuRef1"].InnerText;
			sIVDocuRef2 = xmlData["sIVDocuRef2"].InnerText;
			sIVDocuRef3 = xmlData["sIVDocuRef3"].InnerText;
			sIVDocuRef4 = xmlData["sIVDocuRef4"].InnerText;
			sIVDocuRef5 = xmlData["sIVDocuRef5"].InnerText;
			sIVLayoutCode = xmlData["sIVLayoutCode"].InnerText;
			isIVCash = System.Convert.ToBoolean(xmlData["isIVCash"].InnerText);
			sIVMode = xmlData["sIVMode"].InnerText;
			sIVDocuProperties = xmlData["sIVDocuProperties"].InnerText;
			sIVOtherProperties = xmlData["sIVOtherProperties"].InnerText;
			sDNRemark = xmlData["sDNRemark"].InnerText;
			isDNCheckRef = System.Convert.ToBoolean(xmlData["isDNCheckRef"].InnerText);
			isDNPrintLH = System.Convert.ToBoolean(xmlData["isDNPrintLH"].InnerText);
			sDNRef = xmlData["sDNRef"].InnerText;
			sDNSubject = xmlData["sDNSubject"].InnerText;
			sDNDocuTitle = xmlData["sDNDocuTitle"].InnerText;
			sDNDocuRef1 = xmlData["sDNDocuRef1"].InnerText;
			sDNDocuRef2 = xmlData["sDNDocuRef2"].InnerText;
			sDNDocuRef3 = xmlData["sDNDocuRef3"].InnerText;
			sDNDocuRef4 = xmlData["sDNDocuRef4"].InnerText;
			sDNDocuRef5 = xmlData["sDNDocuRef5"].InnerText;
			sDNLayoutCode = xmlData["sDNLayoutCode"].InnerText;
			sDNDocuProperties = xmlData["sDNDocuProperties"].InnerText;
			sDNOtherProperties = xmlData["sDNOtherProperties"].InnerText;
			sCNRemark = xmlData["sCNRemark"].InnerText;
			isCNCheckRef = System.Convert.ToBoolean(xmlData["isCNCheckRef"].InnerText);
			isCNPrintLH = System.Convert.ToBoolean(xmlData["isCNPrintLH"].InnerText);
			sCNRef = xmlData["sCNRef"].InnerText;
			sCNSubject = xmlData["sCNSubject"].InnerText;
			sCNDocuTitle = xmlData["sCNDocuTitle"].InnerText;
			sCNDocuRef1 = xmlData["sCNDocuRef1"].InnerText;
			sCNDocuRef2 = xmlData["sCNDocuRef2"].InnerText;
			sCNDocuRef3 = xmlData["sCNDocuRef3"].InnerText;
			sCNDocuRef4 = xmlData["sCNDocuRef4"].InnerText;
			sCNDocuRef5 = xmlData["sCNDocuRef5"].InnerText;
			sCNLayoutCode = xmlData["sCNLayoutCode"].InnerText;
			sCNDocuProperties = xmlData["sCNDocuProperties"].InnerText;
			sCNOtherProperties = xmlData["sCNOtherProperties"].InnerText;
			sRVRemark = xmlData["sRVRemark"].InnerText;
			isRVCheckRef = System.Convert.ToBoolean(xmlData["isRVCheckRef"].InnerText);
			isRVPrintLH = System.Convert.ToBoolean(xmlData["isRVPrintLH"].InnerText);
			sRVMode = xmlData["sRVMode"].InnerText;
			sRVDocuTitle = xmlData["sRVDocuTitle"].InnerText;
			sRVDocuRef1 = xmlData["sRVDocuRef1"].InnerText;
			sRVDocuRef2 = xmlData["sRVDocuRef2"].InnerText;
			sRVDocuRef3 = xmlData["sRVDocuRef3"].InnerText;
			sRVDocuRef4 = xmlData["sRVDocuRef4"].InnerText;
			sRVDocuRef5 = xmlData["sRVDocuRef5"].InnerText;
			sRVLayoutCode = xmlData["sRVLayoutCode"].InnerText;
			sRVDocuProperties = xmlData["sRVDocuProperties"].InnerText;
			sRVOtherProperties = xmlData["sRVOtherProperties"].InnerText;
			sPORemark = xmlData["sPORemark"].InnerText;
			isPOContract = System.Convert.ToBoolean(xmlData["isPOContract"].InnerText);
			isPOApproved = System.Convert.ToBoolean(xmlData["isPOApproved"].InnerText);
			isPOClose = System.Convert.ToBoolean(xmlData["isPOClose"].InnerText);
			isPOInvoice = System.Convert.ToBoolean(xmlData["isPOInvoice"].InnerText);
			isPOCheckRef = System.Convert.ToBoolean(xmlData["isPOCheckRef"].InnerText);
			isPOPrintLH = System.Convert.ToBoolean(xmlData["isPOPrintLH"].InnerText);
			sPORef = xmlData["sPORef"].InnerText;
			sPOSubject = xmlData["sPOSubject"].InnerText;
			sPODocuTitle = xmlData["sPODocuTitle"].InnerText;
			sPODocuRef1 = xmlData["sPODocuRef1"].InnerText;
			sPODocuRef2 = xmlData["sPODocuRef2"].InnerText;
			sPODocuRef3 = xmlData["sPODocuRef3"].InnerText;
			sPODocuRef4 = xmlData["sPODocuRef4"].InnerText;
			sPODocuRef5 = xmlData["sPODocuRef5"].InnerText;
			sPOLayoutCode = xmlData["sPOLayoutCode"].InnerText;
			sPODocuProperties = xmlData["sPODocuProperties"].InnerText;
			sPOOtherProperties = xmlData["sPOOtherProperties"].InnerText;
			sRORemark = xmlData["sRORemark"].InnerText;
			isROCheckRef = System.Convert.ToBoolean(xmlData["isROCheckRef"].InnerText);
			isROPrintLH = System.Convert.ToBoolean(xmlData["isROPrintLH"].InnerText);
			sRORef = xmlData["sRORef"].InnerText;
			sROSubject = xmlData["sROSubject"].InnerText;
			sRODocuTitle = xmlData["sRODocuTitle"].InnerText;
			sRODocuRef1 = xmlData["sRODocuRef1"].InnerText;
			sRODocuRef2 = xmlData["sRODocuRef2"].InnerText;
			sRODocuRef3 = xmlData["sRODocuRef3"].InnerText;
			sRODocuRef4 = xmlData["sRODocuRef4"].InnerText;
			sRODocuRef5 = xmlData["sRODocuRef5"].InnerText;
			sROLayoutCode = xmlData["sROLayoutCode"].InnerText;
			sRODocuProperties = xmlData["sRODocuProperties"].InnerText;
			sROOtherProperties = xmlData["sROOtherProperties"].InnerText;
			sSIRemark = xmlData["sSIRemark"].InnerText;
			isSICheckRef = System.Convert.ToBoolean(xmlData["isSICheckRef"].InnerText);
			isSIPrintLH = System.Convert.ToBoolean(xmlData["isSIPrintLH"].InnerText);
			sSIRef = xmlData["sSIRef"].InnerText;
			sSISubject = xmlData["sSISubject"].InnerText;
			sSIDocuTitle = xmlData["sSIDocuTitle"].InnerText;
			sSIDocuRef1 = xmlData["sSIDocuRef1"].InnerText;
			sSIDocuRef2 = xmlData["sSIDocuRef2"].InnerText;
			sSIDocuRef3 = xmlData["sSIDocuRef3"].InnerText;
			sSIDocuRef4 = xmlData["sSIDocuRef4"].InnerText;
			sSIDocuRef5 = xmlData["sSIDocuRef5"].InnerText;
			sSILayoutCode = xmlData["sSILayoutCode"].InnerText;
			sSIDocuProperties = xmlData["sSIDocuProperties"].InnerText;
			sSIOtherProperties = xmlData["sSIOtherProperties"].InnerText;
			sSDRemark = xmlData["sSDRemark"].InnerText;
			isSDCheckRef = System.Convert.ToBoolean(xmlData["isSDCheckRef"].InnerText);
			isSDPrintLH = System.Convert.ToBoolean(xmlData["isSDPrintLH"].InnerText);
			sSDRef = xmlData["sSDRef"].InnerText;
			sSDSubject = xmlData["sSDSubject"].InnerText;
			sSDDocuTitle = xmlData["sSDDocuTitle"].InnerText;
			sSDDocuRef1 = xmlData["sSDDocuRef1"].InnerText;
			sSDDocuRef2 = xmlData["sSDDocuRef2"].InnerText;
			sSDDocuRef3 = xmlData["sSDDocuRef3"].InnerText;
			sSDDocuRef4 = xmlData["sSDDocuRef4"].InnerText;
			sSDDocuRef5 = xmlData["sSDDocuRef5"].InnerText;
			sSDLayoutCode = xmlData["sSDLayoutCode"].InnerText;
			sSDDocuProperties = xmlData["sSDDocuProperties"].InnerText;
			sSDOtherProperties = xmlData["sSDOtherProperties"].InnerText;
			sSCRemark = xmlData["sSCRemark"].InnerText;
			isSCCheckRef = System.Convert.ToBoolean(xmlData["isSCCheckRef"].InnerText);
			isSCPrintLH = System.Convert.ToBoolean(xmlData["isSCPrintLH"].InnerText);
			sSCRef = xmlData["sSCRef"].InnerText;
			sSCSubject = xmlData["sSCSubject"].InnerText;
			sSCDocuTitle = xmlData["sSCDocuTitle"].InnerText;
			sSCDocuRef1 = xmlData["sSCDocuRef1"].InnerText;
			sSCDocuRef2 = xmlData["sSCDocuRef2"].InnerText;
			sSCDocuRef3 = xmlData["sSCDocuRef3"].InnerText;
			sSCDocuRef4 = xmlData["sSCDocuRef4"].InnerText;
			sSCDocuRef5 = xmlData["sSCDocuRef5"].InnerText;
			sSCLayoutCode = xmlData["sSCLayoutCode"].InnerText;
			sSCDocuProperties = xmlData["sSCDocuProperties"].InnerText;
			sSCOtherProperties = xmlData["sSCOtherProperties"].InnerText;
			sPVRemark = xmlData["sPVRemark"].InnerText;
			sPVMode = xmlData["sPVMode"].InnerText;
			isPVAC = System.Convert.ToBoolean(xmlData["isPVAC"].InnerText);
			isPVBearer = System.Convert.ToBoolean(xmlData["isPVBearer"].InnerText);
			isPVRemark = System.Convert.ToBoolean(xmlData["isPVRemark"].InnerText);
			isPVCheckRef = System.Convert.ToBoolean(xmlData["isPVCheckRef"].InnerText);
			isPVPrintLH = System.Convert.ToBoolean(xmlData["isPVPrintLH"].InnerText);
			sPVDocuTitle = xmlData["sPVDocuTitle"].InnerText;
			sPVDocuRef1 = xmlData["sPVDocuRef1"].InnerText;
			sPVDocuRef2 = xmlData["sPVDocuRef2"].InnerText;
			sPVDocuRef3 = xmlData["sPVDocuRef3"].InnerText;
			sPVDocuRef4 = xmlData["sPVDocuRef4"].InnerText;
			sPVDocuRef5 = xmlData["sPVDocuRef5"].InnerText;
			sPVLayoutCode = xmlData["sPVLayoutCode"].InnerText;
			sPVDocuProperties = xmlData["sPVDocuProperties"].InnerText;
			sPVOtherProperties = xmlData["sPVOtherProperties"].InnerText;
			sPCRemark = xmlData["sPCRemark"].InnerText;
			isPCCheckRef = System.Convert.ToBoolean(xmlData["isPCCheckRef"].InnerText);
			isPCPrintLH = System.Convert.ToBoolean(xmlData["isPCPrintLH"].InnerText);
			sPCMode = xmlData["sPCMode"].InnerText;
			sPCDocuTitle = xmlData["sPCDocuTitle"].InnerText;
			sPCDocuRef1 = xmlData["sPCDocuRef1"].InnerText;
			sPCDocuRef2 = xmlData["sPCDocuRef2"].InnerText;
			sPCDocuRef3 = xmlData["sPCDocuRef3"].InnerText;
			sPCDocuRef4 = xmlData["sPCDocuRef4"].InnerText;
			sPCDocuRef5 = xmlData["sPCDocuRef5"].InnerText;
			sPCLayoutCode = xmlData["sPCLayoutCode"].InnerText;
			sPCDocuProperties = xmlData["sPCDocuProperties"].InnerText;
			sPCOtherProperties = xmlData["sPCOtherProperties"].InnerText;
			isSAPrintLH = System.Convert.ToBoolean(xmlData["isSAPrintLH"].InnerText);
			isJEPrintLH = System.Convert.ToBoolean(xmlData["isJEPrintLH"].InnerText);
			sJELayoutCode = xmlData["sJELayoutCode"].InnerText;
			sJEDocuProperties = xmlData["sJEDocuProperties"].InnerText;
			sJEOtherProperties = xmlData["sJEOtherProperties"].InnerText;
			isSOAPrintLH = System.Convert.ToBoolean(xmlData["isSOAPrintLH"].InnerText);
			sSOALayoutCode = xmlData["sSOALayoutCode"].InnerText;
			sSOADocuProperties = xmlData["sSOADocuProperties"].InnerText;
			sSOAOtherProperties = xmlData["sSOAOtherProperties"].InnerText;
			sOtherProperties = xmlData["sOtherProperties"].InnerText;
			// ConvertToInt32 turns the element text into the int columns.
			iReportQtyDecimals = ConvertToInt32(xmlData["iReportQtyDecimals"].InnerText);
			iRecordCount = ConvertToInt32(xmlData["iRecordCount"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			// Date text is assigned without parsing.
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws FormatException for empty or non-numeric text and
			// OverflowException outside -32768 to 32767.
			iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
        /// <summary>
        /// Proposes the next key as the largest stored iDefault_id plus one, so keys 3, 9 and 41
        /// give 42. On an empty table MAX yields SQL NULL, and the key is whatever ConvertToInt32
        /// returns for that, plus one.
        /// </summary>
        public int GetNewPrimaryKey()
		{
			string s = "SELECT MAX(iDefault_id) FROM jalrabexDefault";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, Connection)) + 1;
		}
        /// <summary>
        /// Same query run through tr. With no access modifier this overload is private;
        /// InsertSQL(SqlTransaction) reaches it.
        /// </summary>
        int GetNewPrimaryKey(SqlTransaction tr)
		{
			string s = "SELECT MAX(iDefault_id) FROM jalrabexDefault";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, tr)) + 1;
		}
	}
}
