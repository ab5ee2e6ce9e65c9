// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.FlatGrid): the flat-styled grid of the screens, with an
// export of a grid's rows to a spreadsheet file.
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI
{
    public class FlatGrid : GridEX
    {
        public FlatGrid()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public FlatGrid(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>The grid row showing the data row, or null when it is not shown.</summary>
        public GridEXRow GetRow(DataRow dataRow)
        {
            foreach (GridEXRow row in GetRows())
            {
                DataRowView view = row.DataRow as DataRowView;
                if ((view != null && view.Row == dataRow) || row.DataRow == (object)dataRow)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the shown columns and rows of the grid as a CSV file that Excel opens, where the user asks, and opens it.
        /// </summary>
        public static void DoExportGridToExcel(GridEX grid)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV (Excel) files (*.csv)|*.csv", DefaultExt = "csv", FileName = "Export.csv" })
            {
                if (dialog.ShowDialog(grid.FindForm()) != DialogResult.OK) return;
                try
                {
                    StringBuilder csv = new StringBuilder();
                    GridEXColumnCollection columns = grid.RootTable.Columns;
                    for (int i = 0; i < columns.Count; i++)
                    {
                        if (columns[i].Visible) csv.Append(CsvField(columns[i].Caption)).Append(',');
                    }
                    csv.AppendLine();
                    foreach (GridEXRow row in grid.GetRows())
                    {
                        if (row.RowType != RowType.Record) continue;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            if (columns[i].Visible) csv.Append(CsvField(row.Cells[columns[i]].Text)).Append(',');
                        }
                        csv.AppendLine();
                    }
                    File.WriteAllText(dialog.FileName, csv.ToString(), Encoding.UTF8);
                    Process.Start(dialog.FileName);
                }
                catch (Exception ex)
                {
                    ValnevikLog.Error("FlatGrid.DoExportGridToExcel: " + ExceptionHelper.GetExceptionDetails(ex));
                    DMMessageBox.ShowErrorMessage(ex.Message);
                }
            }
        }

        private static string CsvField(string text)
        {
            text = text ?? string.Empty;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
