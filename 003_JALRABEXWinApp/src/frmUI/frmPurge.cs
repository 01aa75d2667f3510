/*
 * Deletes the current company's data in one SQL transaction, choosing the tables from the form's
 * check boxes. The sub-options stay disabled until Transaction Data is ticked, and Cross company
 * is enabled only while Item, Business Partner or Exchange Rate is ticked. The Purge button asks
 * for confirmation and then calls purgeData. purgeData runs each chosen step in a fixed order on
 * the shared connection CurrentAccess.cnPublic and writes one audit entry per step. It commits
 * once at the end, or rolls back if any step throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPurge : ccForm
    {
        public frmPurge()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            //Set Windows Location
            StartPosition = FormStartPosition.CenterScreen;

            //update window to menu
            CurrentApp.fMenu.MenuTextStatus("");

            // Every sub-option starts disabled so that none can be ticked before Transaction Data;
            // chkTransaction_Click enables them again.
            chkRunReset.Enabled    = false;
            chkItem.Enabled        = false;
            chkBP.Enabled          = false;
            chkExchangeRate.Enabled= false;
            chkCross.Enabled       = false;
            chkEmployee.Enabled    = false;

            chkJob.Enabled = false;

            Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Puts the form's name back into the menu status text, which Form_Load cleared to an
            // empty string.
            CurrentApp.fMenu.MenuTextStatus(Name);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The sub-options can only be ticked while Transaction Data is ticked, so this guard
            // lets the purge run only when Transaction Data is ticked.
            if(!chkItem.Checked && !chkTransaction.Checked) return;
            if (!JALRABEXMessageBox.MsgboxYesNo("Confirm Purge Data?", "PURGE DATA"))   return;

            Cursor = Cursors.WaitCursor;            

            purgeData();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The steps run in this order: transactions, running-number reset, Item, Business Partner,
        /// Exchange Rate, cross-company clean-up, Employee, Job. The later clean-ups rely on the
        /// earlier deletes in the same transaction.
        /// </summary>
        private void purgeData()
        {
            SqlCommand myCmd;
            SqlTransaction tr;
            // Audit ids count up from here, one per audit entry written; the value stays 1 when
            // auditing is off.
            int iAudit_id = 1;
            DataTable dt;
            string[] stTable;
            // A null company code becomes empty, and single quotes are doubled so the code fits
            // inside the quoted SQL literals below, e.g. AB'C becomes AB''C.
            string strCompanyCode = (CurrentAccess.sCompanyCode ?? "").Replace("'", "''");

            if (CurrentAccess.isAuditEnable)
            {
                // When hosted, the audit table is read from the current database; otherwise it is
                // read from the separate audit database named by getAuditDataBaseName.
                if (CurrentAccess.isHosting)
                    dt = JALRABEXUtility.getDataTable("SELECT MAX(iAudit_id) AS iAudit_id FROM [jalrabexAudit]", false);
                else
                    dt = JALRABEXUtility.getDataTable("SELECT MAX(iAudit_id) AS iAudit_id FROM " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexAudit", false);

                // The next audit id is the highest existing id plus one, e.g. a maximum of 41
                // gives 42.
                if (dt.Rows.Count > 0) iAudit_id = JALRABEXConvert.ToInt32(dt.Rows[0]["iAudit_id"]) + 1;
            }

            // The flag is raised before the transaction starts and cleared after either commit or
            // rollback.
            CurrentAccess.isConnectionRunning = true;

            tr = CurrentAccess.cnPublic.BeginTransaction();

            try
            {
                // One command bound to tr is reused for every statement, so all deletes and
                // updates commit or roll back together.
                myCmd = CurrentAccess.cnPublic.CreateCommand();
                myCmd.CommandType = CommandType.Text;
                myCmd.CommandTimeout = CurrentAccess.iCommandTimeout;
                myCmd.Transaction = tr;

                if (chkTransaction.Checked)
                {
                    // Each Dtl table comes before its header table, and the RP detail tables come
                    // before jalrabexRP.
                    stTable = new string[] { "jalrabexGL", "jalrabexGLSummary", "jalrabexGLTax", "jalrabexStockTrans", "jalrabexStock",
                        "jalrabexOpenItem",
                        "jalrabexQODtl", "jalrabexQO", "jalrabexQODtl_Log", "jalrabexQO_Log",
                        "jalrabexPIDtl", "jalrabexPI", "jalrabexPIDtl_Log", "jalrabexPI_Log",
                        "jalrabexDODtl", "jalrabexDO", "jalrabexDODtl_Log", "jalrabexDO_Log",
                        "jalrabexIVDtl", "jalrabexIV", "jalrabexIVDtl_Log", "jalrabexIV_Log",
                        "jalrabexPODtl", "jalrabexPO", "jalrabexPODtl_Log", "jalrabexPO_Log",
                        "jalrabexRODtl", "jalrabexRO", "jalrabexRODtl_Log", "jalrabexRO_Log",
                        "jalrabexSIDtl", "jalrabexSI", "jalrabexSIDtl_Log", "jalrabexSI_Log",
                        "jalrabexCDDtl", "jalrabexCD", "jalrabexCDDtl_Log", "jalrabexCD_Log",
                        "jalrabexRPDtl1", "jalrabexRPDtl2", "jalrabexRPDtl3", "jalrabexRPDtl1_Log", "jalrabexRPDtl2_Log", "jalrabexRPDtl3_Log", "jalrabexRP", "jalrabexRP_Log",
                        "jalrabexJEDtl", "jalrabexJE", "jalrabexJEDtl_Log", "jalrabexJE_Log",
                        "jalrabexSA", "jalrabexSA_Log",
                        "jalrabexPCDtl", "jalrabexPC", "jalrabexPCDtl_Log", "jalrabexPC_Log", 
                        "jalrabexReconDtl", "jalrabexRecon", "jalrabexReconDtl_Log", "jalrabexRecon_Log"};

                    foreach (string stRow in stTable)
                    {
                        // jalrabexGLTax is deleted only when GST optimisation is on; otherwise the
                        // loop leaves it untouched.
                        if (stRow != "jalrabexGLTax")
                        {
                            myCmd.CommandText = "DELETE FROM " + stRow + " WHERE sCompanyCode = '" + strCompanyCode + "'";
                            myCmd.ExecuteNonQuery();
                        }
                        else if (stRow == "jalrabexGLTax" && CurrentAccess.isGstOptimise)
                        {
                            myCmd.CommandText = "DELETE FROM " + stRow + " WHERE sCompanyCode = '" + strCompanyCode + "'";
                            myCmd.ExecuteNonQuery();
                        }
                    }

                    // The audit call is passed myCmd, which is still bound to tr.
                    JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), 
                        "Purge Transaction - " + CurrentAccess.sCompanyCode + " (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                    iAudit_id++;
                } 

                if (chkRunReset.Checked)
                {
                    // Sets the next document number back to 1 for every jalrabexDocuNum row of
                    // this company.
                    myCmd.CommandText = "UPDATE jalrabexDocuNum SET iNumNext = 1 WHERE sCompanyCode = '" + strCompanyCode + "'";
                    myCmd.ExecuteNonQuery();

                    JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Reset Running No. - " + CurrentAccess.sCompanyCode + " (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                    iAudit_id++;
                }

                // Only the company's jalrabexItemDtl rows are deleted here; the shared item tables
                // are handled by the cross-company step.
                if (chkItem.Checked)
                {
                    stTable = new string[] { "jalrabexItemDtl" };

                    foreach (string stRow in stTable)
                    {
                        myCmd.CommandText = "DELETE FROM " + stRow + " WHERE sCompanyCode = '" + strCompanyCode + "'";
                        myCmd.ExecuteNonQuery();
                    }

                    JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Purge Item  - " + CurrentAccess.sCompanyCode + " (" + CurrentAccess.sCompanyCode + ") (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                    iAudit_id++;
                }

                if (chkBP.Checked)
                {
                    stTable = new string[] { "jalrabexBPInfo" };
                    
                    foreach (string stRow in stTable)
                    {
                        myCmd.CommandText = "DELETE FROM " + stRow + " WHERE sCompanyCode = '" + strCompanyCode + "'";
                        myCmd.ExecuteNonQuery();
                    }

                    JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), 
                        "Purge Business Partner - " + CurrentAccess.sCompanyCode + " (" + CurrentAccess.sCompanyCode + ") (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                    iAudit_id++;
                }

                if (chkExchangeRate.Checked)
                {
                    stTable = new string[] { "jalrabexExchange" };

                    foreach (string stRow in stTable)
                    {
                        myCmd.CommandText = "DELETE FROM " + stRow + " WHERE sCompanyCode = '" + strCompanyCode + "'";
                        myCmd.ExecuteNonQuery();
                    }

                    JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Purge Exchange Rate - " + CurrentAccess.sCompanyCode + " (" + CurrentAccess.sCompanyCode + ") (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                    iAudit_id++;
                }

                // Cross company acts only on Item and Business Partner; ticked with Exchange Rate
                // alone, it deletes nothing.
                if (chkCross.Checked)
                {
                    if (chkBP.Checked)
                    {
                        // These statements have no company filter, so they remove shared rows
                        // whose code no longer appears in any company's jalrabexBPInfo. For
                        // example, if BP code C1 belonged to companies A and B, purging A leaves
                        // B's row and C1 survives; if only A had it, C1 is removed. Locations are
                        // deleted before jalrabexBP.
                        myCmd.CommandText = "DELETE FROM jalrabexBPLocation WHERE sBPCode NOT IN (SELECT sBPCode FROM jalrabexBPInfo)";
                        myCmd.ExecuteNonQuery();

                        myCmd.CommandText = "DELETE FROM jalrabexBP WHERE sBPCode NOT IN (SELECT sBPCode FROM jalrabexBPInfo)";
                        myCmd.ExecuteNonQuery();

                        JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Purge Business Partner (Cross Company) (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                        iAudit_id++;
                    }

                    if (chkItem.Checked)
                    {
                        // Same rule for items: pictures and then items go once no company's
                        // jalrabexItemDtl row still uses the code.
                        myCmd.CommandText = "DELETE FROM jalrabexItemPic WHERE sItemCode NOT IN (SELECT sItemCode FROM jalrabexItemDtl)";
                        myCmd.ExecuteNonQuery();

                        myCmd.CommandText = "DELETE FROM jalrabexItem WHERE sItemCode NOT IN (SELECT sItemCode FROM jalrabexItemDtl)";
                        myCmd.ExecuteNonQuery();

                        JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Purge Item (Cross Company) (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                        iAudit_id++;
                    }
                }

                if (chkEmployee.Checked)
                {
                    // Deletes employees across all companies who are not referenced by any
                    // document header table. This company's headers were already deleted above in
                    // the same transaction, so only other companies' documents keep an employee.
                    myCmd.CommandText = "DELETE FROM jalrabexEmployee WHERE sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexCD)";
                    myCmd.CommandText += " AND sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexDO)";
                    myCmd.CommandText += " AND sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexIV)";
                    myCmd.CommandText += " AND sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexPI)";
                    myCmd.CommandText += " AND sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexPO)";
                    myCmd.CommandText += " AND sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexQO)";
                    myCmd.CommandText += " AND sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexRO)";
                    myCmd.CommandText += " AND sEmployeeCode NOT IN (SELECT sEmployeeCode FROM jalrabexSI)";   

                    myCmd.ExecuteNonQuery();

                    JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Purge Employee - " + CurrentAccess.sCompanyCode + " (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                    iAudit_id++;
                }

                if (chkJob.Checked)
                {
                    // Keeps any job still referenced by a remaining detail, GL, SA or RPDtl2 row
                    // from any company, and deletes the rest. Like the employee step, it sees the
                    // transaction deletes made earlier.
                    myCmd.CommandText = "DELETE FROM jalrabexJob WHERE sJobCode NOT IN (SELECT sJobCode FROM jalrabexCDDtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexDODtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexGL)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexIVDtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexPCDtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexPIDtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexPODtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexQODtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexRODtl)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexRPDtl2)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexSA)";
                    myCmd.CommandText += " AND sJobCode NOT IN (SELECT sJobCode FROM jalrabexSIDtl)";

                    myCmd.ExecuteNonQuery();

                    JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Purge Job - " + CurrentAccess.sCompanyCode + " (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")", myCmd, iAudit_id);
                    iAudit_id++;
                }

                // Nothing is permanent until this commit; an exception in any earlier step leaves
                // all of the work undone.
                tr.Commit();

                JALRABEXMessageBox.Show("Data Purged");
            }
            catch (SqlException ex)
            {
                // Any database error from any step rolls back the whole purge, including the audit
                // entries written through the same command.
                tr.Rollback();
                JALRABEXMessageBox.Show("Error - TRANSACTION ROLLED BACK\n" + ex.Message);
            }
            catch (System.Exception ex)
            {
                // SqlTransaction.Connection is null once the transaction has been committed or
                // rolled back. For example, if an error occurs after the commit, no rollback is
                // attempted.
                if (tr.Connection != null) tr.Rollback();
                JALRABEXMessageBox.Show("System Error\n" + ex.Message);
            }

            // Reached after success and after either handled error, so the flag is cleared in each
            // of those cases.
            CurrentAccess.isConnectionRunning = false;
        }

        /// <summary>
        /// Unticking Transaction Data disables every sub-option and also clears its tick, so no
        /// hidden selection is left to be purged.
        /// </summary>
        private void chkTransaction_Click(object sender, EventArgs e)
        {
            chkRunReset.Enabled     = chkTransaction.Checked;
            chkItem.Enabled         = chkTransaction.Checked;
            chkBP.Enabled           = chkTransaction.Checked;
            chkExchangeRate.Enabled = chkTransaction.Checked;
            chkEmployee.Enabled     = chkTransaction.Checked;
            chkJob.Enabled = chkTransaction.Checked;

            if (!chkTransaction.Checked)
            {
                chkRunReset.Checked     = false;
                chkItem.Checked         = false;
                chkBP.Checked           = false;
                chkExchangeRate.Checked = false;
                chkEmployee.Checked     = false;
                chkJob.Checked = false;
            }

            // Recomputed here because the unticking above may have left Item, Business Partner and
            // Exchange Rate all clear.
            chkCross.Enabled = (chkItem.Checked || chkBP.Checked || chkExchangeRate.Checked);

            if (!chkItem.Checked && !chkBP.Checked && !chkExchangeRate.Checked) chkCross.Checked = false;
        }

        /// <summary>
        /// Shared Click handler for Item, Business Partner and Exchange Rate; it keeps Cross
        /// company usable only while at least one of them is ticked.
        /// </summary>
        private void chkReg_Click(object sender, EventArgs e)
        {
            chkCross.Enabled = (chkItem.Checked || chkBP.Checked || chkExchangeRate.Checked);

            // Clears Cross company when none of the three is ticked, so it cannot stay ticked
            // while it is disabled.
            if (!chkItem.Checked && !chkBP.Checked && !chkExchangeRate.Checked) chkCross.Checked = false;
        }
    }
}
