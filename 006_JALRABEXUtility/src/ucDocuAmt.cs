/*
 * A user control that shows three read-only amount boxes, Amount, GST and Total, filled from
 * strings and read back as decimals through JALRABEXConvert.ToDecimal. The labels can carry a
 * three-letter currency suffix, and the Amount and GST rows can be hidden so that only Total
 * remains. For authorisation, InitialiseControl looks up this control's Name in a table of control
 * settings and hides the whole control when its type is HIDE; in every other case it shows the
 * control.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class ucDocuAmt : UserControl, IFdisplayucControl
    {
        private DisplayucControlType displayucControlType = DisplayucControlType.Normal;

        public ucDocuAmt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fill up 3 text box with respective amount.
        /// sTotal(0)->Amount
        /// sTotal(1)->GST
        /// sTotal(2)->Total
        /// </summary>
        public void fillInfo(string[] sTotal)
        {
            // sTotal needs at least three elements or an IndexOutOfRangeException is thrown; extra
            // elements are ignored.
            txtAmount.Text = sTotal[0];
            txtGST.Text = sTotal[1];
            txtTotal.Text = sTotal[2];
        }

        /// <summary>
        /// Show Amount & GST label, visible property is set
        /// </summary>
        public void ShowGSTAmt(bool bShow)
        {
            // lblTotal and txtTotal are not touched, so the Total row stays visible either way.
            txtAmount.Visible = bShow;
            txtGST.Visible = bShow;
            lblAmount.Visible = bShow;
            lblGST.Visible = bShow;
        }

        /// <summary>
        /// Display label instead of Amt, GST & Total with a (sGstCurrency) suffix.
        /// i.e. Amt(MYR), GST(MYR), Total(MYR)
        /// </summary>
        public void ShowCurrencyLabel(string sGstCurrency)
        {
            // Only an argument of exactly three characters gets the suffix, e.g. "MYR" gives "Amt
            // (MYR)"; "" or "RM" restores the plain labels, and null throws on Length.
            if (sGstCurrency.Length == 3)
            {   //show currency label
                lblAmount.Text = "Amt (" + sGstCurrency + ")";
                lblGST.Text = "GST (" + sGstCurrency + ")";
                lblTotal.Text = "Total (" + sGstCurrency + ")";
            }
            else //show default label
            {
                lblAmount.Text = "Amount";
                lblGST.Text = "GST";
                lblTotal.Text = "Total";
            }
        }

        /// <summary>
        /// return amount 
        /// </summary>
        public decimal GetAmount()
        {
            // The value is read back from the displayed text, so it is whatever fillInfo last
            // wrote, converted by JALRABEXConvert.ToDecimal.
            return JALRABEXConvert.ToDecimal(txtAmount.Text);
        }

        /// <summary>
        /// return gst amount
        /// </summary>
        public decimal GetGst()
        {
            return JALRABEXConvert.ToDecimal(txtGST.Text);
        }

        /// <summary>
        /// return total amount
        /// </summary>
        public decimal GetTotal()
        {
            return JALRABEXConvert.ToDecimal(txtTotal.Text);
        }

        #region Func for Control Authorization
        public void InitialiseControl(DataSet ds)
        {
            string sCtrlType = "";
            // Only the first table is scanned. The first row whose sCtrlName equals this.Name
            // exactly, with case counted, decides the type; with no match sCtrlType stays "".
            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                if (Convert.ToString(drow["sCtrlName"]) == this.Name)
                {
                    sCtrlType = Convert.ToString(drow["sCtrlType"]);
                    break;
                }
            }

            // The type is compared without case. Anything other than HIDE, including "" when no
            // row matched, makes the control visible.
            switch (sCtrlType.ToUpper())
            {
                case "HIDE":
                    setDisplayControlType(DisplayucControlType.Hide);
                    break;
                default:
                    setDisplayControlType(DisplayucControlType.Normal);
                    break;
            }
        }

        public void setDisplayControlType(DisplayucControlType displayControlType)
        {
            // The mode is stored before Visible is set from it.
            displayucControlType = displayControlType;
            if (displayucControlType == DisplayucControlType.Hide)
                this.Visible = false;
            else 
                this.Visible = true;
        }
        #endregion

        #region Component Designer generated code
        private IContainer components = null;        
        
        /// <summary>
        /// The boxes are ccTextBox fields laid out below in rows 25 pixels apart, with labels at x
        /// 0 and boxes at x 80.
        /// </summary>
        private Label lblTotal;
        private ccTextBox txtTotal;
        private Label lblGST;
        private ccTextBox txtGST;
        private Label lblAmount;
        private ccTextBox txtAmount;

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose, then lets the
            // base UserControl release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new ccTextBox();
            this.lblGST = new System.Windows.Forms.Label();
            this.txtGST = new ccTextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new ccTextBox();
            this.SuspendLayout();
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(0, 53);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(80, 16);
            this.lblTotal.TabIndex = 74;
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(80, 50);
            this.txtTotal.MaxLength = 20;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(130, 23);
            this.txtTotal.TabIndex = 73;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblGST
            // 
            this.lblGST.Location = new System.Drawing.Point(0, 28);
            this.lblGST.Name = "lblGST";
            this.lblGST.Size = new System.Drawing.Size(80, 16);
            this.lblGST.TabIndex = 72;
            this.lblGST.Text = "GST";
            // 
            // txtGST
            // 
            this.txtGST.AcceptsTab = true;
            this.txtGST.Location = new System.Drawing.Point(80, 25);
            this.txtGST.MaxLength = 20;
            this.txtGST.Name = "txtGST";
            this.txtGST.ReadOnly = true;
            this.txtGST.Size = new System.Drawing.Size(130, 23);
            this.txtGST.TabIndex = 71;
            this.txtGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGST.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(0, 3);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(80, 16);
            this.lblAmount.TabIndex = 70;
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(80, 0);
            this.txtAmount.MaxLength = 20;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(130, 23);
            this.txtAmount.TabIndex = 69;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // ucDocuAmt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblGST);
            this.Controls.Add(this.txtGST);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDocuAmt";
            this.Size = new System.Drawing.Size(215, 73);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
