/*
 * Returns a new random GUID as text in the default hyphenated 36-character form, or as 32 hex
 * characters when asked to strip the hyphens.
 */
using System;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using System.Web.Script.Serialization;

namespace JALRABEX.Utility
{
    public class NorsaVexGuid
    {
        public static String NewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        public static String NewGuid(Boolean removehyphen)
        {
            if (removehyphen)
                return NewGuid().Replace("-", "");
            else
                return NewGuid();
        }
    }
}
