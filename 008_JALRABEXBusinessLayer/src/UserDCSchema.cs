/*
 * Exposes each jalrabexUser column name as a static string property, paired with that column's
 * maximum character length. Callers can then refer to columns and check value sizes without
 * repeating literals. Every name and length mirrors the CREATE TABLE text built in
 * User.CreateTableSQL, so both must change together.
 */
namespace JALRABEX.BusinessLayer
{
	public class UserDCSchema
	{
		/// <summary>
		/// Each property returns the column name exactly as written in the CREATE TABLE statement.
		/// </summary>
		public static string iUser_id		{	get { return "iUser_id"; } } 
		public static string sUserId		{	get { return "sUserId"; } } 
		public static string sUserName		{	get { return "sUserName"; } } 
		public static string sUserSymbol		{	get { return "sUserSymbol"; } } 
		public static string sUserPassword		{	get { return "sUserPassword"; } } 
		public static string isUserTemplate		{	get { return "isUserTemplate"; } } 
		public static string sUserTemplate		{	get { return "sUserTemplate"; } } 
		public static string isLicensed		{	get { return "isLicensed"; } } 
		public static string sInsert_id		{	get { return "sInsert_id"; } } 
		public static string dtInsert_dt		{	get { return "dtInsert_dt"; } } 
		public static string sLastUpdate_id		{	get { return "sLastUpdate_id"; } } 
		public static string dtLastUpdate_dt		{	get { return "dtLastUpdate_dt"; } } 
		public static string iConcurrency_id		{	get { return "iConcurrency_id"; } } 
 
		/// <summary>
		/// 0 marks columns with no character length (int, bit, datetime, smallint). nvarchar
		/// columns return their declared size, for example sUserId nvarchar(50) gives 50 and
		/// sUserSymbol nvarchar(5) gives 5.
		/// </summary>
		public static int iUser_idMaxLength		{	get {	return 0; } } 
		public static int sUserIdMaxLength		{	get {	return 50; } } 
		public static int sUserNameMaxLength		{	get {	return 50; } } 
		public static int sUserSymbolMaxLength		{	get {	return 5; } } 
		/// <summary>
		/// -1 stands for the ntext password column, which has no fixed length in the table
		/// definition.
		/// </summary>
		public static int sUserPasswordMaxLength		{	get {	return -1; } } 
		public static int isUserTemplateMaxLength		{	get {	return 0; } } 
		public static int sUserTemplateMaxLength		{	get {	return 50; } } 
		public static int isLicensedMaxLength		{	get {	return 0; } } 
		public static int sInsert_idMaxLength		{	get {	return 50; } } 
		public static int dtInsert_dtMaxLength		{	get {	return 0; } } 
		public static int sLastUpdate_idMaxLength		{	get {	return 50; } } 
		public static int dtLastUpdate_dtMaxLength		{	get {	return 0; } } 
		public static int iConcurrency_idMaxLength		{	get {	return 0; } } 
 
	}
}
