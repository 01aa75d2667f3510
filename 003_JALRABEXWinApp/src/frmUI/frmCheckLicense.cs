/*
 * Shows a license-check log window. On load it lists the product and database versions, a
 * timestamp and the licensed company data, then runs the license server check with the error
 * string from CheckBR. It then records the server response and the end time. isLicenseValid is
 * copied from the server result. When the check passes the form closes itself; otherwise the
 * server error message appears in the red text box and the user must press Close, because
 * ControlBox is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.XPath;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
namespace JALRABEX.WinApp.frmUI
{
	public class frmCheckLicense : JALRABEX.Utility.ccForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstInfo;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtError;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Stays false if Load throws before the server result is copied into it.
		/// </summary>
		public bool isLicenseValid = false;
		
		public frmCheckLicense()
		{
			InitializeComponent();
		}
		
		private void frmCheckLicense_Load(object sender, System.EventArgs e)
		{
			try
			{
				CheckBR wCheckBR = new CheckBR();
				string wCheckError = wCheckBR.CheckError();
				
				lstInfo.Items.Add("*** " + JALRABEXVersion.getProductVersion() + " " + JALRABEXVersion.getDataBaseVersion() + " ***");
				lstInfo.Items.Add(DateTime.Now.ToString("HH:mm:ss:fffffff"));
				
				lstInfo.Items.Add("Start connecting to Licensing Server");
				
				lstInfo.Items.Add("Checking License for Company: " + JALRABEXLicenseClient.LicenseData.sLicensedTo);
				lstInfo.Items.Add("Product Key: " + JALRABEXLicenseClient.LicenseData.sProductKey);
				lstInfo.Items.Add("Company License: " + JALRABEXLicenseClient.LicenseData.iCompanyCount.ToString());
				lstInfo.Items.Add("PC License: " + JALRABEXLicenseClient.LicenseData.iPCCount.ToString());
				
				JALRABEXLicenseServer.CheckLicense(wCheckError);
				
				lstInfo.Items.Add("Server Response: " + JALRABEXLicenseServer.sServerResponse);
				lstInfo.Items.Add("Disconnecting from Licensing Server");
				lstInfo.Items.Add(DateTime.Now.ToString("HH:mm:ss:fffffff"));
				
				isLicenseValid = JALRABEXLicenseServer.isLicenseValid;
				
				if (isLicenseValid)
				{
					// Close is queued with BeginInvoke rather than called directly, so it runs
					// after the Load handler has returned.
					this.BeginInvoke(new MethodInvoker(delegate {
						this.Close();
					}));
				}
				else
				{
					txtError.Text = JALRABEXLicenseServer.sErrorMessage;
				}
			}
			catch (Exception ex)
			{
				// Exceptions only go into the list, so isLicenseValid keeps its previous value and
				// the form stays open for the user.
				lstInfo.Items.Add(ex.Message);
				lstInfo.Items.Add(DateTime.Now.ToString("HH:mm:ss:fffffff"));
			}
		}
		
		/// <summary>
		/// This button is the only way to dismiss the form, because the title-bar controls are
		/// turned off.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lstInfo = new System.Windows.Forms.ListBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.txtError = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(24, 352);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(312, 18);
			this.label1.TabIndex = 5;
			this.label1.Text = "Thank you for helping us fight Software Piracy.";
			// 
			// lstInfo
			// 
			this.lstInfo.FormattingEnabled = true;
			this.lstInfo.Location = new System.Drawing.Point(12, 11);
			this.lstInfo.Name = "lstInfo";
			this.lstInfo.Size = new System.Drawing.Size(534, 212);
			this.lstInfo.TabIndex = 6;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(466, 352);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 80);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// txtError
			// 
			this.txtError.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtError.ForeColor = System.Drawing.Color.Red;
			this.txtError.Location = new System.Drawing.Point(13, 230);
			this.txtError.Multiline = true;
			this.txtError.Name = "txtError";
			this.txtError.Size = new System.Drawing.Size(533, 116);
			this.txtError.TabIndex = 8;
			this.txtError.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// frmCheckLicense
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(558, 444);
			this.ControlBox = false;
			this.Controls.Add(this.txtError);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lstInfo);
			this.Controls.Add(this.label1);
			this.Name = "frmCheckLicense";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "License Checking";
			this.Load += new System.EventHandler(this.frmCheckLicense_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
