namespace JALRABEX.WinApp
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mLogoff = new System.Windows.Forms.ToolStripMenuItem();
            this.mLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mPEPPOL = new System.Windows.Forms.ToolStripMenuItem();
            this.mOptimise = new System.Windows.Forms.ToolStripMenuItem();
            this.mGstOptimise = new System.Windows.Forms.ToolStripMenuItem();
            this.mArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.mRecur = new System.Windows.Forms.ToolStripMenuItem();
            this.mRecurList = new System.Windows.Forms.ToolStripMenuItem();
            this.mBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mDashboard = new System.Windows.Forms.ToolStripMenuItem();
            this.mDashboardSales = new System.Windows.Forms.ToolStripMenuItem();
            this.mF5Submit = new System.Windows.Forms.ToolStripMenuItem();
            this.mMaldives = new System.Windows.Forms.ToolStripMenuItem();
            this.mDM = new System.Windows.Forms.ToolStripMenuItem();
            this.mRegisterPEPPOL = new System.Windows.Forms.ToolStripMenuItem();
            this.mPeppolApi = new System.Windows.Forms.ToolStripMenuItem();
            this.mPeppolCredit = new System.Windows.Forms.ToolStripMenuItem();
            this.mPeppolReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mDataValidation = new System.Windows.Forms.ToolStripMenuItem();
            this.mFormCS = new System.Windows.Forms.ToolStripMenuItem();
            this.mEmailSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mEmailCredit = new System.Windows.Forms.ToolStripMenuItem();
            this.mGSTInvoiceNowLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mGSTInvoiceNowReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mGSTInvoiceNowReg = new System.Windows.Forms.ToolStripMenuItem();
            this.mWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mNews = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mPeppolSignUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mPeppoDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mStartRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.mUpdateNow = new System.Windows.Forms.ToolStripMenuItem();
            this.mTestMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mAdvChqLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTRegistrationCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCheckWarranty = new System.Windows.Forms.ToolStripMenuItem();
            this.mAI = new System.Windows.Forms.ToolStripMenuItem();
            this.mExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mChange = new System.Windows.Forms.ToolStripMenuItem();
            this.mExpired = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mLogoff,
            this.mLicense,
            this.mPEPPOL,
            this.mWindows,
            this.mHelp,
            this.mExit,
            this.mChange,
            this.mExpired});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.mWindows;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(1234, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "Menu";
            // 
            // mLogoff
            // 
            this.mLogoff.Name = "mLogoff";
            this.mLogoff.Size = new System.Drawing.Size(54, 20);
            this.mLogoff.Text = "Logoff";
            this.mLogoff.Click += new System.EventHandler(this.mLogoff_Click);
            // 
            // mLicense
            // 
            this.mLicense.Name = "mLicense";
            this.mLicense.Size = new System.Drawing.Size(59, 20);
            this.mLicense.Text = "License";
            this.mLicense.Click += new System.EventHandler(this.mLicense_Click);
            // 
            // mPEPPOL
            // 
            this.mPEPPOL.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mOptimise,
            this.mGstOptimise,
            this.mArchive,
            this.mRecur,
            this.mRecurList,
            this.mBatch,
            this.mDashboard,
            this.mDashboardSales,
            this.mF5Submit,
            this.mMaldives,
            this.mDM,
            this.mRegisterPEPPOL,
            this.mPeppolApi,
            this.mPeppolCredit,
            this.mPeppolReport,
            this.mDataValidation,
            this.mFormCS,
            this.mEmailSetting,
            this.mEmailCredit,
            this.mGSTInvoiceNowLog,
            this.mGSTInvoiceNowReport,
            this.mGSTInvoiceNowReg});
            this.mPEPPOL.Name = "mPEPPOL";
            this.mPEPPOL.Size = new System.Drawing.Size(48, 20);
            this.mPEPPOL.Text = "Tools";
            // 
            // mOptimise
            // 
            this.mOptimise.Name = "mOptimise";
            this.mOptimise.Size = new System.Drawing.Size(252, 22);
            this.mOptimise.Text = "Database Optimisation";
            this.mOptimise.Click += new System.EventHandler(this.mOptimise_Click);
            // 
            // mGstOptimise
            // 
            this.mGstOptimise.Name = "mGstOptimise";
            this.mGstOptimise.Size = new System.Drawing.Size(252, 22);
            this.mGstOptimise.Text = "GST Optimisation";
            this.mGstOptimise.Click += new System.EventHandler(this.mGstOptimise_Click);
            // 
            // mArchive
            // 
            this.mArchive.Name = "mArchive";
            this.mArchive.Size = new System.Drawing.Size(252, 22);
            this.mArchive.Text = "Archive Data";
            this.mArchive.Click += new System.EventHandler(this.mArchive_Click);
            // 
            // mRecur
            // 
            this.mRecur.Name = "mRecur";
            this.mRecur.Size = new System.Drawing.Size(252, 22);
            this.mRecur.Text = "Recur Transaction";
            this.mRecur.Click += new System.EventHandler(this.mRecur_Click);
            // 
            // mRecurList
            // 
            this.mRecurList.Name = "mRecurList";
            this.mRecurList.Size = new System.Drawing.Size(252, 22);
            this.mRecurList.Text = "Recur List";
            this.mRecurList.Click += new System.EventHandler(this.mRecurList_Click);
            // 
            // mBatch
            // 
            this.mBatch.Name = "mBatch";
            this.mBatch.Size = new System.Drawing.Size(252, 22);
            this.mBatch.Text = "Batch Print Document";
            this.mBatch.Click += new System.EventHandler(this.mBatch_Click);
            // 
            // mDashboard
            // 
            this.mDashboard.Name = "mDashboard";
            this.mDashboard.Size = new System.Drawing.Size(252, 22);
            this.mDashboard.Text = "Management Dashboard";
            this.mDashboard.Click += new System.EventHandler(this.mDashboard_Click);
            // 
            // mDashboardSales
            // 
            this.mDashboardSales.Name = "mDashboardSales";
            this.mDashboardSales.Size = new System.Drawing.Size(252, 22);
            this.mDashboardSales.Text = "Sales Dashboard";
            this.mDashboardSales.Click += new System.EventHandler(this.mDashboardSales_Click);
            // 
            // mF5Submit
            // 
            this.mF5Submit.Name = "mF5Submit";
            this.mF5Submit.Size = new System.Drawing.Size(252, 22);
            this.mF5Submit.Text = "Submit F5";
            this.mF5Submit.Click += new System.EventHandler(this.submitF5ToolStripMenuItem_Click);
            // 
            // mMaldives
            // 
            this.mMaldives.Name = "mMaldives";
            this.mMaldives.Size = new System.Drawing.Size(252, 22);
            this.mMaldives.Text = "Maldives GST";
            this.mMaldives.Click += new System.EventHandler(this.mMaldives_Click);
            // 
            // mDM
            // 
            this.mDM.Name = "mDM";
            this.mDM.Size = new System.Drawing.Size(252, 22);
            this.mDM.Text = "Data Molino";
            this.mDM.Click += new System.EventHandler(this.mDM_Click);
            // 
            // mRegisterPEPPOL
            // 
            this.mRegisterPEPPOL.Name = "mRegisterPEPPOL";
            this.mRegisterPEPPOL.Size = new System.Drawing.Size(252, 22);
            this.mRegisterPEPPOL.Text = "Register PEPPOL";
            this.mRegisterPEPPOL.Click += new System.EventHandler(this.mRegisterPEPPOL_Click);
            // 
            // mPeppolApi
            // 
            this.mPeppolApi.Name = "mPeppolApi";
            this.mPeppolApi.Size = new System.Drawing.Size(252, 22);
            this.mPeppolApi.Text = "PEPPOL Setting";
            this.mPeppolApi.Click += new System.EventHandler(this.mPeppolApi_Click);
            // 
            // mPeppolCredit
            // 
            this.mPeppolCredit.Name = "mPeppolCredit";
            this.mPeppolCredit.Size = new System.Drawing.Size(252, 22);
            this.mPeppolCredit.Text = "PEPPOL Credit";
            this.mPeppolCredit.Click += new System.EventHandler(this.mPeppolCredit_Click);
            // 
            // mPeppolReport
            // 
            this.mPeppolReport.Name = "mPeppolReport";
            this.mPeppolReport.Size = new System.Drawing.Size(252, 22);
            this.mPeppolReport.Text = "PEPPOL Report";
            this.mPeppolReport.Click += new System.EventHandler(this.mPeppolReport_Click);
            // 
            // mDataValidation
            // 
            this.mDataValidation.Name = "mDataValidation";
            this.mDataValidation.Size = new System.Drawing.Size(252, 22);
            this.mDataValidation.Text = "Data Validation";
            this.mDataValidation.Visible = false;
            this.mDataValidation.Click += new System.EventHandler(this.mDataValidation_Click);
            // 
            // mFormCS
            // 
            this.mFormCS.Name = "mFormCS";
            this.mFormCS.Size = new System.Drawing.Size(252, 22);
            this.mFormCS.Text = "Form C-S Submission";
            this.mFormCS.Click += new System.EventHandler(this.mFormCS_Click);
            // 
            // mEmailSetting
            // 
            this.mEmailSetting.Name = "mEmailSetting";
            this.mEmailSetting.Size = new System.Drawing.Size(252, 22);
            this.mEmailSetting.Text = "Email Setting";
            this.mEmailSetting.Click += new System.EventHandler(this.mEmailSetting_Click);
            // 
            // mEmailCredit
            // 
            this.mEmailCredit.Name = "mEmailCredit";
            this.mEmailCredit.Size = new System.Drawing.Size(252, 22);
            this.mEmailCredit.Text = "Email Credit";
            this.mEmailCredit.Click += new System.EventHandler(this.mEmailCredit_Click);
            // 
            // mGSTInvoiceNowLog
            // 
            this.mGSTInvoiceNowLog.Name = "mGSTInvoiceNowLog";
            this.mGSTInvoiceNowLog.Size = new System.Drawing.Size(252, 22);
            this.mGSTInvoiceNowLog.Text = "GST InvoiceNow Submission Log";
            this.mGSTInvoiceNowLog.Click += new System.EventHandler(this.mGSTInvoiceNowLog_Click);
            // 
            // mGSTInvoiceNowReport
            // 
            this.mGSTInvoiceNowReport.Name = "mGSTInvoiceNowReport";
            this.mGSTInvoiceNowReport.Size = new System.Drawing.Size(252, 22);
            this.mGSTInvoiceNowReport.Text = "GST InvoiceNow Reporting";
            this.mGSTInvoiceNowReport.Click += new System.EventHandler(this.mGSTInvoiceNowReport_Click);
            // 
            // mGSTInvoiceNowReg
            // 
            this.mGSTInvoiceNowReg.Name = "mGSTInvoiceNowReg";
            this.mGSTInvoiceNowReg.Size = new System.Drawing.Size(252, 22);
            this.mGSTInvoiceNowReg.Text = "GST InvoiceNow Registration";
            this.mGSTInvoiceNowReg.Click += new System.EventHandler(this.mGSTInvoiceNowReg_Click);
            // 
            // mWindows
            // 
            this.mWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeAllToolStripMenuItem,
            this.toolStripSeparator1});
            this.mWindows.Name = "mWindows";
            this.mWindows.Size = new System.Drawing.Size(69, 20);
            this.mWindows.Text = "Windows";
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeAllToolStripMenuItem.Text = "Close All";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // mHelp
            // 
            this.mHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mOnlineHelp,
            this.mNews,
            this.toolStripSeparator2,
            this.mPeppolSignUp,
            this.mPeppoDirectory,
            this.toolStripSeparator3,
            this.mStartRemote,
            this.mUpdateNow,
            this.mTestMode,
            this.mAdvChqLayout,
            this.gSTRegistrationCalculatorToolStripMenuItem,
            this.mCheckWarranty,
            this.mAI});
            this.mHelp.Name = "mHelp";
            this.mHelp.Size = new System.Drawing.Size(43, 20);
            this.mHelp.Text = "Help";
            // 
            // mOnlineHelp
            // 
            this.mOnlineHelp.Name = "mOnlineHelp";
            this.mOnlineHelp.Size = new System.Drawing.Size(221, 22);
            this.mOnlineHelp.Text = "Online Help";
            this.mOnlineHelp.Click += new System.EventHandler(this.mOnlineHelp_Click);
            // 
            // mNews
            // 
            this.mNews.Name = "mNews";
            this.mNews.Size = new System.Drawing.Size(221, 22);
            this.mNews.Text = "NorsaVex News";
            this.mNews.Click += new System.EventHandler(this.mNews_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // mPeppolSignUp
            // 
            this.mPeppolSignUp.Name = "mPeppolSignUp";
            this.mPeppolSignUp.Size = new System.Drawing.Size(221, 22);
            this.mPeppolSignUp.Text = "PEPPOL Sign Up";
            this.mPeppolSignUp.Click += new System.EventHandler(this.mPeppolSignUp_Click);
            // 
            // mPeppoDirectory
            // 
            this.mPeppoDirectory.Name = "mPeppoDirectory";
            this.mPeppoDirectory.Size = new System.Drawing.Size(221, 22);
            this.mPeppoDirectory.Text = "PEPPOL Directory";
            this.mPeppoDirectory.Click += new System.EventHandler(this.mPeppoDirectory_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(218, 6);
            // 
            // mStartRemote
            // 
            this.mStartRemote.Name = "mStartRemote";
            this.mStartRemote.Size = new System.Drawing.Size(221, 22);
            this.mStartRemote.Text = "Start Remote...";
            this.mStartRemote.Click += new System.EventHandler(this.mStartRemote_Click);
            // 
            // mUpdateNow
            // 
            this.mUpdateNow.Name = "mUpdateNow";
            this.mUpdateNow.Size = new System.Drawing.Size(221, 22);
            this.mUpdateNow.Text = "Update Now...";
            this.mUpdateNow.Click += new System.EventHandler(this.mUpdateNow_Click);
            // 
            // mTestMode
            // 
            this.mTestMode.Name = "mTestMode";
            this.mTestMode.Size = new System.Drawing.Size(221, 22);
            this.mTestMode.Text = "Testing Mode";
            this.mTestMode.Click += new System.EventHandler(this.mTestMode_Click);
            // 
            // mAdvChqLayout
            // 
            this.mAdvChqLayout.Name = "mAdvChqLayout";
            this.mAdvChqLayout.Size = new System.Drawing.Size(221, 22);
            this.mAdvChqLayout.Text = "Advance Cheque Layout";
            this.mAdvChqLayout.Click += new System.EventHandler(this.mAdvChqLayout_Click);
            // 
            // gSTRegistrationCalculatorToolStripMenuItem
            // 
            this.gSTRegistrationCalculatorToolStripMenuItem.Name = "gSTRegistrationCalculatorToolStripMenuItem";
            this.gSTRegistrationCalculatorToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.gSTRegistrationCalculatorToolStripMenuItem.Text = "GST Registration Calculator";
            this.gSTRegistrationCalculatorToolStripMenuItem.Click += new System.EventHandler(this.gSTRegistrationCalculatorToolStripMenuItem_Click);
            // 
            // mCheckWarranty
            // 
            this.mCheckWarranty.Name = "mCheckWarranty";
            this.mCheckWarranty.Size = new System.Drawing.Size(221, 22);
            this.mCheckWarranty.Text = "Check Warranty Info";
            this.mCheckWarranty.Click += new System.EventHandler(this.mCheckWarranty_Click);
            // 
            // mAI
            // 
            this.mAI.Name = "mAI";
            this.mAI.Size = new System.Drawing.Size(221, 22);
            this.mAI.Text = "AI Analysis";
            this.mAI.Click += new System.EventHandler(this.mAI_Click);
            // 
            // mExit
            // 
            this.mExit.Name = "mExit";
            this.mExit.Size = new System.Drawing.Size(39, 20);
            this.mExit.Text = "Exit";
            this.mExit.Click += new System.EventHandler(this.mExit_Click);
            // 
            // mChange
            // 
            this.mChange.Name = "mChange";
            this.mChange.Size = new System.Drawing.Size(56, 20);
            this.mChange.Text = "Switch";
            this.mChange.Click += new System.EventHandler(this.mChange_Click);
            // 
            // mExpired
            // 
            this.mExpired.ForeColor = System.Drawing.Color.Red;
            this.mExpired.Name = "mExpired";
            this.mExpired.Size = new System.Drawing.Size(113, 20);
            this.mExpired.Text = "Warranty Expired";
            this.mExpired.Visible = false;
            this.mExpired.Click += new System.EventHandler(this.mExpired_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 732);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.Name = "frmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.MdiChildActivate += new System.EventHandler(this.frmMain_MdiChildActivate);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mLogoff;
        private System.Windows.Forms.ToolStripMenuItem mChange;
        private System.Windows.Forms.ToolStripMenuItem mExit;
        private System.Windows.Forms.ToolStripMenuItem mWindows;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mHelp;
        private System.Windows.Forms.ToolStripMenuItem mOnlineHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mStartRemote;
        private System.Windows.Forms.ToolStripMenuItem mUpdateNow;
        private System.Windows.Forms.ToolStripMenuItem mAdvChqLayout;
        private System.Windows.Forms.ToolStripMenuItem mExpired;
        private System.Windows.Forms.ToolStripMenuItem mNews;
        private System.Windows.Forms.ToolStripMenuItem mTestMode;
        private System.Windows.Forms.ToolStripMenuItem mPEPPOL;
        private System.Windows.Forms.ToolStripMenuItem mRecur;
        private System.Windows.Forms.ToolStripMenuItem mRecurList;
        private System.Windows.Forms.ToolStripMenuItem mBatch;
        private System.Windows.Forms.ToolStripMenuItem mOptimise;
        private System.Windows.Forms.ToolStripMenuItem mArchive;
        private System.Windows.Forms.ToolStripMenuItem mDashboard;
        private System.Windows.Forms.ToolStripMenuItem mDashboardSales;
        private System.Windows.Forms.ToolStripMenuItem mF5Submit;
        private System.Windows.Forms.ToolStripMenuItem mMaldives;
        private System.Windows.Forms.ToolStripMenuItem mDM;
        private System.Windows.Forms.ToolStripMenuItem mGstOptimise;
        private System.Windows.Forms.ToolStripMenuItem mLicense;
        private System.Windows.Forms.ToolStripMenuItem mRegisterPEPPOL;
        private System.Windows.Forms.ToolStripMenuItem mPeppolApi;
        private System.Windows.Forms.ToolStripMenuItem gSTRegistrationCalculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mPeppolCredit;
        private System.Windows.Forms.ToolStripMenuItem mPeppolReport;
        private System.Windows.Forms.ToolStripMenuItem mCheckWarranty;
        private System.Windows.Forms.ToolStripMenuItem mPeppolSignUp;
        private System.Windows.Forms.ToolStripMenuItem mPeppoDirectory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mDataValidation;
        private System.Windows.Forms.ToolStripMenuItem mFormCS;
        private System.Windows.Forms.ToolStripMenuItem mAI;
        private System.Windows.Forms.ToolStripMenuItem mEmailSetting;
        private System.Windows.Forms.ToolStripMenuItem mEmailCredit;
        private System.Windows.Forms.ToolStripMenuItem mGSTInvoiceNowLog;
        private System.Windows.Forms.ToolStripMenuItem mGSTInvoiceNowReport;
        private System.Windows.Forms.ToolStripMenuItem mGSTInvoiceNowReg;
    }
}
