/*
 * Declares a class with a parameterless constructor and an ImportXML method that takes a document
 * type string.
 */
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class JALRABEXImportXML
    {
        public JALRABEXImportXML()
        {
        }

        public void ImportXML(string docutype)
        {
            
        }
    }
}
