using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	///<summary>
	///<h3>Data Schema constants for SCD.</h3>
	///<p>Will create constant for all fields and also a maxlength for each property of the data class</p>
	///</summary>
	public class TaskStatusDCSchema
	{
		#region Table Constants
		///<summary>
		///<para>Get constant for iTaskStatus_id.</para> 
		///</summary>
		public static string iTaskStatus_id{get{return "iTaskStatus_id";}} 
		///<summary>
		///<para>Get constant for sCompanyCode.</para> 
		///</summary>
		public static string sCompanyCode{get{return "sCompanyCode";}} 
		///<summary>
		///<para>Get constant for sTaskStatus.</para> 
		///</summary>
		public static string sTaskStatus{get{return "sTaskStatus";}} 
		///<summary>
		///<para>Get constant for sInsert_id.</para> 
		///</summary>
		public static string sInsert_id{get{return "sInsert_id";}} 
		///<summary>
		///<para>Get constant for dtInsert_dt.</para> 
		///</summary>
		public static string dtInsert_dt{get{return "dtInsert_dt";}} 
		///<summary>
		///<para>Get constant for sLastUpdate_id.</para> 
		///</summary>
		public static string sLastUpdate_id{get{return "sLastUpdate_id";}} 
		///<summary>
		///<para>Get constant for dtLastUpdate_dt.</para> 
		///</summary>
		public static string dtLastUpdate_dt{get{return "dtLastUpdate_dt";}} 
		///<summary>
		///<para>Get constant for iConcurrency_id.</para> 
		///</summary>
		public static string iConcurrency_id{get{return "iConcurrency_id";}} 
		#endregion
		#region MaxLength Constants
		///<summary>
		///<para>Get constant for iTaskStatus_idMaxLength.</para> 
		///</summary>
		public static int iTaskStatus_idMaxLength{get{return 0;}} 
		///<summary>
		///<para>Get constant for sCompanyCodeMaxLength.</para> 
		///</summary>
		public static int sCompanyCodeMaxLength{get{return 4;}} 
		///<summary>
		///<para>Get constant for sTaskStatusMaxLength.</para> 
		///</summary>
		public static int sTaskStatusMaxLength{get{return 50;}} 
		///<summary>
		///<para>Get constant for sInsert_idMaxLength.</para> 
		///</summary>
		public static int sInsert_idMaxLength{get{return 50;}} 
		///<summary>
		///<para>Get constant for dtInsert_dtMaxLength.</para> 
		///</summary>
		public static int dtInsert_dtMaxLength{get{return 0;}} 
		///<summary>
		///<para>Get constant for sLastUpdate_idMaxLength.</para> 
		///</summary>
		public static int sLastUpdate_idMaxLength{get{return 50;}} 
		///<summary>
		///<para>Get constant for dtLastUpdate_dtMaxLength.</para> 
		///</summary>
		public static int dtLastUpdate_dtMaxLength{get{return 0;}} 
		///<summary>
		///<para>Get constant for iConcurrency_idMaxLength.</para> 
		///</summary>
		public static int iConcurrency_idMaxLength{get{return 0;}} 
		#endregion
//		Class Constructors
		public TaskStatusDCSchema()
		{
		}
	}
}
