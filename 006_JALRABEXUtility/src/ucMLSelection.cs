/*
 * Provides a chart-group picker and a level picker from 1 to 10, filling both lists only when
 * initialise is called after construction. loadCboMLChart is static, so other forms can fill their
 * own combo boxes with the same list.
 */
using System;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
  public partial class ucMLSelection : UserControl
  {
    public ucMLSelection()
    {
      InitializeComponent();
    }

    public void initialise()
    {
      loadCboMLChart(cboML);
      // Index 0 is the "Not Applicable" entry with an empty code, for which Level reports 0.
      cboML.SelectedIndex = 0;
      this.cboLevel.Items.Add(new JALRABEXListItem(1, "1"));
      this.cboLevel.Items.Add(new JALRABEXListItem(2, "2"));
      this.cboLevel.Items.Add(new JALRABEXListItem(3, "3"));
      this.cboLevel.Items.Add(new JALRABEXListItem(4, "4"));
      this.cboLevel.Items.Add(new JALRABEXListItem(5, "5"));
      this.cboLevel.Items.Add(new JALRABEXListItem(6, "6"));
      this.cboLevel.Items.Add(new JALRABEXListItem(7, "7"));
      this.cboLevel.Items.Add(new JALRABEXListItem(8, "8"));
      this.cboLevel.Items.Add(new JALRABEXListItem(9, "9"));
      this.cboLevel.Items.Add(new JALRABEXListItem(10, "10"));
      cboLevel.SelectedIndex = 0;
    }

    public static void loadCboMLChart(ccComboBox cbo)
    {
      try
      {
        cbo.Items.Clear();

        ComboCollectionString cbl = new ComboCollectionString();

        MLChart mlc = new MLChart(CurrentAccess.cnPublic);
        mlc.OrderByFilter = MLChartDC.OrderByFilters.sMLChartCode;
        mlc.Open(false);

        // Added before reading, so the empty choice always exists, even when no charts are
        // returned or the read fails.
        cbo.Items.Add(new JALRABEXListItemString("","Not Applicable"));

        while (mlc.Read())
          cbl.addItem(new JALRABEXListItemString(mlc.sMLChartCode, mlc.sMLChartCode + " - " + mlc.sMLChartDescription));

        // Chart entries follow the placeholder in chart-code order.
        if (cbl.items.Count > 0)
          cbo.Items.AddRange(cbl.items.ToArray());

        // Widens the drop-down to fit the longest text collected.
        cbo.resizeDropDownWidth(cbl.sLongestString);
      }
      catch (Exception ex)
      { JALRABEXUtility.ShowMessage(ex.Message, "loadCboUnrealise()"); }

    }
  }
}
