/*
 * Exposes the jalrabexCompany schema as static read-only properties: one group returns each
 * column's name, and a matching group of ...MaxLength properties returns its size. The name
 * strings are the bracketed column names in Company.CreateTableSQL, and the text lengths equal the
 * nvarchar sizes declared there. The class holds no state. Any change to the table definition
 * needs the same change here, or the two will disagree.
 */
namespace JALRABEX.BusinessLayer
{
	public class CompanyDCSchema
	{
		/// <summary>
		/// Primary key column of the table, declared int NOT NULL.
		/// </summary>
		public static string iCompany_id
		{
			get
			{
				return "iCompany_id";
			}
		}

		/// <summary>
		/// This column carries the UNIQUE constraint IX_jalrabexCompany, so duplicate codes are
		/// rejected by the database.
		/// </summary>
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}

		public static string sCompanyName
		{
			get
			{
				return "sCompanyName";
			}
		}

		public static string sCompanyAddr1
		{
			get
			{
				return "sCompanyAddr1";
			}
		}

		public static string sCompanyAddr2
		{
			get
			{
				return "sCompanyAddr2";
			}
		}

		public static string sCompanyAddr3
		{
			get
			{
				return "sCompanyAddr3";
			}
		}

		public static string sCompanyContact
		{
			get
			{
				return "sCompanyContact";
			}
		}

		public static string sCompanyFax
		{
			get
			{
				return "sCompanyFax";
			}
		}

		public static string sCompanyEmail
		{
			get
			{
				return "sCompanyEmail";
			}
		}

		public static string sCompanyWebsite
		{
			get
			{
				return "sCompanyWebsite";
			}
		}

		public static string sCompanyRegNum
		{
			get
			{
				return "sCompanyRegNum";
			}
		}

		/// <summary>
		/// Maps to a bit NOT NULL column, so an insert must always supply a value.
		/// </summary>
		public static string isCompanyGstRegistered
		{
			get
			{
				return "isCompanyGstRegistered";
			}
		}

		public static string sCompanyGstNum
		{
			get
			{
				return "sCompanyGstNum";
			}
		}

		/// <summary>
		/// Both currency columns are foreign keys to jalrabexCurrency.sCurrencyCode. sCurrencyAcc
		/// is NOT NULL, while sCurrencyGst (below) allows NULL.
		/// </summary>
		public static string sCurrencyAcc
		{
			get
			{
				return "sCurrencyAcc";
			}
		}

		public static string sCurrencyGst
		{
			get
			{
				return "sCurrencyGst";
			}
		}

		/// <summary>
		/// sChartExchange and sChartAdjustment reference jalrabexChart.sChartCode. Of the two, only
		/// sChartExchange is NOT NULL.
		/// </summary>
		public static string sChartExchange
		{
			get
			{
				return "sChartExchange";
			}
		}

		/// <summary>
		/// sChartExchangeTax gets no foreign key, even though its size matches the chart code
		/// columns.
		/// </summary>
		public static string sChartExchangeTax
		{
			get
			{
				return "sChartExchangeTax";
			}
		}

		public static string sChartAdjustment
		{
			get
			{
				return "sChartAdjustment";
			}
		}

		public static string sCompanyDateFormat
		{
			get
			{
				return "sCompanyDateFormat";
			}
		}

		public static string dtDateStart
		{
			get
			{
				return "dtDateStart";
			}
		}

		public static string dtDateEnd
		{
			get
			{
				return "dtDateEnd";
			}
		}

		/// <summary>
		/// Backed by an ntext column, which has no declared length.
		/// </summary>
		public static string sOtherProperties
		{
			get
			{
				return "sOtherProperties";
			}
		}

		/// <summary>
		/// This and the next three properties name audit columns. All four are nullable in the
		/// table.
		/// </summary>
		public static string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}

		public static string dtInsert_dt
		{
			get
			{
				return "dtInsert_dt";
			}
		}

		public static string sLastUpdate_id
		{
			get
			{
				return "sLastUpdate_id";
			}
		}

		public static string dtLastUpdate_dt
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}

		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}

		/// <summary>
		/// Returns 0 because the column is int, not text. The same 0 is used for the bit, datetime
		/// and smallint columns.
		/// </summary>
		public static int iCompany_idMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Equals nvarchar(4), so the longest company code the column stores is 4 characters.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}

		public static int sCompanyNameMaxLength
		{
			get
			{
				return 200;
			}
		}

		public static int sCompanyAddr1MaxLength
		{
			get
			{
				return 200;
			}
		}

		public static int sCompanyAddr2MaxLength
		{
			get
			{
				return 200;
			}
		}

		public static int sCompanyAddr3MaxLength
		{
			get
			{
				return 200;
			}
		}

		public static int sCompanyContactMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sCompanyFaxMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sCompanyEmailMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sCompanyWebsiteMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sCompanyRegNumMaxLength
		{
			get
			{
				return 20;
			}
		}

		public static int isCompanyGstRegisteredMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sCompanyGstNumMaxLength
		{
			get
			{
				return 20;
			}
		}

		/// <summary>
		/// A length of 3 matches nvarchar(3) on sCurrencyAcc, and any value longer than that can
		/// never match a jalrabexCurrency code.
		/// </summary>
		public static int sCurrencyAccMaxLength
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// Optional GST currency. It has the same 3-character size as sCurrencyAcc and references
		/// the same key column.
		/// </summary>
		public static int sCurrencyGstMaxLength
		{
			get
			{
				return 3;
			}
		}

		public static int sChartExchangeMaxLength
		{
			get
			{
				return 20;
			}
		}

		public static int sChartExchangeTaxMaxLength
		{
			get
			{
				return 20;
			}
		}

		public static int sChartAdjustmentMaxLength
		{
			get
			{
				return 20;
			}
		}

		public static int sCompanyDateFormatMaxLength
		{
			get
			{
				return 30;
			}
		}

		public static int dtDateStartMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int dtDateEndMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// -1 is the only negative size in the class and marks the ntext column, in contrast with
		/// the 0 used for columns that are not text.
		/// </summary>
		public static int sOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sInsert_idMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int dtInsert_dtMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns 0 because the column is a smallint.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return 0;
			}
		}
	}
}
