/*
 * Imports customer invoices from an XML file the user picks and inserts each one through the IVBL
 * business object. The file must contain exactly one ociac10 element and at least one ocaciv
 * element. Each ocaciv is re-parsed on its own into a header from ocacivhead and one detail line
 * per ocacivdtl. Absent optional values are filled from partner, item, currency or system
 * defaults, and missing amounts are derived from the others. Each invoice runs in its own try
 * block, so a failure is logged and the loop moves on, and all failures are shown together at the
 * end.
 */
using Microsoft.VisualBasic.PowerPacks;
using Newtonsoft.Json;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp
{
	public partial class JALRABEXFormBase : Form, IFccReportViewer
	{
		#region ECA

		/// <summary>
		/// Header fields are filled in a fixed order because later defaults read earlier values.
		/// sBPCode feeds location, pay term and tax code; currency and date feed the exchange rate;
		/// pay term feeds the terms name.
		/// </summary>
		private void ImportIV()
		{
			//===========validate file type to import===========

			List<string> lsImportError = new List<string>();

			// Taken once, so every invoice in this file gets the same insert and last-update
			// timestamp.
			string sTimeStamp = JALRABEXDate.NowFormatted();

			string sFileName = "";

			using (OpenFileDialog ofdFile = new OpenFileDialog())
			{
				ofdFile.Title = "SELECT XML File";
				ofdFile.Filter = "XML File|*.xml";
				ofdFile.Multiselect = false;
				DialogResult drFile = ofdFile.ShowDialog();
				if (drFile == DialogResult.OK)
				{
					sFileName = ofdFile.FileName;
				}
			}

			// A cancelled dialog leaves the name empty, so the method ends without reading
			// anything.
			if (sFileName == "")
			{
				return;
			}

			//===========read from XML file============
			try
			{
				XmlDocument xdXML = new XmlDocument();
				// With no resolver, loading does not fetch external resources such as DTDs or
				// entities that the file refers to.
				xdXML.XmlResolver = null;
				xdXML.Load(sFileName);

				// GetElementsByTagName searches the whole tree, so an ociac10 nested at any depth
				// counts toward this check.
				XmlNodeList xnlRootTag = xdXML.GetElementsByTagName("ociac10");
				if (xnlRootTag.Count == 0)
				{
					JALRABEXMessageBox.Show("Missing root tag.", "Import");
					return;
				}
				else if (xnlRootTag.Count > 1)
				{
					JALRABEXMessageBox.Show("File contain more than 1 root tag", "Import");
					return;
				}

				// This also searches at any depth, so ocaciv elements anywhere in the file are
				// imported, not only direct children of the root.
				XmlNodeList xnlInvoiceTag = xdXML.GetElementsByTagName("ocaciv");
				if (xnlInvoiceTag.Count == 0)
				{
					JALRABEXMessageBox.Show("There is no invoice to import", "Import");
					return;
				}

				//loop each invoice
				foreach (XmlNode xnIV in xnlInvoiceTag)
				{
					string sCurrentIVNum = "";
					try
					{
						string sIV = xnIV.InnerXml;
						XmlDocument xmlDoc = new XmlDocument();
						// The invoice's inner XML is wrapped in a fresh document, so the tag
						// searches below only find this invoice's head and lines.
						xmlDoc.LoadXml("<ocaciv>" + sIV + "</ocaciv>");

						// When no ocacivhead exists, this yields null and the next line throws a
						// NullReferenceException. The catch below reports that as "Invoice contain
						// code that is not in system".
						XmlNode xnIVHead = xmlDoc.GetElementsByTagName("ocacivhead")[0];
						XmlNodeList xnlIVItem = xmlDoc.GetElementsByTagName("ocacivdtl");

						// This is read without a guard so errors can name the invoice. A missing
						// sivnum therefore fails here with a NullReferenceException, before the
						// mandatory-tag check below runs.
						sCurrentIVNum = xnIVHead["sivnum"].InnerText;

						IVBL blIV = new IVBL(CurrentAccess.cnPublic);
						blIV.sCompanyCode = CurrentAccess.sCompanyCode;
						try
						{
							// Dates are kept as yyyy-MM-dd strings. The catch uses the same
							// default of today, so an unreadable tag still yields the current
							// date.
							blIV.dtIVDate = getRecalculateValue(xnIVHead["dtivdate"], JALRABEXDate.Now().ToString("yyyy-MM-dd"));
						}
						catch
						{
							blIV.dtIVDate = JALRABEXDate.Now().ToString("yyyy-MM-dd");
						}

						try
						{
							blIV.sIVNum = xnIVHead["sivnum"].InnerText.Trim();
							if (blIV.sIVNum == "")
							{
								throw new Exception("Mandatory tag <sivnum> value cannot be blank.");
							}
						}
						catch
						{
							throw new Exception("Mandatory tag <sivnum> missing.");
						}

						try
						{
							// The due date defaults to the invoice date, so it must be set after
							// dtIVDate.
							blIV.dtIVDueDate = getRecalculateValue(xnIVHead["dtivduedate"], blIV.dtIVDate);
						}
						catch
						{
							blIV.dtIVDueDate = blIV.dtIVDate;
						}

						try
						{
							blIV.sBPCode = xnIVHead["sbpcode"].InnerText.Trim();
							if (blIV.sBPCode == "")
							{
								throw new Exception("Mandatory tag <sbpcode> value cannot be blank.");
							}
						}
						catch
						{
							throw new Exception("Mandatory tag <sbpcode> missing.");
						}

						try
						{
							// The default location is looked up from the partner code, which is
							// why sbpcode is read first.
							blIV.sBPLocationCode = getRecalculateValue(xnIVHead["sbplocationcode"], JALRABEXUtility.getBPDefaultLocation(blIV.sBPCode, true));
						}
						catch
						{
							blIV.sBPLocationCode = JALRABEXUtility.getBPDefaultLocation(blIV.sBPCode, true);
						}

						try
						{
							// Optional tags use an empty catch, so an absent tag leaves the
							// property at whatever IVBL starts with.
							blIV.sBPLocationCode2 = xnIVHead["sbplocationcode2"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sBPLocationCode3 = xnIVHead["sbplocationcode3"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sBPLocationCode4 = xnIVHead["sbplocationcode4"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sIVRef = xnIVHead["sivref"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sIVSubject = xnIVHead["sivsubject"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sEmployeeCode = xnIVHead["semployeecode"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sIVRemark = xnIVHead["sivremark"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sIVComment = xnIVHead["sivcomment"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sCurrencyCode = xnIVHead["scurrencycode"].InnerText.Trim();
							if (blIV.sCurrencyCode == "")
							{
								throw new Exception("Mandatory tag <scurrencycode> value cannot be blank.");
							}
						}
						catch
						{
							throw new Exception("Mandatory tag <scurrencycode> missing.");
						}

						try
						{
							// The default rate is looked up for the invoice currency on the
							// invoice date, so both must already be set.
							blIV.nIVExchange = getRecalculateValue(xnIVHead["nivexchange"], JALRABEXUtility.getExchangeRate(blIV.sCurrencyCode, JALRABEXConvert.ToDateTime(blIV.dtIVDate)));
						}
						catch
						{
							blIV.nIVExchange = JALRABEXUtility.getExchangeRate(blIV.sCurrencyCode, JALRABEXConvert.ToDateTime(blIV.dtIVDate));
						}

						try
						{
							blIV.sIVPayTerm = getRecalculateValue(xnIVHead["sivpayterm"], JALRABEXUtility.getBPTerms(blIV.sBPCode, "C"));
						}
						catch
						{
							blIV.sIVPayTerm = JALRABEXUtility.getBPTerms(blIV.sBPCode, "C");
						}

						try
						{
							// The default terms name comes from the pay term resolved just above.
							blIV.sIVTerms = getRecalculateValue(xnIVHead["sivterms"], JALRABEXUtility.getPayTermName(blIV.sIVPayTerm));
						}
						catch
						{
							blIV.sIVTerms = JALRABEXUtility.getPayTermName(blIV.sIVPayTerm);
						}

						// The inclusive flag is read only for GST-registered companies. Other
						// companies, and unparseable values, get false.
						if (CurrentAccess.isCompanyGstRegistered)
						{
							try
							{
								blIV.isIVInclusive = JALRABEXConvert.ToBoolean(xnIVHead["isivinclusive"].InnerText);
							}
							catch
							{
								blIV.isIVInclusive = false;
							}
						}
						else
						{
							blIV.isIVInclusive = false;
						}

						try
						{
							blIV.isIVCashSale = getRecalculateValue(xnIVHead["isivcashsale"], false);
						}
						catch
						{
							blIV.isIVCashSale = false;
						}

						// Only cash sales need sivcashmode. Its value is also copied into
						// sIVChartBank.
						if (blIV.isIVCashSale == true)
						{
							try
							{
								blIV.nIVCashAmount = getRecalculateValue(xnIVHead["nivcashamount"], 0m);
							}
							catch
							{
								blIV.nIVCashAmount = 0;
							}

							try
							{
								blIV.sIVCashMode = xnIVHead["sivcashmode"].InnerText.Trim();
								if (blIV.sIVCashMode == "")
								{
									throw new Exception("Mandatory tag <sivcashmode> value cannot be blank.");
								}
							}
							catch
							{
								throw new Exception("Mandatory tag <sivcashmode> missing.");
							}

							blIV.sIVChartBank = blIV.sIVCashMode;
						}

						try
						{
							// The default title comes from the sIVDocuTitle column of the system
							// default row.
							blIV.sDocuTitle = getRecalculateValue(xnIVHead["sdocutitle"], CurrentAccess.drSystemDefault["sIVDocuTitle"].ToString());
						}
						catch
						{
							blIV.sDocuTitle = CurrentAccess.drSystemDefault["sIVDocuTitle"].ToString();
						}

						try
						{
							blIV.sDocuRef1 = xnIVHead["sdocuref1"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sDocuRef2 = xnIVHead["sdocuref2"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sDocuRef3 = xnIVHead["sdocuref3"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sDocuRef4 = xnIVHead["sdocuref4"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.sDocuRef5 = xnIVHead["sdocuref5"].InnerText;
						}
						catch
						{
						}

						try
						{
							blIV.dtPostDate = getRecalculateValue(xnIVHead["dtpostdate"], blIV.dtIVDate);
						}
						catch
						{
							blIV.dtPostDate = blIV.dtIVDate;
						}

						blIV.sInsert_id = CurrentAccess.sUserId;
						blIV.dtInsert_dt = sTimeStamp;
						blIV.sLastUpdate_id = CurrentAccess.sUserId;
						blIV.dtLastUpdate_dt = sTimeStamp;

						blIV.isIVVoid = false;
						blIV.isIVOpen = false;


						int iCurrencyDec;
						int iGstCurrencyDec;
						int iAccCurrencyDec;

						// The three decimal counts are used for different rounding below:
						// iCurrencyDec for document-currency line values, iGstCurrencyDec for
						// nIVDtlATotal, and iAccCurrencyDec for the L amounts.
						getCurrencyDecimal(blIV.sCurrencyCode, out iCurrencyDec, out iGstCurrencyDec, out iAccCurrencyDec);
						// The rate for the company GST currency on the invoice date is fetched
						// once per invoice and reused by every line's L conversions.
						decimal nExchangeToGst = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(blIV.dtIVDate));

						// The list is emptied before lines are added, so it holds only this
						// invoice's lines.
						blIV.DtlList.Clear();
						foreach (XmlNode xnID in xnlIVItem)
						{
							IVBL.DtlBO boIVDetail = new IVBL.DtlBO();
							// Every imported line is marked as an insert for tranInsert.
							boIVDetail.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;

							try
							{
								boIVDetail.sIVDtlSN = xnID["sivdtlsn"].InnerText;
							}
							catch
							{
							}

							try
							{
								boIVDetail.sItemCode = xnID["sitemcode"].InnerText.Trim();
								if (boIVDetail.sItemCode == "")
								{
									throw new Exception("Mandatory tag <sitemcode> value cannot be blank.");
								}
							}
							catch
							{
								throw new Exception("Mandatory tag <sitemcode> missing.");
							}

							try
							{
								boIVDetail.sIVDtlDescription = getRecalculateValue(xnID["sivdtldescription"], JALRABEXUtility.getItemDescription(boIVDetail.sItemCode));
							}
							catch
							{
								boIVDetail.sIVDtlDescription = JALRABEXUtility.getItemDescription(boIVDetail.sItemCode);
							}

							try
							{
								// A value that fails conversion, a missing tag and a zero quantity
								// all end in the same "missing" message. Negative quantities pass.
								boIVDetail.nIVDtlQty = JALRABEXConvert.ToDecimal(xnID["nivdtlqty"].InnerText);
								if (boIVDetail.nIVDtlQty == 0)
								{
									throw new Exception("Mandatory tag <nivdtlqty> value cannot be 0.");
								}
							}
							catch
							{
								throw new Exception("Mandatory tag <nivdtlqty> missing.");
							}

							try
							{
								boIVDetail.sIVDtlUOM = getRecalculateValue(xnID["sivdtluom"], JALRABEXUtility.getItemUOM(boIVDetail.sItemCode));
							}
							catch
							{
								boIVDetail.sIVDtlUOM = JALRABEXUtility.getItemUOM(boIVDetail.sItemCode);
							}

							try
							{
								boIVDetail.nIVDtlPrice = JALRABEXConvert.ToDecimal(xnID["nivdtlprice"].InnerText);
								if (boIVDetail.nIVDtlPrice == 0)
								{
									throw new Exception("Mandatory tag <nivdtlprice> value cannot be 0.");
								}
							}
							catch
							{
								throw new Exception("Mandatory tag <nivdtlprice> missing.");
							}

							// The line amount is always computed from quantity and price with
							// iCurrencyDec; no tag is read for it.
							boIVDetail.nIVDtlAmount = JALRABEXUtility.calculatePrice(boIVDetail.nIVDtlQty, boIVDetail.nIVDtlPrice, iCurrencyDec);

							try
							{
								// If nivdtldiscpct is absent, the element named nivdtlsiscpct is
								// tried before falling back to 0.
								boIVDetail.nIVDtlDiscPct = getRecalculateValue(xnID["nivdtldiscpct"] ?? xnID["nivdtlsiscpct"], 0m);
							}
							catch
							{
								boIVDetail.nIVDtlDiscPct = 0;
							}

							try
							{
								boIVDetail.nIVDtlDiscAmt = getRecalculateValue(xnID["nivdtldiscamt"] ?? xnID["nivdtlsiscamt"], 0m);
							}
							catch
							{
								boIVDetail.nIVDtlDiscAmt = 0;
							}

							// Only GST-registered companies get a tax code. Otherwise sTaxCode
							// keeps its initial value.
							if (CurrentAccess.isCompanyGstRegistered)
							{
								try
								{
									boIVDetail.sTaxCode = getRecalculateValue(xnID["staxcode"], JALRABEXUtility.getBPTax(blIV.sBPCode, "C"));
								}
								catch
								{
									boIVDetail.sTaxCode = JALRABEXUtility.getBPTax(blIV.sBPCode, "C");
								}
							}

							try
							{
								boIVDetail.nIVDtlTAmt = getRecalculateValue(xnID["nivdtltamt"], 0m);
							}
							catch
							{
								boIVDetail.nIVDtlTAmt = 0;
							}

							if (CurrentAccess.isCompanyGstRegistered)
							{
								try
								{
									boIVDetail.nIVDtlTGst = getRecalculateValue(xnID["nivdtltgst"], 0m);
								}
								catch
								{
									boIVDetail.nIVDtlTGst = 0;
								}

								try
								{
									boIVDetail.nIVDtlTTotal = getRecalculateValue(xnID["nivdtlttotal"], 0m);
								}
								catch
								{
									boIVDetail.nIVDtlTTotal = 0;
								}
							}
							else
							{
								boIVDetail.nIVDtlTGst = 0;
								boIVDetail.nIVDtlTTotal = 0;
							}


							// Only values still at 0 are derived, so nonzero amounts from the file
							// are kept as given. For inclusive pricing the total comes first from
							// amount and discounts, then GST from that total, then the net amount
							// from total and GST. For example, a file giving only nivdtlttotal 106
							// keeps 106 and derives GST and net from it.
							if (blIV.isIVInclusive == true)
							{
								if (boIVDetail.nIVDtlTTotal == 0)
								{
									boIVDetail.nIVDtlTTotal = JALRABEXUtility.calculateTAmt(boIVDetail.nIVDtlAmount, boIVDetail.nIVDtlDiscPct, boIVDetail.nIVDtlDiscAmt, iCurrencyDec);
								}
								if (boIVDetail.nIVDtlTGst == 0 && CurrentAccess.isCompanyGstRegistered)
								{
									boIVDetail.nIVDtlTGst = JALRABEXUtility.calculateTGst(blIV.isIVInclusive, boIVDetail.nIVDtlTTotal, boIVDetail.sTaxCode, iCurrencyDec);
								}
								if (boIVDetail.nIVDtlTAmt == 0)
								{
									boIVDetail.nIVDtlTAmt = JALRABEXUtility.calculateTAmt(boIVDetail.nIVDtlTTotal, boIVDetail.nIVDtlTGst, iCurrencyDec);
								}
							}
							else//tax exclusive
							{
								// For exclusive pricing the order is reversed. The net amount
								// comes from amount and discounts, then GST on that net, then the
								// total from net and GST.
								if (boIVDetail.nIVDtlTAmt == 0)
								{
									boIVDetail.nIVDtlTAmt = JALRABEXUtility.calculateTAmt(boIVDetail.nIVDtlAmount, boIVDetail.nIVDtlDiscPct, boIVDetail.nIVDtlDiscAmt, iCurrencyDec);
								}
								if (boIVDetail.nIVDtlTGst == 0 && CurrentAccess.isCompanyGstRegistered)
								{
									boIVDetail.nIVDtlTGst = JALRABEXUtility.calculateTGst(blIV.isIVInclusive, boIVDetail.nIVDtlTAmt, boIVDetail.sTaxCode, iCurrencyDec);
								}
								if (boIVDetail.nIVDtlTTotal == 0)
								{
									boIVDetail.nIVDtlTTotal = JALRABEXUtility.calculateTotal(boIVDetail.nIVDtlTAmt, boIVDetail.nIVDtlTGst, iCurrencyDec);
								}
							}

							try
							{
								// Account-currency values are converted from the final T amounts
								// with the invoice's exchange rate, so they must follow the
								// inclusive/exclusive block.
								boIVDetail.nIVDtlAAmt = getRecalculateValue(xnID["nivdtlaamt"], JALRABEXUtility.convertAmountToAccountCurrency(blIV.sCurrencyCode, JALRABEXConvert.ToDateTime(blIV.dtIVDate), blIV.nIVExchange, boIVDetail.nIVDtlTAmt));
							}
							catch
							{
								boIVDetail.nIVDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(blIV.sCurrencyCode, JALRABEXConvert.ToDateTime(blIV.dtIVDate), blIV.nIVExchange, boIVDetail.nIVDtlTAmt);
							}

							try
							{
								boIVDetail.nIVDtlAGst = getRecalculateValue(xnID["nivdtlagst"], JALRABEXUtility.convertAmountToAccountCurrency(blIV.sCurrencyCode, JALRABEXConvert.ToDateTime(blIV.dtIVDate), blIV.nIVExchange, boIVDetail.nIVDtlTGst));
							}
							catch
							{
								boIVDetail.nIVDtlAGst = JALRABEXUtility.convertAmountToAccountCurrency(blIV.sCurrencyCode, JALRABEXConvert.ToDateTime(blIV.dtIVDate), blIV.nIVExchange, boIVDetail.nIVDtlTGst);
							}

							// The A total is always recomputed and never read from the file.
							boIVDetail.nIVDtlATotal = JALRABEXUtility.calculateTotal(boIVDetail.nIVDtlAAmt, boIVDetail.nIVDtlAGst, iGstCurrencyDec);

							try
							{
								// The L amounts are converted from the A amounts using the
								// GST-currency rate fetched before the loop.
								boIVDetail.nIVDtlLAmt = getRecalculateValue(xnID["nivdtllamt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(blIV.dtIVDate), nExchangeToGst, boIVDetail.nIVDtlAAmt, iAccCurrencyDec));
							}
							catch
							{
								boIVDetail.nIVDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(blIV.dtIVDate), nExchangeToGst, boIVDetail.nIVDtlAAmt, iAccCurrencyDec);
							}

							try
							{
								boIVDetail.nIVDtlLGst = getRecalculateValue(xnID["nivdtllgst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(blIV.dtIVDate), nExchangeToGst, boIVDetail.nIVDtlAGst, iAccCurrencyDec));
							}
							catch
							{
								boIVDetail.nIVDtlLGst = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(blIV.dtIVDate), nExchangeToGst, boIVDetail.nIVDtlAGst, iAccCurrencyDec);
							}

							boIVDetail.nIVDtlLTotal = JALRABEXUtility.calculateTotal(boIVDetail.nIVDtlLAmt, boIVDetail.nIVDtlLGst, iAccCurrencyDec);

							try
							{
								boIVDetail.sIVDtlRemark = xnID["sivdtlremark"].InnerText;
							}
							catch
							{

							}

							try
							{
								boIVDetail.sJobCode = xnID["sjobcode"].InnerText;
							}
							catch
							{
							}

							try
							{
								boIVDetail.sStockLot = xnID["sstocklot"].InnerText;
							}
							catch
							{
							}

							try
							{
								// Warehouse and stock location are read from the invoice head, so
								// every line of an invoice gets the same values.
								boIVDetail.sWarehouseCode = xnIVHead["swarehousecode"].InnerText;
							}
							catch
							{
							}

							try
							{
								boIVDetail.sStockLocation = xnIVHead["sstocklocation"].InnerText;
							}
							catch
							{
							}

							// None of these are read from the XML; every imported line gets these
							// fixed values.
							boIVDetail.sIVChartDebit = "[|]";
							boIVDetail.sIVChartCredit = "[|]";
							boIVDetail.sIVChartTax = "[|]";
							boIVDetail.sIVChartCost = "[|]";
							boIVDetail.sIVChartStock = "[|]";
							boIVDetail.nIVDtlCost = JALRABEXMath.nullDouble;
							boIVDetail.sIVDtlRefNum = "";
							boIVDetail.FieldToNull(IVDtlDCSchema.iIVDtlRefLine);
							boIVDetail.sDocuType = "";

							blIV.DtlList.Add(boIVDetail);
						}

						// Each invoice is inserted on its own, so a failure here affects only this
						// invoice and the loop continues with the next.
						blIV.tranInsert("", true);

					}
					catch (Exception ex)
					{
						// Error messages are matched by substring in this order, and the first
						// match wins. Any unmatched message is logged as is.
						if (ex.Message.Contains("FK_jalrabexIV_jalrabexPayTerm"))
						{
							lsImportError.Add(sCurrentIVNum + ": Invalid Payment Term");
						}
						else if (ex.Message.Contains("FK_jalrabexIVDtl_jalrabexJob"))
						{
							lsImportError.Add(sCurrentIVNum + ": Invalid Project Code");
						}
						else if (ex.Message.Contains("FK_jalrabexIVDtl_jalrabexItemDtl"))
						{
							lsImportError.Add(sCurrentIVNum + ": Invalid Item Code");
						}
						else if (ex.Message.Contains("IX_jalrabexIV"))
						{
							lsImportError.Add(sCurrentIVNum + ": Invoice already exist");
						}
						else if (ex.Message.Contains("Object reference not set to an instance of an object."))
						{
							// This branch covers any unguarded read of an absent element, such as
							// a missing ocacivhead or sivnum.
							lsImportError.Add(sCurrentIVNum + ": Invoice contain code that is not in system");
						}
						else
						{
							lsImportError.Add(sCurrentIVNum + ": " + ex.Message);
						}
					}

				}

				// The messages are joined with newlines and no leading separator. For example,
				// errors for A1 and A2 become two lines.
				if (lsImportError.Count > 0)
				{
					string sError = "";
					foreach (var item in lsImportError)
					{
						if (sError == "")
						{
							sError += item;
						}
						else
						{
							sError += Environment.NewLine + item;
						}
					}

					// This appears when at least one invoice failed. Invoices already inserted by
					// their own tranInsert calls are not undone here.
					NorsaVexMessageBox.Show("1 or more invoices failed to import:", "Import", sError);
				}
				else
				{
					JALRABEXMessageBox.Show("Invoice(s) has been imported successfully", "Import");
				}
			}
			catch
			{
				// Any exception that escapes the per-invoice handling, including a load or parse
				// failure of the file, is reported with this one message.
				JALRABEXMessageBox.Show("Invalid XML Format", "Import");
				return;
			}


		}

		#endregion

	}
}
