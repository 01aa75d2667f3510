using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility {
    /// <summary>
    /// Reads and writes item price lists as CSV lines of item, cost, price and GST price, buffering
    /// lines in lstLine.
    /// </summary>
    public class OCACCSV {
        private string sFilename;

        public string Filename {
            get { return this.sFilename; }
            set { this.sFilename = value; }
        }

        /// <summary>
        /// Shared buffer for reads and writes, so each public list method clears it before use.
        /// </summary>
        List<string> lstLine = new List<string>();

        public OCACCSV() { }

        public bool openFileDialog() {
            OpenFileDialog opf = new OpenFileDialog();
            opf.Title = "Item File";
            opf.Filter = "CSV File|*.csv";

            // Filename changes only on OK; a cancelled dialog keeps the previous name.
            DialogResult result = opf.ShowDialog();
            if (result != DialogResult.OK)
                return false; 
            else {
                sFilename = opf.FileName;
                return true; 
            }
        }

        /// <summary>
        /// StreamWriter overwrites an existing file rather than appending.
        /// </summary>
        public void FileWriter(string sFile) {
            using (StreamWriter sw = new StreamWriter(sFile)) {
                foreach (string line in lstLine)
                    sw.WriteLine(line);
            }
        }

        /// <summary>
        /// Appends to lstLine without clearing it, so callers clear first to avoid duplicate lines.
        /// </summary>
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
            FileReader(sFilename);
            // The caller's list is emptied even when the file holds no lines.
            lstItem.Clear(); 

            string[] values;
            foreach (var line in lstLine) {
                // A plain comma split: fields holding commas shift the columns, and a line with
                // fewer than four fields throws.
                values = line.Split(',');

                string pItem = values[0];
                decimal dCost = JALRABEXConvert.ToDecimal(values[1]);
                decimal dPrice = JALRABEXConvert.ToDecimal(values[2]);
                decimal dPriceGst = JALRABEXConvert.ToDecimal(values[3]);

                lstItem.Add(new JALRABEXItemPrice(pItem, dCost, dPrice, dPriceGst)); 
            }
        }

        public void setItemPriceList(string sFile, List<JALRABEXItemPrice> lstItem) {

            lstLine.Clear(); 

            string sPrice = "";
            foreach (var item in lstItem) {
                sPrice = item.Item + ",";
                // Decimals are written with the current culture, so they should be read back under
                // the same culture.
                sPrice += item.Cost.ToString() + ",";
                sPrice += item.Price.ToString() + ",";
                sPrice += item.PriceGst.ToString() ;
                lstLine.Add(sPrice); 
            }

            FileWriter(sFile); 
        }


    }
}
