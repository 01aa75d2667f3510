/*
 * Lists the NorsaVexMinistryBoard entries, loaded when the form loads, and on an OK close puts the
 * chosen entry's text in sCode.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Picks a ministry / statutory board unit (NorsaVexMinistryBoard) as a Peppol buyer reference.
    /// </summary>
    public class frmMinistrySelector : UtilityDialog
    {
        private readonly ListBox lstMinistry = new ListBox();
        public string sCode = "";

        public frmMinistrySelector()
        {
            SetLayout("Ministry / Statutory Board", lstMinistry, new Size(420, 400));
            Load += (s, e) => lstMinistry.Items.AddRange(NorsaVexMinistryBoard.GetMinistyBoard().ToArray());
            // Setting DialogResult closes the modal form and runs through FormClosing below.
            lstMinistry.DoubleClick += (s, e) => { if (lstMinistry.SelectedItem != null) { DialogResult = DialogResult.OK; } };
            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK) return;
                // An OK close with nothing selected is cancelled, so sCode comes only from a real
                // selection and stays "" after Cancel.
                if (lstMinistry.SelectedItem == null) { e.Cancel = true; return; }
                sCode = lstMinistry.SelectedItem.ToString();
            };
        }
    }
}
