/*
 * Lets a property grid edit a file path through a modal open-file dialog. GetEditStyle asks for a
 * modal editor when the grid supplies a context with an instance, and EditValue then shows the
 * dialog and returns the chosen path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.IO;

namespace JALRABEX.Utility
{
    public class FileSelectorTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Without a context or instance the base style is used, so no editing button is
            // offered.
            if (context == null || context.Instance == null)
                return base.GetEditStyle(context);
            else
                return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue (ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || context.Instance == null  || provider == null)
                return value;
            else
            {
                IWindowsFormsEditorService edSvc = null;
                try
                {
                    edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                    OpenFileDialog ofdialog = new OpenFileDialog();
                    ofdialog.Filter = "All Files (*.*)|*.*";
                    ofdialog.CheckFileExists = true; 
                    // The value must be a string or null. A path that no longer exists is not
                    // handed to the dialog, so the dialog opens with no file preselected.
                    string filename = (string)value;
                    if (!File.Exists(filename))
                        filename = null;
                    ofdialog.FileName = filename;

                    using (ofdialog)
                    {
                        DialogResult result = ofdialog.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            filename = ofdialog.FileName;
                        }
                    }
                    // On Cancel this returns the earlier path if that file still exists, otherwise
                    // null.
                    return filename;
                }
                finally
                {
                    edSvc = null;
                }
            }
        }
    }
}
