/*
 * Every constructor chains to the six-argument one. That constructor stores the button, icon and
 * default-button settings, builds the controls, and fills in the title, message and log.
 * InitialiseForm then hides and moves parts of the layout based on those values. On Load the
 * chosen default button takes focus. Each click goes through button_Click to buttonclick, which
 * turns the clicked caption into a DialogResult and closes the form. Because KeyPreview is set,
 * the form sees Escape before the focused button does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// Dialog behind NorsaVexMessageBox, as JALRABEX.Utility.NorsaVexMessageBoxForm: up to three
    /// buttons filled from the right (btn03 always, btn02 for two or three, btn01 for three) and a
    /// read-only log panel that is hidden when the log text is empty.
    /// </summary>
    public class frmMessageBox : Form
    {
        #region Variable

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

        /// <summary>
        /// These starting values are replaced in the full constructor; InitialiseForm, the Load
        /// handler and the KeyDown handler all read them.
        /// </summary>
        private NorsaVexMessageBoxButtons buttons = NorsaVexMessageBoxButtons.OK;
        private NorsaVexMessageBoxIcon icon = NorsaVexMessageBoxIcon.None;
        private NorsaVexMessageBoxDefaultButton defaultbutton = NorsaVexMessageBoxDefaultButton.Button1;

        #endregion

        #region Constructor

        /// <summary>
        /// Each shorter overload fills what it omits with an empty title or log, OK buttons, no
        /// icon and Button1 as default.
        /// </summary>
        public frmMessageBox(string message) : this(message, "", "", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.None, NorsaVexMessageBoxDefaultButton.Button1) { }

        public frmMessageBox(string message, string title) : this(message, title, "", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.None, NorsaVexMessageBoxDefaultButton.Button1) { }

        public frmMessageBox(string message, string title, NorsaVexMessageBoxButtons buttons) : this(message, title, "", buttons, NorsaVexMessageBoxIcon.None, NorsaVexMessageBoxDefaultButton.Button1) { }

        public frmMessageBox(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon) : this(message, title, "", buttons, icon, NorsaVexMessageBoxDefaultButton.Button1) { }

        public frmMessageBox(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton) : this(message, title, "", buttons, icon, defaultbutton) { }

        public frmMessageBox(string message, string title, string errmsg) : this(message, title, errmsg, NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.None, NorsaVexMessageBoxDefaultButton.Button1) { }

        public frmMessageBox(string message, string title, string errmsg, NorsaVexMessageBoxButtons buttons) : this(message, title, errmsg, buttons, NorsaVexMessageBoxIcon.None, NorsaVexMessageBoxDefaultButton.Button1) { }

        public frmMessageBox(string message, string title, string errmsg, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon) : this(message, title, errmsg, buttons, icon, NorsaVexMessageBoxDefaultButton.Button1) { }

        public frmMessageBox(string message, string title, string errmsg, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton)
        {
            this.buttons = buttons;
            this.icon = icon;
            this.defaultbutton = defaultbutton;
            InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            // An empty errmsg here is what later makes InitialiseForm hide the log panel.
            this.txtLog.Text = errmsg;
            // This must run after InitializeComponent and after txtLog.Text is set, since it reads
            // the log text and resizes existing controls.
            InitialiseForm();
        }

        #endregion

        #region Function

        /// <summary>
        /// Without a log the form shrinks by the log panel's height and the bottom-anchored button
        /// panel moves up under the message. The captions set here are the strings buttonclick maps
        /// back to a DialogResult.
        /// </summary>
        private void InitialiseForm()
        {
            if (this.txtLog.Text == "")
            {
                this.pLog.Visible = false;
                // The log panel is 250 high, so the form loses 250 pixels. The button panel,
                // anchored to the bottom at y 340, moves up to y 90, just below the message panel.
                this.Height -= this.pLog.Height;
            }

            // The icon is drawn in pIcon, left of the message, which moves right to make room.
            if (this.icon != NorsaVexMessageBoxIcon.None)
            {
                // Any icon other than Error, Warning or Information, including values not listed,
                // shows the Question icon.
                this.picIcon.Image = (this.icon == NorsaVexMessageBoxIcon.Error ? SystemIcons.Error
                    : this.icon == NorsaVexMessageBoxIcon.Warning ? SystemIcons.Warning
                    : this.icon == NorsaVexMessageBoxIcon.Information ? SystemIcons.Information : SystemIcons.Question).ToBitmap();
                // The message panel moves from x 10 to x 60 and narrows from 465 to 415, clearing
                // the 50-wide icon panel that sits at x 10.
                this.pMessage.Left += this.pIcon.Width;
                this.pMessage.Width -= this.pIcon.Width;
            }

            switch (this.buttons)
            {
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
                // OK, and any layout not named above, shows a single OK on btn03.
                default:
                    this.btn01.Visible = false;
                    this.btn02.Visible = false;
                    this.btn03.Text = "OK";
                    break;
            }
        }

        private void frmMessageBox_Load(object sender, EventArgs e)
        {
            // Clearing the result here means no choice is recorded until a button or Escape sets
            // one.
            DialogResult = DialogResult.None;
            // Button1 to Button3 count the visible buttons from the left. With three buttons they
            // map directly. With two, Button1 is btn02 and Button2 or Button3 is btn03. With one,
            // only btn03 can take focus.
            if (this.btn01.Visible)
            {
                if (this.defaultbutton == NorsaVexMessageBoxDefaultButton.Button2) this.btn02.Select();
                else if (this.defaultbutton == NorsaVexMessageBoxDefaultButton.Button3) this.btn03.Select();
                else this.btn01.Select();
            }
            else if (this.btn02.Visible)
            {
                if (this.defaultbutton == NorsaVexMessageBoxDefaultButton.Button2 || this.defaultbutton == NorsaVexMessageBoxDefaultButton.Button3) this.btn03.Select();
                else this.btn02.Select();
            }
            else
                this.btn03.Select();
        }

        /// <summary>
        /// Escape gives the "back out" result of each layout: Cancel where offered, No for YesNo,
        /// Abort for AbortRetryIgnore and OK for a lone OK.
        /// </summary>
        private void frmMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape) return;

            switch (this.buttons)
            {
                case NorsaVexMessageBoxButtons.OK: DialogResult = DialogResult.OK; break;
                case NorsaVexMessageBoxButtons.AbortRetryIgnore: DialogResult = DialogResult.Abort; break;
                case NorsaVexMessageBoxButtons.YesNo: DialogResult = DialogResult.No; break;
                case NorsaVexMessageBoxButtons.OKCancel:
                case NorsaVexMessageBoxButtons.YesNoCancel:
                case NorsaVexMessageBoxButtons.RetryCancel: DialogResult = DialogResult.Cancel; break;
                // A layout not listed above leaves the dialog open on Escape.
                default: return;
            }
            Close();
        }

        private void button_Click(object sender, EventArgs e)
        {
            // The caption is the only link from a button to its result, so captions set in
            // InitialiseForm must match the strings tested in buttonclick.
            buttonclick(((Button)sender).Text);
        }

        private void buttonclick(string text)
        {
            // A caption matching none of these leaves DialogResult as it was, and the form still
            // closes below.
            if (text == "OK") DialogResult = DialogResult.OK;
            else if (text == "Cancel") DialogResult = DialogResult.Cancel;
            else if (text == "Yes") DialogResult = DialogResult.Yes;
            else if (text == "No") DialogResult = DialogResult.No;
            else if (text == "Abort") DialogResult = DialogResult.Abort;
            else if (text == "Retry") DialogResult = DialogResult.Retry;
            else if (text == "Ignore") DialogResult = DialogResult.Ignore;
            this.Close();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All buttons sit at y 10 in the button panel, 90 wide. At x 110, 240 and 370 they line up
        /// so the rightmost is btn03. All of them share button_Click.
        /// </summary>
        private Button NewButton(string name, int x, int tabindex)
        {
            Button b = new Button();
            b.Font = new Font("Segoe UI", 9F);
            b.Location = new Point(x, 10);
            b.Name = name;
            b.Size = new Size(90, 30);
            b.TabIndex = tabindex;
            b.UseVisualStyleBackColor = true;
            b.Click += new EventHandler(this.button_Click);
            return b;
        }

        /// <summary>
        /// The controls are laid out for a 484 by 401 client area, with the message at y 10, the
        /// log at y 90 and the buttons at y 340; InitialiseForm shifts these afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.pIcon = new Panel();
            this.picIcon = new PictureBox();
            this.pMessage = new Panel();
            this.lblMessage = new Label();
            this.pLog = new Panel();
            this.txtLog = new TextBox();
            this.label1 = new Label();
            this.pButtons = new Panel();
            this.btn03 = NewButton("btn03", 370, 2);
            this.btn02 = NewButton("btn02", 240, 1);
            this.btn01 = NewButton("btn01", 110, 0);
            this.SuspendLayout();
            // 
            // pIcon
            // 
            this.pIcon.Controls.Add(this.picIcon);
            this.pIcon.Location = new Point(10, 10);
            this.pIcon.Size = new Size(50, 80);
            this.picIcon.Location = new Point(5, 20);
            this.picIcon.Size = new Size(40, 40);
            this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.picIcon.TabStop = false;
            // 
            // pMessage
            // 
            this.pMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pMessage.Controls.Add(this.lblMessage);
            this.pMessage.Location = new Point(10, 10);
            this.pMessage.Size = new Size(465, 80);
            this.pMessage.TabIndex = 1;
            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.Font = new Font("Segoe UI", 10F);
            this.lblMessage.Location = new Point(5, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(450, 60);
            // 
            // pLog
            // 
            this.pLog.Controls.Add(this.txtLog);
            this.pLog.Controls.Add(this.label1);
            this.pLog.Location = new Point(10, 90);
            this.pLog.Size = new Size(465, 250);
            this.pLog.TabIndex = 2;
            this.txtLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLog.Font = new Font("Segoe UI", 10F);
            this.txtLog.Location = new Point(10, 30);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Vertical;
            this.txtLog.Size = new Size(445, 210);
            this.txtLog.TabStop = false;
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Font = new Font("Segoe UI", 10F);
            this.label1.Location = new Point(10, 10);
            this.label1.Size = new Size(445, 20);
            this.label1.Text = "Error Log :";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pButtons
            // 
            this.pButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pButtons.Controls.Add(this.btn03);
            this.pButtons.Controls.Add(this.btn02);
            this.pButtons.Controls.Add(this.btn01);
            this.pButtons.Location = new Point(10, 340);
            this.pButtons.Size = new Size(465, 50);
            this.pButtons.TabIndex = 3;
            // 
            // frmMessageBox
            // 
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 401);
            this.Controls.Add(this.pButtons);
            this.Controls.Add(this.pLog);
            this.Controls.Add(this.pMessage);
            this.Controls.Add(this.pIcon);
            this.Font = new Font("Tahoma", 12F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmMessageBox_Load);
            this.KeyDown += new KeyEventHandler(this.frmMessageBox_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
