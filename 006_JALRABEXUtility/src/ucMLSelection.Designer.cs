using System.ComponentModel;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;

  namespace JALRABEX.Utility
{
  partial class ucMLSelection
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region "public property"

    public string Code
    {
      get
      {
        return JALRABEXCombobox.GetSelectedValueString(cboML);
      }

      set
      {
        JALRABEXCombobox.SetSelectedValue(cboML,value);
      }
    }

    public int Level
    {
      get
      {
        if (Code == "")
          return 0;
        else
          return JALRABEXCombobox.GetSelectedValue(cboLevel);
      }

      set
      {
        JALRABEXCombobox.SetSelectedValue(cboLevel, value);
      }
    }

    #endregion



    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.label5 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.cboML = new JALRABEX.Utility.ccComboBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.cboLevel = new JALRABEX.Utility.ccComboBox();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // label5
      // 
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(5, 0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(200, 23);
      this.label5.TabIndex = 0;
      this.label5.Text = "Multi-Level Chart of Accounts";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label9
      // 
      this.label9.BackColor = System.Drawing.Color.Transparent;
      this.label9.Location = new System.Drawing.Point(5, 25);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(90, 23);
      this.label9.TabIndex = 1;
      this.label9.Text = "Chart Group :";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label10
      // 
      this.label10.BackColor = System.Drawing.Color.Transparent;
      this.label10.Location = new System.Drawing.Point(5, 55);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(90, 23);
      this.label10.TabIndex = 3;
      this.label10.Text = "Chart Level :";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cboML
      // 
      this.cboML.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboML.FormattingEnabled = true;
      this.cboML.Location = new System.Drawing.Point(100, 25);
      this.cboML.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.cboML.Name = "cboML";
      this.cboML.Size = new System.Drawing.Size(239, 24);
      this.cboML.TabIndex = 2;
      // 
      // panel2
      // 
      this.panel2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.cboLevel);
      this.panel2.Controls.Add(this.label5);
      this.panel2.Controls.Add(this.label9);
      this.panel2.Controls.Add(this.label10);
      this.panel2.Controls.Add(this.cboML);
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(350, 85);
      this.panel2.TabIndex = 0;
      // 
      // cboLevel
      // 
      this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboLevel.FormattingEnabled = true;
      this.cboLevel.Location = new System.Drawing.Point(100, 55);
      this.cboLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.cboLevel.Name = "cboLevel";
      this.cboLevel.Size = new System.Drawing.Size(63, 24);
      this.cboLevel.TabIndex = 4;
      // 
      // ucMLSelection
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel2);
      this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ucMLSelection";
      this.Size = new System.Drawing.Size(350, 85);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
      private Label label5;
      private Label label9;
      private Label label10;
      private ccComboBox cboML;
      private Panel panel2;
      private ccComboBox cboLevel;

  }
}
