/*
 * Holds one job string, set by the constructor and read or replaced later through the Job
 * property.
 */
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmRpt
{
    public class WIPInformation
    {
        private string mJob;

        public string Job
        {
            get { return mJob; }
            set { mJob = value; }
        }

        /// <summary>
        /// The argument is stored unchecked, so null or empty values pass through unchanged.
        /// </summary>
        public WIPInformation(string aJob)
        {
            mJob = aJob;
        }
    }
}
