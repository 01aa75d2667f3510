/*
 * A small modal dialog that lets the user choose one company from an array of NorsaVexItem passed
 * to its constructor. The array is bound to a drop-down list when the form loads. OK stores the
 * chosen item in CompanyItem and returns DialogResult.OK. Cancel returns DialogResult.Cancel, but
 * only after the user confirms it.
 */
using System;
using System.Windows.Forms;
using TorreDex;

namespace PridaFen
{
    public class frmSelection : Form
    {
        /// <summary>
        /// Holds the chosen item. It stays null unless OK is pressed or the setter is used.
        /// </summary>
        private NorsaVexItem sCompanyItem;
        private NorsaVexItem[] sCompanyItems;
        public NorsaVexItem CompanyItem { get { return sCompanyItem; } set { sCompanyItem = value; } }
        private Label lblSerial;
        private ComboBox cboCompany;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public frmSelection(NorsaVexItem[] items)
        {
            //Trace Flag 1x03 000X
            CurrentAccess.sTraceFlag = "1x030001";
            // The icon follows the same SAM flag that Program set from the -A switch.
            if (CurrentAccess.isSAM) Icon = Properties.Resources.SAM; else Icon = Properties.Resources.AC;
            CurrentAccess.sTraceFlag = "1x030002";
            InitializeComponent();
            CurrentAccess.sTraceFlag = "1x030003";
            // The array is only kept here. It is bound to the combo box later, in the Load
            // handler.
            sCompanyItems = items;
        }

        private void frmSelection_Load(object sender, EventArgs e)
        {
            //Trace Flag 1x03 010X
            CurrentAccess.sTraceFlag = "1x030101";
            // DropDownList style limits the choice to these items. An empty array leaves
            // SelectedItem null.
            cboCompany.DataSource = sCompanyItems;
            CurrentAccess.sTraceFlag = "1x030102";
            // ValueMember and DisplayMember name properties of NorsaVexItem; renaming them there
            // breaks the binding silently.
            cboCompany.ValueMember = "Value";
            CurrentAccess.sTraceFlag = "1x030103";
            cboCompany.DisplayMember = "Text";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //Trace Flag 1x03 020X
            CurrentAccess.sTraceFlag = "1x030201";
            // If nothing is selected, the cast gives null, and CompanyItem ends up null even
            // though the result is OK.
            sCompanyItem = (NorsaVexItem)cboCompany.SelectedItem;
            CurrentAccess.sTraceFlag = "1x030202";
            // Setting DialogResult is what the caller of ShowDialog reads to tell OK from Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            CurrentAccess.sTraceFlag = "1x030203";
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            //Trace Flag 1x03 030X
            CurrentAccess.sTraceFlag = "1x030301";
            // Answering No leaves the dialog open with nothing changed.
            if (NorsaVexMessageBox.Show("Are you sure you want to cancel this selection?", "Cancel Company Selection", NorsaVexMessageBoxButtons.YesNo, NorsaVexMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                CurrentAccess.sTraceFlag = "1x030302";
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                CurrentAccess.sTraceFlag = "1x030303";
                this.Close();
            }
        }

        /// <summary>
        /// Frees the designer's component container, when one was created, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer-built layout: a label, the company list and the OK and Cancel buttons,
        /// whose Click events and the form's Load event are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSerial = new System.Windows.Forms.Label();
            this.cboCompany = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSerial
            // 
            this.lblSerial.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSerial.Location = new System.Drawing.Point(10, 10);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(70, 22);
            this.lblSerial.TabIndex = 1;
            this.lblSerial.Text = "Company :";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCompany
            // 
            this.cboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompany.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboCompany.FormattingEnabled = true;
            this.cboCompany.Location = new System.Drawing.Point(10, 40);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(400, 24);
            this.cboCompany.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnOK.Location = new System.Drawing.Point(240, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 70);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Location = new System.Drawing.Point(340, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 70);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 171);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboCompany);
            this.Controls.Add(this.lblSerial);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ForeColor = System.Drawing.Color.Indigo;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmSelection";
            this.Text = "Company Selection";
            this.Load += new System.EventHandler(this.frmSelection_Load);
            this.ResumeLayout(false);

        }
    }
}
