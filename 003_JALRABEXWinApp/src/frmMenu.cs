/*
 * Builds the side navigation window of an MDI application from the menu DataSet in
 * CurrentApp.dsMenu: category buttons in a fixed bottom panel, and the menu entries of the
 * selected category in the panel above. Load reads user rights, draws the categories, then draws
 * the start category ("CF" for non-customer accounts, "FF" favourites for customers). Clicking an
 * entry either expands a sub-menu group, brings forward or closes an open child form, or creates
 * the form by reflection and shows it. MenuTextStatus bolds entries whose form is open, and
 * customers can add or remove favourites through right-click menus backed by the Favourite table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp
{
    public class frmMenu : Form
    {
        /// <summary>
        /// Menu code of the label last right-clicked; set in toolStrip_MouseClick and read by
        /// mAdd_Click and mRemove_Click.
        /// </summary>
        private string sSelectedMenu;
        /// <summary>
        /// Form name of the label last right-clicked; "" means a group header, which gets no
        /// favourites menu.
        /// </summary>
        private string sSelectedForm;
        /// <summary>
        /// Set on mouse down when the press lands in the rightmost 20 pixels of a label;
        /// ToolStripLabel_Click, which fires after MouseDown, then closes the open form instead of
        /// activating it.
        /// </summary>
        private bool bCloseform;
        private ContextMenuStrip cmsAdd;
        private ToolStripMenuItem mAdd;
        private ContextMenuStrip cmsRemove;
        private ToolStripMenuItem mRemove;
        private SplitContainer splitContainer1;
        private ToolStrip toolStripCategory;
        private ToolStrip toolStripMenu;
        /// <summary>
        /// Cascade position for the next plain MDI child; (-1,-1) means nothing is placed yet, so
        /// the first call to getNextScreenStartLocation resets both axes.
        /// </summary>
        private Point nextScreenStartLocation = new Point(-1, -1);
        /// <summary>
        /// Codes of expanded sub-menu groups; ToolStripLabel_Click keeps at most one entry, so
        /// opening one group collapses any other.
        /// </summary>
        private List<string> sShowSubSubMenu = new List<string>();
        private System.ComponentModel.IContainer components = null;

        public frmMenu()
        {
            InitializeComponent();
            this.BackColor = CurrentAccess.SystemColor;
            toolStripCategory.Renderer = new JALRABEXToolStripRender();
            toolStripCategory.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// User rights must be loaded first because RenderMenu filters favourites through
        /// cUserRights.isFormAllowAccess; the start category is the one AddCategoryItem keeps for
        /// this account type.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            cUserRights.LoadUserRights();
            RenderCategory();
            if (CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer)
                RenderMenu("CF");
            else
                RenderMenu("FF");
        }

        private void frmMenu_Shown(object sender, EventArgs e)
        {
            MenuResize();
        }

        /// <summary>
        /// Items are created with AutoSize false, so their widths do not follow the container and
        /// are reset here on every resize.
        /// </summary>
        private void frmMenu_SizeChanged(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in toolStripCategory.Items)
                item.Width = splitContainer1.Width;
            foreach (ToolStripItem item in toolStripMenu.Items)
                item.Width = splitContainer1.Width;
            MenuResize();
        }

        /// <summary>
        /// Gives the category panel exactly the height of its buttons. Example: six 40-pixel
        /// buttons give -15 + 240 = 225; with a 520-high container Panel1MinSize becomes 295, and
        /// since 295 is more than the 184 width, SplitterDistance is set to 295. A negative
        /// difference clamps the minimum to 0.
        /// </summary>
        private void MenuResize()
        {
            int categoryHeight = -15;
            int increment = 40;
            foreach (ToolStripItem item in toolStripCategory.Items)
                categoryHeight += item.Height;
            splitContainer1.SplitterIncrement = increment;
            splitContainer1.Panel2MinSize = 0;
            if (splitContainer1.Height - categoryHeight < 0)
                splitContainer1.Panel1MinSize = 0;
            else
                splitContainer1.Panel1MinSize = splitContainer1.Height - categoryHeight;
            if (splitContainer1.Panel1MinSize > splitContainer1.Width - splitContainer1.Panel2MinSize)
                splitContainer1.SplitterDistance = splitContainer1.Panel1MinSize;
        }

        /// <summary>
        /// Adds one button per row of the "Category" table in table order; AddCategoryItem drops
        /// rows this account may not see.
        /// </summary>
        private void RenderCategory()
        {
            foreach (DataRow row in CurrentApp.dsMenu.Tables["Category"].Rows)
                AddCategoryItem(string.Concat(row["Title"]), string.Concat(row["ID"]));
        }

        private void AddCategoryItem(string sTitle, string sCode)
        {
            // Auditor and LimitedAuditor accounts share the same hidden categories below.
            bool isLimitedAccount = CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Auditor
                || CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.LimitedAuditor;

            // Customers see "FF" but not "CF", other accounts the reverse, so exactly one of the
            // two start categories exists.
            if (CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer && sCode == "FF") return;
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer && sCode == "CF") return;
            if (isLimitedAccount && sCode == "AR") return;
            if (isLimitedAccount && sCode == "AP") return;
            if (isLimitedAccount && sCode == "AJ") return;
            if (isLimitedAccount && sCode == "RP") return;
            if (isLimitedAccount && sCode == "CR") return;
            if (!JALRABEXLicenseClient.LicenseData.hasCRMModule && sCode == "CR") return;

            // Leading spaces indent the title inside the fixed-width button.
            ToolStripButton button = new ToolStripButton("   " + sTitle);
            button.TextAlign = ContentAlignment.MiddleLeft;
            if (CurrentAccess.isSAM)
            {
                button.ForeColor = Color.White;
                button.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            }
            else
                button.Font = new Font("Tahoma", 10f);
            button.Margin = new Padding(0, 0, 0, 0);
            button.Size = new Size(splitContainer1.Width, 40);
            button.AutoSize = false;
            button.Name = sCode;
            // "AB" opens an about window instead of a menu, so it is not checkable and never stays
            // highlighted; every other button takes part in the single-selection in
            // ToolStripButton_Click.
            if (sCode != "AB")
            {
                button.CheckOnClick = true;
                // Marks "FF" as the selected button at start, matching the favourites list
                // customers are shown on load.
                if (sCode == "FF") button.Checked = true;
                button.Click += new EventHandler(ToolStripButton_Click);
            }
            else
            {
                button.CheckOnClick = false;
                button.Click += new EventHandler(ToolStripAbout_Click);
            }
            toolStripCategory.Items.Add(button);
        }

        /// <summary>
        /// Every item in toolStripCategory is a ToolStripButton, so the casts hold; the clicked one
        /// is checked and all others unchecked before its menu is drawn.
        /// </summary>
        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            ToolStripButton clicked = (ToolStripButton)sender;
            foreach (ToolStripItem item in toolStripCategory.Items)
            {
                if (item.Name != clicked.Name)
                    ((ToolStripButton)item).Checked = false;
                else
                    ((ToolStripButton)item).Checked = true;
            }
            RenderMenu(clicked.Name);
        }

        /// <summary>
        /// Returns without doing anything if any of the three about windows is already an MDI
        /// child; otherwise the suite version wins over the SAM one, which wins over the standard
        /// one.
        /// </summary>
        private void ToolStripAbout_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiParent.MdiChildren)
            {
                if (child.Name == "frmAbout" || child.Name == "frmAboutSuite" || child.Name == "frmAboutSAM") return;
            }
            if (JALRABEXLicenseClient.LicenseData.isSuiteVersion)
            {
                frmAboutSuite aboutSuite = new frmAboutSuite();
                aboutSuite.MdiParent = MdiParent;
                aboutSuite.StartPosition = FormStartPosition.CenterScreen;
                aboutSuite.Show();
            }
            else if (CurrentAccess.isSAM)
            {
                frmAboutSAM aboutSam = new frmAboutSAM();
                aboutSam.MdiParent = MdiParent;
                aboutSam.StartPosition = FormStartPosition.CenterScreen;
                aboutSam.Show();
            }
            else
            {
                frmAbout about = new frmAbout();
                about.MdiParent = MdiParent;
                about.StartPosition = FormStartPosition.CenterScreen;
                about.Show();
            }
        }

        /// <summary>
        /// Picks one half of a "first|second" value: "A|B" gives "B" when sGstCountry is "MY" and
        /// "A" otherwise; a value with no "|" is returned unchanged. Parts after the second are
        /// ignored.
        /// </summary>
        private string splitValue(string sValue)
        {
            if (sValue.Contains("|"))
            {
                string[] parts = sValue.Split(new char[] { '|' });
                if (CurrentAccess.sGstCountry == "MY")
                    return parts[1];
                else
                    return parts[0];
            }
            else
                return sValue;
        }

        /// <summary>
        /// Rebuilds the menu strip from scratch for one category, then refreshes which entries show
        /// as open.
        /// </summary>
        private void RenderMenu(string sCategory)
        {
            toolStripMenu.Items.Clear();
            // Favourites are listed only on a fully registered system and PC; otherwise the list
            // stays empty.
            if (sCategory == "FF")
            {
                if (CurrentApp.isSystemRegistered && CurrentApp.isPCRegistered)
                {
                    List<string> favourites = new List<string>();
                    string sql = "SELECT jalrabexFavourite.sMenuCode FROM jalrabexFavourite ";
                    // Single quotes in user and company codes are doubled so each value stays
                    // inside its string literal; GROUP BY makes each menu code appear once.
                    sql = sql + "WHERE jalrabexFavourite.sUserId = '" + CurrentAccess.sUserId.Replace("'", "''") + "' AND jalrabexFavourite.sCompanyCode = '" + CurrentAccess.sCompanyCode.Replace("'", "''") + "' ";
                    sql += "GROUP BY jalrabexFavourite.sMenuCode ";
                    DataSet dsFavourite = JALRABEXUtility.getDataSet(sql, false);
                    foreach (DataRow row in dsFavourite.Tables[0].Rows)
                        favourites.Add(string.Concat(row["sMenuCode"]));
                    // Walks the full SubMenu table rather than the favourites, so favourites
                    // appear in menu order and only while the user still has access; a leading " -
                    // " in the name is dropped because entries are shown flat here.
                    foreach (DataRow row in CurrentApp.dsMenu.Tables["SubMenu"].Rows)
                    {
                        string code = string.Concat(row["Code"]);
                        string name = splitValue(string.Concat(row["Name"]));
                        if (name.StartsWith(" - ")) name = name.Substring(3);
                        if (cUserRights.isFormAllowAccess(code) && favourites.Contains(code))
                            AddMenuItem(name, string.Concat(row["Code"]), sCategory, splitValue(string.Concat(row["Form"])), "");
                    }
                }
            }
            else
            {
                foreach (DataRow row in CurrentApp.dsMenu.Tables["SubMenu"].Rows)
                {
                    string code = string.Concat(row["Code"]);
                    string subSubMenu = string.Concat(row["SubSubMenu"]);
                    // The first two characters of a menu code are its category code, so "UALIC"
                    // belongs to category "UA".
                    if (code.Substring(0, 2) != sCategory)
                        continue;
                    // Rows inside a sub-menu group are skipped unless that group is expanded;
                    // customers on an unregistered PC see group rows regardless.
                    if ((CurrentApp.isPCRegistered || CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer) && subSubMenu != "" && sShowSubSubMenu.IndexOf(subSubMenu) < 0)
                        continue;
                    // An unregistered system shows only "UALIC"; a registered system with an
                    // unregistered PC shows customers only the four codes listed next.
                    if (!CurrentApp.isSystemRegistered && code != "UALIC")
                        continue;
                    if (CurrentApp.isSystemRegistered && !CurrentApp.isPCRegistered && CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer && code != "UAPCR" && code != "UAPCA" && code != "UALIC" && code != "CFLIP")
                        continue;
                    if (CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer && code == "UAPWD")
                        continue;
                    if (CurrentAccess.isHosting && (code == "UARST" || code == "UAABS"))
                        continue;
                    if (CurrentAccess.SystemColor != CurrentAccess.StandardColor && (code == "UABCK" || code == "UARST" || code == "UAABS"))
                        continue;
                    if (JALRABEXLicenseClient.LicenseData.isConcurrentLogin && (code == "UAPCR" || code == "UAPCA"))
                        continue;
                    if (CurrentAccess.isHosting && code == "UABCK")
                        continue;
                    if (!JALRABEXLicenseClient.LicenseData.hasBatchPrintModule && code == "AJBPD")
                        continue;
                    if (!JALRABEXLicenseClient.LicenseData.hasMultiPriceModule && code == "SUIMP")
                        continue;
                    if (CurrentAccess.isSAM && (code == "UAGP6" || code == "UAIPD" || code == "UAIPM"))
                        continue;
                    // LimitedAuditor accounts lose a further fixed list of "CF" and "UA" entries
                    // on top of the category-level limits in AddCategoryItem.
                    if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.LimitedAuditor
                        && (code == "CFBKL" || code == "CFSQL" || code == "CFXA" || code == "CFPDA" || code == "CFDUP"
                            || code == "CFRP" || code == "CFLIP" || code == "CFLII" || code == "CFDB" || code == "UAGP4"
                            || code == "UABCK" || code == "UARST" || code == "UAABS" || code == "UAPRG" || code == "UADBV"))
                        continue;
                    AddMenuItem(splitValue(string.Concat(row["Name"])), string.Concat(row["Code"]), sCategory, splitValue(string.Concat(row["Form"])), string.Concat(row["SubSubMenu"]));
                }
            }
            MenuTextStatus("");
        }

        /// <summary>
        /// The Tag list always holds two strings, category then form name, and
        /// ToolStripLabel_Click, MenuTextStatus and toolStrip_MouseClick read it by index. An empty
        /// form marks a group header shown with "&gt; "; group members are indented and one point
        /// smaller.
        /// </summary>
        private void AddMenuItem(string sName, string sCode, string sCategory, string sForm, string sSubSubMenu)
        {
            List<string> tag = new List<string>();
            tag.Add(sCategory);
            tag.Add(sForm);
            ToolStripLabel label;
            // Ampersands are doubled so they show as text rather than turning the next letter into
            // a mnemonic.
            if (sForm == "")
                label = new ToolStripLabel("> " + sName.Replace("&", "&&"));
            else if (sSubSubMenu == "")
                label = new ToolStripLabel(sName.Replace("&", "&&"));
            else
                label = new ToolStripLabel("    - " + sName.Replace("&", "&&"));
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.TextImageRelation = TextImageRelation.Overlay;
            label.ImageAlign = ContentAlignment.MiddleRight;
            if (sSubSubMenu == "")
                label.Font = new Font("Tahoma", 10f, FontStyle.Regular);
            else
                label.Font = new Font("Tahoma", 9f, FontStyle.Regular);
            label.Margin = new Padding(0, 0, 0, 0);
            label.Size = new Size(splitContainer1.Width, 25);
            label.AutoSize = false;
            label.Name = sCode;
            label.Click += new EventHandler(ToolStripLabel_Click);
            label.MouseDown += new MouseEventHandler(tsl_MouseDown);
            label.MouseLeave += new EventHandler(tsl_MouseLeave);
            label.MouseMove += new MouseEventHandler(tsl_MouseMove);
            label.Tag = tag;
            toolStripMenu.Items.Add(label);
        }

        /// <summary>
        /// Right presses are ignored so a right-click does not change the close decision of the
        /// last left press.
        /// </summary>
        private void tsl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) return;
            ToolStripLabel label = (ToolStripLabel)sender;
            if (e.X < label.Width - 20)
                bCloseform = false;
            else
                bCloseform = true;
        }

        /// <summary>
        /// Only labels of open forms carry an image; leaving the label puts back the normal close
        /// icon.
        /// </summary>
        private void tsl_MouseLeave(object sender, EventArgs e)
        {
            ToolStripLabel label = (ToolStripLabel)sender;
            if (label.Image != null)
                label.Image = (Image)Properties.Resources.ResourceManager.GetObject("Close");
        }

        /// <summary>
        /// Switches to the "Close2" image while the pointer is over the same rightmost 20 pixels
        /// that tsl_MouseDown treats as the close zone.
        /// </summary>
        private void tsl_MouseMove(object sender, MouseEventArgs e)
        {
            ToolStripLabel label = (ToolStripLabel)sender;
            if (label.Image != null)
            {
                if (e.X < label.Width - 20)
                    label.Image = (Image)Properties.Resources.ResourceManager.GetObject("Close");
                else
                    label.Image = (Image)Properties.Resources.ResourceManager.GetObject("Close2");
            }
        }

        /// <summary>
        /// Group headers toggle: if the group was expanded the list is emptied, otherwise it
        /// becomes the only expanded group, and the category is redrawn.
        /// </summary>
        private void ToolStripLabel_Click(object sender, EventArgs e)
        {
            ToolStripLabel label = (ToolStripLabel)sender;
            List<string> tag = (List<string>)label.Tag;
            string sForm = tag[1] ?? "";
            string sCategory = tag[0] ?? "";
            if (sForm == "")
            {
                int index = sShowSubSubMenu.IndexOf(label.Name);
                sShowSubSubMenu.Clear();
                if (index < 0) sShowSubSubMenu.Add(label.Name);
                RenderMenu(sCategory);
                return;
            }

            // The child list is captured once and reused by the frmImportData and status cases
            // below.
            Form[] children = MdiParent.MdiChildren;
            foreach (Form child in children)
            {
                // Matches variant names of the same form, so an open "frmRptGST2" or
                // "frmRptGST_New" counts for "frmRptGST". Replace("2", "") removes every 2 in the
                // name, not only a suffix.
                if (child.Name == sForm || child.Name.Replace("_New", "") == sForm || child.Name.Replace("2", "") == sForm || child.Name.Replace("2_New", "") == sForm)
                {
                    if (bCloseform)
                        child.Close();
                    else
                        child.Activate();
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Without isGstOptimise the listed GST report forms are swapped for their "2"
                // variants before the type lookup.
                if (!CurrentAccess.isGstOptimise && sForm == "frmRptGST") sForm = "frmRptGST2";
                else if (!CurrentAccess.isGstOptimise && sForm == "frmRptGST_New") sForm = "frmRptGST2_New";
                else if (!CurrentAccess.isGstOptimise && sForm == "frmRptIAF") sForm = "frmRptIAF2";
                else if (!CurrentAccess.isGstOptimise && sForm == "frmRptGST_MY") sForm = "frmRptGST_MY2";
                else if (!CurrentAccess.isGstOptimise && sForm == "frmRptGST_MY_New") sForm = "frmRptGST_MY2_New";
                else if (!CurrentAccess.isGstOptimise && sForm == "frmRptGAF") sForm = "frmRptGAF2";

                // Looks up the form in three namespaces in order; if none has it, formType stays
                // null, CreateInstance throws, and the catch reports the form name.
                Type formType = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmUI." + sForm);
                if (formType == null) formType = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmRpt." + sForm);
                if (formType == null) formType = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmCRM." + sForm);
                Form form = (Form)Activator.CreateInstance(formType);

                switch (sForm)
                {
                    // frmDataViewer is shown without an MDI parent.
                    case "frmDataViewer":
                        form.Show();
                        break;
                    case "frmChangePassword":
                    // These forms run modally and are disposed as soon as ShowDialog returns.
                    case "frmBackup":
                    case "frmBackupLocal":
                    case "frmRestore":
                    case "frmDataBaseSetup":
                        form.StartPosition = FormStartPosition.CenterScreen;
                        form.ShowDialog();
                        form.Dispose();
                        break;
                    case "frmImportData":
                        {
                            // Import runs only when every other MDI child has been closed; any
                            // child named other than "frmMenu" blocks it.
                            bool otherOpen = false;
                            foreach (Form child in children)
                            {
                                if (child.Name != "frmMenu")
                                {
                                    otherOpen = true;
                                    break;
                                }
                            }
                            if (otherOpen)
                                JALRABEXMessageBox.Show("Please ensure all other modules are close before continuing.", "NorsaVex");
                            else
                            {
                                form.StartPosition = FormStartPosition.CenterScreen;
                                form.ShowDialog();
                                form.Dispose();
                            }
                        }
                        break;
                    case "frmBackupStatus":
                    case "frmStockStatus":
                    case "frmUnpostStatus":
                        {
                            Form firstStatus = null;
                            Form secondStatus = null;
                            int top = 0;
                            string statusForm = sForm;
                            // With the "POP_LS_C1" add-on the stock status uses frmStockStatus2,
                            // and the instance made above is replaced by one of the chosen type.
                            if (sForm == "frmStockStatus" && JALRABEXUtility.ValidateAddon("POP_LS_C1")) statusForm = "frmStockStatus2";
                            formType = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmUI." + statusForm);
                            form = (Form)Activator.CreateInstance(formType);
                            // Status windows are stacked down the right edge, 20 pixels in from
                            // the parent's width. A new backup status goes to the top and the
                            // matched open windows are moved down below it; top is then reset to 0
                            // for the new window.
                            if (sForm == "frmBackupStatus")
                            {
                                foreach (Form child in children)
                                {
                                    if (child.Name == statusForm) firstStatus = child;
                                    if (child.Name == "frmUnpostStatus") secondStatus = child;
                                }
                                top = form.Height;
                                if (firstStatus != null)
                                {
                                    firstStatus.Location = new Point(MdiParent.Width - firstStatus.Width - 20, top);
                                    top = firstStatus.Top + firstStatus.Height;
                                }
                                if (secondStatus != null)
                                    secondStatus.Location = new Point(MdiParent.Width - secondStatus.Width - 20, top);
                                top = 0;
                            }
                            else if (sForm == "frmStockStatus")
                            {
                                foreach (Form child in children)
                                {
                                    if (child.Name == "frmBackupStatus") firstStatus = child;
                                    if (child.Name == "frmUnpostStatus") secondStatus = child;
                                }
                                // A new stock status sits below an open backup status, and an open
                                // unpost status is moved below the new window.
                                top = 0;
                                if (firstStatus != null) top += firstStatus.Height;
                                if (secondStatus != null)
                                    secondStatus.Location = new Point(MdiParent.Width - secondStatus.Width - 20, top + form.Height);
                            }
                            else if (sForm == "frmUnpostStatus")
                            {
                                foreach (Form child in children)
                                {
                                    if (child.Name == "frmBackupStatus") firstStatus = child;
                                    if (child.Name == statusForm) secondStatus = child;
                                }
                                // A new unpost status starts below the summed heights of the
                                // matched open windows.
                                top = 0;
                                if (firstStatus != null) top += firstStatus.Height;
                                if (secondStatus != null) top += secondStatus.Height;
                            }
                            form.MdiParent = CurrentApp.fMain;
                            form.StartPosition = FormStartPosition.Manual;
                            form.Location = new Point(MdiParent.Width - form.Width - 20, top);
                            form.Show();
                        }
                        break;
                    default:
                        // Any form whose name contains "frmOpen" is refused while
                        // getGLAdjChartCode returns an empty code.
                        if (JALRABEXUtility.getGLAdjChartCode() == "" && sForm.Contains("frmOpen"))
                        {
                            JALRABEXMessageBox.Show("Opening Account Not Set. You need to set Opening Accounting before you can continue");
                        }
                        else
                        {
                            // Other forms become MDI children of CurrentApp.fMain at the next
                            // cascade position; Manual start position keeps that location.
                            form.MdiParent = CurrentApp.fMain;
                            form.Location = getNextScreenStartLocation();
                            form.StartPosition = FormStartPosition.Manual;
                            form.Show();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(string.Format("Error opening window: {0}. Error Message: {1}", sForm, ex.Message));
            }
            // Runs after both success and a caught error, so the wait cursor never stays on.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A child named exactly frmClosed counts as not open, so the label of that form is drawn
        /// as closed. Matching here is on the exact form name, without the variant names accepted
        /// in ToolStripLabel_Click.
        /// </summary>
        public void MenuTextStatus(string frmClosed)
        {
            foreach (ToolStripItem item in toolStripMenu.Items)
            {
                ToolStripLabel label = (ToolStripLabel)item;
                List<string> tag = (List<string>)label.Tag;
                string sForm = tag[1] ?? "";
                if (sForm == "")
                    continue;
                // Keeps the label's current size so group members stay at 9 points while only the
                // style changes.
                FontStyle style = FontStyle.Regular;
                float size = label.Font.Size;
                // Cleared first so a label only shows the close icon while its form is open; the
                // mouse handlers rely on this image to know when to react.
                label.Image = null;
                foreach (Form child in MdiParent.MdiChildren)
                {
                    if (child.Name == sForm && child.Name != frmClosed)
                    {
                        style = FontStyle.Bold;
                        label.Image = (Image)Properties.Resources.ResourceManager.GetObject("Close");
                    }
                }
                label.Font = new Font("Tahoma", size, style);
            }
        }

        /// <summary>
        /// Right-clicks give favourites menus only to customer accounts and only on entries with a
        /// form; in "FF" the entry can be removed, in any other category added.
        /// </summary>
        private void toolStrip_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer) return;
                Point point = new Point(e.X, e.Y);
                if (toolStripMenu.GetItemAt(point) is ToolStripLabel)
                {
                    ToolStripLabel label = (ToolStripLabel)toolStripMenu.GetItemAt(point);
                    List<string> tag = (List<string>)label.Tag;
                    sSelectedMenu = label.Name;
                    string sCategory = tag[0] ?? "";
                    sSelectedForm = tag[1] ?? "";
                    if (sSelectedForm != "")
                    {
                        if (sCategory == "FF")
                            cmsRemove.Show(toolStripMenu, point);
                        else
                            cmsAdd.Show(toolStripMenu, point);
                    }
                }
            }
        }

        /// <summary>
        /// The lookup by user, company and menu code runs first and a row is inserted only when
        /// none exists, so the same favourite is never stored twice for that user and company.
        /// </summary>
        private void mAdd_Click(object sender, EventArgs e)
        {
            if (sSelectedForm == "") return;
            Favourite favourite = new Favourite(CurrentAccess.cnPublic);
            favourite.sUserId = CurrentAccess.sUserId;
            favourite.sCompanyCode = CurrentAccess.sCompanyCode;
            favourite.sMenuCode = sSelectedMenu;
            favourite.WhereFilter = FavouriteDC.WhereFilters.IX_jalrabexFavourite;
            favourite.Open(false);
            if (favourite.RowCount() == 0)
            {
                // A new row starts at concurrency id 1, with insert and update stamps both set to
                // now and the current user.
                favourite.iConcurrency_id = 1;
                favourite.dtInsert_dt = JALRABEXDate.NowFormatted();
                favourite.sInsert_id = CurrentAccess.sUserId;
                favourite.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                favourite.sLastUpdate_id = CurrentAccess.sUserId;
                favourite.Insert();
            }
        }

        /// <summary>
        /// Deletes the favourite matching user, company and the right-clicked menu code, then
        /// redraws the favourites list so the entry disappears.
        /// </summary>
        private void mRemove_Click(object sender, EventArgs e)
        {
            Favourite favourite = new Favourite(CurrentAccess.cnPublic);
            favourite.sUserId = CurrentAccess.sUserId;
            favourite.sCompanyCode = CurrentAccess.sCompanyCode;
            favourite.sMenuCode = sSelectedMenu;
            favourite.WhereFilter = FavouriteDC.WhereFilters.IX_jalrabexFavourite;
            favourite.Delete(true);
            RenderMenu("FF");
        }

        /// <summary>
        /// Cascades new windows by 30 pixels per step. With fewer than three MDI children, or on
        /// first use, the point resets to (this.Width, 0), so with a 184-wide menu the first form
        /// opens at (184, 0) and the next at (214, 30); an axis also resets when a form of
        /// iFormWidth by iFormHeight would pass the edge of the main window's client area.
        /// </summary>
        private Point getNextScreenStartLocation()
        {
            bool resetX = false;
            bool resetY = false;
            if (!(CurrentApp.fMain.MdiChildren.Length > 2))
            {
                resetX = true;
                resetY = true;
            }
            if (nextScreenStartLocation.X < 0) resetX = true;
            if (nextScreenStartLocation.Y < 0) resetY = true;
            if (!resetX) nextScreenStartLocation.X = nextScreenStartLocation.X + 30;
            if (!resetY) nextScreenStartLocation.Y = nextScreenStartLocation.Y + 30;
            if (nextScreenStartLocation.X + JALRABEXScreenLayout.iFormWidth > CurrentApp.fMain.ClientSize.Width) resetX = true;
            if (nextScreenStartLocation.Y + JALRABEXScreenLayout.iFormHeight > CurrentApp.fMain.ClientSize.Height) resetY = true;
            // X never goes left of the menu's width, so forms start beside the menu instead of
            // under it.
            if (nextScreenStartLocation.X < this.Width || resetX) nextScreenStartLocation.X = this.Width;
            if (nextScreenStartLocation.Y < 0 || resetY) nextScreenStartLocation.Y = 0;
            return nextScreenStartLocation;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the menu strip in Panel1 on top and the category strip in Panel2 below; Panel2 is
        /// fixed, so resizing the window changes only the menu area, which MenuResize then
        /// corrects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsAdd = new ContextMenuStrip(this.components);
            this.mAdd = new ToolStripMenuItem();
            this.cmsRemove = new ContextMenuStrip(this.components);
            this.mRemove = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.toolStripMenu = new ToolStrip();
            this.toolStripCategory = new ToolStrip();
            this.cmsAdd.SuspendLayout();
            this.cmsRemove.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsAdd
            // 
            this.cmsAdd.Items.AddRange(new ToolStripItem[] { this.mAdd });
            this.cmsAdd.Name = "MenuFavourite";
            this.cmsAdd.ShowImageMargin = false;
            this.cmsAdd.ShowItemToolTips = false;
            this.cmsAdd.Size = new Size(138, 48);
            // 
            // mAdd
            // 
            this.mAdd.Name = "mAdd";
            this.mAdd.Size = new Size(137, 22);
            this.mAdd.Text = "Add to Favourite";
            this.mAdd.Click += new EventHandler(this.mAdd_Click);
            // 
            // cmsRemove
            // 
            this.cmsRemove.Items.AddRange(new ToolStripItem[] { this.mRemove });
            this.cmsRemove.Name = "MenuFavourite";
            this.cmsRemove.ShowImageMargin = false;
            this.cmsRemove.ShowItemToolTips = false;
            this.cmsRemove.Size = new Size(174, 26);
            // 
            // mRemove
            // 
            this.mRemove.Name = "mRemove";
            this.mRemove.Size = new Size(173, 22);
            this.mRemove.Text = "Remove from Favourite";
            this.mRemove.Click += new EventHandler(this.mRemove_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = Color.Transparent;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.toolStripMenu);
            this.splitContainer1.Panel2.BackColor = Color.Transparent;
            this.splitContainer1.Panel2.Controls.Add(this.toolStripCategory);
            this.splitContainer1.Size = new Size(184, 520);
            this.splitContainer1.SplitterDistance = 235;
            this.splitContainer1.SplitterIncrement = 10;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 3;
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.AutoSize = false;
            this.toolStripMenu.BackColor = Color.Transparent;
            this.toolStripMenu.Dock = DockStyle.Fill;
            this.toolStripMenu.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStripMenu.GripMargin = new Padding(0);
            this.toolStripMenu.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripMenu.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripMenu.Location = new Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Padding = new Padding(0);
            this.toolStripMenu.RenderMode = ToolStripRenderMode.Professional;
            this.toolStripMenu.Size = new Size(184, 235);
            this.toolStripMenu.TabIndex = 2;
            this.toolStripMenu.Text = "toolStrip";
            this.toolStripMenu.MouseClick += new MouseEventHandler(this.toolStrip_MouseClick);
            // 
            // toolStripCategory
            // 
            this.toolStripCategory.AccessibleRole = AccessibleRole.None;
            this.toolStripCategory.AutoSize = false;
            this.toolStripCategory.BackColor = Color.Transparent;
            this.toolStripCategory.Dock = DockStyle.Fill;
            this.toolStripCategory.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStripCategory.GripMargin = new Padding(0);
            this.toolStripCategory.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripCategory.Location = new Point(0, 0);
            this.toolStripCategory.Name = "toolStripCategory";
            this.toolStripCategory.Padding = new Padding(0);
            this.toolStripCategory.Size = new Size(184, 282);
            this.toolStripCategory.TabIndex = 3;
            this.toolStripCategory.Text = "toolStrip1";
            // 
            // frmMenu
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(184, 520);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMenu";
            this.Text = "Menu";
            this.TopMost = true;
            this.Load += new EventHandler(this.Form_Load);
            this.Shown += new EventHandler(this.frmMenu_Shown);
            this.SizeChanged += new EventHandler(this.frmMenu_SizeChanged);
            this.cmsAdd.ResumeLayout(false);
            this.cmsRemove.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Draws the background of category buttons by state: checked first, then hover or pressed,
        /// then normal. SAM accounts get solid colour fills, others the three category images from
        /// the resources.
        /// </summary>
        public class JALRABEXToolStripRender : ToolStripProfessionalRenderer
        {
            public JALRABEXToolStripRender()
            {
            }

            /// <summary>
            /// Assumes every item drawn with this renderer is a ToolStripButton, which holds for
            /// toolStripCategory since AddCategoryItem adds only buttons.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStripButton button = (ToolStripButton)e.Item;
                Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
                if (CurrentAccess.isSAM)
                {
                    if (button.Checked)
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(134, 100, 54)), bounds);
                    else if (button.Selected || button.Pressed)
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(216, 194, 157)), bounds);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(169, 124, 67)), bounds);
                }
                else
                {
                    if (button.Checked)
                        e.Graphics.DrawImage(Properties.Resources.Category_Selected, bounds);
                    else if (button.Selected || button.Pressed)
                        e.Graphics.DrawImage(Properties.Resources.Category_MouseOver, bounds);
                    else
                        e.Graphics.DrawImage(Properties.Resources.Category_Normal, bounds);
                }
            }
        }
    }
}
