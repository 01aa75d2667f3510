/*
 * Holds one document's layout, type, code, name, body, hide flag, three meta strings and four
 * image strings as plain public fields.
 */
using System;
using System.Drawing.Imaging;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class DocuInfo
    {
        public string LayoutType, Type, DocuType, DocuCode, DocuName, DocuBody;
        public bool isHide;
        public string DocuMetaHeader, DocuMetaFooter, DocuMetaBody;
        public string DocuImage1, DocuImage2, DocuImage3, DocuImage4;
    }
}
