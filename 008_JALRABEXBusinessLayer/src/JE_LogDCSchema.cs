using System;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// These are the column names and sizes of jalrabexJE_Log, for use when building SQL or
    /// checking input length. The names must match the literals used in JE_LogDC.
    /// </summary>
    public class JE_LogDCSchema 
    {
 
        /// <summary>
        /// iJE_id FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.Int32
        /// Maximum Characters Length: 0
        /// </summary>
		public static string iJE_id
		{
			get { return "iJE_id";}
		}
 
        /// <summary>
        /// sCompanyCode FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 4
        /// </summary>
		public static string sCompanyCode
		{
			get { return "sCompanyCode";}
		}
 
        /// <summary>
        /// sJENum FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 20
        /// </summary>
		public static string sJENum
		{
			get { return "sJENum";}
		}
 
        /// <summary>
        /// dtJEDate FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.DateTime
        /// Maximum Characters Length: 0
        /// </summary>
		public static string dtJEDate
		{
			get { return "dtJEDate";}
		}
 
        /// <summary>
        /// sJESubject FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 100
        /// Extra Property: var char
        /// </summary>
		public static string sJESubject
		{
			get { return "sJESubject";}
		}
 
        /// <summary>
        /// sJERemark FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 4000
        /// Extra Property: var char
        /// </summary>
		public static string sJERemark
		{
			get { return "sJERemark";}
		}
 
        /// <summary>
        /// sJEComment FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 4000
        /// Extra Property: var char
        /// </summary>
		public static string sJEComment
		{
			get { return "sJEComment";}
		}
 
        /// <summary>
        /// sJEChartAdj FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 20
        /// Extra Property: var char
        /// </summary>
		public static string sJEChartAdj
		{
			get { return "sJEChartAdj";}
		}
 
        /// <summary>
        /// isJEVoid FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.Boolean
        /// Maximum Characters Length: 0
        /// </summary>
		public static string isJEVoid
		{
			get { return "isJEVoid";}
		}
 
        /// <summary>
        /// isJEOpen FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.Boolean
        /// Maximum Characters Length: 0
        /// </summary>
		public static string isJEOpen
		{
			get { return "isJEOpen";}
		}
 
        /// <summary>
        /// isPrintLH FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.Boolean
        /// Maximum Characters Length: 0
        /// </summary>
		public static string isPrintLH
		{
			get { return "isPrintLH";}
		}
 
        /// <summary>
        /// sJEDocuProperties FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 2147483647
        /// Extra Property: var char
        /// </summary>
		public static string sJEDocuProperties
		{
			get { return "sJEDocuProperties";}
		}
 
        /// <summary>
        /// sLayoutCode FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 10
        /// Extra Property: var char
        /// </summary>
		public static string sLayoutCode
		{
			get { return "sLayoutCode";}
		}
 
        /// <summary>
        /// sLayoutSize FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 10
        /// Extra Property: var char
        /// </summary>
		public static string sLayoutSize
		{
			get { return "sLayoutSize";}
		}
 
        /// <summary>
        /// sDocuTitle FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// Extra Property: var char
        /// </summary>
		public static string sDocuTitle
		{
			get { return "sDocuTitle";}
		}
 
        /// <summary>
        /// sDocuRef1 FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// Extra Property: var char
        /// </summary>
		public static string sDocuRef1
		{
			get { return "sDocuRef1";}
		}
 
        /// <summary>
        /// sDocuRef2 FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// Extra Property: var char
        /// </summary>
		public static string sDocuRef2
		{
			get { return "sDocuRef2";}
		}
 
        /// <summary>
        /// sDocuRef3 FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// Extra Property: var char
        /// </summary>
		public static string sDocuRef3
		{
			get { return "sDocuRef3";}
		}
 
        /// <summary>
        /// sDocuRef4 FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// Extra Property: var char
        /// </summary>
		public static string sDocuRef4
		{
			get { return "sDocuRef4";}
		}
 
        /// <summary>
        /// sDocuRef5 FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: True
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// Extra Property: var char
        /// </summary>
		public static string sDocuRef5
		{
			get { return "sDocuRef5";}
		}
 
        /// <summary>
        /// dtPostDate FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.DateTime
        /// Maximum Characters Length: 0
        /// </summary>
		public static string dtPostDate
		{
			get { return "dtPostDate";}
		}
 
        /// <summary>
        /// sInsert_id FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// </summary>
		public static string sInsert_id
		{
			get { return "sInsert_id";}
		}
 
        /// <summary>
        /// dtInsert_dt FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.DateTime
        /// Maximum Characters Length: 0
        /// </summary>
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt";}
		}
 
        /// <summary>
        /// sLastUpdate_id FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.String
        /// Maximum Characters Length: 50
        /// </summary>
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id";}
		}
 
        /// <summary>
        /// dtLastUpdate_dt FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.DateTime
        /// Maximum Characters Length: 0
        /// </summary>
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt";}
		}
 
        /// <summary>
        /// iConcurrency_id FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.Int16
        /// Maximum Characters Length: 0
        /// </summary>
		public static string iConcurrency_id
		{
			get { return "iConcurrency_id";}
		}
 
        /// <summary>
        /// iModify_id FIELD NAME 
        /// Precision: 0
        /// Scale: 0
        /// Nullable: False
        /// DB.NET Datatype: System.Int16
        /// Maximum Characters Length: 0
        /// </summary>
		public static string iModify_id
		{
			get { return "iModify_id";}
		}

        /// <summary>
        /// A value of 0 marks a non-text column with no character limit. Only string columns carry
        /// a real length.
        /// </summary>
        public static int iJE_idMaxLength
        {
            get { return 0; }
        }


        public static int sCompanyCodeMaxLength
        {
            // sCompanyCode holds at most 4 characters. It is also the value compared in the
            // sCompanyCode WHERE filter.
            get { return 4; }
        }


        public static int sJENumMaxLength
        {
            get { return 20; }
        }


        public static int dtJEDateMaxLength
        {
            get { return 0; }
        }


        public static int sJESubjectMaxLength
        {
            // A subject longer than 100 characters would exceed the column. Nothing in JE_LogDC
            // truncates text before inserting it.
            get { return 100; }
        }


        public static int sJERemarkMaxLength
        {
            // The remark and comment columns each allow up to 4000 characters.
            get { return 4000; }
        }


        public static int sJECommentMaxLength
        {
            get { return 4000; }
        }


        public static int sJEChartAdjMaxLength
        {
            get { return 20; }
        }


        public static int isJEVoidMaxLength
        {
            get { return 0; }
        }


        public static int isJEOpenMaxLength
        {
            get { return 0; }
        }


        public static int isPrintLHMaxLength
        {
            get { return 0; }
        }


        public static int sJEDocuPropertiesMaxLength
        {
            // A value of -1 marks an unbounded column, while the field comment above lists
            // 2147483647 for the same column. Length checks should treat -1 as "no limit" rather
            // than comparing against it.
            get { return -1; }
        }


        public static int sLayoutCodeMaxLength
        {
            // The layout code and layout size columns each allow 10 characters.
            get { return 10; }
        }


        public static int sLayoutSizeMaxLength
        {
            get { return 10; }
        }


        public static int sDocuTitleMaxLength
        {
            get { return 50; }
        }


        public static int sDocuRef1MaxLength
        {
            // All five document reference columns share the 50-character limit, as does
            // sDocuTitle.
            get { return 50; }
        }


        public static int sDocuRef2MaxLength
        {
            get { return 50; }
        }


        public static int sDocuRef3MaxLength
        {
            get { return 50; }
        }


        public static int sDocuRef4MaxLength
        {
            get { return 50; }
        }


        public static int sDocuRef5MaxLength
        {
            get { return 50; }
        }


        public static int dtPostDateMaxLength
        {
            get { return 0; }
        }


        public static int sInsert_idMaxLength
        {
            // The audit user columns sInsert_id and sLastUpdate_id allow 50 characters each and
            // are not nullable, so an insert with an empty value still writes a non-null column.
            get { return 50; }
        }


        public static int dtInsert_dtMaxLength
        {
            get { return 0; }
        }


        public static int sLastUpdate_idMaxLength
        {
            get { return 50; }
        }


        public static int dtLastUpdate_dtMaxLength
        {
            get { return 0; }
        }


        public static int iConcurrency_idMaxLength
        {
            // iConcurrency_id is an Int16 counter. The 0 here means no character limit, not a
            // numeric bound.
            get { return 0; }
        }


        public static int iModify_idMaxLength
        {
            get { return 0; }
        }


    }
}
