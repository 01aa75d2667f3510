/*
 * Exposes the jalrabexXMLTemplate column names and their maximum text lengths as static read-only
 * properties. Each name property returns its column name exactly as spelled in the table. Each
 * MaxLength property mirrors XMLTemplate.CreateTableSQL: the nvarchar columns return their
 * character width, the ntext column returns -1, and the int, datetime and smallint columns return
 * 0.
 */
namespace JALRABEX.BusinessLayer
{
    public class XMLTemplateDCSchema
    {
        /// <summary>
        /// These names are identical to the SQL column names, so they can be placed directly into
        /// query text.
        /// </summary>
        public static string iTemplate_id
        {
           get { return "iTemplate_id"; }
        }
        
        public static string sTemplateCode
        {
           get { return "sTemplateCode"; }
        }
        
        public static string sTemplateType
        {
           get { return "sTemplateType"; }
        }
        
        public static string sTemplateName
        {
           get { return "sTemplateName"; }
        }
        
        public static string sTemplateXML
        {
           get { return "sTemplateXML"; }
        }
        
        public static string sInsert_id
        {
           get { return "sInsert_id"; }
        }
        
        public static string dtInsert_dt
        {
           get { return "dtInsert_dt"; }
        }
        
        public static string sLastUpdate_id
        {
           get { return "sLastUpdate_id"; }
        }
        
        public static string dtLastUpdate_dt
        {
           get { return "dtLastUpdate_dt"; }
        }
        
        public static string iConcurrency_id
        {
           get { return "iConcurrency_id"; }
        }
        
        public static int iTemplate_idMaxLength
        {
           get { return 0; }
        }
        
        public static int sTemplateCodeMaxLength
        {
           get { return 20; }
        }
        
        public static int sTemplateTypeMaxLength
        {
           get { return 20; }
        }
        
        public static int sTemplateNameMaxLength
        {
           get { return 200; }
        }
        
        public static int sTemplateXMLMaxLength
        {
           get { return -1; }
        }
        
        /// <summary>
        /// Both audit user-id columns allow 50 characters, matching their nvarchar(50) definitions.
        /// </summary>
        public static int sInsert_idMaxLength
        {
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
           get { return 0; }
        }
        


    }
}
