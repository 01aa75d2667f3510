/*
 * Holds a fixed catalogue of string keys and their length limits for a set of per-company
 * defaults, grouped by two-letter and three-letter prefixes such as QO, DO, PI, IV and SOA. Every
 * member is a static read-only property that builds nothing and keeps no state, so values can be
 * read in any order and from any thread. The first region maps each field to a key whose text
 * equals the property's own name. The second region gives the same fields, in the same order, an
 * integer limit under the name plus "MaxLength". Callers are expected to read a key and its limit
 * together.
 */
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// The class has no instance members or constructor logic, so creating an instance gives
	/// nothing beyond what the static properties already return; access it through the type name.
	/// </summary>
	public class DefaultDCSchema
	{

		#region Public Properties

		/// <summary>
		/// Starts the key region. Each getter returns a string literal, so two reads of the same
		/// property always yield equal strings and no allocation or lookup happens on access.
		/// </summary>
		public static string iDefault_id
		{
			get
			{
				// The returned text, not the property name, is the key callers see. Renaming the
				// property leaves this value alone, and editing this literal changes the key for
				// every caller even though the C# name stays the same.
				return "iDefault_id";
			}
		}

		/// <summary>
		/// A company-wide key set apart from the prefixed groups. Its limit of 4 in the MaxLength
		/// region is the smallest positive limit in the class.
		/// </summary>
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}

		/// <summary>
		/// Begins the QO group. Most prefix groups that follow repeat the same shape: Remark,
		/// CheckRef and PrintLH flags, Ref, Subject, DocuTitle, DocuRef1 to DocuRef5, LayoutCode,
		/// DocuProperties and OtherProperties. A few groups add or drop members, as noted where
		/// they start.
		/// </summary>
		public static string sQORemark
		{
			get
			{
				return "sQORemark";
			}
		}

		/// <summary>
		/// The four flags Contract, Approved, Close and Invoice appear only in the QO group and the
		/// PO group. No other prefix declares them, so code that loops over all prefixes cannot
		/// assume these keys exist for each one.
		/// </summary>
		public static string isQOContract
		{
			get
			{
				return "isQOContract";
			}
		}

		public static string isQOApproved
		{
			get
			{
				return "isQOApproved";
			}
		}

		public static string isQOClose
		{
			get
			{
				return "isQOClose";
			}
		}

		public static string isQOInvoice
		{
			get
			{
				return "isQOInvoice";
			}
		}

		/// <summary>
		/// CheckRef and PrintLH flags appear in every document group from QO through PC. SA has
		/// only PrintLH, and JE and SOA have PrintLH with no CheckRef. Their names begin with is,
		/// and each one pairs with a limit of 0.
		/// </summary>
		public static string isQOCheckRef
		{
			get
			{
				return "isQOCheckRef";
			}
		}

		public static string isQOPrintLH
		{
			get
			{
				return "isQOPrintLH";
			}
		}

		/// <summary>
		/// Ref and Subject are present in QO, DO, PI, IV, DN, CN, PO, RO, SI, SD and SC. RV, PV and
		/// PC have neither, so a lookup of a key such as sRVRef fails to compile rather than
		/// returning a value.
		/// </summary>
		public static string sQORef
		{
			get
			{
				return "sQORef";
			}
		}

		public static string sQOSubject
		{
			get
			{
				return "sQOSubject";
			}
		}

		public static string sQODocuTitle
		{
			get
			{
				return "sQODocuTitle";
			}
		}

		/// <summary>
		/// The five numbered reference keys differ only in the final digit. They share one limit of
		/// 50, so a change to one limit is not carried over to the other four.
		/// </summary>
		public static string sQODocuRef1
		{
			get
			{
				return "sQODocuRef1";
			}
		}

		public static string sQODocuRef2
		{
			get
			{
				return "sQODocuRef2";
			}
		}

		public static string sQODocuRef3
		{
			get
			{
				return "sQODocuRef3";
			}
		}

		public static string sQODocuRef4
		{
			get
			{
				return "sQODocuRef4";
			}
		}

		public static string sQODocuRef5
		{
			get
			{
				return "sQODocuRef5";
			}
		}

		/// <summary>
		/// LayoutCode is present in every group except SA. Each one has a limit of 10, the same as
		/// the Mode keys.
		/// </summary>
		public static string sQOLayoutCode
		{
			get
			{
				return "sQOLayoutCode";
			}
		}

		/// <summary>
		/// DocuProperties and OtherProperties close most groups. They are the only keys, along with
		/// sOtherProperties, whose limit is -1 rather than a positive count.
		/// </summary>
		public static string sQODocuProperties
		{
			get
			{
				return "sQODocuProperties";
			}
		}

		public static string sQOOtherProperties
		{
			get
			{
				return "sQOOtherProperties";
			}
		}

		/// <summary>
		/// DO group. It has the standard shape without the four extra flags that QO and PO carry.
		/// </summary>
		public static string sDORemark
		{
			get
			{
				return "sDORemark";
			}
		}

		public static string isDOCheckRef
		{
			get
			{
				return "isDOCheckRef";
			}
		}

		public static string isDOPrintLH
		{
			get
			{
				return "isDOPrintLH";
			}
		}

		public static string sDORef
		{
			get
			{
				return "sDORef";
			}
		}

		public static string sDOSubject
		{
			get
			{
				return "sDOSubject";
			}
		}

		public static string sDODocuTitle
		{
			get
			{
				return "sDODocuTitle";
			}
		}

		public static string sDODocuRef1
		{
			get
			{
				return "sDODocuRef1";
			}
		}

		public static string sDODocuRef2
		{
			get
			{
				return "sDODocuRef2";
			}
		}

		public static string sDODocuRef3
		{
			get
			{
				return "sDODocuRef3";
			}
		}

		public static string sDODocuRef4
		{
			get
			{
				return "sDODocuRef4";
			}
		}

		public static string sDODocuRef5
		{
			get
			{
				return "sDODocuRef5";
			}
		}

		public static string sDOLayoutCode
		{
			get
			{
				return "sDOLayoutCode";
			}
		}

		public static string sDODocuProperties
		{
			get
			{
				return "sDODocuProperties";
			}
		}

		public static string sDOOtherProperties
		{
			get
			{
				return "sDOOtherProperties";
			}
		}

		/// <summary>
		/// PI group, with the standard shape. Its members and limits mirror the DO group one for
		/// one.
		/// </summary>
		public static string sPIRemark
		{
			get
			{
				return "sPIRemark";
			}
		}

		public static string isPICheckRef
		{
			get
			{
				return "isPICheckRef";
			}
		}

		public static string isPIPrintLH
		{
			get
			{
				return "isPIPrintLH";
			}
		}

		public static string sPIRef
		{
			get
			{
				return "sPIRef";
			}
		}

		public static string sPISubject
		{
			get
			{
				return "sPISubject";
			}
		}

		public static string sPIDocuTitle
		{
			get
			{
				return "sPIDocuTitle";
			}
		}

		public static string sPIDocuRef1
		{
			get
			{
				return "sPIDocuRef1";
			}
		}

		public static string sPIDocuRef2
		{
			get
			{
				return "sPIDocuRef2";
			}
		}

		public static string sPIDocuRef3
		{
			get
			{
				return "sPIDocuRef3";
			}
		}

		public static string sPIDocuRef4
		{
			get
			{
				return "sPIDocuRef4";
			}
		}

		public static string sPIDocuRef5
		{
			get
			{
				return "sPIDocuRef5";
			}
		}

		public static string sPILayoutCode
		{
			get
			{
				return "sPILayoutCode";
			}
		}

		public static string sPIDocuProperties
		{
			get
			{
				return "sPIDocuProperties";
			}
		}

		public static string sPIOtherProperties
		{
			get
			{
				return "sPIOtherProperties";
			}
		}

		/// <summary>
		/// IV group. It has the standard shape plus two members, isIVCash and sIVMode, placed after
		/// sIVLayoutCode rather than grouped with the other flags.
		/// </summary>
		public static string sIVRemark
		{
			get
			{
				return "sIVRemark";
			}
		}

		public static string isIVCheckRef
		{
			get
			{
				return "isIVCheckRef";
			}
		}

		public static string isIVPrintLH
		{
			get
			{
				return "isIVPrintLH";
			}
		}

		public static string sIVRef
		{
			get
			{
				return "sIVRef";
			}
		}

		public static string sIVSubject
		{
			get
			{
				return "sIVSubject";
			}
		}

		public static string sIVDocuTitle
		{
			get
			{
				return "sIVDocuTitle";
			}
		}

		public static string sIVDocuRef1
		{
			get
			{
				return "sIVDocuRef1";
			}
		}

		public static string sIVDocuRef2
		{
			get
			{
				return "sIVDocuRef2";
			}
		}

		public static string sIVDocuRef3
		{
			get
			{
				return "sIVDocuRef3";
			}
		}

		public static string sIVDocuRef4
		{
			get
			{
				return "sIVDocuRef4";
			}
		}

		public static string sIVDocuRef5
		{
			get
			{
				return "sIVDocuRef5";
			}
		}

		public static string sIVLayoutCode
		{
			get
			{
				return "sIVLayoutCode";
			}
		}

		/// <summary>
		/// This flag is found only in the IV group. Its limit is 0, like every other name beginning
		/// with is.
		/// </summary>
		public static string isIVCash
		{
			get
			{
				return "isIVCash";
			}
		}

		/// <summary>
		/// Mode keys exist for IV, RV, PV and PC only. Each one carries a limit of 10.
		/// </summary>
		public static string sIVMode
		{
			get
			{
				return "sIVMode";
			}
		}

		public static string sIVDocuProperties
		{
			get
			{
				return "sIVDocuProperties";
			}
		}

		public static string sIVOtherProperties
		{
			get
			{
				return "sIVOtherProperties";
			}
		}

		/// <summary>
		/// DN group, with the standard shape. Its limits are the same as those of DO and PI.
		/// </summary>
		public static string sDNRemark
		{
			get
			{
				return "sDNRemark";
			}
		}

		public static string isDNCheckRef
		{
			get
			{
				return "isDNCheckRef";
			}
		}

		public static string isDNPrintLH
		{
			get
			{
				return "isDNPrintLH";
			}
		}

		public static string sDNRef
		{
			get
			{
				return "sDNRef";
			}
		}

		public static string sDNSubject
		{
			get
			{
				return "sDNSubject";
			}
		}

		public static string sDNDocuTitle
		{
			get
			{
				return "sDNDocuTitle";
			}
		}

		public static string sDNDocuRef1
		{
			get
			{
				return "sDNDocuRef1";
			}
		}

		public static string sDNDocuRef2
		{
			get
			{
				return "sDNDocuRef2";
			}
		}

		public static string sDNDocuRef3
		{
			get
			{
				return "sDNDocuRef3";
			}
		}

		public static string sDNDocuRef4
		{
			get
			{
				return "sDNDocuRef4";
			}
		}

		public static string sDNDocuRef5
		{
			get
			{
				return "sDNDocuRef5";
			}
		}

		public static string sDNLayoutCode
		{
			get
			{
				return "sDNLayoutCode";
			}
		}

		public static string sDNDocuProperties
		{
			get
			{
				return "sDNDocuProperties";
			}
		}

		public static string sDNOtherProperties
		{
			get
			{
				return "sDNOtherProperties";
			}
		}

		/// <summary>
		/// CN group, with the standard shape. It follows the same order as the DN group directly
		/// above.
		/// </summary>
		public static string sCNRemark
		{
			get
			{
				return "sCNRemark";
			}
		}

		public static string isCNCheckRef
		{
			get
			{
				return "isCNCheckRef";
			}
		}

		public static string isCNPrintLH
		{
			get
			{
				return "isCNPrintLH";
			}
		}

		public static string sCNRef
		{
			get
			{
				return "sCNRef";
			}
		}

		public static string sCNSubject
		{
			get
			{
				return "sCNSubject";
			}
		}

		public static string sCNDocuTitle
		{
			get
			{
				return "sCNDocuTitle";
			}
		}

		public static string sCNDocuRef1
		{
			get
			{
				return "sCNDocuRef1";
			}
		}

		public static string sCNDocuRef2
		{
			get
			{
				return "sCNDocuRef2";
			}
		}

		public static string sCNDocuRef3
		{
			get
			{
				return "sCNDocuRef3";
			}
		}

		public static string sCNDocuRef4
		{
			get
			{
				return "sCNDocuRef4";
			}
		}

		public static string sCNDocuRef5
		{
			get
			{
				return "sCNDocuRef5";
			}
		}

		public static string sCNLayoutCode
		{
			get
			{
				return "sCNLayoutCode";
			}
		}

		public static string sCNDocuProperties
		{
			get
			{
				return "sCNDocuProperties";
			}
		}

		public static string sCNOtherProperties
		{
			get
			{
				return "sCNOtherProperties";
			}
		}

		/// <summary>
		/// RV group. It has no Ref or Subject key and places sRVMode between the PrintLH flag and
		/// the DocuTitle key.
		/// </summary>
		public static string sRVRemark
		{
			get
			{
				return "sRVRemark";
			}
		}

		public static string isRVCheckRef
		{
			get
			{
				return "isRVCheckRef";
			}
		}

		public static string isRVPrintLH
		{
			get
			{
				return "isRVPrintLH";
			}
		}

		/// <summary>
		/// In the RV group this key takes the position that Ref and Subject hold in the standard
		/// groups. Its limit is 10.
		/// </summary>
		public static string sRVMode
		{
			get
			{
				return "sRVMode";
			}
		}

		public static string sRVDocuTitle
		{
			get
			{
				return "sRVDocuTitle";
			}
		}

		public static string sRVDocuRef1
		{
			get
			{
				return "sRVDocuRef1";
			}
		}

		public static string sRVDocuRef2
		{
			get
			{
				return "sRVDocuRef2";
			}
		}

		public static string sRVDocuRef3
		{
			get
			{
				return "sRVDocuRef3";
			}
		}

		public static string sRVDocuRef4
		{
			get
			{
				return "sRVDocuRef4";
			}
		}

		public static string sRVDocuRef5
		{
			get
			{
				return "sRVDocuRef5";
			}
		}

		public static string sRVLayoutCode
		{
			get
			{
				return "sRVLayoutCode";
			}
		}

		public static string sRVDocuProperties
		{
			get
			{
				return "sRVDocuProperties";
			}
		}

		public static string sRVOtherProperties
		{
			get
			{
				return "sRVOtherProperties";
			}
		}

		/// <summary>
		/// PO group. Like QO, it carries the Contract, Approved, Close and Invoice flags before
		/// CheckRef and PrintLH.
		/// </summary>
		public static string sPORemark
		{
			get
			{
				return "sPORemark";
			}
		}

		/// <summary>
		/// This key matches isQOContract apart from the prefix. The two are separate strings, so
		/// setting one has no effect on the other.
		/// </summary>
		public static string isPOContract
		{
			get
			{
				return "isPOContract";
			}
		}

		public static string isPOApproved
		{
			get
			{
				return "isPOApproved";
			}
		}

		public static string isPOClose
		{
			get
			{
				return "isPOClose";
			}
		}

		public static string isPOInvoice
		{
			get
			{
				return "isPOInvoice";
			}
		}

		public static string isPOCheckRef
		{
			get
			{
				return "isPOCheckRef";
			}
		}

		public static string isPOPrintLH
		{
			get
			{
				return "isPOPrintLH";
			}
		}

		public static string sPORef
		{
			get
			{
				return "sPORef";
			}
		}

		public static string sPOSubject
		{
			get
			{
				return "sPOSubject";
			}
		}

		public static string sPODocuTitle
		{
			get
			{
				return "sPODocuTitle";
			}
		}

		public static string sPODocuRef1
		{
			get
			{
				return "sPODocuRef1";
			}
		}

		public static string sPODocuRef2
		{
			get
			{
				return "sPODocuRef2";
			}
		}

		public static string sPODocuRef3
		{
			get
			{
				return "sPODocuRef3";
			}
		}

		public static string sPODocuRef4
		{
			get
			{
				return "sPODocuRef4";
			}
		}

		public static string sPODocuRef5
		{
			get
			{
				return "sPODocuRef5";
			}
		}

		public static string sPOLayoutCode
		{
			get
			{
				return "sPOLayoutCode";
			}
		}

		public static string sPODocuProperties
		{
			get
			{
				return "sPODocuProperties";
			}
		}

		public static string sPOOtherProperties
		{
			get
			{
				return "sPOOtherProperties";
			}
		}

		/// <summary>
		/// RO group, with the standard shape.
		/// </summary>
		public static string sRORemark
		{
			get
			{
				return "sRORemark";
			}
		}

		public static string isROCheckRef
		{
			get
			{
				return "isROCheckRef";
			}
		}

		public static string isROPrintLH
		{
			get
			{
				return "isROPrintLH";
			}
		}

		public static string sRORef
		{
			get
			{
				return "sRORef";
			}
		}

		public static string sROSubject
		{
			get
			{
				return "sROSubject";
			}
		}

		public static string sRODocuTitle
		{
			get
			{
				return "sRODocuTitle";
			}
		}

		public static string sRODocuRef1
		{
			get
			{
				return "sRODocuRef1";
			}
		}

		public static string sRODocuRef2
		{
			get
			{
				return "sRODocuRef2";
			}
		}

		public static string sRODocuRef3
		{
			get
			{
				return "sRODocuRef3";
			}
		}

		public static string sRODocuRef4
		{
			get
			{
				return "sRODocuRef4";
			}
		}

		public static string sRODocuRef5
		{
			get
			{
				return "sRODocuRef5";
			}
		}

		public static string sROLayoutCode
		{
			get
			{
				return "sROLayoutCode";
			}
		}

		public static string sRODocuProperties
		{
			get
			{
				return "sRODocuProperties";
			}
		}

		public static string sROOtherProperties
		{
			get
			{
				return "sROOtherProperties";
			}
		}

		/// <summary>
		/// SI group, with the standard shape.
		/// </summary>
		public static string sSIRemark
		{
			get
			{
				return "sSIRemark";
			}
		}

		public static string isSICheckRef
		{
			get
			{
				return "isSICheckRef";
			}
		}

		public static string isSIPrintLH
		{
			get
			{
				return "isSIPrintLH";
			}
		}

		public static string sSIRef
		{
			get
			{
				return "sSIRef";
			}
		}

		public static string sSISubject
		{
			get
			{
				return "sSISubject";
			}
		}

		public static string sSIDocuTitle
		{
			get
			{
				return "sSIDocuTitle";
			}
		}

		public static string sSIDocuRef1
		{
			get
			{
				return "sSIDocuRef1";
			}
		}

		public static string sSIDocuRef2
		{
			get
			{
				return "sSIDocuRef2";
			}
		}

		public static string sSIDocuRef3
		{
			get
			{
				return "sSIDocuRef3";
			}
		}

		public static string sSIDocuRef4
		{
			get
			{
				return "sSIDocuRef4";
			}
		}

		public static string sSIDocuRef5
		{
			get
			{
				return "sSIDocuRef5";
			}
		}

		public static string sSILayoutCode
		{
			get
			{
				return "sSILayoutCode";
			}
		}

		public static string sSIDocuProperties
		{
			get
			{
				return "sSIDocuProperties";
			}
		}

		public static string sSIOtherProperties
		{
			get
			{
				return "sSIOtherProperties";
			}
		}

		/// <summary>
		/// SD group, with the standard shape.
		/// </summary>
		public static string sSDRemark
		{
			get
			{
				return "sSDRemark";
			}
		}

		public static string isSDCheckRef
		{
			get
			{
				return "isSDCheckRef";
			}
		}

		public static string isSDPrintLH
		{
			get
			{
				return "isSDPrintLH";
			}
		}

		public static string sSDRef
		{
			get
			{
				return "sSDRef";
			}
		}

		public static string sSDSubject
		{
			get
			{
				return "sSDSubject";
			}
		}

		public static string sSDDocuTitle
		{
			get
			{
				return "sSDDocuTitle";
			}
		}

		public static string sSDDocuRef1
		{
			get
			{
				return "sSDDocuRef1";
			}
		}

		public static string sSDDocuRef2
		{
			get
			{
				return "sSDDocuRef2";
			}
		}

		public static string sSDDocuRef3
		{
			get
			{
				return "sSDDocuRef3";
			}
		}

		public static string sSDDocuRef4
		{
			get
			{
				return "sSDDocuRef4";
			}
		}

		public static string sSDDocuRef5
		{
			get
			{
				return "sSDDocuRef5";
			}
		}

		public static string sSDLayoutCode
		{
			get
			{
				return "sSDLayoutCode";
			}
		}

		public static string sSDDocuProperties
		{
			get
			{
				return "sSDDocuProperties";
			}
		}

		public static string sSDOtherProperties
		{
			get
			{
				return "sSDOtherProperties";
			}
		}

		/// <summary>
		/// SC group, with the standard shape. It is the last group that has Ref and Subject keys.
		/// </summary>
		public static string sSCRemark
		{
			get
			{
				return "sSCRemark";
			}
		}

		public static string isSCCheckRef
		{
			get
			{
				return "isSCCheckRef";
			}
		}

		public static string isSCPrintLH
		{
			get
			{
				return "isSCPrintLH";
			}
		}

		public static string sSCRef
		{
			get
			{
				return "sSCRef";
			}
		}

		public static string sSCSubject
		{
			get
			{
				return "sSCSubject";
			}
		}

		public static string sSCDocuTitle
		{
			get
			{
				return "sSCDocuTitle";
			}
		}

		public static string sSCDocuRef1
		{
			get
			{
				return "sSCDocuRef1";
			}
		}

		public static string sSCDocuRef2
		{
			get
			{
				return "sSCDocuRef2";
			}
		}

		public static string sSCDocuRef3
		{
			get
			{
				return "sSCDocuRef3";
			}
		}

		public static string sSCDocuRef4
		{
			get
			{
				return "sSCDocuRef4";
			}
		}

		public static string sSCDocuRef5
		{
			get
			{
				return "sSCDocuRef5";
			}
		}

		public static string sSCLayoutCode
		{
			get
			{
				return "sSCLayoutCode";
			}
		}

		public static string sSCDocuProperties
		{
			get
			{
				return "sSCDocuProperties";
			}
		}

		public static string sSCOtherProperties
		{
			get
			{
				return "sSCOtherProperties";
			}
		}

		/// <summary>
		/// PV group. It has the most irregular layout: Remark, Mode, three extra flags (AC, Bearer,
		/// Remark), CheckRef and PrintLH, then DocuTitle onward, with no Ref or Subject.
		/// </summary>
		public static string sPVRemark
		{
			get
			{
				return "sPVRemark";
			}
		}

		public static string sPVMode
		{
			get
			{
				return "sPVMode";
			}
		}

		/// <summary>
		/// The AC and Bearer flags are declared only for the PV group. Both have a limit of 0.
		/// </summary>
		public static string isPVAC
		{
			get
			{
				return "isPVAC";
			}
		}

		public static string isPVBearer
		{
			get
			{
				return "isPVBearer";
			}
		}

		/// <summary>
		/// This key differs from sPVRemark only by its prefix. isPVRemark has a limit of 0 while
		/// sPVRemark has 4000, so mixing the two up would pair a flag key with a text limit.
		/// </summary>
		public static string isPVRemark
		{
			get
			{
				return "isPVRemark";
			}
		}

		public static string isPVCheckRef
		{
			get
			{
				return "isPVCheckRef";
			}
		}

		public static string isPVPrintLH
		{
			get
			{
				return "isPVPrintLH";
			}
		}

		public static string sPVDocuTitle
		{
			get
			{
				return "sPVDocuTitle";
			}
		}

		public static string sPVDocuRef1
		{
			get
			{
				return "sPVDocuRef1";
			}
		}

		public static string sPVDocuRef2
		{
			get
			{
				return "sPVDocuRef2";
			}
		}

		public static string sPVDocuRef3
		{
			get
			{
				return "sPVDocuRef3";
			}
		}

		public static string sPVDocuRef4
		{
			get
			{
				return "sPVDocuRef4";
			}
		}

		public static string sPVDocuRef5
		{
			get
			{
				return "sPVDocuRef5";
			}
		}

		public static string sPVLayoutCode
		{
			get
			{
				return "sPVLayoutCode";
			}
		}

		public static string sPVDocuProperties
		{
			get
			{
				return "sPVDocuProperties";
			}
		}

		public static string sPVOtherProperties
		{
			get
			{
				return "sPVOtherProperties";
			}
		}

		/// <summary>
		/// PC group. Like RV, it has no Ref or Subject and puts sPCMode after PrintLH.
		/// </summary>
		public static string sPCRemark
		{
			get
			{
				return "sPCRemark";
			}
		}

		public static string isPCCheckRef
		{
			get
			{
				return "isPCCheckRef";
			}
		}

		public static string isPCPrintLH
		{
			get
			{
				return "isPCPrintLH";
			}
		}

		public static string sPCMode
		{
			get
			{
				return "sPCMode";
			}
		}

		public static string sPCDocuTitle
		{
			get
			{
				return "sPCDocuTitle";
			}
		}

		public static string sPCDocuRef1
		{
			get
			{
				return "sPCDocuRef1";
			}
		}

		public static string sPCDocuRef2
		{
			get
			{
				return "sPCDocuRef2";
			}
		}

		public static string sPCDocuRef3
		{
			get
			{
				return "sPCDocuRef3";
			}
		}

		public static string sPCDocuRef4
		{
			get
			{
				return "sPCDocuRef4";
			}
		}

		public static string sPCDocuRef5
		{
			get
			{
				return "sPCDocuRef5";
			}
		}

		public static string sPCLayoutCode
		{
			get
			{
				return "sPCLayoutCode";
			}
		}

		public static string sPCDocuProperties
		{
			get
			{
				return "sPCDocuProperties";
			}
		}

		public static string sPCOtherProperties
		{
			get
			{
				return "sPCOtherProperties";
			}
		}

		/// <summary>
		/// SA has this single key and no Remark, LayoutCode or properties keys.
		/// </summary>
		public static string isSAPrintLH
		{
			get
			{
				return "isSAPrintLH";
			}
		}

		/// <summary>
		/// JE group. It holds only PrintLH, LayoutCode, DocuProperties and OtherProperties, with no
		/// Remark, CheckRef, DocuTitle or DocuRef keys.
		/// </summary>
		public static string isJEPrintLH
		{
			get
			{
				return "isJEPrintLH";
			}
		}

		public static string sJELayoutCode
		{
			get
			{
				return "sJELayoutCode";
			}
		}

		public static string sJEDocuProperties
		{
			get
			{
				return "sJEDocuProperties";
			}
		}

		public static string sJEOtherProperties
		{
			get
			{
				return "sJEOtherProperties";
			}
		}

		/// <summary>
		/// SOA group. It has the same four-member shape as JE, with a three-letter prefix.
		/// </summary>
		public static string isSOAPrintLH
		{
			get
			{
				return "isSOAPrintLH";
			}
		}

		public static string sSOALayoutCode
		{
			get
			{
				return "sSOALayoutCode";
			}
		}

		public static string sSOADocuProperties
		{
			get
			{
				return "sSOADocuProperties";
			}
		}

		public static string sSOAOtherProperties
		{
			get
			{
				return "sSOAOtherProperties";
			}
		}

		/// <summary>
		/// This is an OtherProperties key with no group prefix, separate from the per-group
		/// OtherProperties keys above. It shares their limit of -1.
		/// </summary>
		public static string sOtherProperties
		{
			get
			{
				return "sOtherProperties";
			}
		}

		/// <summary>
		/// A key beginning with i and not tied to any prefix group. Its limit of 0 matches the
		/// other i-named keys.
		/// </summary>
		public static string iReportQtyDecimals
		{
			get
			{
				return "iReportQtyDecimals";
			}
		}

		/// <summary>
		/// Another unprefixed i-named key with a limit of 0. The name suggests a count, but nothing
		/// in this class computes or stores one; it only returns the key.
		/// </summary>
		public static string iRecordCount
		{
			get
			{
				return "iRecordCount";
			}
		}

		/// <summary>
		/// The two s-named keys in this trailing block have limits of 50. The dt-named keys next to
		/// them have limits of 0.
		/// </summary>
		public static string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}

		/// <summary>
		/// Keys beginning with dt appear only in this trailing block. Both have a limit of 0.
		/// </summary>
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

		/// <summary>
		/// This is the last key in the first region. Its limit, iConcurrency_idMaxLength, is
		/// likewise the last member of the second region.
		/// </summary>
		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}
		#endregion

		#region Public MaxLength Properties

		/// <summary>
		/// Starts the limit region. For every key X above, the limit is named X plus "MaxLength".
		/// Adding a key without a matching limit, or the reverse, breaks any caller that builds one
		/// name from the other.
		/// </summary>
		public static int iDefault_idMaxLength
		{
			get
			{
				// A limit of 0 is returned for every name that begins with is, i or dt. Every name
				// beginning with s instead returns one of 4, 10, 50, 100, 4000 or -1, so 0
				// separates the non-s fields from the text ones.
				return 0;
			}
		}

		/// <summary>
		/// Example: a value "AB12" has four characters and equals this limit, while "AB123" has
		/// five and exceeds it by one.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}

		/// <summary>
		/// Every Remark key (QO, DO, PI, IV, DN, CN, RV, PO, RO, SI, SD, SC, PV, PC) has 4000, the
		/// largest positive limit here. For example, a 4001-character remark is one over.
		/// </summary>
		public static int sQORemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		/// <summary>
		/// The QO flags all return 0, in line with the rule for is-named keys. Changing one to a
		/// positive value would make it the only flag with a character limit.
		/// </summary>
		public static int isQOContractMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isQOApprovedMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isQOCloseMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isQOInvoiceMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isQOCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isQOPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Ref limits are 50 in each group that has a Ref key. Subject keys in the same groups
		/// allow 100, twice as much.
		/// </summary>
		public static int sQORefMaxLength
		{
			get
			{
				return 50;
			}
		}

		/// <summary>
		/// Every Subject key returns 100. No other key in the class uses that value.
		/// </summary>
		public static int sQOSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		/// <summary>
		/// DocuTitle and the five DocuRef keys all return 50 for every group that has them. A
		/// 51-character title exceeds the limit by one.
		/// </summary>
		public static int sQODocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sQODocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sQODocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sQODocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sQODocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sQODocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		/// <summary>
		/// LayoutCode limits are 10 everywhere. The Mode keys for IV, RV, PV and PC share the same
		/// value.
		/// </summary>
		public static int sQOLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		/// <summary>
		/// -1 is the only negative limit. Any length test built on it must handle it as its own
		/// case, because a plain check such as length &lt;= -1 is false for every string, including
		/// an empty one.
		/// </summary>
		public static int sQODocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// OtherProperties uses the same -1 as DocuProperties. Both appear in each group that has
		/// them, so a change here applies to this one key only.
		/// </summary>
		public static int sQOOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The DO limits repeat the QO values for the members the two groups share: 4000, 0, 0, 50,
		/// 100, 50 five times, 10, -1, -1.
		/// </summary>
		public static int sDORemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isDOCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isDOPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sDORefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDOSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sDODocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDODocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDODocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDODocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDODocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDODocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDOLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sDODocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sDOOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The PI limits follow the same sequence as DO.
		/// </summary>
		public static int sPIRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isPICheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPIPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sPIRefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPISubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sPIDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPIDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPIDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPIDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPIDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPIDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPILayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sPIDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sPIOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The IV limits follow the standard sequence, with 0 and 10 added for the cash flag and
		/// the mode key after the layout code.
		/// </summary>
		public static int sIVRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isIVCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isIVPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sIVRefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sIVSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sIVDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sIVDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sIVDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sIVDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sIVDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sIVDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sIVLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		/// <summary>
		/// The cash flag takes 0 like the other is-named entries. Its position after LayoutCode
		/// matches its key in the first region.
		/// </summary>
		public static int isIVCashMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The IV mode allows 10 characters. For example, a value of length 11 is over the limit by
		/// one.
		/// </summary>
		public static int sIVModeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sIVDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sIVOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The DN limits follow the standard sequence.
		/// </summary>
		public static int sDNRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isDNCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isDNPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sDNRefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDNSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sDNDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDNDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDNDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDNDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDNDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDNDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sDNLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sDNDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sDNOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The CN limits follow the standard sequence.
		/// </summary>
		public static int sCNRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isCNCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isCNPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sCNRefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sCNSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sCNDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sCNDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sCNDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sCNDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sCNDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sCNDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sCNLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sCNDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sCNOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The RV limits skip Ref and Subject. The 10 for sRVMode appears where those two would
		/// stand in the standard sequence.
		/// </summary>
		public static int sRVRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isRVCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isRVPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sRVModeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sRVDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRVDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRVDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRVDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRVDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRVDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRVLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sRVDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sRVOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The PO limits begin like QO: 4000 for the remark, then six flags at 0 before the 50 for
		/// the Ref key.
		/// </summary>
		public static int sPORemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isPOContractMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPOApprovedMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPOCloseMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPOInvoiceMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPOCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPOPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sPORefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPOSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sPODocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPODocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPODocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPODocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPODocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPODocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPOLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sPODocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sPOOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The RO limits follow the standard sequence.
		/// </summary>
		public static int sRORemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isROCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isROPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sRORefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sROSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sRODocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRODocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRODocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRODocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRODocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sRODocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sROLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sRODocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sROOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The SI limits follow the standard sequence.
		/// </summary>
		public static int sSIRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isSICheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isSIPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sSIRefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSISubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sSIDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSIDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSIDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSIDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSIDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSIDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSILayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sSIDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sSIOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The SD limits follow the standard sequence.
		/// </summary>
		public static int sSDRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isSDCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isSDPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sSDRefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSDSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sSDDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSDDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSDDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSDDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSDDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSDDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSDLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sSDDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sSDOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The SC limits follow the standard sequence.
		/// </summary>
		public static int sSCRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isSCCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isSCPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sSCRefMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSCSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}

		public static int sSCDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSCDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSCDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSCDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSCDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSCDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sSCLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sSCDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sSCOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The PV limits open with 4000 and then 10 for the mode, ahead of five flags at 0. This is
		/// the only group where the mode limit comes before its flags.
		/// </summary>
		public static int sPVRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int sPVModeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int isPVACMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPVBearerMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// 0 here, against 4000 for sPVRemarkMaxLength above. The two names differ only in their is
		/// and s prefixes.
		/// </summary>
		public static int isPVRemarkMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPVCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPVPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sPVDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPVDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPVDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPVDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPVDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPVDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPVLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sPVDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sPVOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The PC limits follow the RV pattern: no Ref or Subject, and 10 for the mode after the
		/// two flags.
		/// </summary>
		public static int sPCRemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}

		public static int isPCCheckRefMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isPCPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sPCModeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sPCDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPCDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPCDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPCDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPCDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPCDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}

		public static int sPCLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sPCDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sPCOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The SA flag is the only SA entry, with 0.
		/// </summary>
		public static int isSAPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int isJEPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// JE and SOA each have one LayoutCode limit of 10 and two -1 limits for their properties
		/// keys.
		/// </summary>
		public static int sJELayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sJEDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sJEOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int isSOAPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int sSOALayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		public static int sSOADocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		public static int sSOAOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// The unprefixed OtherProperties key takes -1, the same as every prefixed properties key.
		/// </summary>
		public static int sOtherPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// iReportQtyDecimals and iRecordCount both return 0, in line with the rule for i-named
		/// keys.
		/// </summary>
		public static int iReportQtyDecimalsMaxLength
		{
			get
			{
				return 0;
			}
		}

		public static int iRecordCountMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// sInsert_id and sLastUpdate_id both allow 50. Their dt-named partners return 0.
		/// </summary>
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
		/// This is the final limit, 0 for an i-named key. New key and limit pairs should keep the
		/// two regions in matching order.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return 0;
			}
		}
		#endregion
	}
}
