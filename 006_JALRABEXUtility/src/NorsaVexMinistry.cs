/*
 * Fetches the ministry and statutory board reference list from a remote function and flattens it
 * into one list of strings. Each board name is followed by the sub-business units listed under it,
 * and the department field is not used. Any failure returns the list as far as it was built.
 */
using RestSharp;
using System;
using System.Collections.Generic;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Info on Ministry
    /// </summary>
    public class NorsaVexMinistryBoard
    {
        /// <summary>
        /// Get List of MInistry 
        /// </summary>
        public static List<string> GetMinistyBoard()
        {
            List<string> lstMB = new List<string>();
            string sCampareStatutoryBoard = "";

            // Errors from the request, the trimming or the parsing are caught and ignored, so a
            // failure before the loop returns an empty list instead of throwing.
            try
            {
                var client = new RestClient("https://reference-data.example/");
                var request = new RestRequest("api/getMinistryBoard", Method.POST);
                request.AddHeader("x-functions-key", "YOUR_MINISTRY_FUNCTIONS_KEY");
                request.AddHeader("content-type", "application/json");

                IRestResponse response = client.Execute(request);

				string sContent = response.Content;
                // The body arrives as a quoted JSON string, so the code removes escaped line
                // breaks, restores escaped quotes and cuts off the outer quote characters before
                // parsing the result as an array.
                string sBoard = sContent.Replace("\\r\\n", "").Replace("\\\"", "\"");
                sBoard = sBoard.Substring(1, sBoard.Length - 2);

                List<MinistryBoard> _collmb = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MinistryBoard>>(sBoard);

                foreach (MinistryBoard bldtl in _collmb)
                {
                    // A board name is added only when it differs from the previous entry. Rows
                    // (A,x),(A,y),(B,z) give A,x,y,B,z, and a board that comes back after another
                    // board is listed again.
                    if (sCampareStatutoryBoard != bldtl.MinistryOrStatutoryBoard)
                    {
                        lstMB.Add(bldtl.MinistryOrStatutoryBoard);
                        sCampareStatutoryBoard = bldtl.MinistryOrStatutoryBoard;
                    }

                    lstMB.Add(bldtl.SubBusinessUnit);

                }

            }
            catch (Exception)
            {
            }

            return lstMB;
        }

    }

    /// <summary>
    /// Info on Ministry
    /// </summary>
    public class MinistryBoard
    {
        /// <summary>
        /// MinistryOrStatutoryBoard
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MINISTRY / STATUTORY BOARD")]
        public string MinistryOrStatutoryBoard { get; set; }

        /// <summary>
        /// Department
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DEPARTMENT")]
        public string Department { get; set; }

        /// <summary>
        /// SubBusinessUnit
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SUB-BUSINESS UNIT")]
        public string SubBusinessUnit { get; set; }
    }

}
