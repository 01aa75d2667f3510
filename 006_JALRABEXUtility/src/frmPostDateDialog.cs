/*
 * Offers a date picker set to the given date; the caller reads PostDate after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Asks for the posting date, starting from the given one.
    /// </summary>
    public class frmPostDateDialog : UtilityDialog
    {
        private readonly DateTimePicker dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public frmPostDateDialog(DateTime dtDate)
        {
            // Assigning a date outside MinDate..MaxDate would throw, so such a date leaves the
            // picker at its default value.
            if (dtDate >= dtpDate.MinDate && dtDate <= dtpDate.MaxDate) dtpDate.Value = dtDate;
            Panel body = new Panel();
            body.Controls.Add(new Label { Text = "Post Date", Location = new Point(12, 15), AutoSize = true });
            dtpDate.Location = new Point(90, 12);
            body.Controls.Add(dtpDate);
            SetLayout("Post Date", body, new Size(300, 90));
        }

        /// <summary>
        /// Drops the time part, so only the picked day reaches the caller.
        /// </summary>
        public DateTime PostDate { get { return dtpDate.Value.Date; } }
    }
}
