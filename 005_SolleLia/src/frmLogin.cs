/*
 * Shows a login dialog that checks the typed credentials through a JALRABEXDataBase object and
 * then closes with DialogResult.OK. Before closing, it copies the server string, user ID and
 * serial number into public properties for the caller to read. The dialog can also close at once
 * during Load, when the stored configuration already passes CheckAppConfigToAccessServer. Failed
 * attempts are counted per form instance. The fifth failure disables input, records the lock time
 * and starts a timer that counts down the time left reported by CheckAndGetLeftTimes. Before most
 * steps, the code writes a marker string into CurrentAccess.sTraceFlag.
 */
namespace SolleLia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmLogin : Form
    {
        /// <summary>
        /// Built in the constructor from CurrentAccess.ConnectString. Every credential check,
        /// lockout query and saved-login read goes through this one instance.
        /// </summary>
        private JALRABEXDataBase mJALRABEXDataBase;
        private List<JALRABEXDataBaseInfo> mDataBaseInfoList;
        /// <summary>
        /// Shared by both text boxes, which works because only one of them can hold focus at a
        /// time. It is set once the text has been selected on entry, so later clicks place the
        /// caret normally, and it is cleared on Leave.
        /// </summary>
        private bool alreadyFocused;
        private JALRABEXDataBaseInfo mDataBaseInfo;
        private string mWebS1ServerString;
        private string mSerialNo;
        private string mUserID;
        /// <summary>
        /// Counts failed attempts that passed validation, only within this form instance. A success
        /// resets it to 0; the 4th failure warns and the 5th locks.
        /// </summary>
        private int mNumberOfTry;

        public JALRABEXDataBaseInfo DataBaseInfo
        {
            get { return this.mDataBaseInfo; }
            set { this.mDataBaseInfo = value; }
        }

        public string WebS1ServerString
        {
            get { return this.mWebS1ServerString; }
            set { this.mWebS1ServerString = value; }
        }

        public string SerialNo
        {
            get { return this.mSerialNo; }
            set { this.mSerialNo = value; }
        }

        public string UserID
        {
            get { return this.mUserID; }
            set { this.mUserID = value; }
        }

        public frmLogin()
        {
            CurrentAccess.sTraceFlag = "1x020001";
            this.InitializeComponent();

            CurrentAccess.sTraceFlag = "1x020002";
            this.mJALRABEXDataBase = new JALRABEXDataBase(CurrentAccess.ConnectString);
            this.mDataBaseInfoList = new List<JALRABEXDataBaseInfo>();
            CurrentAccess.sTraceFlag = "1x020003";

            // These focus and mouse handlers are wired here, while the designer wires only the
            // buttons, the timer and Load.
            this.txtUserID.GotFocus += new System.EventHandler(this.txtUserID_GotFocus);
            this.txtUserID.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtUserID_MouseUp);
            this.txtUserID.Leave += new System.EventHandler(this.txtUserID_Leave);
            this.txtPassword.GotFocus += new System.EventHandler(this.txtPassword_GotFocus);
            this.txtPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_MouseUp);
            this.txtPassword.Leave += new System.EventHandler(this.txtPassword_Leave);

            this.mNumberOfTry = 0;
        }

        /// <summary>
        /// When the stored configuration already grants access, the results are copied and the form
        /// closes with OK. Execution goes on after Close, so the fields below are still filled in.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            CurrentAccess.sTraceFlag = "1x020101";
            if (this.mJALRABEXDataBase.CheckAppConfigToAccessServer())
            {
                CurrentAccess.sTraceFlag = "1x020102";
                this.mWebS1ServerString = this.mJALRABEXDataBase.WebS1ServerString;
                CurrentAccess.sTraceFlag = "1x020103";
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                
                CurrentAccess.sTraceFlag = "1x020104";
                this.mUserID = this.mJALRABEXDataBase.UserID;
                this.mSerialNo = this.mJALRABEXDataBase.SerialNo;
                CurrentAccess.sTraceFlag = "1x020105";
                this.Close();
            }
            
            // Prefills the boxes with the saved pair; Key goes to the user ID box and Value to the
            // password box.
            this.txtUserID.Text = this.mJALRABEXDataBase.UserInfo.Key;
            this.txtPassword.Text = this.mJALRABEXDataBase.UserInfo.Value;

            // A positive time left means a lock recorded earlier is still running. The value is
            // read a second time before it is shown. For 7 min 30 s left, Minutes gives 7 and the
            // label reads "Try again in 7 minutes." until the timer refreshes it.
            if (this.mJALRABEXDataBase.CheckAndGetLeftTimes() > TimeSpan.FromTicks(0))
            {
                this.mIsLockDuration = true;
                this.EnableLogin(false);
                this.btnCancel.Enabled = true;

                TimeSpan mLeftTime = this.mJALRABEXDataBase.CheckAndGetLeftTimes();
                if (mLeftTime > TimeSpan.FromTicks(0))
                {
                    this.lblInformation.Text = "Too many failed login attempt!" + "\n" + "Try again in " +
                                          mLeftTime.Minutes + " minutes.";
                    this.timerLogin.Start();
                }
                else
                {
                    this.lblInformation.Text = string.Empty;
                    this.EnableLogin(true);
                }
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            CurrentAccess.sTraceFlag = "01x020200";
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Input stays disabled while the check runs, so repeated clicks or Enter presses
            // cannot start a second attempt.
            this.EnableLogin(false);
            
            CurrentAccess.sTraceFlag = "01x020201";
            // A blank field fails here, before the counter is incremented, so it does not count
            // toward the lockout.
            if (!this.IsPassFormValidation())
            {
                CurrentAccess.sTraceFlag = "01x020202";
                this.EnableLogin(true);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                this.mNumberOfTry++;
                CurrentAccess.sTraceFlag = "01x020203";
                if (this.mJALRABEXDataBase.IsValidUserIDPassword(this.txtUserID.Text, this.txtPassword.Text))
                {
                    // On success the counter and the persisted lock log are both cleared, and the
                    // entered pair is saved, which is what Load prefills next time.
                    this.mNumberOfTry = 0;
                    this.mJALRABEXDataBase.DeleteLoginTimesLog();
                    CurrentAccess.sTraceFlag = "01x020204";
                    this.mJALRABEXDataBase.SaveConfigUserInfo(this.txtUserID.Text, this.txtPassword.Text);
                    CurrentAccess.sTraceFlag = "01x020205";
                    this.mWebS1ServerString = this.mJALRABEXDataBase.WebS1ServerString;
                    CurrentAccess.sTraceFlag = "01x020206";
                    this.mUserID = this.mJALRABEXDataBase.UserID;
                    this.mSerialNo = this.mJALRABEXDataBase.SerialNo;
                    CurrentAccess.sTraceFlag = "01x020207";
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    CurrentAccess.sTraceFlag = "01x020208";
                    this.Close();
                }
                else 
                { 
                    // The 4th failure only shows a warning and re-enables input. The 5th disables
                    // everything except Cancel, sets mIsLockDuration, starts the countdown timer
                    // and records DateTime.Now through CreateLoginTimesLog.
                    if (this.mNumberOfTry == 4)
                    {
                        this.lblInformation.Text = "Too many failed login attempt!" + "\n" + "Next unsuccessful login, account will be lock for 15 minutes.";
                        this.EnableLogin(true);
                    }
                    else if (this.mNumberOfTry == 5)
                    {
                        this.lblInformation.Text = "Too many failed login attempt!" + "\n" + "Try again in 15 minutes.";
                        this.EnableLogin(false);
                        this.btnCancel.Enabled = true;
                        this.mIsLockDuration = true;
                        this.timerLogin.Start();
                        this.mJALRABEXDataBase.CreateLoginTimesLog(DateTime.Now);    
                    }
                    else
                    {
                        this.lblInformation.Text = string.Empty;
                        this.EnableLogin(true);
                    }
                    
                    CurrentAccess.sTraceFlag = "01x020209";
                    // Every failed check shows ErrorString from the database object, after the
                    // label has been updated.
                    MessageBox.Show(this.mJALRABEXDataBase.ErrorString, "Login Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    CurrentAccess.sTraceFlag = "01x020210";
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Cancel is included, so each lockout path re-enables Cancel right after calling this with
        /// false.
        /// </summary>
        private void EnableLogin(bool aEnable)
        {
            this.txtUserID.Enabled = aEnable;
            this.txtPassword.Enabled = aEnable;
            this.btnLogin.Enabled = aEnable;
            this.btnCancel.Enabled = aEnable;
        }
        
        #region Password Control
        private void txtPassword_Leave(object sender, EventArgs e)
        {
            // Clear the flag when focus leaves the control.
            CurrentAccess.sTraceFlag = "01x020301";
            this.alreadyFocused = false;
        }

        /// <summary>
        /// Selects all text on the first click into the box, but not when the user has dragged out
        /// a selection or the box already had focus.
        /// </summary>
        private void txtPassword_MouseUp(object sender, MouseEventArgs e)
        {
            // Check to see if the control was already focused and
            // if the user is not making a selection with the mouse.
            CurrentAccess.sTraceFlag = "01x020302";
            if (!this.alreadyFocused && txtPassword.SelectionLength == 0)
            {
                CurrentAccess.sTraceFlag = "01x020303";
                this.alreadyFocused = true;
                CurrentAccess.sTraceFlag = "01x020304";
                txtPassword.SelectAll();
            }
        }

        private void txtPassword_GotFocus(object sender, EventArgs e)
        {
            // Check to see if focus was gained by a Tab or a mouse click.
            CurrentAccess.sTraceFlag = "01x020305";
            // With no mouse button down, focus came from the keyboard, so all text is selected at
            // once. A mouse click is left to MouseUp, because the click would clear a selection
            // made here.
            if (Control.MouseButtons == MouseButtons.None)
            {
                CurrentAccess.sTraceFlag = "01x020306";
                txtPassword.SelectAll();
                CurrentAccess.sTraceFlag = "01x020307";
                this.alreadyFocused = true;
            }
        }
        #endregion

        #region UserID Control
        private void txtUserID_Leave(object sender, EventArgs e)
        {
            // Clear the flag when focus leaves the control.
            CurrentAccess.sTraceFlag = "01x020401";
            this.alreadyFocused = false;
        }

        private void txtUserID_MouseUp(object sender, MouseEventArgs e)
        {
            // Check to see if the control was already focused and
            // if the user is not making a selection with the mouse.
            CurrentAccess.sTraceFlag = "01x020402";
            if (!this.alreadyFocused && txtUserID.SelectionLength == 0)
            {
                CurrentAccess.sTraceFlag = "01x020403";
                this.alreadyFocused = true;
                CurrentAccess.sTraceFlag = "01x020404";
                txtUserID.SelectAll();
            }
        }

        private void txtUserID_GotFocus(object sender, EventArgs e)
        {
            // Check to see if focus was gained by a Tab or a mouse click.
            CurrentAccess.sTraceFlag = "01x020405";
            // Same keyboard-versus-mouse test as for the password box.
            if (Control.MouseButtons == MouseButtons.None)
            {
                CurrentAccess.sTraceFlag = "01x020406";
                txtUserID.SelectAll();
                CurrentAccess.sTraceFlag = "01x020407";
                this.alreadyFocused = true;
            }
        }
        #endregion

        /// <summary>
        /// Appends suffixes to the caller's marker rather than replacing it. The user ID is checked
        /// first, so at most one message appears per click.
        /// </summary>
        private bool IsPassFormValidation()
        {
            String mFunctionTag = CurrentAccess.sTraceFlag;
            
            CurrentAccess.sTraceFlag = mFunctionTag + "x01";
            if (String.IsNullOrEmpty(this.txtUserID.Text))
            {
                CurrentAccess.sTraceFlag = mFunctionTag + "x02";
                MessageBox.Show("UserId cannot be blank!", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            CurrentAccess.sTraceFlag = mFunctionTag + "x03";
            if (String.IsNullOrEmpty(this.txtPassword.Text))
            {
                CurrentAccess.sTraceFlag = mFunctionTag + "x04";
                MessageBox.Show("Password cannot be blank!", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set when a persisted lockout is found on load or when this session locks login; the
        /// timer countdown runs only while it is set.
        /// </summary>
        bool mIsLockDuration = false;
        /// <summary>
        /// Stops the countdown before asking. A Yes closes the form without setting OK, so the
        /// caller sees a non-OK DialogResult.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.timerLogin.Stop();
            if (MessageBox.Show("Are your sure want to cancel?"
                , "Cancellation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                this.Close();
        }

        /// <summary>
        /// Ticks do nothing unless mIsLockDuration is set.
        /// </summary>
        private void timerLogin_Tick(object sender, EventArgs e)
        {
            if (this.mIsLockDuration)
            {
                // Disabled on every tick except Cancel, so the user can still leave while counting down.
                this.EnableLogin(false);
                this.btnCancel.Enabled = true;
                
                TimeSpan mLeftTime = this.mJALRABEXDataBase.CheckAndGetLeftTimes();
                // The label shows minutes and seconds without padding, so 4 min 5 s reads "4:5".
                // Once no time is left, input comes back and the timer stops.
                if (mLeftTime > TimeSpan.FromTicks(0))
                {
                    this.lblInformation.Text = "Too many failed login attempt!" + "\n" + "Try again in "
                        + mLeftTime.Minutes + ":" + mLeftTime.Seconds + " minutes.";
                }
                else
                {
                    this.lblInformation.Text = string.Empty;
                    this.EnableLogin(true);
                    this.timerLogin.Stop();
                }
            }
        }

        #region Windows Form Designer generated code
        #region Private Component Members
            /// <summary> 
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            private Label lblUserID;
            private Label lblPassword;
            private TextBox txtUserID;
            private TextBox txtPassword;
            private Button btnCancel;
            private Button btnLogin;
            private Label lblInformation;
            /// <summary>
            /// Its Interval is never set, so it keeps the Windows Forms default of 100 ms and the
            /// countdown label refreshes about ten times a second.
            /// </summary>
            private Timer timerLogin;
        #endregion
        #region Constructor & Disposal
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // The components container owns timerLogin, so disposing it also disposes the
                // timer.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        #endregion
        #region Desiger Generated Code
            /// <summary>
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
                this.lblUserID = new System.Windows.Forms.Label();
                this.lblPassword = new System.Windows.Forms.Label();
                this.txtUserID = new System.Windows.Forms.TextBox();
                this.txtPassword = new System.Windows.Forms.TextBox();
                this.btnCancel = new System.Windows.Forms.Button();
                this.btnLogin = new System.Windows.Forms.Button();
                this.lblInformation = new System.Windows.Forms.Label();
                this.timerLogin = new System.Windows.Forms.Timer(this.components);
                this.SuspendLayout();
                // 
                // lblUserID
                // 
                this.lblUserID.BackColor = System.Drawing.Color.Transparent;
                this.lblUserID.Font = new System.Drawing.Font("Tahoma", 9F);
                this.lblUserID.Location = new System.Drawing.Point(5, 40);
                this.lblUserID.Name = "lblUserID";
                this.lblUserID.Size = new System.Drawing.Size(84, 22);
                this.lblUserID.TabIndex = 0;
                this.lblUserID.Text = "Serial No. :";
                this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // lblPassword
                // 
                this.lblPassword.BackColor = System.Drawing.Color.Transparent;
                this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9F);
                this.lblPassword.Location = new System.Drawing.Point(19, 75);
                this.lblPassword.Name = "lblPassword";
                this.lblPassword.Size = new System.Drawing.Size(70, 22);
                this.lblPassword.TabIndex = 2;
                this.lblPassword.Text = "Password :";
                this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // txtUserID
                // 
                this.txtUserID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.txtUserID.Font = new System.Drawing.Font("Tahoma", 9F);
                this.txtUserID.Location = new System.Drawing.Point(91, 41);
                this.txtUserID.Name = "txtUserID";
                this.txtUserID.Size = new System.Drawing.Size(230, 22);
                this.txtUserID.TabIndex = 1;
                // 
                // txtPassword
                // 
                this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.txtPassword.Font = new System.Drawing.Font("Tahoma", 9F);
                this.txtPassword.Location = new System.Drawing.Point(91, 75);
                this.txtPassword.Name = "txtPassword";
                this.txtPassword.Size = new System.Drawing.Size(230, 22);
                this.txtPassword.TabIndex = 3;
                this.txtPassword.UseSystemPasswordChar = true;
                // 
                // btnCancel
                // 
                this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
                this.btnCancel.Location = new System.Drawing.Point(241, 107);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Size = new System.Drawing.Size(80, 80);
                this.btnCancel.TabIndex = 5;
                this.btnCancel.Text = "Cancel";
                this.btnCancel.UseVisualStyleBackColor = true;
                this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
                // 
                // btnLogin
                // 
                this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnLogin.Font = new System.Drawing.Font("Tahoma", 9F);
                this.btnLogin.Location = new System.Drawing.Point(155, 107);
                this.btnLogin.Name = "btnLogin";
                this.btnLogin.Size = new System.Drawing.Size(80, 80);
                this.btnLogin.TabIndex = 4;
                this.btnLogin.Text = "Login";
                this.btnLogin.UseVisualStyleBackColor = true;
                this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
                // 
                // lblInformation
                // 
                this.lblInformation.AutoSize = true;
                this.lblInformation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblInformation.ForeColor = System.Drawing.Color.Red;
                this.lblInformation.Location = new System.Drawing.Point(12, 4);
                this.lblInformation.Name = "lblInformation";
                this.lblInformation.Size = new System.Drawing.Size(0, 14);
                this.lblInformation.TabIndex = 6;
                // 
                // timerLogin
                // 
                this.timerLogin.Tick += new EventHandler(this.timerLogin_Tick);
                // 
                // frmLogin
                // 
                this.AcceptButton = this.btnLogin;
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.BackColor = System.Drawing.Color.White;
                this.ClientSize = new System.Drawing.Size(344, 201);
                this.Controls.Add(this.lblInformation);
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.btnLogin);
                this.Controls.Add(this.txtPassword);
                this.Controls.Add(this.txtUserID);
                this.Controls.Add(this.lblPassword);
                this.Controls.Add(this.lblUserID);
                this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ForeColor = System.Drawing.Color.Indigo;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmLogin";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Serial No. Registration";
                this.Load += new System.EventHandler(this.frmLogin_Load);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        #endregion
        #endregion
    }
}
