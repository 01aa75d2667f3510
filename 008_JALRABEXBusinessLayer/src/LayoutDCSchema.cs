/*
 * Supplies, for a layout record, each field's name as a string and a maximum length for that
 * field, all as static read-only properties with no stored state and no required call order. Every
 * name property returns text equal to its own property name, so callers can name a field through a
 * member the compiler checks instead of a repeated literal. Each name property has a counterpart
 * with the same name plus MaxLength, listed in the same order in the second block. The fields are
 * an id, a company code, sixteen Template/Header/Footer triples keyed by two-letter prefixes, and
 * five insert, update and concurrency fields.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	// Class information/constraints

	public class LayoutDCSchema 
	{

		// Property constants

		public static string iLayout_id { get { return "iLayout_id"; } }
		/// <summary>
		/// Like every name here, the returned text matches the property name exactly, so renaming
		/// one side without the other makes them disagree.
		/// </summary>
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		/// <summary>
		/// First of sixteen prefix triples, QO through PC, each giving a Template, a Header and a
		/// Footer name; the length block repeats the same order, so a new prefix needs three
		/// entries in each block.
		/// </summary>
		public static string sQOLayoutTemplate { get { return "sQOLayoutTemplate"; } }
		public static string sQOLayoutHeader { get { return "sQOLayoutHeader"; } }
		public static string sQOLayoutFooter { get { return "sQOLayoutFooter"; } }
		public static string sDOLayoutTemplate { get { return "sDOLayoutTemplate"; } }
		public static string sDOLayoutHeader { get { return "sDOLayoutHeader"; } }
		public static string sDOLayoutFooter { get { return "sDOLayoutFooter"; } }
		public static string sPILayoutTemplate { get { return "sPILayoutTemplate"; } }
		public static string sPILayoutHeader { get { return "sPILayoutHeader"; } }
		public static string sPILayoutFooter { get { return "sPILayoutFooter"; } }
		public static string sIVLayoutTemplate { get { return "sIVLayoutTemplate"; } }
		public static string sIVLayoutHeader { get { return "sIVLayoutHeader"; } }
		public static string sIVLayoutFooter { get { return "sIVLayoutFooter"; } }
		public static string sDNLayoutTemplate { get { return "sDNLayoutTemplate"; } }
		public static string sDNLayoutHeader { get { return "sDNLayoutHeader"; } }
		public static string sDNLayoutFooter { get { return "sDNLayoutFooter"; } }
		public static string sCNLayoutTemplate { get { return "sCNLayoutTemplate"; } }
		public static string sCNLayoutHeader { get { return "sCNLayoutHeader"; } }
		public static string sCNLayoutFooter { get { return "sCNLayoutFooter"; } }
		public static string sRVLayoutTemplate { get { return "sRVLayoutTemplate"; } }
		public static string sRVLayoutHeader { get { return "sRVLayoutHeader"; } }
		public static string sRVLayoutFooter { get { return "sRVLayoutFooter"; } }
		public static string sRELayoutTemplate { get { return "sRELayoutTemplate"; } }
		public static string sRELayoutHeader { get { return "sRELayoutHeader"; } }
		public static string sRELayoutFooter { get { return "sRELayoutFooter"; } }
		public static string sPOLayoutTemplate { get { return "sPOLayoutTemplate"; } }
		public static string sPOLayoutHeader { get { return "sPOLayoutHeader"; } }
		public static string sPOLayoutFooter { get { return "sPOLayoutFooter"; } }
		public static string sROLayoutTemplate { get { return "sROLayoutTemplate"; } }
		public static string sROLayoutHeader { get { return "sROLayoutHeader"; } }
		public static string sROLayoutFooter { get { return "sROLayoutFooter"; } }
		public static string sSILayoutTemplate { get { return "sSILayoutTemplate"; } }
		public static string sSILayoutHeader { get { return "sSILayoutHeader"; } }
		public static string sSILayoutFooter { get { return "sSILayoutFooter"; } }
		public static string sSDLayoutTemplate { get { return "sSDLayoutTemplate"; } }
		public static string sSDLayoutHeader { get { return "sSDLayoutHeader"; } }
		public static string sSDLayoutFooter { get { return "sSDLayoutFooter"; } }
		public static string sSCLayoutTemplate { get { return "sSCLayoutTemplate"; } }
		public static string sSCLayoutHeader { get { return "sSCLayoutHeader"; } }
		public static string sSCLayoutFooter { get { return "sSCLayoutFooter"; } }
		public static string sPVLayoutTemplate { get { return "sPVLayoutTemplate"; } }
		public static string sPVLayoutHeader { get { return "sPVLayoutHeader"; } }
		public static string sPVLayoutFooter { get { return "sPVLayoutFooter"; } }
		public static string sPELayoutTemplate { get { return "sPELayoutTemplate"; } }
		public static string sPELayoutHeader { get { return "sPELayoutHeader"; } }
		public static string sPELayoutFooter { get { return "sPELayoutFooter"; } }
		public static string sPCLayoutTemplate { get { return "sPCLayoutTemplate"; } }
		public static string sPCLayoutHeader { get { return "sPCLayoutHeader"; } }
		public static string sPCLayoutFooter { get { return "sPCLayoutFooter"; } }
		/// <summary>
		/// The audit fields follow the triples: one pair for insertion and one pair for the last
		/// update, each an identifier and a timestamp.
		/// </summary>
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		/// <summary>
		/// Last name in the list; its length entry closes the second block.
		/// </summary>
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		// Property maximum length constants

		public static int iLayout_idMaxLength { get { return 0; } }
		/// <summary>
		/// Company codes may be at most 4 characters: a four-character code fits, while a
		/// five-character code is one over the limit.
		/// </summary>
		public static int sCompanyCodeMaxLength { get { return 4; } }
		/// <summary>
		/// Only the QO and DO templates allow 10 characters; the other fourteen templates allow 8,
		/// so a 9-character template value fits sQOLayoutTemplate but not sPILayoutTemplate.
		/// </summary>
		public static int sQOLayoutTemplateMaxLength { get { return 10; } }
		/// <summary>
		/// Every Header and Footer length is -1, the size SqlClient uses for varchar(max) and
		/// nvarchar(max) parameters, so these fields have no fixed cap here. A check such as length
		/// &gt; max would reject every non-empty value, so callers must treat -1 as a special case.
		/// </summary>
		public static int sQOLayoutHeaderMaxLength { get { return -1; } }
		public static int sQOLayoutFooterMaxLength { get { return -1; } }
		public static int sDOLayoutTemplateMaxLength { get { return 10; } }
		public static int sDOLayoutHeaderMaxLength { get { return -1; } }
		public static int sDOLayoutFooterMaxLength { get { return -1; } }
		/// <summary>
		/// From the PI prefix on, every template limit is 8, through sPCLayoutTemplateMaxLength.
		/// </summary>
		public static int sPILayoutTemplateMaxLength { get { return 8; } }
		public static int sPILayoutHeaderMaxLength { get { return -1; } }
		public static int sPILayoutFooterMaxLength { get { return -1; } }
		public static int sIVLayoutTemplateMaxLength { get { return 8; } }
		public static int sIVLayoutHeaderMaxLength { get { return -1; } }
		public static int sIVLayoutFooterMaxLength { get { return -1; } }
		public static int sDNLayoutTemplateMaxLength { get { return 8; } }
		public static int sDNLayoutHeaderMaxLength { get { return -1; } }
		public static int sDNLayoutFooterMaxLength { get { return -1; } }
		public static int sCNLayoutTemplateMaxLength { get { return 8; } }
		public static int sCNLayoutHeaderMaxLength { get { return -1; } }
		public static int sCNLayoutFooterMaxLength { get { return -1; } }
		public static int sRVLayoutTemplateMaxLength { get { return 8; } }
		public static int sRVLayoutHeaderMaxLength { get { return -1; } }
		public static int sRVLayoutFooterMaxLength { get { return -1; } }
		public static int sRELayoutTemplateMaxLength { get { return 8; } }
		public static int sRELayoutHeaderMaxLength { get { return -1; } }
		public static int sRELayoutFooterMaxLength { get { return -1; } }
		public static int sPOLayoutTemplateMaxLength { get { return 8; } }
		public static int sPOLayoutHeaderMaxLength { get { return -1; } }
		public static int sPOLayoutFooterMaxLength { get { return -1; } }
		public static int sROLayoutTemplateMaxLength { get { return 8; } }
		public static int sROLayoutHeaderMaxLength { get { return -1; } }
		public static int sROLayoutFooterMaxLength { get { return -1; } }
		public static int sSILayoutTemplateMaxLength { get { return 8; } }
		public static int sSILayoutHeaderMaxLength { get { return -1; } }
		public static int sSILayoutFooterMaxLength { get { return -1; } }
		public static int sSDLayoutTemplateMaxLength { get { return 8; } }
		public static int sSDLayoutHeaderMaxLength { get { return -1; } }
		public static int sSDLayoutFooterMaxLength { get { return -1; } }
		public static int sSCLayoutTemplateMaxLength { get { return 8; } }
		public static int sSCLayoutHeaderMaxLength { get { return -1; } }
		public static int sSCLayoutFooterMaxLength { get { return -1; } }
		public static int sPVLayoutTemplateMaxLength { get { return 8; } }
		public static int sPVLayoutHeaderMaxLength { get { return -1; } }
		public static int sPVLayoutFooterMaxLength { get { return -1; } }
		public static int sPELayoutTemplateMaxLength { get { return 8; } }
		public static int sPELayoutHeaderMaxLength { get { return -1; } }
		public static int sPELayoutFooterMaxLength { get { return -1; } }
		public static int sPCLayoutTemplateMaxLength { get { return 8; } }
		public static int sPCLayoutHeaderMaxLength { get { return -1; } }
		/// <summary>
		/// The last Header or Footer entry; all thirty-two of them return -1.
		/// </summary>
		public static int sPCLayoutFooterMaxLength { get { return -1; } }
		/// <summary>
		/// Both user identifier fields, insert and last update, share a limit of 50 characters.
		/// </summary>
		public static int sInsert_idMaxLength { get { return 50; } }
		/// <summary>
		/// The two timestamp fields, like iLayout_id and iConcurrency_id, return 0. A string check
		/// against 0 would pass only an empty value, so 0 here cannot be applied as a real text
		/// limit.
		/// </summary>
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		/// <summary>
		/// The concurrency entry also returns 0, ending the list that mirrors the name block one
		/// for one.
		/// </summary>
		public static int iConcurrency_idMaxLength { get { return 0; } }
	}
}
