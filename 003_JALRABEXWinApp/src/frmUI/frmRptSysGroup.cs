/*
 * Lets the user build an ordered list of group-by choices as a vertical stack of drop-down combo
 * boxes inside lstAddOnGroup, plus group header and footer check boxes. The caller sets ListValue,
 * SelectedValue and the check flags before showing the form. Load rebuilds one combo per
 * "__"-separated part of SelectedValue, or a single combo when it is empty. Add appends a combo
 * below the last one using the shared mX/mY cursor, clicking a combo records its index for Delete,
 * and Delete removes it and restacks the rest from the top. OK joins every combo's text back with
 * "__" and stores the check box states.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysGroup : ccForm
    {
        /// <summary>
        /// Options offered by every combo; each combo is bound to its own copy of this list rather
        /// than to the list itself.
        /// </summary>
        private List<string> mListValue;

        public List<string> ListValue
        {
            get { return mListValue; }
            set { mListValue = value; }
        }

        /// <summary>
        /// "__"-joined group-by text, read by Load to rebuild the combos and rewritten by OK; for
        /// example "A__B" yields two combos.
        /// </summary>
        private string mSelectedValue;

        public string SelectedValue
        {
            get { return mSelectedValue; }
            set { mSelectedValue = value; }
        }

        private bool mIsAddGroupHeader;

        public bool IsAddGroupHeader
        {
            get { return mIsAddGroupHeader; }
            set { mIsAddGroupHeader = value; }
        }

        private bool mIsAddGroupFooter;

        public bool IsAddGroupFooter
        {
            get { return mIsAddGroupFooter; }
            set { mIsAddGroupFooter = value; }
        }

        /// <summary>
        /// Copied by Load into the Enabled state of the header check box; the footer flag below
        /// does the same for the footer box.
        /// </summary>
        private bool mGroupHeaderCheckEnable;

        public bool GroupHeaderCheckEnable
        {
            get { return mGroupHeaderCheckEnable; }
            set { mGroupHeaderCheckEnable = value; }
        }

        private bool mGroupFooterCheckEnable;

        public bool GroupFooterCheckEnable
        {
            get { return mGroupFooterCheckEnable; }
            set { mGroupFooterCheckEnable = value; }
        }

        /// <summary>
        /// Placement cursor for the next combo: x stays 0 and y grows by each combo's height plus 3
        /// pixels.
        /// </summary>
        private int mX;
        private int mY;

        /// <summary>
        /// Index in lstAddOnGroup.Controls of the combo last clicked, or -1 when none is chosen.
        /// </summary>
        private int mCurrentIndex;

        public int CurrentIndex
        {
            get { return mCurrentIndex; }
            set 
            {
                mCurrentIndex = value;
                btnDelete.Enabled = !(mCurrentIndex == -1);
            }
        }
     
        /// <summary>
        /// InitializeComponent must run first because the CurrentIndex setter touches btnDelete;
        /// setting -1 leaves Delete disabled at start.
        /// </summary>
        public frmRptSysGroup()
        {
            InitializeComponent();
            mListValue = new List<string>();
            mX = mY = 0;
            CurrentIndex = -1;
        }

        private void frmRptSysGroup_Load(object sender, System.EventArgs e)
        {
            chkAddGroupHeader.Enabled = mGroupHeaderCheckEnable;
            chkAddGroupFooter.Enabled = mGroupFooterCheckEnable;
            chkAddGroupHeader.Checked = mIsAddGroupHeader;
            chkAddGroupFooter.Checked = mIsAddGroupFooter;

            // Split with StringSplitOptions.None keeps empty parts, so "A____B" gives three
            // combos, the middle one for an empty part.
            if(!string.IsNullOrEmpty(mSelectedValue))
            {
                string[] _NewStr = mSelectedValue.Split(new string[] { "__" }, System.StringSplitOptions.None);

                if (_NewStr.Length > 0)
                {
                    foreach (string _Str in _NewStr)
                    {
                        List<string> _List = new System.Collections.Generic.List<string>();
                        foreach (string can in mListValue)
                            _List.Add(can);

                        ComboBox cb = new ComboBox();
                        cb.DropDownStyle = ComboBoxStyle.DropDownList;
                        cb.Width = lstAddOnGroup.Width;
                        // A separate BindingContext keeps this combo's current position apart from
                        // the other combos', so a choice in one does not move the rest.
                        cb.BindingContext = new BindingContext();
                        cb.DataSource = _List;
                        // The saved part is set wrapped in square brackets, e.g. "[Region]" for
                        // the part "Region".
                        cb.Text = "[" + _Str + "]";
                        cb.Location = new Point(mX, mY);
                        cb.MouseClick += new MouseEventHandler(cb_MouseClick);
                        // Owner-draw mode hands the painting of each list entry to cb_DrawItem.
                        cb.DrawMode = DrawMode.OwnerDrawFixed;
                        cb.DrawItem += new DrawItemEventHandler(cb_DrawItem);

                        mX = cb.Location.X;
                        // Moves the cursor below this combo with a 3-pixel gap so the next combo
                        // stacks underneath.
                        mY = cb.Location.Y + cb.Height + 3;

                        lstAddOnGroup.Controls.Add(cb);
                    }
                }
            }
            else
            {
                // With no saved value the form opens with one combo.
                List<string> _List = new System.Collections.Generic.List<string>();
                foreach (string can in mListValue)
                    _List.Add(can);

                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Width = lstAddOnGroup.Width;
                cb.BindingContext = new BindingContext();
                cb.DataSource = _List;
                cb.Location = new Point(mX, mY);
                cb.MouseClick += new MouseEventHandler(cb_MouseClick);
                cb.DrawMode = DrawMode.OwnerDrawFixed;
                cb.DrawItem += new DrawItemEventHandler(cb_DrawItem);

                mX = cb.Location.X;
                mY = cb.Location.Y + cb.Height + 3;

                lstAddOnGroup.Controls.Add(cb);
            }

            
        }

        /// <summary>
        /// Paints one entry: a gray background when selected, otherwise the combo's own back color,
        /// then the item text in its fore color at the entry's top-left. An index below 0 has no
        /// item to draw.
        /// </summary>
        private void cb_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            
            var cb = (sender as ComboBox);

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(new SolidBrush(Color.Gray), e.Bounds);
            else
                e.Graphics.FillRectangle(new SolidBrush(cb.BackColor), e.Bounds);

            e.Graphics.DrawString(cb.Items[e.Index].ToString(), e.Font, new SolidBrush(cb.ForeColor), new Point(e.Bounds.X, e.Bounds.Y));

            e.DrawFocusRectangle();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Appends each combo's text plus "__" in control order, then drops the trailing two
            // characters; texts "A" and "B" give "A__B__", trimmed to "A__B".
            mSelectedValue = string.Empty;
            foreach (Control ctr in lstAddOnGroup.Controls)
                mSelectedValue += ctr.Text + "__";

            mSelectedValue = mSelectedValue.Substring(0, mSelectedValue.Length - 2);
            
            mIsAddGroupHeader = chkAddGroupHeader.Checked;
            mIsAddGroupFooter = chkAddGroupFooter.Checked;
        }

        /// <summary>
        /// Same setup as the combos built in Load, but with no preset text.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            List<string> _List = new System.Collections.Generic.List<string>();
            foreach (string can in mListValue)
                _List.Add(can);

            ComboBox cb = new ComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Width = lstAddOnGroup.Width;
            cb.BindingContext = new BindingContext();
            cb.DataSource = _List;
            cb.Location = new Point(mX, mY);
            cb.MouseClick += new MouseEventHandler(cb_MouseClick);
            cb.DrawMode = DrawMode.OwnerDrawFixed;
            cb.DrawItem += new DrawItemEventHandler(cb_DrawItem);

            mX = cb.Location.X;
            mY = cb.Location.Y + cb.Height + 3;

            lstAddOnGroup.Controls.Add(cb);
        }

        private void cb_MouseClick(object sender, MouseEventArgs e)
        {
            // An index is recorded only while more than one combo exists, so Delete stays disabled
            // for a single remaining combo; the combo then gets focus.
            if (lstAddOnGroup.Controls.Count > 1)
                CurrentIndex = lstAddOnGroup.Controls.IndexOf(sender as ComboBox);
            else
                CurrentIndex = -1;

            (sender as ComboBox).Select();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (!(CurrentIndex == -1))
            {
                // Removes the recorded combo and resets the index to -1, which disables Delete
                // until another combo is clicked.
                lstAddOnGroup.Controls.RemoveAt(mCurrentIndex);
                CurrentIndex = -1;

                int _X = 0;
                int _Y = 0;

                // Restacks the remaining combos from (0,0) with the same 3-pixel spacing so no gap
                // is left.
                foreach (Control cb in lstAddOnGroup.Controls)
                {
                    cb.Location = new Point(_X, _Y);

                    _X = cb.Location.X;
                    _Y = cb.Location.Y + cb.Height + 3;
                }
            }
        }
    }
}
