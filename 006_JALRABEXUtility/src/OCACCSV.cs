/*
 * Reads and writes item price lists as comma-separated text files. It works through an in-memory
 * list of lines that all methods share. openFileDialog lets the user pick a .csv file and keeps
 * its path. getItemPriceList then reads that path and builds a JALRABEXItemPrice from each line's
 * four fields: item, cost, price and PriceGst. setItemPriceList builds one line per item and
 * writes the lines to the given file, replacing its contents.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility {
    public class OCACCSV {
        private string sFilename;

        public string Filename {
            get { return this.sFilename; }
            set { this.sFilename = value; }
        }

        /// <summary>
        /// FileReader appends to this buffer without clearing it, which is why both list methods
        /// call Clear first.
        /// </summary>
        List<string> lstLine = new List<string>();

        public OCACCSV() { }

        public bool openFileDialog() {
            OpenFileDialog opf = new OpenFileDialog();
            opf.Title = "Item File";
            opf.Filter = "CSV File|*.csv";

            DialogResult result = opf.ShowDialog();
            // On cancel, the stored file name stays as it was.
            if (result != DialogResult.OK)
                return false; 
            else {
                sFilename = opf.FileName;
                return true; 
            }
        }

        public void FileWriter(string sFile) {
            using (StreamWriter sw = new StreamWriter(sFile)) {
                foreach (string line in lstLine)
                    sw.WriteLine(line);
            }
        }

        public void FileReader(string sFile)
        {
            string line;
            using (StreamReader sr = new StreamReader(sFile))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    lstLine.Add(line);
                }
            }
        }

        public void getItemPriceList(List<JALRABEXItemPrice> lstItem) {
            lstLine.Clear();
            // Reads the path set by openFileDialog or Filename. If no path has been set, the
            // StreamReader constructor throws.
            FileReader(sFilename);
            lstItem.Clear(); 

            string[] values;
            foreach (var line in lstLine) {
                // Splitting is on every comma, with no quoting. A line with fewer than four fields
                // throws IndexOutOfRangeException, and fields after the fourth are ignored.
                values = line.Split(',');

                string pItem = values[0];
                decimal dCost = ParseDecimal(values[1]);
                decimal dPrice = ParseDecimal(values[2]);
                decimal dPriceGst = ParseDecimal(values[3]);

                lstItem.Add(new JALRABEXItemPrice(pItem, dCost, dPrice, dPriceGst)); 
            }
        }

        private static decimal ParseDecimal(string s) {
            decimal d;
            // The invariant parse runs first, so "12.50" gives 12.50 in any culture. Only text
            // that fails falls back to JALRABEXConvert.ToDecimal.
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                return d;
            return JALRABEXConvert.ToDecimal(s);
        }

        public void setItemPriceList(string sFile, List<JALRABEXItemPrice> lstItem) {

            lstLine.Clear(); 

            string sPrice = "";
            foreach (var item in lstItem) {
                // An item A100 with cost 10.5, price 12 and PriceGst 13.2 becomes the line
                // A100,10.5,12,13.2.
                sPrice = item.Item + ",";
                // Decimals are written with the invariant culture, so they are read back the same
                // way whatever the current culture.
                sPrice += item.Cost.ToString(CultureInfo.InvariantCulture) + ",";
                sPrice += item.Price.ToString(CultureInfo.InvariantCulture) + ",";
                sPrice += item.PriceGst.ToString(CultureInfo.InvariantCulture) ;
                lstLine.Add(sPrice); 
            }

            FileWriter(sFile); 
        }


    }
}
