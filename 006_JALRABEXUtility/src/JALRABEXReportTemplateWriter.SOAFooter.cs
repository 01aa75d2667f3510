/*
 * Builds the Report Definition Language fragment for a statement-of-account ageing footer: one
 * outer TablixRow whose single cell spans the parent table's columns and holds a nested Tablix
 * bound to the dtSOAAge1 dataset. GetSOAFooterXml picks a layout from the footer node's
 * AgeingFormat attribute (Year, Month, Month In Words or Day) and sizes the nested columns through
 * GetColumnXml. It describes each row as a list of pipe-delimited cell specs, which GetRowXml
 * turns into TablixCell markup. The column and row counts chosen at the start of a branch must
 * match the TablixMember counts written at its end. All markup is joined as strings, so every
 * value passed in must already be valid XML text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.Utility
{
    public partial class JALRABEXReportTemplateWriter
    {
        #region Private Functions

        /// <summary>
        /// Generate SOA report footer as xml
        /// </summary>
        /// <param name="aSOAFooterNode">node need to read</param>
        /// <param name="aTotalWidth">total width of table</param>
        /// <param name="l_OuterTotalColumnCount">total column count</param>
        /// <returns>xml string</returns>
        private static string GetSOAFooterXml(XmlNode aSOAFooterNode, decimal aTotalWidth, int l_OuterTotalColumnCount)
        {
            // column and row hold the nested table's size once a branch picks it, and they drive
            // both the TablixColumn loop and the member counts. They stay 0 when AgeingFormat
            // matches no branch, and then only the outer cell with its ColSpan is written.
            int column = 0;
            int row = 0;
            // Used only by the Year branch, where height.ToString() gives "5" and so the row
            // height is "5mm". The other branches write the same 5 mm as 0.19685in (5 / 25.4).
            decimal height;
			height = 5;

            // The outer row is fixed at 2cm. Its one cell gets the nested table now and its
            // ColSpan over the parent's columns after the branches.
            string l_Xml = " <TablixRow>" +
                           "  <Height>2cm</Height>" +
                           "  <TablixCells>" +
                           "  <TablixCell>" +
                           "  <CellContents> ";
			// The indexer returns null when AgeingFormat is absent, so reading .Value throws
			// NullReferenceException. The match is exact and case-sensitive, and any other value
			// skips all four branches.
			if(aSOAFooterNode.Attributes["AgeingFormat"].Value == "Year")
			{
				l_Xml += "<Tablix Name=\"table2\">" +
						 "  <TablixBody>" +
						 "   <TablixColumns> ";

                // The Year layout is six by six: a title row, Jan–Jun headers, Age0–Age5 values,
                // Jul–Dec headers, Age6–Age11 values, then the total row. aTotalWidth is split
                // evenly, and GetColumnXml treats each share as centimetres.
                decimal cellWidth = aTotalWidth / 6;
                column = 6; row = 6;

                for (int j = 0; j < column; j++)
                {
                    l_Xml += GetColumnXml(cellWidth);
                }


                l_Xml += " </TablixColumns>";
                //outer loop for new row
                l_Xml += " <TablixRows>";
				// Here ShowZero is read through JALRABEXXml.GetAttributes, while the other formats
				// read the attribute directly, which throws if the attribute is absent.
				string l_sShowZero = JALRABEXXml.GetAttributes(aSOAFooterNode, "ShowZero");
                //loop for new row
                List<String> tempList = new List<string>();
				// Fields, in the order GetRowXml splits them: textbox name | value | ColSpan (0
				// for none) | alignment | font weight | border style | ShowZero. The title spans
				// all 6 columns, so the next five specs have empty values and become the
				// placeholder cells the span covers.
				tempList.Add("AgeingTextBox1|Ageing Analysis :|6|Center|Bold|Default|" + l_sShowZero);
				tempList.Add("AgeingTextBox2||0|Center||Default|" + l_sShowZero);
				tempList.Add("AgeingTextBox3||0|Center||Default|" + l_sShowZero);
				tempList.Add("AgeingTextBox4||0|Center||Default|" + l_sShowZero);
				tempList.Add("AgeingTextBox5||0|Center||Default|" + l_sShowZero);
				tempList.Add("AgeingTextBox6||0|Center||Default|" + l_sShowZero);
               
                l_Xml += GetRowXml(tempList, height.ToString() + "mm");
                tempList = new List<String>();
				tempList.Add("AgeingTextBox7|Jan|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox8|Feb|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox9|Mar|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox10|Apr|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox11|May|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox12|Jun|0|Center|Bold|Solid|" + l_sShowZero);
				
                l_Xml += GetRowXml(tempList, height.ToString() + "mm");

                tempList = new List<String>();
				// These value expressions must match GetRowXml's Age list exactly, since that
				// match is what applies the currency format and ShowZero blanking.
				tempList.Add("AgeingTextBox13|=Fields!Age0.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox14|=Fields!Age1.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox15|=Fields!Age2.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox16|=Fields!Age3.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox17|=Fields!Age4.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox18|=Fields!Age5.Value|0|Center||Solid|" + l_sShowZero);

                l_Xml += GetRowXml(tempList, height.ToString() + "mm");

                tempList = new List<String>();
				tempList.Add("AgeingTextBox19|Jul|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox20|Aug|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox21|Sep|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox22|Oct|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox23|Nov|0|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox24|Dec|0|Center|Bold|Solid|" + l_sShowZero);

                l_Xml += GetRowXml(tempList, height.ToString() + "mm");

                tempList = new List<String>();
				tempList.Add("AgeingTextBox25|=Fields!Age6.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox26|=Fields!Age7.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox27|=Fields!Age8.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox28|=Fields!Age9.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox29|=Fields!Age10.Value|0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox30|=Fields!Age11.Value|0|Center||Solid|" + l_sShowZero);

                l_Xml += GetRowXml(tempList, height.ToString() + "mm");

                tempList = new List<String>();
				// &amp; is needed because this expression is inserted as raw text into the XML.
				tempList.Add("AgeingTextBox31|= \"Total : \" &amp; Format(CDbl(Fields!AgeTotal.Value),Fields!sCurrencyFormat.Value)|6|Center|Bold|Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox32||0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox33||0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox34||0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox35||0|Center||Solid|" + l_sShowZero);
				tempList.Add("AgeingTextBox36||0|Center||Solid|" + l_sShowZero);
				
                l_Xml += GetRowXml(tempList, height.ToString() + "mm");

                l_Xml += " </TablixRows>";
                l_Xml += " </TablixBody>";
                l_Xml += " <TablixColumnHierarchy>" +
                         "   <TablixMembers>";

                // Tablix needs one TablixMember per column and one per row. If a GetRowXml call is
                // added or removed, row must change with it.
                for (int i = 0; i < column; i++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixColumnHierarchy>";

                l_Xml += "  <TablixRowHierarchy>" +
                         "   <TablixMembers>";

                for (int j = 0; j < row; j++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixRowHierarchy>";

                // Every Fields! expression in the cells, including AgeTotal, sCurrencyFormat and
                // ToDate, resolves against this dataset.
                l_Xml = l_Xml + "  <DataSetName>dtSOAAge1</DataSetName>";

                // The nested table itself has no border. Each cell draws its own border from the
                // style field of its spec.
                l_Xml = l_Xml + "  <Style>" +
						 "   <Border>" +
						 "   <Style>None</Style>" +
                         "   </Border>" +
                         "   </Style>" +
                         "   </Tablix> ";
			}
			else if(aSOAFooterNode.Attributes["AgeingFormat"].Value == "Month")
			{
				string l_sShowZero = aSOAFooterNode.Attributes["ShowZero"].Value;
				string l_sHAlignment = "Center";
				// TotalRangeIn counts the buckets after Current, and the last of them is
				// open-ended. A non-numeric value makes Convert.ToInt32 throw FormatException.
				int l_iTotalRangeInMonth = Convert.ToInt32(aSOAFooterNode.Attributes["TotalRangeIn"].Value);
                l_Xml += "<Tablix Name=\"table2\">" +
                     "  <TablixBody>" +
					 "   <TablixColumns> ";

                decimal cellWidth;
				cellWidth = 0;
				// Six or more buckets wrap onto two header/value row pairs of six columns, 6 rows
				// in all. Fewer fit on one pair with TotalRangeIn+1 columns, 4 rows in all. For
				// TotalRangeIn 3 there are 4 columns of aTotalWidth / 4. A value of -1 makes the
				// divisor zero, and the decimal division throws DivideByZeroException.
				if(l_iTotalRangeInMonth >= 6)
				{
					cellWidth = aTotalWidth / 6;
					column = 6; row = 6;
				}
				else
				{
					cellWidth = aTotalWidth / (l_iTotalRangeInMonth+1);
					column = l_iTotalRangeInMonth+1; row = 4;
				}
                
				for (int j = 0; j < column; j++)
                {
                    l_Xml += GetColumnXml(cellWidth);
                }


                l_Xml += " </TablixColumns>";
                //outer loop for new row
                l_Xml += " <TablixRows>";

                //loop for new row
				int l_iTextBoxCount = 1;
                List<String> tempList = new List<string>();
				// The title's ColSpan equals column, and the loop below adds column - 1 empty
				// specs as the cells it covers.
				tempList.Add("AgeingTextBox1|Ageing Analysis (Month) :|" + column.ToString()+"|"+l_sHAlignment+"|Bold|Default|"+l_sShowZero);
                
				for (int i = 0; i < column - 1; i++)
                {
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "||0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
                }
                l_Xml += GetRowXml(tempList, "0.19685in");
                tempList = new List<String>();
				tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|Current|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
				// l_iRangeValue holds the last bucket number labelled, so the second header row
				// can continue from where this one stops.
				int l_iRangeValue = 0;
                for (int i = 0; i < column - 1; i++)
				{
					string l_sRangeValue;
					// i only reaches TotalRangeIn - 1 when there are fewer than six buckets. That
					// bucket shows "> " plus the previous number without advancing it. For
					// TotalRangeIn 3 the labels are Current, 1, 2, > 2. With six or more buckets i
					// stops at 4, which gives 1 to 5 and leaves l_iRangeValue at 5.
					if(i == l_iTotalRangeInMonth - 1)
					{
						l_sRangeValue = "> " + Convert.ToString(l_iRangeValue);
					}
					else
					{
						l_sRangeValue = Convert.ToString(l_iRangeValue = l_iRangeValue + 1);
					}	
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|" + l_sRangeValue + "|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
                }

                l_Xml += GetRowXml(tempList, "0.19685in");

                tempList = new List<String>();
				// Age0 sits under Current and AgeN under bucket N, one field per column.
				for (int j = 0; j < column; j++)
				{
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|=Fields!Age"+j.ToString()+".Value|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
				}
                l_Xml += GetRowXml(tempList, "0.19685in");

				// This second header/value pair is written only for six or more buckets. For
				// TotalRangeIn 8 its labels run 6, 7, > 7, and the last three cells are blank.
				if(row == 6)
				{
					tempList = new List<String>();
					for (int j = 0; j < column; j++)
					{
						// Once l_iRangeValue reaches TotalRangeIn every bucket is labelled.
						// systemnullvalue makes GetRowXml write an empty Value while still drawing
						// the bordered cell.
						if(l_iRangeValue >= l_iTotalRangeInMonth)
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|systemnullvalue|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
						}
						else
						{
							string l_sRangeValue;
							// Column j of this row is bucket j+6, so the open-ended label falls
							// where that equals TotalRangeIn. The ++ then lifts the counter to
							// TotalRangeIn, so every later cell is blank.
							if(j+6 == l_iTotalRangeInMonth)
							{
								l_sRangeValue = "> " + Convert.ToString(l_iRangeValue);
								l_iRangeValue++;
							}
							else
							{											
								l_sRangeValue = Convert.ToString(l_iRangeValue = l_iRangeValue + 1);
							}
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|" + l_sRangeValue + "|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
						}
					}
					l_Xml += GetRowXml(tempList, "0.19685in");
					
					tempList = new List<String>();
					// l_j tracks bucket j+6. Columns past TotalRangeIn are blank and the rest bind
					// Age6 onward. For TotalRangeIn 8 that gives Age6, Age7, Age8 and three
					// blanks, which lines up with the labels above.
					int l_j = 6;
					for (int j = 0; j < column; j++)
					{
						if(l_j>l_iTotalRangeInMonth)
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|systemnullvalue|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
						}
						else
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|=Fields!Age"+Convert.ToString(j+6)+".Value|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
						}
						l_j++;
					}

					l_Xml += GetRowXml(tempList, "0.19685in");
				}
				tempList = new List<String>();
				// The total spans every column. The column - 1 specs after it have empty values,
				// so they become placeholder cells and their empty alignment and weight fields are
				// not used.
				tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|= \"Total : \" &amp; Format(CDbl(Fields!AgeTotal.Value),Fields!sCurrencyFormat.Value)|" + column.ToString()+"|"+l_sHAlignment+"|Bold|Solid|"+l_sShowZero);
				
				for (int j = 0; j < column - 1; j++)
                {
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "||0|||Solid|"+l_sShowZero);
                }
				
                l_Xml += GetRowXml(tempList, "0.19685in");

                l_Xml += " </TablixRows>";
                l_Xml += " </TablixBody>";
                l_Xml += " <TablixColumnHierarchy>" +
                         "   <TablixMembers>";

                for (int i = 0; i < column; i++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixColumnHierarchy>";

                l_Xml += "  <TablixRowHierarchy>" +
                         "   <TablixMembers>";

                for (int j = 0; j < row; j++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixRowHierarchy>";

                l_Xml = l_Xml + "  <DataSetName>dtSOAAge1</DataSetName>";

                l_Xml = l_Xml + "  <Style>" +
						 "   <Border>" +
						 "   <Style>None</Style>" +
                         "   </Border>" +
                         "   </Style>" +
                         "   </Tablix> ";
			}
			else if(aSOAFooterNode.Attributes["AgeingFormat"].Value == "Month In Words")
			{
				string l_sShowZero = aSOAFooterNode.Attributes["ShowZero"].Value;
				string l_sHAlignment = "Center";
				int l_iTotalRangeInMonth = Convert.ToInt32(aSOAFooterNode.Attributes["TotalRangeIn"].Value);
                // This has the same grid, wrapping and bucket counts as the Month branch. Only the
                // header labels differ: they are report expressions that compute month names from
                // ToDate rather than plain numbers.
                l_Xml += "<Tablix Name=\"table2\">" +
                     "  <TablixBody>" +
					 "   <TablixColumns> ";

                decimal cellWidth;
				cellWidth = 0;
				if(l_iTotalRangeInMonth >= 6)
				{
					cellWidth = aTotalWidth / 6;
					column = 6; row = 6;
				}
				else
				{
					cellWidth = aTotalWidth / (l_iTotalRangeInMonth+1);
					column = l_iTotalRangeInMonth+1; row = 4;
				}
                
				for (int j = 0; j < column; j++)
                {
                    l_Xml += GetColumnXml(cellWidth);
                }


                l_Xml += " </TablixColumns>";
                //outer loop for new row
                l_Xml += " <TablixRows>";

                //loop for new row
				int l_iTextBoxCount = 1;
                List<String> tempList = new List<string>();
				tempList.Add("AgeingTextBox1|Ageing Analysis (Month) :|" + column.ToString()+"|"+l_sHAlignment+"|Bold|Default|"+l_sShowZero);
                
				for (int i = 0; i < column - 1; i++)
                {
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "||0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
                }
                l_Xml += GetRowXml(tempList, "0.19685in");
                tempList = new List<String>();
				// The first header shows ToDate's own month in the place where the Month layout
				// shows Current.
				tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|=FORMAT(Fields!ToDate.Value,\"MMM \\'yy\")|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
				int l_iRangeValue = 0;
                for (int i = 0; i < column - 1; i++)
				{
					string l_sRangeValue;
					if(i == l_iTotalRangeInMonth - 1)
					{
						// The open-ended column reads "before" plus the month that is
						// l_iRangeValue months back from ToDate. For TotalRangeIn 3 the headers
						// are ToDate's month, then 1 and 2 months back, then "before" 2 months
						// back. &amp; is the XML-escaped VB concatenation operator, and \\'
						// becomes \' so the apostrophe in the month format is literal.
						l_sRangeValue = "=\"before \" &amp; FORMAT(DATEADD(\"M\"," + (l_iRangeValue*(-1)) + ",Fields!ToDate.Value),\"MMM \\'yy\")";
					}
					else
					{
						// The assignment inside the expression advances l_iRangeValue before it is
						// negated, so the columns go 1, 2, 3 months back from ToDate.
						l_sRangeValue = "=FORMAT(DATEADD(\"M\"," + ((l_iRangeValue = l_iRangeValue + 1)*(-1)) + ",Fields!ToDate.Value),\"MMM \\'yy\")";
					}	
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|" + l_sRangeValue + "|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
                }

                l_Xml += GetRowXml(tempList, "0.19685in");

                tempList = new List<String>();
				for (int j = 0; j < column; j++)
				{
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|=Fields!Age"+j.ToString()+".Value|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
				}
                l_Xml += GetRowXml(tempList, "0.19685in");

				if(row == 6)
				{
					tempList = new List<String>();
					for (int j = 0; j < column; j++)
					{
						// The offsets continue from 6. For TotalRangeIn 8 the labels are 6 and 7
						// months back, then "before" 7 months back, then blanks.
						if(l_iRangeValue >= l_iTotalRangeInMonth)
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|systemnullvalue|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
						}
						else
						{
							string l_sRangeValue;
							if(j+6 == l_iTotalRangeInMonth)
							{
								l_sRangeValue = "=\"before \" &amp; FORMAT(DATEADD(\"M\"," + (l_iRangeValue*(-1)) + ",Fields!ToDate.Value),\"MMM \\'yy\")";
								l_iRangeValue++;
							}
							else
							{											
								l_sRangeValue = "=FORMAT(DATEADD(\"M\"," + ((l_iRangeValue = l_iRangeValue + 1)*(-1)) + ",Fields!ToDate.Value),\"MMM \\'yy\")";
							}
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|" + l_sRangeValue + "|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
						}
					}
					l_Xml += GetRowXml(tempList, "0.19685in");
					
					tempList = new List<String>();
					int l_j = 6;
					for (int j = 0; j < column; j++)
					{
						if(l_j>l_iTotalRangeInMonth)
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|systemnullvalue|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
						}
						else
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|=Fields!Age"+Convert.ToString(j+6)+".Value|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
						}
						l_j++;
					}

					l_Xml += GetRowXml(tempList, "0.19685in");
				}
				tempList = new List<String>();
				tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|= \"Total : \" &amp; Format(CDbl(Fields!AgeTotal.Value),Fields!sCurrencyFormat.Value)|" + column.ToString()+"|"+l_sHAlignment+"|Bold|Solid|"+l_sShowZero);
				
				for (int j = 0; j < column - 1; j++)
                {
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "||0|||Solid|"+l_sShowZero);
                }
				
                l_Xml += GetRowXml(tempList, "0.19685in");

                l_Xml += " </TablixRows>";
                l_Xml += " </TablixBody>";
                l_Xml += " <TablixColumnHierarchy>" +
                         "   <TablixMembers>";

                for (int i = 0; i < column; i++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixColumnHierarchy>";

                l_Xml += "  <TablixRowHierarchy>" +
                         "   <TablixMembers>";

                for (int j = 0; j < row; j++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixRowHierarchy>";

                l_Xml = l_Xml + "  <DataSetName>dtSOAAge1</DataSetName>";

                l_Xml = l_Xml + "  <Style>" +
						 "   <Border>" +
						 "   <Style>None</Style>" +
                         "   </Border>" +
                         "   </Style>" +
                         "   </Tablix> ";
			}
			else if(aSOAFooterNode.Attributes["AgeingFormat"].Value == "Day")
			{
				string l_sShowZero = aSOAFooterNode.Attributes["ShowZero"].Value;
				string l_sHAlignment = "Center";
				int l_iTotalRangeInDay = Convert.ToInt32(aSOAFooterNode.Attributes["TotalRangeIn"].Value);
				// SeparateDayBy is the width in days of each bucket. TotalRangeIn again counts the
				// buckets after Current and sets the same six-column wrap.
				int l_iDayRange = Convert.ToInt32(aSOAFooterNode.Attributes["SeparateDayBy"].Value);
				l_Xml += "<Tablix Name=\"table2\">" +
                     "  <TablixBody>" +
					 "   <TablixColumns> ";

                decimal cellWidth;
				cellWidth = 0;
				if(l_iTotalRangeInDay >= 6)
				{
					cellWidth = aTotalWidth / 6;
					column = 6; row = 6;
				}
				else
				{
					cellWidth = aTotalWidth / (l_iTotalRangeInDay+1);
					column = l_iTotalRangeInDay+1; row = 4;
				}
                
				for (int j = 0; j < column; j++)
                {
                    l_Xml += GetColumnXml(cellWidth);
                }


                l_Xml += " </TablixColumns>";
                //outer loop for new row
                l_Xml += " <TablixRows>";

                //loop for new row
				int l_iTextBoxCount = 1;
                List<String> tempList = new List<string>();
				// The leading \n puts a line break before the title text inside the textbox.
				tempList.Add("AgeingTextBox1|\nAgeing Analysis (Day) :|" + column.ToString()+"|"+l_sHAlignment+"|Bold|Default|"+l_sShowZero);
               
				for (int i = 0; i < column - 1; i++)
                {
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "||0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
                }
                l_Xml += GetRowXml(tempList, "0.19685in");
                tempList = new List<String>();
				// The Current header, this whole header row and the total in this branch have an
				// empty font-weight field. GetRowXml therefore writes no FontWeight, and they
				// render in the default weight.
				tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|Current|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
				int l_iRangeValue = 0;
                // l_sRangeValue always holds the label for the next bucket, built one step ahead.
                // With SeparateDayBy 30 it starts as "1-30".
                int l_iRangeValueUpto = l_iRangeValue + l_iDayRange;
				string l_sRangeValue = Convert.ToString(l_iRangeValue + 1) + "-" + l_iRangeValueUpto.ToString();
				for (int i = 0; i < column - 1; i++)
				{
					// The last bucket can only be reached here when there are fewer than six. It
					// replaces the prepared label with "> " plus the bound reached so far. For
					// SeparateDayBy 30 and TotalRangeIn 3 the row is Current, 1-30, 31-60, > 60.
					if(i == l_iTotalRangeInDay - 1)
					{
						l_sRangeValue = "> " + l_iRangeValue.ToString();
					}	
						
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|" + l_sRangeValue + "|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);

					// This advances to the next bucket, whose label runs from l_iRangeValue+1 to
					// l_iRangeValue+SeparateDayBy.
					l_iRangeValue += l_iDayRange;
					l_iRangeValueUpto = l_iRangeValue + l_iDayRange;
					l_sRangeValue = Convert.ToString(l_iRangeValue+1) + "-" + l_iRangeValueUpto.ToString();
                }

                l_Xml += GetRowXml(tempList, "0.19685in");

                tempList = new List<String>();
				for (int j = 0; j < column; j++)
				{
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|=Fields!Age"+Convert.ToString(j)+".Value|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
				}
                l_Xml += GetRowXml(tempList, "0.19685in");

				if(row == 6)
				{
					tempList = new List<String>();
					// With six or more buckets and 30 days, the first row ended at 121-150, which
					// leaves l_sRangeValue already set to "151-180". Labels rebuilt in this loop
					// use " - " with spaces. For TotalRangeIn 8 the row reads 151-180, 181 - 210,
					// > 210, then three blanks.
					int l_j = 6;
					for (int j = 0; j < column; j++)
					{
						if(l_j>l_iTotalRangeInDay)
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|systemnullvalue|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
						}
						else
						{
							// Column j is bucket j+6, so the open-ended label goes where that
							// equals TotalRangeIn.
							if(j+6 == l_iTotalRangeInDay)
							{
								l_sRangeValue = "> " + l_iRangeValue.ToString();
							}
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|" + l_sRangeValue + "|0|" + l_sHAlignment + "|Bold|Solid|" + l_sShowZero);
							l_iRangeValue += l_iDayRange;
							l_iRangeValueUpto = l_iRangeValue + l_iDayRange;
							l_sRangeValue = Convert.ToString(l_iRangeValue+1) + " - " + l_iRangeValueUpto.ToString();
						}
						l_j++;
					}
					l_Xml += GetRowXml(tempList, "0.19685in");

					tempList = new List<String>();
					// l_j is reset so the value row tests the same bucket numbers as the header
					// row above. It binds Age6 onward and blanks the rest.
					l_j = 6;
					for (int j = 0; j < column; j++)
					{
						if(l_j>l_iTotalRangeInDay)
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|systemnullvalue|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
						}
						else
						{
							tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|=Fields!Age"+Convert.ToString(j+6)+".Value|0|" + l_sHAlignment + "||Solid|" + l_sShowZero);
						}
						l_j++;
					}

					l_Xml += GetRowXml(tempList, "0.19685in");
				}
				tempList = new List<String>();
				// The total in this branch is centred and not bold.
				tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "|= \"Total : \" &amp; Format(CDbl(Fields!AgeTotal.Value),Fields!sCurrencyFormat.Value)|" + column.ToString()+"|Center||Solid|"+l_sShowZero);
				
				for (int j = 0; j < column - 1; j++)
                {
					tempList.Add("AgeingTextBox" + Convert.ToString(l_iTextBoxCount = l_iTextBoxCount + 1) + "||0|||Solid|"+l_sShowZero);
                }
				
                l_Xml += GetRowXml(tempList, "0.19685in");

                l_Xml += " </TablixRows>";
                l_Xml += " </TablixBody>";
                l_Xml += " <TablixColumnHierarchy>" +
                         "   <TablixMembers>";

                for (int i = 0; i < column; i++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixColumnHierarchy>";

                l_Xml += "  <TablixRowHierarchy>" +
                         "   <TablixMembers>";

                for (int j = 0; j < row; j++)
                {
                    l_Xml += "<TablixMember />";
                }

                l_Xml += " </TablixMembers>" +
                         "   </TablixRowHierarchy>";

                l_Xml = l_Xml + "  <DataSetName>dtSOAAge1</DataSetName>";

                l_Xml = l_Xml + "  <Style>" +
						 "   <Border>" +
						 "   <Style>None</Style>" +
                         "   </Border>" +
                         "   </Style>" +
                         "   </Tablix> ";
			}
            //table main cell closing tag and Cell for end of row in parent table
            l_Xml = l_Xml +
                    " <ColSpan>" +
                    " " + l_OuterTotalColumnCount.ToString() + "" +
                    " </ColSpan>" +
                    "  </CellContents>" +
                    "  </TablixCell> ";
            // The nested table's cell spans l_OuterTotalColumnCount parent columns, and the parent
            // row still needs one TablixCell per column, so the covered ones are added empty. With
            // 5 outer columns that is one filled cell with ColSpan 5 plus 4 empty ones.
            for (int i = 0; i < l_OuterTotalColumnCount - 1; i++)
            {
                l_Xml += "<TablixCell />";
            }
            //row close tag
            l_Xml += " </TablixCells>" +
                     "  </TablixRow> ";
            // The result is a complete TablixRow, ready to go inside the parent table's
            // TablixRows.
            return l_Xml;
        }

        /// <summary>
        /// Get all row for footer in xml format
        /// </summary>
        /// <param name="aColList">List of column data</param>
        /// <returns>xml string</returns>
        private static string GetRowXml(List<string> aColList, string aHeight)
        {
            // These are the twelve Age expressions, Age0 to Age11. A cell value must equal one of
            // them exactly to get the currency format and ShowZero handling.
            List<string> l_NumberList = new List<string>();
            for (int i = 0; i < 12; i++)
            {
                l_NumberList.Add("=Fields!Age" + i.ToString() + ".Value");
            }
            string colTextBoxName = "";
            string colData = "";
            string colSpan = "";
            string l_RowXml = "";


            //row
            l_RowXml += " <TablixRow>" +
                       "  <Height>" + aHeight + "</Height>" +
                       "    <TablixCells>";

            // Each spec is split on '|', so a value must not contain '|' itself. A spec with fewer
            // than seven fields makes the index reads throw IndexOutOfRangeException.
            foreach (string forXMLItem in aColList)
            {
                string[] headerData = forXMLItem.Split('|');
                colTextBoxName = headerData[0].ToString();
                colData = headerData[1].ToString();
                colSpan = headerData[2].ToString();
                string l_TextAlignment = headerData[3].ToString();
                string l_sFontWeight = headerData[4].ToString();
                string l_sBoxStyle = headerData[5].ToString();
				string l_sShowZero = headerData[6].ToString();
                // An empty value gives a bare TablixCell, the placeholder for a cell covered by a
                // ColSpan to its left. The rest of that spec is not used.
                if (!string.IsNullOrEmpty(colData))
                {
                    l_RowXml = l_RowXml +
                         "          <TablixCell>" +
                         "             <CellContents>" +
                         "               <Textbox Name=\"" + colTextBoxName + "\">" +
                         "                   <CanGrow>true</CanGrow>" +
                         "                  <KeepTogether>true</KeepTogether>" +
                         "                   <Paragraphs>" +
                         "                     <Paragraph>" +
                         "                       <TextRuns>" +
                         "                         <TextRun> ";
					// With ShowZero "0" an Age value is wrapped so that zero shows blank.
					// Substring(1) drops the leading "=" so the field can sit inside IIF:
					// =Fields!Age3.Value becomes =IIF(Fields!Age3.Value = 0,"",
					// Fields!Age3.Value).
					if((l_sShowZero == "0") 
						&& (l_NumberList.Contains(colData)))
					{
						if(colData != "systemnullvalue")
                    		l_RowXml = l_RowXml + "                          <Value>=IIF(" + colData.Substring(1) + " = 0,\"\", " + colData.Substring(1) + ")</Value> ";
						else
							l_RowXml += "                          <Value/> ";
							
					}
					else
					{
						// Other values go into Value unescaped, so callers escape & themselves.
						// The '>' in labels such as "> 2" is legal in XML text. The literal
						// systemnullvalue gives an empty Value, so the cell keeps its border and
						// padding but shows nothing.
						if(colData != "systemnullvalue")
                    		l_RowXml = l_RowXml + "                          <Value>" + colData + "</Value> ";
						else
						l_RowXml += "                          <Value/> ";
					}
                    l_RowXml = l_RowXml +
                         "                          <Style>" +
                         "                              <FontFamily>Tahoma</FontFamily>" +
                         "                              <FontSize>8pt</FontSize> ";
                    if (!string.IsNullOrEmpty(l_sFontWeight))
                        l_RowXml = l_RowXml + "                    <FontWeight>" + l_sFontWeight + "</FontWeight>";
                    // Age cells take their number format from the sCurrencyFormat field of the
                    // same dataset row.
                    if (l_NumberList.Contains(colData))
                        l_RowXml += "                       <Format>=Fields!sCurrencyFormat.Value</Format> ";
                    l_RowXml += "                             </Style>" +
                         "                         </TextRun>" +
                         "                       </TextRuns>" +
                         "                       <Style> ";
                    if (!string.IsNullOrEmpty(l_TextAlignment))
                        l_RowXml = l_RowXml +
                        "                        <TextAlign>" + l_TextAlignment + "</TextAlign> ";
                    // The rd: prefix must be bound to a namespace in the enclosing report
                    // document, or the assembled XML will not parse.
                    l_RowXml = l_RowXml +
                        "                      </Style>" +
                         "                     </Paragraph>" +
                         "                   </Paragraphs>" +
                         "                   <rd:DefaultName>" + colTextBoxName + "</rd:DefaultName> ";
                    // The border style is copied from the spec: Solid draws a black border, and
                    // the title rows pass Default.
                    l_RowXml = l_RowXml +
                            "                  <Style>" +
                            "                     <Border>" +
                            "                       <Color>Black</Color>" +
                            "                       <Style>" + l_sBoxStyle + "</Style>" +
                            "                     </Border>" +
                            "                     <PaddingLeft>2pt</PaddingLeft>" +
                            "                     <PaddingRight>2pt</PaddingRight>" +
                            "                     <PaddingTop>2pt</PaddingTop>" +
                            "                     <PaddingBottom>2pt</PaddingBottom>" +
                            "                   </Style>" +
                            "                 </Textbox> ";
                    // A ColSpan of "0" means no span and is left out. Otherwise the caller
                    // supplies ColSpan - 1 empty specs after this one, and they become the covered
                    // placeholder cells.
                    if (colSpan != "0")
                        l_RowXml = l_RowXml +
                    "                <ColSpan>" + colSpan + "</ColSpan> ";
                    l_RowXml += "              </CellContents>" +
                         "             </TablixCell> ";
                }
                else
                {


                    l_RowXml += "          <TablixCell />";
                }
            }
            l_RowXml += "          </TablixCells>" +
                        "         </TablixRow> ";
            return l_RowXml;
        }

        /// <summary>
        /// Gets the column XML.
        /// </summary>
        /// <param name="aColumnWidth">Width of the column.</param>
        /// <returns>XML for Column</returns>
        private static string GetColumnXml(decimal aColumnWidth)
        {
            // Unit is used only to reach UnitConvertTo. The UnitTypes arguments convert the width
            // from centimetres to inches.
            Unit l_Unit = default(Unit);
            string l_ColumnXml = "";
            // The width is formatted with the invariant culture, so the decimal separator is
            // always a point whatever the thread culture is.
            l_ColumnXml += " <TablixColumn>" +
                           "   <Width> " + l_Unit.UnitConvertTo(aColumnWidth, UnitTypes.Cm, UnitTypes.In).Value.ToString(CultureInfo.InvariantCulture) + "in</Width>" +
                           "  </TablixColumn> ";
            return l_ColumnXml;
        }
        #endregion
    }
}
