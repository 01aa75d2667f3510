/*
 * A narrow vertical strip of seven buttons beside a grid, 27 by 244 pixels. Each click only
 * forwards to the IFGridControl given to InitaliseControl, so that method must run before any
 * button is clicked. InitaliseControl chooses which buttons are visible from a document type code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class ucGridControl : UserControl
    {
        private IContainer components = null;
        private IFGridControl IFgrid;

        public ucGridControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Visibility is only switched off here, except in the DO case, so a second call with
        /// another type does not bring hidden buttons back.
        /// </summary>
        public void InitaliseControl(IFGridControl IFgrid, string sType)
        {
            this.IFgrid = IFgrid;
            // SA is in this list but not in the item check below, so SA keeps the stock status
            // button.
            if (sType == "JE" || sType == "OI" || sType == "OJ" || sType == "OS" || sType == "PC" || sType == "OA" || sType == "SA")
            {
                //disable update grid, update Price and Item
                btnUpdate.Visible = false;
                btnPrice.Visible = false;
            }
            else if (sType == "DO")
            {
                // For DO the price and stock buttons follow the hideDOPrice setting, while update,
                // up and down stay visible.
                btnPrice.Visible = !CurrentAccess.hideDOPrice;
                btnItem.Visible = !CurrentAccess.hideDOPrice;
            }
            if (sType == "JE" || sType == "OI" || sType == "OJ" || sType == "OS" || sType == "PC" || sType == "OA")
                btnItem.Visible = false;
            // For OI, OS and PC the up and down buttons stay visible even though the other edit
            // buttons are hidden.
            if (sType == "JE" || sType == "OJ" || sType == "OA" || sType == "SA")
            {
                //disable up and down
                btnUp.Visible = false;
                btnDown.Visible = false;
            }

            // EO hides all seven buttons, whatever the checks above set.
            if (sType == "EO")
            {
                btnDown.Visible = false;
                btnUp.Visible = false;
                btnDeleteLine.Visible = false;
                btnInsertLine.Visible = false;
                btnItem.Visible = false;
                btnUpdate.Visible = false;
                btnPrice.Visible = false;
            }
        }

        private void btnInsertLine_Click(object sender, EventArgs e)
        {
            // Like every handler below, this needs IFgrid to be set by InitaliseControl, or the
            // call fails on null.
            IFgrid.GridInsertLine();
        }

        private void btnDeleteLine_Click(object sender, EventArgs e)
        {
            IFgrid.GridDeleteLine();
        }

        private void btnPrice_Click(object sender, EventArgs e)
        {
            IFgrid.updateGridPrice();
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            IFgrid.updateGridItem();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            IFgrid.updateGrid();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            IFgrid.moveUpGridRow();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            IFgrid.moveDownGridRow();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucGridControl));
            btnItem = new System.Windows.Forms.Button();
            btnUpdate = new System.Windows.Forms.Button();
            btnPrice = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            btnDeleteLine = new System.Windows.Forms.Button();
            btnInsertLine = new System.Windows.Forms.Button();
            btnDown = new System.Windows.Forms.Button();
            btnUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //btnItem
            btnItem.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnItem.Location = new System.Drawing.Point(1, 192);
            btnItem.Name = "btnItem";
            btnItem.Size = new System.Drawing.Size(25, 25);
            btnItem.TabIndex = 63;
            btnItem.Text = "S";
            toolTip1.SetToolTip(btnItem, "Stock Status");
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += new System.EventHandler(btnItem_Click);
            //btnUpdate
            btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnUpdate.Location = new System.Drawing.Point(1, 218);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(25, 25);
            btnUpdate.TabIndex = 62;
            btnUpdate.Text = "*";
            toolTip1.SetToolTip(btnUpdate, "Batch Update");
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += new System.EventHandler(btnUpdate_Click);
            //btnPrice
            btnPrice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnPrice.Location = new System.Drawing.Point(1, 166);
            btnPrice.Name = "btnPrice";
            btnPrice.Size = new System.Drawing.Size(25, 25);
            btnPrice.TabIndex = 64;
            btnPrice.Text = "$";
            toolTip1.SetToolTip(btnPrice, "Item Price");
            btnPrice.UseVisualStyleBackColor = true;
            btnPrice.Click += new System.EventHandler(btnPrice_Click);
            //btnDeleteLine
            btnDeleteLine.BackgroundImage = global::JALRABEX.Utility.Properties.Resources.Minus;
            btnDeleteLine.BackgroundImageLayout = ImageLayout.Stretch;
            btnDeleteLine.Location = new System.Drawing.Point(1, 27);
            btnDeleteLine.Name = "btnDeleteLine";
            btnDeleteLine.Size = new System.Drawing.Size(25, 25);
            btnDeleteLine.TabIndex = 61;
            toolTip1.SetToolTip(btnDeleteLine, "Delete Line");
            btnDeleteLine.UseVisualStyleBackColor = true;
            btnDeleteLine.Click += new System.EventHandler(btnDeleteLine_Click);
            //btnInsertLine
            btnInsertLine.BackgroundImage = global::JALRABEX.Utility.Properties.Resources.Plus;
            btnInsertLine.BackgroundImageLayout = ImageLayout.Stretch;
            btnInsertLine.Location = new System.Drawing.Point(1, 1);
            btnInsertLine.Name = "btnInsertLine";
            btnInsertLine.Size = new System.Drawing.Size(25, 25);
            btnInsertLine.TabIndex = 60;
            toolTip1.SetToolTip(btnInsertLine, "Insert Line");
            btnInsertLine.UseVisualStyleBackColor = true;
            btnInsertLine.Click += new System.EventHandler(btnInsertLine_Click);
            //btnDown
            btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            btnDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnDown.Location = new System.Drawing.Point(1, 84);
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(25, 25);
            btnDown.TabIndex = 66;
            toolTip1.SetToolTip(btnDown, "Move Line Down");
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += new System.EventHandler(btnDown_Click);
            //btnUp
            btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            btnUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnUp.Location = new System.Drawing.Point(1, 58);
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(25, 25);
            btnUp.TabIndex = 65;
            toolTip1.SetToolTip(btnUp, "Move Line Up");
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += new System.EventHandler(btnUp_Click);
            //ucGridControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnDown);
            this.Controls.Add(btnUp);
            this.Controls.Add(btnPrice);
            this.Controls.Add(btnItem);
            this.Controls.Add(btnUpdate);
            this.Controls.Add(btnDeleteLine);
            this.Controls.Add(btnInsertLine);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucGridControl";
            this.Size = new System.Drawing.Size(27, 244);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btnItem;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDeleteLine;
        private System.Windows.Forms.Button btnInsertLine;
        private System.Windows.Forms.Button btnPrice;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
    }
}
