/*
 * Lets the user pick one CSV file in a file dialog and loads it into a DataTable whose columns
 * come from the given names. Every line becomes a row, the first line included. Quoted fields may
 * hold commas and line breaks, and their outer quotes are dropped. Returns null if the dialog is
 * cancelled.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class NorsaVexCSV
    {
        public static DataTable ImportCsv2Datatable(params string[] strColumnName)
        {
            DataTable dt = JALRABEXUtility.createDataTable(strColumnName);
            string sCSVpath = "";

            //Open File Dialog
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "SELECT CSV File";
                ofd.Filter = "CSV File|*.csv";
                ofd.Multiselect = false;
                DialogResult dialogResult = ofd.ShowDialog();
                if (dialogResult == DialogResult.OK)
                    sCSVpath = ofd.FileName;
            }

            // An empty path means the dialog closed without OK, so the caller gets null rather
            // than an empty table.
            if (sCSVpath == "")
                return null;

            //Read the contents of CSV file.
            using (StreamReader csvfile = new StreamReader(sCSVpath))
            {
                while (!csvfile.EndOfStream)
                {
                    // The row is added before the line is parsed, so a blank line still gives a
                    // row with an empty string in column 0.
                    DataRow dr2 = dt.Rows.Add();
                    int colcount = 0;

                    var bOpenQuote = false;
                    string strQuote = "";
                    
                    string strLine = csvfile.ReadLine();
                    // An even piece count from Split('"') means the line holds an odd number of
                    // quotes, so a quoted field is still open and the next line is joined with a
                    // newline; for a,"b Split returns two pieces and the next line is appended.
                    while (strLine.Split('"').Length % 2 == 0 && !csvfile.EndOfStream)
                        strLine = strLine + Environment.NewLine + csvfile.ReadLine();

                    // Fields fill columns left to right through colcount, and a quoted field that
                    // Split cut at its inner commas is rebuilt across pieces. For x,"a,b",y the
                    // pieces x, "a, b", y give x, a,b and y in columns 0 to 2.
                    foreach (string valColumn in strLine.Split(','))
                    {
                        
                        var quotedstart = valColumn.StartsWith("\"");
                        var quotedend = valColumn.EndsWith("\"");
                        
                        if (!bOpenQuote)
                        {
                            if (!quotedstart || (quotedstart && quotedend))
                            {
                                if (quotedstart && quotedend)
                                {
                                    //set values in new datatable
                                    dr2[colcount] = valColumn.Substring(0, valColumn.Length - 1).Substring(1);
                                }
                                else
                                {
                                    dr2[colcount] = valColumn;
                                }
                                colcount += 1;
                            }
                            else
                            {
                                if (quotedstart && !quotedend)
                                {
                                    // The opening quote is dropped, and later pieces are added
                                    // back with the comma Split removed until one ends in a quote.
                                    strQuote = valColumn.Substring(1);
                                    bOpenQuote = true;
                                }
                            }
                        }
                        else
                        {
                            strQuote = strQuote + "," + (quotedend ? valColumn.Substring(0, valColumn.Length - 1) : valColumn);
                            if (quotedend)
                            {
                                dr2[colcount] = strQuote;
                                bOpenQuote = false;
                                colcount += 1;
                            }
                        }
                    }

                }
            }

            return dt;
        }

    }
}
