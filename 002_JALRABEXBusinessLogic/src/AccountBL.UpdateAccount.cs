/*
 * Turns the rows of the first table in dsAccTrans into ledger writes for one document type and
 * adds each write to the caller's transaction, returning the group number stamped on every ledger
 * line. When GST optimisation is on, the document's tax rows dated after the GST lock date are
 * first queued for deletion, and its locked rows are queued as negated copies in the first open
 * day. Each row with an account code then becomes a GL insert, an optional GLTax insert and
 * possibly a summary copy, while a running debit-minus-credit balance must end at zero. Summary
 * deletes are added to the transaction after all lines, and the collected summary inserts come
 * last.
 */
namespace JALRABEX.BusinessLogic {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using JALRABEX.Utility;
    using JALRABEX.BusinessLayer;

    #region AccountBL
    public partial class AccountBL {

        /// <summary>
        /// Reads DocType, Version, dsAccTrans and cnSQL from the instance. sId and sDate are
        /// stamped unchanged as both the insert and the last-update audit values on every GL line.
        /// It throws on an inactive account, a negative exchange rate or a nonzero balance, and any
        /// writes added to tran before the throw stay in tran.
        /// </summary>
        public int updateAccount(VALNOLIATransaction tran, string sDate, string sId, bool isOpen){
			#region Initial

			// Caches one decision per post date, company, document type and document number: "Y"
			// means existing current-document summary rows for that key get deleted and no new
			// summary copy is made, "N" means none existed and summary copies are added. This way
			// each key is queried against jalrabexGLSummary only once per call.
			DataTable dtDelete = JALRABEXUtility.createDataTable(new string[]{"PDate", "Company", "DocuType", "DocuNum", "Delete"});
			// Every GL line written in this call shares this group number, which is also the
			// return value.
			int iGroupNum = getNextGroupNum();
            // Adds nGLAAmt for debits and subtracts it for credits, and the check after the loop
            // requires zero.
            decimal nBalance = new decimal();
            // Summary copies are held here and added to tran only after the summary deletes.
            List<GLSummary> lstGLSummary = new List<GLSummary>();

            // Several rows can belong to one document, and this list makes the GST reversal run
            // once per company, type and document number.
            List<string> GstOptimiseKey = new List<string>();
            DataTable dtAccTrans = this.dsAccTrans.Tables[0];

            // GST rows dated on or before this date are left in place and offset, and rows after
            // it are deleted and rewritten.
            DateTime dtGstLockDate = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);

            // Doubles single quotes so the values can sit inside SQL string literals.
            // Concatenating with "" turns null into an empty string.
            string sCompanyCodeSql = (CurrentAccess.sCompanyCode + "").Replace("'", "''");
            string sDocTypeSql = (DocType + "").Replace("'", "''");

            #endregion

            #region isGstOptimise

            if (CurrentAccess.isGstOptimise) {
                foreach (DataRow dr in this.dsAccTrans.Tables[0].Rows){
                    // For example, company "C1", type "IV" and document "1001" give the key
                    // "C1|-|IV|-|1001".
                    string sGstOptimiseKey = CurrentAccess.sCompanyCode + "|-|" + DocType + "|-|" + dr["Docu"].ToString();

			        if (!GstOptimiseKey.Contains(sGstOptimiseKey)){
			            string sDocuSql = dr["Docu"].ToString().Replace("'", "''");
			        
				        GLTax oGLTaxDel = new GLTax(this.cnSQL);
				        oGLTaxDel.TransType = VALNOLIATransTypeEnum.Delete;
				        oGLTaxDel.WhereFilter = GLTaxDC.WhereFilters.ISCDWhereCustom;
				        // Deletes only the document's tax rows dated after the lock date, so the
				        // locked period keeps its stored rows.
				        oGLTaxDel.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompanyCodeSql +"' AND sDocuType = '" + sDocTypeSql + "' AND sDocuNum = '" + sDocuSql +"' AND dtGstDate > '"+ dtGstLockDate.ToString("yyyy-MM-dd")+"' " ;
				        tran.Add(oGLTaxDel);
				        GstOptimiseKey.Add(sGstOptimiseKey);

				        // Sums the document's locked tax rows per combination of the listed
				        // columns. HAVING drops groups whose GL amount, tax amount and tax total
				        // all net to zero, so fully offset groups get no further reversal.
				        string sSQL = "SELECT [sCompanyCode], [dtGLPostDate], [dtGLDate], [dtGstDate], [sChartCode], [isGLDebit], [sCurrencyCode], [nExchange]," + Environment.NewLine;
						sSQL += "  [sBPCode], [sGLName], [sGLDescription], [sDocuType], [sDocuNum] ,[sDocuRef], [sTaxCode]," + Environment.NewLine;
						sSQL += "  [sIAFName], [sIAFUEN], [dtIAFDate], [sIAFInvoice], [sIAFPermit], [sIAFDescription], [sIAFSourceDocID], [sGLRef_9], [sF5Date]," + Environment.NewLine;
						sSQL += "  SUM([nGLTAmt]) AS [nGLTAmt], SUM([nGLAAmt]) AS [nGLAAmt], SUM([nGLLAmt]) AS [nGLLAmt]," + Environment.NewLine;
						sSQL += "  SUM([nTaxTAmt]) AS [nTaxTAmt], SUM([nTaxTTotal]) AS [nTaxTTotal]," + Environment.NewLine;
						sSQL += "  SUM([nTaxAAmt]) AS [nTaxAAmt], SUM([nTaxATotal]) AS [nTaxATotal]," + Environment.NewLine;
						sSQL += "  SUM([nTaxLAmt]) AS [nTaxLAmt], SUM([nTaxLTotal]) AS [nTaxLTotal]" + Environment.NewLine;
						sSQL += "FROM [jalrabexGLTax]" + Environment.NewLine;
						sSQL += "WHERE sCompanyCode = '" + sCompanyCodeSql + "' AND sDocuType = '" + sDocTypeSql + "' AND sDocuNum = '" + sDocuSql +"' AND dtGstDate <= '"+ dtGstLockDate.ToString("yyyy-MM-dd")+"'" + Environment.NewLine;
						sSQL += "GROUP BY[sCompanyCode], [dtGLPostDate], [dtGLDate], [dtGstDate], [sChartCode], [isGLDebit], [sCurrencyCode], [nExchange]," + Environment.NewLine;
						sSQL += "  [sBPCode], [sGLName], [sGLDescription], [sDocuType], [sDocuNum] ,[sDocuRef], [sTaxCode]," + Environment.NewLine;
						sSQL += "  [sIAFName], [sIAFUEN], [dtIAFDate], [sIAFInvoice], [sIAFPermit], [sIAFDescription], [sIAFSourceDocID], [sGLRef_9], [sF5Date]" + Environment.NewLine;
						sSQL += "HAVING SUM([nGLTAmt]) <> 0 OR SUM([nTaxTAmt]) <> 0 OR SUM([nTaxTTotal]) <> 0";

						DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);
				        // Each surviving group is re-inserted with every amount negated and a GST
				        // date one day after the lock date. The locked rows stay unchanged while
				        // their net effect is cancelled in the first open day, and the current
				        // lines are re-added in the main loop.
				        foreach (DataRow row in dt.Rows){
				            GLTax oGLTaxH = new GLTax(this.cnSQL);
				            oGLTaxH.TransType = VALNOLIATransTypeEnum.Insert;
                            oGLTaxH.sCompanyCode = row["sCompanyCode"] + "";
				            // The post date comes from the source row dr, not from the stored tax
				            // row, so the reversal carries the document's current post date.
				            oGLTaxH.dtGLPostDate = JALRABEXConvert.ToDateTime(dr["PDate"]).ToString("yyyy-MM-dd");
                            oGLTaxH.dtGLDate = JALRABEXConvert.ToDateTime(row["dtGLDate"]).ToString("yyyy-MM-dd");
				            oGLTaxH.dtGstDate = dtGstLockDate.AddDays(1).ToString("yyyy-MM-dd");
				            oGLTaxH.sChartCode = row["sChartCode"] + "";
                            oGLTaxH.isGLDebit = JALRABEXConvert.ToBoolean(row["isGLDebit"]);
                            oGLTaxH.sCurrencyCode = row["sCurrencyCode"] + "";
				            oGLTaxH.nExchange = JALRABEXConvert.ToDecimal(row["nExchange"]);
                            // For example, a group whose nGLTAmt sums to 250 is inserted with
                            // -250, and the same applies to all nine amount columns.
                            oGLTaxH.nGLTAmt = JALRABEXConvert.ToDecimal(row["nGLTAmt"]) * decimal.MinusOne;
                            oGLTaxH.nGLAAmt = JALRABEXConvert.ToDecimal(row["nGLAAmt"]) * decimal.MinusOne;
                            oGLTaxH.nGLLAmt = JALRABEXConvert.ToDecimal(row["nGLLAmt"]) * decimal.MinusOne;
                            oGLTaxH.nTaxTAmt = JALRABEXConvert.ToDecimal(row["nTaxTAmt"]) * decimal.MinusOne;
                            oGLTaxH.nTaxAAmt = JALRABEXConvert.ToDecimal(row["nTaxAAmt"]) * decimal.MinusOne;
                            oGLTaxH.nTaxLAmt = JALRABEXConvert.ToDecimal(row["nTaxLAmt"]) * decimal.MinusOne;
                            oGLTaxH.nTaxTTotal = JALRABEXConvert.ToDecimal(row["nTaxTTotal"]) * decimal.MinusOne;
                            oGLTaxH.nTaxATotal = JALRABEXConvert.ToDecimal(row["nTaxATotal"]) * decimal.MinusOne;
                            oGLTaxH.nTaxLTotal = JALRABEXConvert.ToDecimal(row["nTaxLTotal"]) * decimal.MinusOne;
                            oGLTaxH.sDocuType = row["sDocuType"] + "";
                            oGLTaxH.sBPCode = row["sBPCode"] + "";
                            oGLTaxH.sGLName = row["sGLName"] + "";
                            oGLTaxH.sGLDescription = row["sGLDescription"] + "";
                            oGLTaxH.sDocuNum = row["sDocuNum"] + "";
                            oGLTaxH.sDocuRef = row["sDocuRef"] + "";
                            oGLTaxH.sTaxCode = row["sTaxCode"] + "";
				            
				            oGLTaxH.sIAFName = row["sIAFName"] + "";
				            oGLTaxH.sIAFUEN = row["sIAFUEN"] + "";
				            oGLTaxH.dtIAFDate = JALRABEXConvert.ToDateTime(row["dtIAFDate"]).ToString("yyyy-MM-dd");
				            oGLTaxH.sIAFPermit = row["sIAFPermit"] + "";
				            oGLTaxH.sIAFInvoice = row["sIAFInvoice"] + "";
				            oGLTaxH.sIAFDescription = row["sIAFDescription"] + "";
				            oGLTaxH.sIAFSourceDocID = row["sIAFSourceDocID"] + "";
				            
				            oGLTaxH.sGLRef_9 = row["sGLRef_9"] + "";
				            tran.Add(oGLTaxH);
			            }
			        }
		        }
		    }

            #endregion

            #region 写Tran

            // Each row becomes one GL insert. Rows are handled in table order, which matters for
            // the dtDelete cache and the order of writes in tran.
            foreach (DataRow dr in this.dsAccTrans.Tables[0].Rows){
                // Rows without an account code are skipped completely, so they add nothing to the
                // balance, summary or tax rows.
                if (dr["COA"] + "" == "") continue;

                GL oGLtran = new GL(this.cnSQL); 
                oGLtran.TransType = VALNOLIATransTypeEnum.Insert;
                oGLtran.sCompanyCode = CurrentAccess.sCompanyCode;
                oGLtran.iGLGroup = iGroupNum;
                oGLtran.dtGLPostDate = JALRABEXConvert.ToDateTime(dr["PDate"]).ToString("yyyy-MM-dd");
                oGLtran.dtGLDate = JALRABEXConvert.ToDateTime(dr["Date"]).ToString("yyyy-MM-dd");
                oGLtran.sChartCode = dr["COA"] + "";
                
			    // The check runs before the line is added, but lines from earlier rows are already
			    // in tran.
			    if (JALRABEXUtility.isChartInactive(oGLtran.sChartCode)) throw new Exception("Account " + oGLtran.sChartCode + " is inactive. Transaction not allowed for this account");
			    
                oGLtran.sItemCode = dr["Item"] + "";
                oGLtran.isCurrentDocu = JALRABEXConvert.ToBoolean(dr["isDocu"]);
                oGLtran.isGLDebit = JALRABEXConvert.ToBoolean(dr["isDebit"]);
                oGLtran.sCurrencyCode = dr["Currency"] + "";
                oGLtran.nQty = JALRABEXConvert.ToDecimal(dr["Qty"]);
                oGLtran.nExchange = JALRABEXConvert.ToDecimal(dr["Exchange"]);
                oGLtran.nGLTAmt = JALRABEXConvert.ToDecimal(dr["TAmt"]);
                oGLtran.nGLAAmt = JALRABEXConvert.ToDecimal(dr["AAmt"]);
                oGLtran.nGLLAmt = JALRABEXConvert.ToDecimal(dr["LAmt"]);
                oGLtran.nTaxTAmt = JALRABEXConvert.ToDecimal(dr["TaxTAmt"]);
                oGLtran.nTaxAAmt = JALRABEXConvert.ToDecimal(dr["TaxAAmt"]);
                oGLtran.nTaxLAmt = JALRABEXConvert.ToDecimal(dr["TaxLAmt"]);
                oGLtran.nTaxTTotal = JALRABEXConvert.ToDecimal(dr["TaxTTotal"]);
                oGLtran.nTaxATotal = JALRABEXConvert.ToDecimal(dr["TaxATotal"]);
                oGLtran.nTaxLTotal = JALRABEXConvert.ToDecimal(dr["TaxLTotal"]);
                // A null DocType is stored as an empty string here, while the comparisons below
                // then match no type.
                oGLtran.sDocuType = DocType ?? "";
                oGLtran.sBPCode = dr["BP"] + "";
                oGLtran.sGLName = dr["Name"] + "";
                oGLtran.sGLDescription = dr["Description"] + "";
                oGLtran.sDocuNum = dr["Docu"].ToString();
                
                // The document number goes into the one reference column that matches the type,
                // for example "CN" fills sCDNum, and every other reference column is set to null
                // explicitly.
                if (DocType == "DO") oGLtran.sDONum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sDONum);

                if (DocType == "IV" || DocType == "OI") oGLtran.sIVNum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sIVNum);

                if (DocType == "RO") oGLtran.sRONum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sRONum);

                if (DocType == "SI" || DocType == "OS") oGLtran.sSINum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sSINum);

                if (DocType == "RV" || DocType == "PV") oGLtran.sRPNum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sRPNum);

                if (DocType == "PC") oGLtran.sPCNum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sPCNum);

                if (DocType == "DN" || DocType == "CN" || DocType == "SD" || DocType == "SC") oGLtran.sCDNum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sCDNum);

                if (DocType == "JE" || DocType == "OJ") oGLtran.sJENum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sJENum);

                if (DocType == "SA" || DocType == "OA") oGLtran.sSANum = dr["Docu"].ToString();
                else oGLtran.FieldToNull(GLDCSchema.sSANum);

                oGLtran.sDocuRef = dr["Ref"] + "";
                oGLtran.sEmployeeCode = dr["Emp"] + "";
                oGLtran.sTaxCode = dr["Tax"] + "";
                oGLtran.sJobCode = dr["Job"] + "";
                oGLtran.dtGLDueDate = JALRABEXConvert.ToDateTime(dr["DueDate"]).ToString("yyyy-MM-dd");
                oGLtran.iGLVersion = Version;
                oGLtran.sGLRemark = "";
                oGLtran.sGLRef_1 = dr["Ref1"] + "";
                oGLtran.sGLRef_2 = dr["Ref2"] + "";
                oGLtran.sGLRef_3 = dr["Ref3"] + "";
                oGLtran.sGLRef_4 = dr["Ref4"] + "";
                oGLtran.sGLRef_5 = dr["Ref5"] + "";
                oGLtran.sGLRef_6 = dr["Ref6"] + "";
                oGLtran.sGLRef_7 = dr["Ref7"] + "";
                oGLtran.sGLRef_8 = dr["Ref8"] + "";
                oGLtran.sGLRef_9 = dr["Ref9"] + "";
                oGLtran.sGLRef_10 = dr["Ref10"] + "";
                oGLtran.sGLYERef = dr["YERef"] + "";
                
                oGLtran.sIAFName = trimIAFName(dr["IAFName"] + "");
                oGLtran.sIAFUEN = dr["IAFUEN"] + "";
                // An empty IAFDate is stored as an empty string instead of being passed to the
                // date conversion.
                if (dr["IAFDate"] + "" == "") oGLtran.dtIAFDate = "";
                else oGLtran.dtIAFDate = JALRABEXConvert.ToDateTime(dr["IAFDate"]).ToString("yyyy-MM-dd");
                oGLtran.sIAFPermit = dr["IAFPermit"] + "";
                if (dr["LineNo"] + "" == "")
                    oGLtran.sIAFInvoice = dr["IAFInvoice"] + "";
                else {
                    string sIAFInvoice = dr["IAFInvoice"] + "|-|" + dr["LineNo"];
                    if (sIAFInvoice.Length > 50) {
                        if (sIAFInvoice.Contains("|-|"))
                            sIAFInvoice = sIAFInvoice.Substring(0, sIAFInvoice.IndexOf("|-|"));
                        else
                            sIAFInvoice = sIAFInvoice.Substring(0, 50);
                    }
                    oGLtran.sIAFInvoice = sIAFInvoice;
                }
                
                oGLtran.sIAFDescription = dr["IAFDescription"] + "";
                
                // This uses the same 50-character rule: cut at the first "|-|" if one is present,
                // otherwise keep the first 50 characters.
                string sIAFDocu = dr["IAFDocu"] + "";
                if (sIAFDocu.Length > 50) {
                    if (sIAFDocu.Contains("|-|"))
                        sIAFDocu = sIAFDocu.Substring(0, sIAFDocu.IndexOf("|-|"));
                    else
                        sIAFDocu = sIAFDocu.Substring(0, 50);
                }
                
                oGLtran.sIAFSourceDocID = sIAFDocu;
                
                oGLtran.sInsert_id = sId;
                oGLtran.dtInsert_dt = sDate;
                oGLtran.sLastUpdate_id = sId;
                oGLtran.dtLastUpdate_dt = sDate;
                // New lines always start at concurrency 1.
                oGLtran.iConcurrency_id = 1;
                
                // For example, a debit of 100 and credits of 60 and 40 leave nBalance at 0. Only
                // the nGLAAmt column is checked.
                if (oGLtran.isGLDebit) nBalance += oGLtran.nGLAAmt;
                else nBalance -= oGLtran.nGLAAmt;

                // The rate is validated after it has been added to the balance but before the line
                // enters tran.
                if (oGLtran.nExchange < 0) throw new Exception("Invalid Exchange Rate! Please check your Exchange Rate");

                tran.Add(oGLtran);
                
                // Current-document lines always get a summary copy. Other lines depend on whether
                // the key already has current-document summary rows.
                if (oGLtran.isCurrentDocu)
                    lstGLSummary.Add(duplicateGL(oGLtran));
			    else{
                    bool bInsertSummary = false;
                    bool isExist = false;
				    // The cache lookup is linear and ends at the first row that matches post date,
				    // company, type and number.
				    foreach (DataRow drDelete in dtDelete.Rows){
                        if (drDelete["PDate"] + "" == oGLtran.dtGLPostDate &&
                            drDelete["Company"] + "" == oGLtran.sCompanyCode &&
                            drDelete["DocuType"] + "" == oGLtran.sDocuType &&
                            drDelete["DocuNum"] + "" == oGLtran.sDocuNum){
                            // On a cache hit, "Y" suppresses the copy because that key's summary
                            // rows are being replaced, and "N" allows it.
                            if (drDelete["Delete"] + "" == "Y") bInsertSummary = false;
                            else bInsertSummary = true;
                            isExist = true;
                            break;
                        }
                    }

				    if (!isExist){
                        // Looks only for existing rows with isCurrentDocu = 1 under the same key.
                        String sSQL = "SELECT * FROM jalrabexGLSummary";
                        sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + (oGLtran.sCompanyCode + "").Replace("'", "''") + "'";
                        sSQL += Environment.NewLine + "AND dtGLPostDate = '" + oGLtran.dtGLPostDate + "'";
                        sSQL += Environment.NewLine + "AND sDocuType = '" + (oGLtran.sDocuType + "").Replace("'", "''") + "'";
                        sSQL += Environment.NewLine + "AND sDocuNum = '" + (oGLtran.sDocuNum + "").Replace("'", "''") + "'";
                        sSQL += Environment.NewLine + "AND isCurrentDocu = 1";
                        DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);
                        // When no such rows exist, the key is cached as "N" and this line's copy
                        // is kept.
                        if(dt.Rows.Count==0){
                            DataRow drDelete = dtDelete.Rows.Add();
                            drDelete["PDate"] = oGLtran.dtGLPostDate;
                            drDelete["Company"] = oGLtran.sCompanyCode;
                            drDelete["DocuType"] = oGLtran.sDocuType;
                            drDelete["DocuNum"] = oGLtran.sDocuNum;
                            drDelete["Delete"] = "N";
                            bInsertSummary = true;
                        }
                        else{
                            // When rows exist, the key is cached as "Y". Their delete is added
                            // after the loop, and this and later lines with the key get no copy.
                            DataRow drDelete = dtDelete.Rows.Add();
                            drDelete["PDate"] = oGLtran.dtGLPostDate;
                            drDelete["Company"] = oGLtran.sCompanyCode;
                            drDelete["DocuType"] = oGLtran.sDocuType;
                            drDelete["DocuNum"] = oGLtran.sDocuNum;
                            drDelete["Delete"] = "Y";
                        }
                    }
                    if (bInsertSummary) lstGLSummary.Add(duplicateGL(oGLtran));
                }
                
                // Tax rows are written only when GST optimisation is on, the line has a tax code
                // and the line is flagged as the current document.
                if(CurrentAccess.isGstOptimise && oGLtran.sTaxCode!="" && oGLtran.isCurrentDocu){
                    GLTax oGLTaxH = new GLTax(this.cnSQL);
                    oGLTaxH.TransType = VALNOLIATransTypeEnum.Insert;
                    oGLTaxH.sCompanyCode = oGLtran.sCompanyCode;
                    oGLTaxH.dtGLPostDate = oGLtran.dtGLPostDate;
                    oGLTaxH.dtGLDate = oGLtran.dtGLDate;
                    // The GST date is the post date when it falls after the lock date, otherwise
                    // the day after the lock date. A post date on the lock date itself therefore
                    // moves one day later.
                    if(JALRABEXConvert.ToDateTime(oGLtran.dtGLPostDate) > dtGstLockDate) oGLTaxH.dtGstDate = oGLtran.dtGLPostDate;
                    else oGLTaxH.dtGstDate = dtGstLockDate.AddDays(1).ToString("yyyy-MM-dd");
                    oGLTaxH.sChartCode = oGLtran.sChartCode;
                    oGLTaxH.isGLDebit = oGLtran.isGLDebit;
                    oGLTaxH.sCurrencyCode = oGLtran.sCurrencyCode;
                    oGLTaxH.nExchange = oGLtran.nExchange;
                    oGLTaxH.nGLTAmt = oGLtran.nGLTAmt;
                    oGLTaxH.nGLAAmt = oGLtran.nGLAAmt;
                    oGLTaxH.nGLLAmt = oGLtran.nGLLAmt;
                    oGLTaxH.nTaxTAmt = oGLtran.nTaxTAmt;
                    oGLTaxH.nTaxAAmt = oGLtran.nTaxAAmt;
                    oGLTaxH.nTaxLAmt = oGLtran.nTaxLAmt;
                    oGLTaxH.nTaxTTotal = oGLtran.nTaxTTotal;
                    oGLTaxH.nTaxATotal = oGLtran.nTaxATotal;
                    oGLTaxH.nTaxLTotal = oGLtran.nTaxLTotal;
                    oGLTaxH.sDocuType = oGLtran.sDocuType;
                    oGLTaxH.sBPCode = oGLtran.sBPCode;
                    oGLTaxH.sGLName = oGLtran.sGLName;
                    oGLTaxH.sGLDescription = oGLtran.sGLDescription;
                    oGLTaxH.sDocuNum = oGLtran.sDocuNum;
                    oGLTaxH.sDocuRef = oGLtran.sDocuRef;
                    oGLTaxH.sTaxCode = oGLtran.sTaxCode;
                    
                    oGLTaxH.sIAFName = oGLtran.sIAFName;
                    oGLTaxH.sIAFUEN = oGLtran.sIAFUEN;
                    oGLTaxH.dtIAFDate = oGLtran.dtIAFDate;
                    oGLTaxH.sIAFPermit = oGLtran.sIAFPermit;
                    oGLTaxH.sIAFInvoice = oGLtran.sIAFInvoice;
                    oGLTaxH.sIAFDescription = oGLtran.sIAFDescription;
                    oGLTaxH.sIAFSourceDocID = oGLtran.sIAFSourceDocID;
                    
                    oGLTaxH.sGLRef_9 = oGLtran.sGLRef_9;
                    tran.Add(oGLTaxH);
                }
            }
            // The balance is checked once, after all rows, so an unbalanced set throws after its
            // GL lines have already been added to tran.
            if (nBalance != decimal.Zero) throw new Exception("System Error! Please check your Setting");
            #endregion

            #region 写Summary
            
            // Summary deletes are added before any summary inserts, so in tran they come ahead of
            // the new copies.
            foreach (DataRow drDelete in dtDelete.Rows){
                if (drDelete["Delete"] + "" == "Y"){
                    GLSummary oGLDelete = new GLSummary(this.cnSQL);
                    oGLDelete.TransType = VALNOLIATransTypeEnum.Delete;
                    oGLDelete.WhereFilter = GLSummaryDC.WhereFilters.VALNOLIAWhereCustom;
                    oGLDelete.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (drDelete["Company"] + "").Replace("'", "''") + "' AND dtGLPostDate = '" + drDelete["PDate"] + "' " +
                                                    "AND sDocuType = '" + (drDelete["DocuType"] + "").Replace("'", "''") + "' AND sDocuNum = '" + (drDelete["DocuNum"] + "").Replace("'", "''") + "' AND isCurrentDocu = 1 ";
                    tran.Add(oGLDelete);
                }
            }
            foreach (GLSummary oGLSummary in lstGLSummary)
                tran.Add(oGLSummary);

            #endregion

            // The caller gets the group number shared by all GL lines added above.
            return iGroupNum;
        }
    }
    #endregion AccountBL
}
