/*
 * Shows a custom modal message box in WinForms. The static NorsaVexMessageBox.Show overloads build
 * a NorsaVexMessageBoxForm, show it modally, dispose it and return its DialogResult. Any exception
 * while building or showing the form is swallowed and reported as DialogResult.None. The form
 * stores its button, icon and default-button options, fills in the title, message and optional log
 * text, then runs InitliseForm. InitliseForm hides an empty log panel, makes room for an icon, and
 * captions up to three buttons filled from the right. Clicking a button maps its caption back to a
 * DialogResult, and Escape picks a fixed result for each button set.
 */
#region | References |

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace JALRABEX.Utility
{
    /// <summary>
    /// Each overload passes its arguments to the matching form constructor. Options an overload
    /// does not take keep the form defaults: a single OK button, no icon and Button1 as default.
    /// </summary>
    public class NorsaVexMessageBox
    {
        public static DialogResult Show(string message)
        {
            try
            { 
                // The using block disposes the form once ShowDialog returns or throws.
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            // Reached only after an exception that the empty catch swallowed, so None is what the
            // caller gets in that case.
            return DialogResult.None;
        }
        public static DialogResult Show(string message, string title)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
        public static DialogResult Show(string message, string title, NorsaVexMessageBoxButtons buttons)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title, buttons))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
        public static DialogResult Show(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title, buttons, icon))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
        public static DialogResult Show(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title, buttons, icon, defaultbutton))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
        /// <summary>
        /// The log overloads place extra text in a read-only multiline box under the message, under
        /// the caption "Error Log :".
        /// </summary>
        public static DialogResult Show(string message, string title, string log)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title, log))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
        public static DialogResult Show(string message, string title, string log, NorsaVexMessageBoxButtons buttons)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title, log, buttons))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
        public static DialogResult Show(string message, string title, string log, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title, log, buttons, icon))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
        public static DialogResult Show(string message, string title, string log, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton)
        {
            try
            {
                using (NorsaVexMessageBoxForm frmMsg = new NorsaVexMessageBoxForm(message, title, log, buttons, icon, defaultbutton))
                {
                    return frmMsg.ShowDialog();
                }
            }
            catch { }

            return DialogResult.None;
        }
    }
    /// <summary>
    /// Fixed-size dialog with panels for the icon and message at the top, the log in the middle and
    /// the buttons at the bottom. btn03 is the rightmost button and the only one InitliseForm never
    /// hides.
    /// </summary>
    public class NorsaVexMessageBoxForm : Form
    {
        #region | Controls |

        private Panel pIcon;
        private PictureBox picIcon;
        private Panel pMessage;
        private Label lblMessage;
        private Panel pLog;
        private TextBox txtLog;
        private Label label1;
        private Panel pButtons;
        private Button btn03;
        private Button btn02;
        private Button btn01;
        private IContainer components = null;

        #endregion

        #region | Private Variable |

        /// <summary>
        /// Each constructor overwrites only the options it receives, before InitliseForm reads
        /// them.
        /// </summary>
        private NorsaVexMessageBoxButtons ocibuttons = NorsaVexMessageBoxButtons.OK;
        private NorsaVexMessageBoxIcon ociicon = NorsaVexMessageBoxIcon.None;
        private NorsaVexMessageBoxDefaultButton ocidefault = NorsaVexMessageBoxDefaultButton.Button1;

        #endregion

        #region | Constructor |
        /// <summary>
        /// Every constructor runs InitializeComponent first so the controls exist, and sets the
        /// texts before calling InitliseForm. InitliseForm depends on txtLog.Text already being set
        /// to decide whether to hide the log.
        /// </summary>
        public NorsaVexMessageBoxForm(string message)
        {
            this.InitializeComponent();
            // Without a title argument, the title bar stays empty.
            this.Text = "";
            this.lblMessage.Text = message;
            this.InitliseForm();
        }
        public NorsaVexMessageBoxForm(string message, string title)
        {
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.InitliseForm();
        }
        public NorsaVexMessageBoxForm(string message, string title, NorsaVexMessageBoxButtons buttons)
        {
            this.ocibuttons = buttons;
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.InitliseForm();
        }
        public NorsaVexMessageBoxForm(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon)
        {
            this.ocibuttons = buttons;
            this.ociicon = icon;
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.InitliseForm();
        }
        public NorsaVexMessageBoxForm(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton)
        {
            this.ocibuttons = buttons;
            this.ociicon = icon;
            this.ocidefault = defaultbutton;
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.InitliseForm();
        }
        /// <summary>
        /// errorlog fills txtLog before InitliseForm, so any non-empty value keeps the log panel
        /// visible.
        /// </summary>
        public NorsaVexMessageBoxForm(string message, string title, string errorlog)
        {
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.txtLog.Text = errorlog;
            this.InitliseForm();
        }
        public NorsaVexMessageBoxForm(string message, string title, string errorlog, NorsaVexMessageBoxButtons buttons)
        {
            this.ocibuttons = buttons;
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.txtLog.Text = errorlog;
            this.InitliseForm();
        }
        public NorsaVexMessageBoxForm(string message, string title, string errorlog, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon)
        {
            this.ocibuttons = buttons;
            this.ociicon = icon;
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.txtLog.Text = errorlog;
            this.InitliseForm();
        }
        public NorsaVexMessageBoxForm(string message, string title, string errorlog, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton)
        {
            this.ocibuttons = buttons;
            this.ociicon = icon;
            this.ocidefault = defaultbutton;
            this.InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            this.txtLog.Text = errorlog;
            this.InitliseForm();
        }
        #endregion

        #region | Set Property |
        private void InitliseForm()
        {
            // With no log, the panel is hidden and the form shrinks by the panel's 250-pixel
            // design height. A client height of 401 becomes 151, and the bottom-anchored pButtons
            // moves from y 340 to y 90, where pLog was.
            if (this.txtLog.Text == "")
            {
                this.pLog.Visible = false;
                this.Height -= this.pLog.Height;
            }
            // The icon is drawn in pIcon, left of the message, which moves right to make room.
            if (this.ociicon != NorsaVexMessageBoxIcon.None)
            {
                // Error, Warning and Information map to the matching system icons; any other value
                // except None gets the Question icon.
                this.picIcon.Image = (this.ociicon == NorsaVexMessageBoxIcon.Error ? SystemIcons.Error
                    : this.ociicon == NorsaVexMessageBoxIcon.Warning ? SystemIcons.Warning
                    : this.ociicon == NorsaVexMessageBoxIcon.Information ? SystemIcons.Information : SystemIcons.Question).ToBitmap();
                // pIcon is 50 wide, so the message panel moves from x 10 to 60 and narrows from
                // 465 to 415, keeping its right edge in place.
                this.pMessage.Left += this.pIcon.Width;
                this.pMessage.Width -= this.pIcon.Width;
            }
            // Buttons fill from the right: one-button sets use btn03, two-button sets use btn02
            // and btn03, and three-button sets use all three. The captions set here are what
            // buttonclick turns into a DialogResult, and an unknown value falls back to the OK
            // layout.
            switch (this.ocibuttons)
            {
                case NorsaVexMessageBoxButtons.OK:
                    this.btn01.Visible = false;
                    this.btn02.Visible = false;
                    this.btn03.Text = "OK";
                    break;
                case NorsaVexMessageBoxButtons.OKCancel:
                    this.btn01.Visible = false;
                    this.btn02.Text = "OK";
                    this.btn03.Text = "Cancel";
                    break;
                case NorsaVexMessageBoxButtons.YesNo:
                    this.btn01.Visible = false;
                    this.btn02.Text = "Yes";
                    this.btn03.Text = "No";
                    break;
                case NorsaVexMessageBoxButtons.YesNoCancel:
                    this.btn01.Text = "Yes";
                    this.btn02.Text = "No";
                    this.btn03.Text = "Cancel";
                    break;
                case NorsaVexMessageBoxButtons.RetryCancel:
                    this.btn01.Visible = false;
                    this.btn02.Text = "Retry";
                    this.btn03.Text = "Cancel";
                    break;
                case NorsaVexMessageBoxButtons.AbortRetryIgnore:
                    this.btn01.Text = "Abort";
                    this.btn02.Text = "Retry";
                    this.btn03.Text = "Ignore";
                    break;
                default:
                    this.btn01.Visible = false;
                    this.btn02.Visible = false;
                    this.btn03.Text = "OK";
                    break;
            }
        }
        #endregion

        #region | Form - KeyDown / Load / Button_Click |

        /// <summary>
        /// Gives focus to the default button.
        /// </summary>
        private void NorsaVexMessageBoxForm_Load(object sender, EventArgs e)
        {
            // Starts as None; only buttonclick and the Escape handler set a result.
            DialogResult = DialogResult.None;
            // With three buttons visible, Button1 to Button3 map directly to btn01 to btn03.
            if (this.btn01.Visible)
            {
                if (this.ocidefault == NorsaVexMessageBoxDefaultButton.Button1)
                    this.btn01.Select();
                else if (this.ocidefault == NorsaVexMessageBoxDefaultButton.Button2)
                    this.btn02.Select();
                else if (this.ocidefault == NorsaVexMessageBoxDefaultButton.Button3)
                    this.btn03.Select();
                else
                    this.btn01.Select();
            }
            else if (this.btn02.Visible)
            {
                // With two buttons visible, the mapping shifts: Button1 selects btn02, the left of
                // the pair, and Button2 or Button3 selects btn03.
                if (this.ocidefault == NorsaVexMessageBoxDefaultButton.Button1)
                    this.btn02.Select();
                else if (this.ocidefault == NorsaVexMessageBoxDefaultButton.Button2 || this.ocidefault == NorsaVexMessageBoxDefaultButton.Button3)
                    this.btn03.Select();
                else
                    this.btn01.Select();
            }
            else
                this.btn03.Select();
        }

        /// <summary>
        /// KeyPreview is set, so the form receives Escape before the focused button does. Escape
        /// closes with OK for the OK set, No for YesNo, Abort for AbortRetryIgnore, and Cancel for
        /// OKCancel, YesNoCancel and RetryCancel. Other keys are ignored.
        /// </summary>
        private void NorsaVexMessageBoxForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            { 
                if (this.ocibuttons == NorsaVexMessageBoxButtons.OK)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else if (this.ocibuttons == NorsaVexMessageBoxButtons.OKCancel)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    Close();
                }
                else if (this.ocibuttons == NorsaVexMessageBoxButtons.AbortRetryIgnore)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Abort;
                    Close();
                }
                else if (this.ocibuttons == NorsaVexMessageBoxButtons.YesNoCancel)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    Close();
                }
                else if (this.ocibuttons == NorsaVexMessageBoxButtons.YesNo)
                {
                    DialogResult = System.Windows.Forms.DialogResult.No;
                    Close();
                }
                else if (this.ocibuttons == NorsaVexMessageBoxButtons.RetryCancel)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    Close();
                }
            }
        }
        /// <summary>
        /// All three handlers pass the button's caption, so the result depends on the text
        /// InitliseForm set rather than on which button was clicked.
        /// </summary>
        private void btn01_Click(object sender, EventArgs e)
        {
            buttonclick(this.btn01.Text);
        }
        private void btn02_Click(object sender, EventArgs e)
        {
            buttonclick(this.btn02.Text);
        }

        private void btn03_Click(object sender, EventArgs e)
        {
            buttonclick(this.btn03.Text);
        }
        /// <summary>
        /// Maps a caption to a result; for example, btn02 showing Retry yields DialogResult.Retry.
        /// A caption that matches none of these leaves DialogResult unchanged.
        /// </summary>
        private void buttonclick(string text)
        {
            if (text == "OK")
                DialogResult = System.Windows.Forms.DialogResult.OK;
            else if (text == "Cancel")
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            else if (text == "Yes")
                DialogResult = System.Windows.Forms.DialogResult.Yes;
            else if (text == "No")
                DialogResult = System.Windows.Forms.DialogResult.No;
            else if (text == "Abort")
                DialogResult = System.Windows.Forms.DialogResult.Abort;
            else if (text == "Retry")
                DialogResult = System.Windows.Forms.DialogResult.Retry;
            else if (text == "Ignore")
                DialogResult = System.Windows.Forms.DialogResult.Ignore;
            // Closing ends ShowDialog, which then returns the DialogResult set above to the static
            // Show.
            this.Close();
        }

        #endregion

        #region | Windows Form Designer generated code |

        /// <summary>
        /// Disposes the designer component container when the form is disposed, which the using
        /// block in Show triggers.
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
        /// Positions at design scale: the icon and message panels both start at (10, 10), the log
        /// panel is at y 90 with height 250, and the button panel is at y 340. InitliseForm's size
        /// changes are based on these values.
        /// </summary>
        private void InitializeComponent()
        {
            this.pIcon = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pMessage = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pLog = new System.Windows.Forms.Panel();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pButtons = new System.Windows.Forms.Panel();
            this.btn03 = new System.Windows.Forms.Button();
            this.btn02 = new System.Windows.Forms.Button();
            this.btn01 = new System.Windows.Forms.Button();
            this.pIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pMessage.SuspendLayout();
            this.pLog.SuspendLayout();
            this.pButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pIcon
            // 
            this.pIcon.Controls.Add(this.picIcon);
            this.pIcon.Location = new System.Drawing.Point(10, 10);
            this.pIcon.Name = "pIcon";
            this.pIcon.Size = new System.Drawing.Size(50, 80);
            this.pIcon.TabIndex = 0;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(5, 20);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(40, 40);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // pMessage
            // 
            this.pMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pMessage.Controls.Add(this.lblMessage);
            this.pMessage.Location = new System.Drawing.Point(10, 10);
            this.pMessage.Name = "pMessage";
            this.pMessage.Size = new System.Drawing.Size(465, 80);
            this.pMessage.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblMessage.Location = new System.Drawing.Point(5, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(450, 60);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Error Message";
            // 
            // pLog
            // 
            this.pLog.Controls.Add(this.txtLog);
            this.pLog.Controls.Add(this.label1);
            this.pLog.Location = new System.Drawing.Point(10, 90);
            this.pLog.Name = "pLog";
            this.pLog.Size = new System.Drawing.Size(465, 250);
            this.pLog.TabIndex = 2;
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtLog.Location = new System.Drawing.Point(10, 30);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(445, 210);
            this.txtLog.TabIndex = 1;
            this.txtLog.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(445, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Error Log :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pButtons
            // 
            this.pButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pButtons.Controls.Add(this.btn03);
            this.pButtons.Controls.Add(this.btn02);
            this.pButtons.Controls.Add(this.btn01);
            this.pButtons.Location = new System.Drawing.Point(10, 340);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(465, 50);
            this.pButtons.TabIndex = 3;
            // 
            // btn03
            // 
            this.btn03.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn03.Location = new System.Drawing.Point(370, 10);
            this.btn03.Name = "btn03";
            this.btn03.Size = new System.Drawing.Size(90, 30);
            this.btn03.TabIndex = 2;
            this.btn03.Text = "button3";
            this.btn03.UseVisualStyleBackColor = true;
            this.btn03.Click += new System.EventHandler(this.btn03_Click);
            // 
            // btn02
            // 
            this.btn02.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn02.Location = new System.Drawing.Point(240, 10);
            this.btn02.Name = "btn02";
            this.btn02.Size = new System.Drawing.Size(90, 30);
            this.btn02.TabIndex = 1;
            this.btn02.Text = "button2";
            this.btn02.UseVisualStyleBackColor = true;
            this.btn02.Click += new System.EventHandler(this.btn02_Click);
            // 
            // btn01
            // 
            this.btn01.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn01.Location = new System.Drawing.Point(110, 10);
            this.btn01.Name = "btn01";
            this.btn01.Size = new System.Drawing.Size(90, 30);
            this.btn01.TabIndex = 0;
            this.btn01.Text = "button1";
            this.btn01.UseVisualStyleBackColor = true;
            this.btn01.Click += new System.EventHandler(this.btn01_Click);
            // 
            // NorsaVexMessageBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 401);
            this.Controls.Add(this.pButtons);
            this.Controls.Add(this.pLog);
            this.Controls.Add(this.pMessage);
            this.Controls.Add(this.pIcon);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NorsaVexMessageBoxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Title";
            this.Load += new System.EventHandler(this.NorsaVexMessageBoxForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NorsaVexMessageBoxForm_KeyDown);
            this.pIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pMessage.ResumeLayout(false);
            this.pLog.ResumeLayout(false);
            this.pLog.PerformLayout();
            this.pButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
