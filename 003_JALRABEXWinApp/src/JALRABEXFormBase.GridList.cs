/*
 * Builds and drives the record list grid (grdList) shared by the forms that derive from this base.
 * InitaliseGridList turns a list type key into a column layout: the first switch either leaves the
 * grid to auto-generate its columns or starts a hand-built layout with a hidden Id column, and the
 * second switch adds the columns for that type. Each layout sizes its columns from grdList.Width
 * when it runs, with one column taking the width the fixed ones leave. A change of selection
 * records the current id and document, clears a stale preview and restarts timerGrdList.
 * LoadGrdList sends loading to the history or transaction hook depending on chkHistory, and the
 * two has* checks read the grid layout and the advanced search list.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        #region "GridList"

        /// <summary>
        /// Only adds columns and never removes any, so it expects an empty grid; calling it twice
        /// for the same type adds a second set. Widths are worked out once from the grid's width at
        /// call time and are not recomputed if the grid is resized later, so call it after the grid
        /// has its final size.
        /// </summary>
        protected void InitaliseGridList(string sType)
        {
            switch (sType)
            {
                case "AR":
                case "AP":
                case "RO":
                case "QO":
                case "PO":
                case "RV":
                case "PV":
                case "SA":
                case "JE":
                case "PC":
                case "EO":
                case "SetupRegName":
                case "SetupRegDescription":
                case "ModeReg":
                case "BPReg":
                case "ItemReg":
                case "BPGrpReg":
                case "CodeReg":
                case "ChequeLayoutReg":
                case "TaxReg":
                case "Template":
                case "TermsReg":
                case "UserReg":
                case "RunReg":
                case "ItemCategoryReg":
                case "EnvelopeReg":
                case "EnvelopeRegNew":
                case "LeadsReg":
                case "NameReg":
                case "NameOrderReg":
                    // With auto-generation off, the grid shows only the columns added below.
                    this.grdList.AutoGenerateColumns = false;

                    // Every hand-built layout starts with this hidden Id column, so any of them
                    // can look it up by the name "Id"; being hidden, it takes no width from the
                    // fill formulas below.
                    this.grdList.Columns.Add("Id", "ID");
                    this.grdList.Columns["Id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["Id"].Visible = false;
                    break;

                // Any other key, including null or an empty string, turns auto-generation on and
                // returns at once, so the second switch never runs and no Id column is added.
                default:
                    this.grdList.AutoGenerateColumns = true;
                    return;
            }

            // Lays out the columns for each type. In every case one column is the filler: its
            // width is the grid width minus 3 and minus the width of every visible fixed column in
            // that layout. Hidden columns are left out of the sum.
            switch (sType)
            {
                case "AR":
                case "AP":
                case "RO":
                case "QO":
                case "PO":
                    // The date column uses the shared date format from CurrentAccess, so the dates
                    // in this list follow that setting.
                    this.grdList.Columns.Add("dtDate", "Date");
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
                    this.grdList.Columns["dtDate"].Width = 80;

                    this.grdList.Columns.Add("sDocu", "Document");
                    this.grdList.Columns["sDocu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sDocu"].Width = 120;

                    this.grdList.Columns.Add("sRef", "Ref. No");
                    this.grdList.Columns["sRef"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sRef"].Width = 120;

                    this.grdList.Columns.Add("sBPCode", "B.P. Code");
                    this.grdList.Columns["sBPCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sBPCode"].Visible = false;

                    this.grdList.Columns.Add("sBPName", "B.P. Name");
                    this.grdList.Columns["sBPName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Name takes the width left after Date 80, Document 120, Ref 120 and Voided
                    // 50. For a grid 800 wide that is 800 - 3 - 80 - 120 - 120 - 50 = 427. The
                    // B.P. Code, Currency and amount columns are hidden, so they are not
                    // subtracted.
                    this.grdList.Columns["sBPName"].Width = this.grdList.Width - 3 - 80 - 120 - 120 - 50;

                    this.grdList.Columns.Add("sCurrency", "Currency");
                    this.grdList.Columns["sCurrency"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["sCurrency"].Visible = false;

                    // The three amount columns are added but hidden, so hasAmountColumn returns
                    // false for these types unless other code makes one of them visible.
                    this.grdList.Columns.Add("nAmt", "Amount b/f Gst");
                    this.grdList.Columns["nAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.grdList.Columns["nAmt"].Visible = false;

                    this.grdList.Columns.Add("nGst", "Gst");
                    this.grdList.Columns["nGst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.grdList.Columns["nGst"].Visible = false;

                    this.grdList.Columns.Add("nTotal", "Total");
                    this.grdList.Columns["nTotal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.grdList.Columns["nTotal"].Visible = false;


                    this.grdList.Columns.Add("isVoid", "Voided");
                    this.grdList.Columns["isVoid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["isVoid"].Width = 50;

                    // Called only for this group, with the form's Name, after all of the columns
                    // exist; the other branches do not make this call.
                    grdList.InitialiseGrid(this.Name);
                    break;

                case "RV":
                case "PV":
                case "PC":
                    this.grdList.Columns.Add("dtDate", "Date");
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
                    this.grdList.Columns["dtDate"].Width = 80;

                    this.grdList.Columns.Add("sDocu", "Document");
                    this.grdList.Columns["sDocu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sDocu"].Width = 120;

                    this.grdList.Columns.Add("sRef", "Ref. No");
                    this.grdList.Columns["sRef"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sRef"].Width = 120;

                    // Both captions share the key sName. Only a form named exactly "frmRV" gets
                    // "Payer"; PV, PC and an RV list on any other form get "Payee".
                    if (Name=="frmRV")
                    this.grdList.Columns.Add("sName", "Payer");
                    else
                    this.grdList.Columns.Add("sName", "Payee");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Uses the same formula as the AR group, since the visible fixed widths (80,
                    // 120, 120 and 50) are the same. With a width of 800 that gives 427.
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 3 - 80 - 120 - 120 - 50;

                    this.grdList.Columns.Add("sCurrency", "Currency");
                    this.grdList.Columns["sCurrency"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["sCurrency"].Visible = false;

                    // Only one amount column exists here, so hasAmountColumn depends on nAmt alone
                    // for these types.
                    this.grdList.Columns.Add("nAmt", "Amount");
                    this.grdList.Columns["nAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.grdList.Columns["nAmt"].Visible = false;

                    this.grdList.Columns.Add("isVoid", "Voided");
                    this.grdList.Columns["isVoid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["isVoid"].Width = 50;
                    break;

                case "JE":
                case "SA":
                    this.grdList.Columns.Add("dtDate", "Date");
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
                    this.grdList.Columns["dtDate"].Width = 80;

                    this.grdList.Columns.Add("sDocu", "Document");
                    this.grdList.Columns["sDocu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // For a journal, a Subject column is added and becomes the filler. For SA the
                    // Document column fills instead. With a width of 600, JE gives Subject 600 - 3
                    // - 80 - 120 - 50 = 347, and SA gives Document 600 - 3 - 80 - 50 = 467.
                    if (sType == "JE")
                    {
                        this.grdList.Columns["sDocu"].Width = 120;

                        this.grdList.Columns.Add("sSubject", "Subject");
                        this.grdList.Columns["sSubject"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.grdList.Columns["sSubject"].Width = this.grdList.Width - 3 - 80 - 120 - 50;
                    }
                    else
                    {
                        this.grdList.Columns["sDocu"].Width = this.grdList.Width - 3 - 80 - 50;
                    }

                    this.grdList.Columns.Add("isVoid", "Voided");
                    this.grdList.Columns["isVoid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["isVoid"].Width = 50;
                    break;

                case "SetupRegName":
                case "SetupRegDescription":
                case "ModeReg":
                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sCode"].Width = 100;

                    // Only SetupRegName gets a Name column. SetupRegDescription and ModeReg both
                    // get a Description column, which fills the width left after Code 100.
                    if (sType == "SetupRegName")
                    {
                        this.grdList.Columns.Add("sName", "Name");
                        this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.grdList.Columns["sName"].Width = this.grdList.Width - 3 - 100;
                    }
                    else
                    {
                        this.grdList.Columns.Add("sDescription", "Description");
                        this.grdList.Columns["sDescription"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.grdList.Columns["sDescription"].Width = this.grdList.Width - 3 - 100;
                    }
                    break;

                case "BPReg":
                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sCode"].Width = 100;

                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Name fills the width left after Code 100 and the 50-wide column A added
                    // next.
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 3 - 100 - 50;

                    this.grdList.Columns.Add("A", "A");
                    this.grdList.Columns["A"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["A"].Width = 50;
                    break;

                case "ItemReg":
                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sCode"].Width = 100;

                    this.grdList.Columns.Add("sDescription", "Description");
                    this.grdList.Columns["sDescription"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Description gives up width to Code 100, Group 50 and A 50. With a width of
                    // 700 it gets 700 - 3 - 100 - 50 - 50 = 497.
                    this.grdList.Columns["sDescription"].Width = this.grdList.Width - 3 - 100 - 50 - 50;

                    this.grdList.Columns.Add("sGroup", "Group");
                    this.grdList.Columns["sGroup"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["sGroup"].Width = 50;

                    this.grdList.Columns.Add("A", "A");
                    this.grdList.Columns["A"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["A"].Width = 50;
                    break;

                case "BPGrpReg":
                case "CodeReg":
                case "NameReg":
                    // These three types show a single column, so Name takes the whole width minus
                    // 3.
                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 3;
                    break;

                case "ChequeLayoutReg":
                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sCode"].Width = 100;

                    this.grdList.Columns.Add("sType", "Type");
                    this.grdList.Columns["sType"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sType"].Width = 100;

                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Name fills the width left after the two 100-wide columns, Code and Type.
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 3 - 100 - 100;
                    break;

                case "EnvelopeReg":
                case "EnvelopeRegNew":
                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // EnvelopeReg and EnvelopeRegNew share this layout, and Code fills the grid.
                    this.grdList.Columns["sCode"].Width = this.grdList.Width - 3;
                    break;

                case "TaxReg":
                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sCode"].Width = 60;

                    this.grdList.Columns.Add("sType", "Type");
                    this.grdList.Columns["sType"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["sType"].Width = 40;

                    this.grdList.Columns.Add("sDescription", "Description");
                    this.grdList.Columns["sDescription"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // The 40 is subtracted twice, once for Type and once for the % column added
                    // after this one. With a width of 500 Description gets 500 - 3 - 60 - 40 - 40
                    // = 357.
                    this.grdList.Columns["sDescription"].Width = this.grdList.Width - 3 - 60 - 40 - 40;

                    this.grdList.Columns.Add("nPercentage", "%");
                    this.grdList.Columns["nPercentage"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.grdList.Columns["nPercentage"].Width = 40;
                    break;

                case "Template":
                    this.grdList.Columns.Add("sType", "Type");
                    this.grdList.Columns["sType"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sType"].Width = 80;

                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sCode"].Width = 150;

                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Name fills the width left after Type 80 and Code 150.
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 3 - 80 - 150;
                    break;

                case "TermsReg":
                    this.grdList.Columns.Add("sTerms", "Terms");
                    this.grdList.Columns["sTerms"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Terms is the only visible column, so it takes the whole width minus 3.
                    this.grdList.Columns["sTerms"].Width = this.grdList.Width - 3;
                    break;

                case "UserReg":
                    this.grdList.Columns.Add("sLoginId", "Login Id");
                    this.grdList.Columns["sLoginId"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sLoginId"].Width = 100;

                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Name fills the width left after Login Id 100.
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 3 - 100;
                    break;

                case "RunReg":
                    this.grdList.Columns.Add("sType", "Type");
                    this.grdList.Columns["sType"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sType"].Width = 50;

                    this.grdList.Columns.Add("sDescription", "Description");
                    this.grdList.Columns["sDescription"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sDescription"].Width = 150;

                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Description has a fixed width of 150 here, and Name is the filler, after
                    // Type 50 and Description 150.
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 3 - 50 - 150;
                    break;

                case "ItemCategoryReg":
                    this.grdList.Columns.Add("sCode", "Code");
                    this.grdList.Columns["sCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sCode"].Width = 100;

                    // The columns for this type depend on the form's Name. frmItemCat1Reg gets
                    // Ctrl. frmItemCat2Reg gets both Ctrl and Control By. frmItemCat3Reg gets
                    // Control By only.
                    if (Name == "frmItemCat1Reg" || Name == "frmItemCat2Reg")
                    {
                        this.grdList.Columns.Add("sCtrl", "Ctrl");
                        this.grdList.Columns["sCtrl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.grdList.Columns["sCtrl"].Width = 40;
                    }

                    if (Name == "frmItemCat2Reg" || Name == "frmItemCat3Reg")
                    {
                        this.grdList.Columns.Add("sCtrlBy", "Control By");
                        this.grdList.Columns["sCtrlBy"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.grdList.Columns["sCtrlBy"].Width = 100;
                    }

                    this.grdList.Columns.Add("sDescription", "Description");
                    this.grdList.Columns["sDescription"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // The subtracted widths match the extra columns added above for each form
                    // (Ctrl 40, Control By 100). A form with any other Name gets neither extra
                    // column, and Description keeps the grid's default column width.
                    if (Name == "frmItemCat1Reg")
                        this.grdList.Columns["sDescription"].Width = this.grdList.Width - 3 - 100 - 40;
                    else if (Name == "frmItemCat2Reg")
                        this.grdList.Columns["sDescription"].Width = this.grdList.Width - 3 - 100 - 40 - 100;
                    else if (Name == "frmItemCat3Reg")
                        this.grdList.Columns["sDescription"].Width = this.grdList.Width - 3 - 100 - 100;
                    break;

                case "LeadsReg":
                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sName"].Width = 200;

                    this.grdList.Columns.Add("sCompany", "Company");
                    this.grdList.Columns["sCompany"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // The 300 covers Name 200 and Status 100, so Company takes the rest. With a
                    // width of 800 that gives 497.
                    this.grdList.Columns["sCompany"].Width = this.grdList.Width - 3 - 300;

                    this.grdList.Columns.Add("sStatus", "Status");
                    this.grdList.Columns["sStatus"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sStatus"].Width = 100;
                    break;

                case "NameOrderReg":
                    this.grdList.Columns.Add("sName", "Name");
                    this.grdList.Columns["sName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // 53 is the usual 3 plus the 50-wide Order column added next.
                    this.grdList.Columns["sName"].Width = this.grdList.Width - 53;

                    this.grdList.Columns.Add("iOrder", "Order");
                    this.grdList.Columns["iOrder"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.grdList.Columns["iOrder"].Width = 50;
                    break;

                case "EO":
                    this.grdList.Columns.Add("dtDate", "Date");
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["dtDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
                    this.grdList.Columns["dtDate"].Width = 80;

                    this.grdList.Columns.Add("sDocu", "Document");
                    this.grdList.Columns["sDocu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // 83 is the usual 3 plus Date 80, and 200 covers the two 100-wide columns Ref
                    // and Status. With a width of 700 Document gets 417.
                    this.grdList.Columns["sDocu"].Width = this.grdList.Width - 83 - 200;

                    this.grdList.Columns.Add("sRef", "Ref. No");
                    this.grdList.Columns["sRef"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sRef"].Width = 100;

                    this.grdList.Columns.Add("sStatus", "Status");
                    this.grdList.Columns["sStatus"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.grdList.Columns["sStatus"].Width = 100;
                    break;
            }
        }

        #endregion

        #region "Check / Action"

        /// <summary>
        /// Keeps CurrentId and CurrentDocu in step with the selected row. When IndexId reports -1
        /// they are reset to 0 and "". Otherwise IndexId is called a second time to store the id,
        /// and SelectedDocu supplies the document.
        /// </summary>
        private void grdList_SelectionChanged(object sender, EventArgs e)
        {
            if (IndexId() == -1)
            {
                this.CurrentId = 0;
                this.CurrentDocu = "";
            }
            else
            {
                this.CurrentId = IndexId();
                this.CurrentDocu = SelectedDocu();
            }

            // When document preview is disabled in CurrentAccess, a preview type still set to NA
            // is switched to Preview. This happens on the first selection change, and because of
            // it the next check clears the viewer as well.
            if (this.ReportPreviewType == ReportPreviewTypeEnum.NA
                && CurrentAccess.isDocumentPreviewDisabled)
                this.ReportPreviewType = ReportPreviewTypeEnum.Preview;

            // In Preview mode the report of the previous row is cleared at once, so it does not
            // stay on screen while the new row is pending.
            if (this.ReportPreviewType == ReportPreviewTypeEnum.Preview)
                this.reportViewer.Clear();

            // When FormDisplay is Yes the handler stops here, so the timer is not restarted.
            // CurrentId, CurrentDocu and the viewer have already been updated at this point.
            if (this.FormDisplay == FormDisplayEnum.Yes)
                return;

            // Stopping before starting resets the countdown. A quick run of selection changes,
            // such as arrowing through rows, keeps pushing the tick back, so it fires only after
            // the selection has held still for one full interval.
            this.timerGrdList.Stop();
            this.timerGrdList.Start();
        }

        #endregion

        /// <summary>
        /// The history checkbox picks which loader fills the grid. Both loaders are empty virtual
        /// hooks here, so a derived form that overrides neither leaves the grid as it is.
        /// SetPreviewFormState runs after whichever one is used.
        /// </summary>
        private void LoadGrdList()
        {
            if (this.chkHistory.Checked)
            {
                LoadHistroyGridList();
            }
            else
            {
                LoadTransationGridList();
            }

            SetPreviewFormState();
        }

        /// <summary>
        /// Empty hook that derived forms can override to fill their combo boxes for a given type
        /// key.
        /// </summary>
        public virtual void fillCombobox(string sType)
        {
        }

        /// <summary>
        /// Empty hook for loading the current transaction list; called by LoadGrdList when
        /// chkHistory is unchecked.
        /// </summary>
        protected virtual void LoadTransationGridList()
        {
        }

        /// <summary>
        /// Empty hook for loading the history list; called by LoadGrdList when chkHistory is
        /// checked.
        /// </summary>
        protected virtual void LoadHistroyGridList()
        {
        }

        /// <summary>
        /// Returns true as soon as one of nAmt, nGst or nTotal exists and is visible, checked in
        /// that order. A missing column makes the name indexer return null, so reading Visible
        /// throws. The empty catch blocks swallow that, and the method moves on to the next name.
        /// </summary>
        protected Boolean hasAmountColumn()
        {
            try
            {
                if (this.grdList.Columns["nAmt"].Visible)
                    return true;
            }
            catch
            {
            }

            try
            {
                if (this.grdList.Columns["nGst"].Visible)
                    return true;
            }
            catch
            {
            }

            try
            {
                if (this.grdList.Columns["nTotal"].Visible)
                    return true;
            }
            catch
            {
            }

            // Reached when none of the three columns exists or all that exist are hidden. This is
            // the case for the AR group as laid out by InitaliseGridList.
            return false;
        }

        /// <summary>
        /// Returns false at once when advanced search is off, and also when the search list is
        /// empty.
        /// </summary>
        protected Boolean hasDetail()
        {
            if (isAdvanceSearch())
            {
                for (int i = 0; i < this.lstSearch.Items.Count; i++)
                {
                    // Every item in lstSearch must be a JALRABEXListItemString, or this cast
                    // throws.
                    String sValue = ((JALRABEXListItemString)this.lstSearch.Items[i]).Value;

                    // Contains is a substring test, so any value with one of these field names
                    // anywhere inside it counts. The loop returns true on the first such item, and
                    // false only after every item has been checked.
                    if (sValue.Contains("sDescription")
                        || sValue.Contains("sJobCode")
                        || sValue.Contains("sRemark")
                        || sValue.Contains("sLot")
                        || sValue.Contains("nAmt")
                        || sValue.Contains("nGst")
                        || sValue.Contains("nTotal"))
                        return true;
                }
            }

            return false;
        }
    }
}
