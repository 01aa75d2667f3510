/*
 * A dialog that collects two item codes, one labelled as the invoice open item and one as the
 * supplier invoice open item, each picked from a combo filled from the item list when the form is
 * built. Each combo gets a right-click menu with Refresh and, if the user's rights allow it, Open.
 * Refresh reloads the item list for the current company. Open brings up the item registration form
 * at the selected code. OK checks that both combos hold text, copies the values into the two
 * public properties and closes with DialogResult.OK, so callers read the properties only after
 * that result.
 */
namespace JALRABEX.WinApp.frmUI
{
    using System;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Drawing;
    using System.ComponentModel;

    using JALRABEX.Utility;
    using JALRABEX.WinApp.Library;

    public class frmArchiveOpenItemSelection : ccForm
    {
        private EventHandler ehRefresh;
        private EventHandler ehOpen;

        /// <summary>
        /// These keep what a caller assigned through the properties until OK passes validation and
        /// overwrites them.
        /// </summary>
        private string mIVOpenItemCode;
        private string mSIOpenItemCode;

        public string IvOpenItemCode
        {
            get { return mIVOpenItemCode; }
            set { mIVOpenItemCode = value; }
        }

        public string SIOpenItemCode
        {
            get { return mSIOpenItemCode; }
            set { mSIOpenItemCode = value; }
        }

        private ucComboTextbox ucIVOpenItem;
        private Label lblIVOpenItem;
        private ucComboTextbox ucSIOpenItem;
        private Label lblSIOpenItem;
        private ccButton btnCancel;
        private ccButton btnOK;

        private System.ComponentModel.IContainer components = null;

        public frmArchiveOpenItemSelection()
        {
            InitializeComponent();
            FormInit();
        }

        private void FormInit()
        {
            // The handlers must exist before addContextMenu runs, because it passes them to
            // Items.Add.
            ehRefresh = new EventHandler(Refresh_Click);
            ehOpen = new EventHandler(Open_Click);

            JALRABEXLoadCombo.loadCboItem(ucIVOpenItem.cbo);
            addContextMenu(ucIVOpenItem.cbo, "frmItemReg", "Item");

            JALRABEXLoadCombo.loadCboItem(ucSIOpenItem.cbo);
            addContextMenu(ucSIOpenItem.cbo, "frmItemReg", "Item");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None after a failed check keeps the modal dialog open so the
            // user can correct the input.
            if(FormValidation())
            {
                mIVOpenItemCode = ucIVOpenItem.Txt;
                mSIOpenItemCode = ucSIOpenItem.Txt;
                this.DialogResult = DialogResult.OK;
            }
            else
                this.DialogResult = DialogResult.None;
        }

        private bool FormValidation()
        {
            // The checks run in order, so only the first empty field produces a message.
            if(String.IsNullOrEmpty(ucIVOpenItem.Txt))
            {
                MessageBox.Show(@"Invoice Open Item cannot be empty!");
                return false;
            }

            if(String.IsNullOrEmpty(ucSIOpenItem.Txt))
            {
                MessageBox.Show(@"Supplier Invoice Open Item cannot be empty!");
                return false;
            }

            return true;
        }

        private void addContextMenu(ccComboBox cbo, string sTag, string sSort)
        {
            cbo.ContextMenuStrip = new ContextMenuStrip();
            cbo.ContextMenuStrip.Items.Add("Refresh", null, ehRefresh);
            // The item just added is the last in the collection, so its Tag gets the form name
            // that Open_Click reads back.
            cbo.ContextMenuStrip.Items[cbo.ContextMenuStrip.Items.Count - 1].Tag = sTag;

            // The Open entry is added only when the rights check passes for the form named by
            // sTag.
            if(cUserRights.isFormAllowAccess(sTag))
            {
                cbo.ContextMenuStrip.Items.Add("Open", null, ehOpen);
                cbo.ContextMenuStrip.Items[cbo.ContextMenuStrip.Items.Count - 1].Tag = sTag;
            }
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            // The item list is fetched again for the current company, and both combos are reloaded
            // whichever one raised the menu.
            JALRABEXPublicList.getItemList(CurrentAccess.sCompanyCode);
            JALRABEXLoadCombo.loadCboItem(ucIVOpenItem.cbo);
            JALRABEXLoadCombo.loadCboItem(ucSIOpenItem.cbo);
        }

        private void Open_Click(System.Object sender, System.EventArgs e)
        {
            ToolStripItem oItem = (ToolStripItem) sender;
            ContextMenuStrip mnu = (ContextMenuStrip) oItem.Owner;

            // If the menu's source control is neither combo type, sCode stays empty and is still
            // passed to gotoRecord.
            string sCode = "";

            if(mnu.SourceControl is ccComboBox)
            {
                ccComboBox cbo = (ccComboBox) mnu.SourceControl;
                sCode = JALRABEXCombobox.GetSelectedValueString(cbo);
            }
            else if(mnu.SourceControl is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl)
            {
                JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl cbo = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl) mnu.SourceControl;
                sCode = JALRABEXCombobox.GetSelectedValueString(cbo);
            }

            string sCaption;
            // A Tag may carry a suffix after "|". For example, "frmItemReg|x" gives "frmItemReg",
            // while "frmItemReg" is used whole.
            int iPos = oItem.Tag.ToString().IndexOf("|");
            if(iPos < 0)
                sCaption = oItem.Tag.ToString();
            else
                sCaption = oItem.Tag.ToString().Substring(0, iPos);

            Form facc = null;
            // An already open MDI sibling whose Name matches the caption is reused instead of
            // creating a new instance.
            if(this.MdiParent != null)
            {
                foreach(Form frm in this.MdiParent.MdiChildren)
                {
                    if(frm.Name == sCaption)
                    {
                        facc = frm;
                        break;
                    }
                }
            }

            if(facc == null)
            {
                // The tag must name a class in this namespace of the running assembly that derives
                // from JALRABEXFormBase.
                sCaption = "JALRABEX.WinApp.frmUI." + sCaption;
                Type formClassType = Assembly.GetExecutingAssembly().GetType(sCaption);

                JALRABEXFormBase fNewFrm = (JALRABEXFormBase) Activator.CreateInstance(formClassType);

                fNewFrm.MdiParent = this.MdiParent;
                fNewFrm.Location = new Point(this.Left + 30, this.Top + 30);
                fNewFrm.StartPosition = FormStartPosition.Manual;

                // The new form is shown only if it can move to the requested record.
                if(fNewFrm.gotoRecord(sCode))
                    fNewFrm.Show();
            }
            else
            {
                JALRABEXFormBase fNewFrm = (JALRABEXFormBase) facc;

                // The existing form is activated before navigation and again if gotoRecord
                // succeeds.
                fNewFrm.Activate();
                if(fNewFrm.gotoRecord(sCode))
                    fNewFrm.Activate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only btnOK has a Click handler. btnCancel closes through its DialogResult, and as
        /// CancelButton it also responds to Esc.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArchiveOpenItemSelection));
            this.ucIVOpenItem = new JALRABEX.Utility.ucComboTextbox();
            this.lblIVOpenItem = new System.Windows.Forms.Label();
            this.ucSIOpenItem = new JALRABEX.Utility.ucComboTextbox();
            this.lblSIOpenItem = new System.Windows.Forms.Label();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // ucIVOpenItem
            // 
            this.ucIVOpenItem.BackColor = System.Drawing.Color.Transparent;
            this.ucIVOpenItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucIVOpenItem.Location = new System.Drawing.Point(93, 39);
            this.ucIVOpenItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucIVOpenItem.Name = "ucIVOpenItem";
            this.ucIVOpenItem.Size = new System.Drawing.Size(354, 24);
            this.ucIVOpenItem.TabIndex = 0;
            this.ucIVOpenItem.Txt = "";
            // 
            // lblIVOpenItem
            // 
            this.lblIVOpenItem.AutoSize = true;
            this.lblIVOpenItem.Location = new System.Drawing.Point(12, 45);
            this.lblIVOpenItem.Name = "lblIVOpenItem";
            this.lblIVOpenItem.Size = new System.Drawing.Size(75, 13);
            this.lblIVOpenItem.TabIndex = 1;
            this.lblIVOpenItem.Text = "IV Open Item :";
            // 
            // ucSIOpenItem
            // 
            this.ucSIOpenItem.BackColor = System.Drawing.Color.Transparent;
            this.ucSIOpenItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSIOpenItem.Location = new System.Drawing.Point(93, 89);
            this.ucSIOpenItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucSIOpenItem.Name = "ucSIOpenItem";
            this.ucSIOpenItem.Size = new System.Drawing.Size(354, 24);
            this.ucSIOpenItem.TabIndex = 0;
            this.ucSIOpenItem.Txt = "";
            // 
            // lblSIOpenItem
            // 
            this.lblSIOpenItem.AutoSize = true;
            this.lblSIOpenItem.Location = new System.Drawing.Point(12, 95);
            this.lblSIOpenItem.Name = "lblSIOpenItem";
            this.lblSIOpenItem.Size = new System.Drawing.Size(75, 13);
            this.lblSIOpenItem.TabIndex = 1;
            this.lblSIOpenItem.Text = "SI Open Item :";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(392, 169);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.ImageDisabled = "";
            this.btnOK.ImageMouseEnter = "";
            this.btnOK.ImageMouseLeave = "";
            this.btnOK.Location = new System.Drawing.Point(306, 169);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmArchiveOpenItemSelection
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblSIOpenItem);
            this.Controls.Add(this.lblIVOpenItem);
            this.Controls.Add(this.ucSIOpenItem);
            this.Controls.Add(this.ucIVOpenItem);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmArchiveOpenItemSelection";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
