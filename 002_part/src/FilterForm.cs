/*
 * Shows every NPA and line-code pairing from ItemCatalog in a grid, which the user can narrow by
 * an exact NPA and by homing text. Load builds and binds the backing DataTable. Fiter and ClearFl
 * set or clear the grid's filter descriptors, and each filter change raises DNLHDG_FC to refresh
 * the count label. CloseBtn_Click unhooks that handler, then disposes the grid and the table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

public sealed partial class FilterForm : RadForm
{
   /// <summary>
   /// These strings are also the column names, and Load and Fiter look columns up by them, so
   /// editing one renames the column key.
   /// </summary>
   private readonly string DNLHString = "NPA:";
   private readonly string HomingString = "Homing:";
   private readonly string DNLHHdr = StringTable.ccl(221394324);
   private readonly string ShF = "Showing {0} out of {1}";
   private readonly string InvNum = "Invalid filter value! Valid range:[{0},{1}]";

   private DataTable dnlhTable;

   public FilterForm()
   {
      InitializeComponent();
   }

   private void CDDR_Load(object sender, EventArgs e)
   {
      GridSetup.Apply(RDGrid, GridSettings.Default);

      RDGrid.ClipboardCopyMode = GridViewClipboardCopyMode.Disable;
      RDGrid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

      dnlhTable = new DataTable();
      dnlhTable.Columns.AddRange(new DataColumn[]
      {new DataColumn(DNLHString, typeof(int)), new DataColumn(DNLHHdr), new DataColumn(HomingString)});

      // Each line code gets its own row, so an area with three codes adds three rows that share
      // that area's number as their NPA.
      foreach (KeyValuePair<int, string[]> kvp in ItemCatalog.LineCodesByArea)
      {
         foreach (string str in kvp.Value)
            dnlhTable.Rows.Add(kvp.Key, str, ItemCatalog.HomingByLineCode[str]);
      }
      RDGrid.DataSource = dnlhTable;

      RDGrid.Columns[DNLHString].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      RDGrid.Columns[DNLHHdr].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

      // The indexes follow the AddRange order, so 0 is the NPA column and 1 is the header column.
      RDGrid.Columns[0].Width = 60;
      RDGrid.Columns[1].Width = 60;

      CountLabel.Text = string.Format(ShF, dnlhTable.Rows.Count, dnlhTable.Rows.Count);
   }


   private void DNLHDG_FC(object sender, GridViewCollectionChangedEventArgs e)
   {
      // ChildRows counts the rows left after filtering and RowCount counts all rows, so 7 matches
      // out of 120 shows "Showing 7 out of 120".
      CountLabel.Text = string.Format(ShF, RDGrid.ChildRows.Count, RDGrid.RowCount);
   }


   private void Fiter(object sender, EventArgs e)
   {
      NpaFltrTxt.Text = TextCleaner.Clean(NpaFltrTxt.Text, TextCleanMode.Default);
      bool isVFlt = NpaFltrTxt.Text != string.Empty;

      DnlhFltrTxt.Text = TextCleaner.Clean(DnlhFltrTxt.Text, TextCleanMode.Default);
      bool isEFlt = DnlhFltrTxt.Text != string.Empty;

      if (isVFlt)
      {
         int val = 0;
         // Text that is not a number, or an NPA outside 1 to 998, gives a warning and returns
         // before either descriptor changes, so the earlier filters stay in place.
         if (!int.TryParse(NpaFltrTxt.Text, out val) || val < 1 || val > 998)
         {
            Notifier.Warn(string.Format(InvNum, 1, 998));
            return;
         }
      }
      // An empty box sets the descriptor to null, which removes that column's filter. The NPA must
      // match exactly, while the homing only has to contain the text.
      RDGrid.Columns[DNLHString].FilterDescriptor = isVFlt ? new FilterDescriptor(DNLHString, FilterOperator.IsEqualTo, NpaFltrTxt.Text) : null;
      RDGrid.Columns[HomingString].FilterDescriptor = isEFlt ? new FilterDescriptor(HomingString, FilterOperator.Contains, DnlhFltrTxt.Text) : null;
   }


   private void ClearFl(object sender, EventArgs e)
   {
      RDGrid.SortDescriptors.Clear();
      RDGrid.FilterDescriptors.Clear();
      NpaFltrTxt.Text = string.Empty;
      DnlhFltrTxt.Text = string.Empty;
      NpaFltrTxt.Focus();
   }


   private void CloseBtn_Click(object sender, EventArgs e)
   {
      RDGrid.FilterChanged -= new GridViewCollectionChangedEventHandler(DNLHDG_FC);
      RDGrid.SortDescriptors.Clear();
      RDGrid.FilterDescriptors.Clear();
      RDGrid.DataSource = null;
      RDGrid.Dispose();
      dnlhTable.Dispose();
   }
}
