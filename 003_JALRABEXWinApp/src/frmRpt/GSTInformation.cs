/*
 * Holds a single trial flag that stays false unless it is set through the property or the
 * one-argument constructor.
 */
namespace JALRABEX.WinApp.frmRpt
{
    public class GSTInformation
    {
        private bool mIsTrial;

        /// <summary>
        /// DEFAULT TO FALSE
        /// </summary>
        public bool IsTrial
        {
            get { return mIsTrial; }
            set { mIsTrial = value; }
        }
        public GSTInformation()
        {
            // by default
            mIsTrial = false;
        }

        /// <summary>
        /// Lets callers fix the trial flag at construction instead of setting IsTrial afterward.
        /// </summary>
        public GSTInformation(bool aIsTrial)
        {
            this.mIsTrial = aIsTrial;
        }


    }
}
