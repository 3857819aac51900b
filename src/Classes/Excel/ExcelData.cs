/*
 * Reads one spreadsheet file through SpreadsheetLight in three calls made in order.
 * LoadAllSheetNames lists the sheets. LoadAllTeams picks a sheet and decides from its merged cells
 * whether it holds one team or several titled team blocks. LoadExcelData works out the row range
 * and has ReadAppropriateRows build one ExcelRowData per column. Each step reopens the file, and
 * errors are shown in a message box rather than thrown. ExcelRowData.GetDataAsTable pads the
 * column lists into a DataTable.
 */
using SpreadsheetLight;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlsaTec.Classes.Excel
{
    public class ExcelData
    {
        public bool IsDataSelected { get; set; }
        public string FilePath { get; set; }
        public List<string> ColumnsNameList { get; set; }
        public List<ExcelRowData> RowsData { get; set; }

        public ExcelFileType PlayersDataType { get; set; }
        public List<string> SheetNames { get; set; }
        public List<string> TeamNames { get; set; }
        public int SelectedSheetIndex { get; set; }
        public List<SLMergeCell> TeamsDataDetail { get; set; }
        public int SelectedTeamIndex { get; set; }

        public ExcelData(string path)
        {
            IsDataSelected = false;
            FilePath = path;
        }

        /// <summary>
        /// Needs SheetNames, and TeamNames when there are several teams. Example: "(Selected Sheet:
        /// Sheet1. Selected Team: Blue)", or "(Selected Sheet: Sheet1)" for a single team.
        /// </summary>
        public string GetSelectedDataInfo()
        {
            string info = $"(Selected Sheet: {SheetNames[SelectedSheetIndex]}";
            if (PlayersDataType == ExcelFileType.MultipleTeams)
            {
                info += $". Selected Team: {TeamNames[SelectedTeamIndex]}";
            }
            info += ")";
            return info;
        }

        /// <summary>
        /// Matches the de-duplicated header, such as "Size-2", and returns null when no column has
        /// that header.
        /// </summary>
        public ExcelRowData GetOneColumnData(string colname)
        {
            return RowsData.FirstOrDefault(i => i.ColumnHeader == colname);
        }

        /// <summary>
        /// On failure the message is shown and SheetNames keeps its earlier value, which is null on
        /// a new object.
        /// </summary>
        public void LoadAllSheetNames()
        {
            try
            {
                using (SLDocument sl = new SLDocument(FilePath))
                {
                    SheetNames = sl.GetWorksheetNames();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show($"Error Getting Sheet Names from Excel File\n{e.Message}", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Every merged range on the sheet is treated as a team title. The ranges are sorted by end
        /// row, so team index 0 is the topmost block.
        /// </summary>
        internal void LoadAllTeams(int selectedSheetIndex)
        {
            try
            {
                using (SLDocument sl = new SLDocument(FilePath))
                {
                    SelectedSheetIndex = selectedSheetIndex;
                    string SheetName = SheetNames[SelectedSheetIndex];
                    sl.SelectWorksheet(SheetName);

                    var MergedTeamsCells = sl.GetWorksheetMergeCells();
                    TeamsDataDetail = MergedTeamsCells.OrderBy(i => i.EndRowIndex).ToList();
                    // A sheet with no merged cells is read as one team whose header sits in row 1.
                    if (MergedTeamsCells.Count == 0)
                    {
                        PlayersDataType = ExcelFileType.SingleTeam;
                    }
                    else
                    {
                        PlayersDataType = ExcelFileType.MultipleTeams;
                    }


                    TeamNames = new List<string>();
                    foreach (var item in TeamsDataDetail)
                    {
                        // A team's name is the text in the top-left cell of its merged range.
                        var str = sl.GetCellValueAsString(item.StartRowIndex, item.StartColumnIndex);
                        TeamNames.Add(str);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show($"Error Loading Excel File Data\n{e.Message}", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For a single-team sheet selectedTeamIndex is ignored and only SelectedSheetIndex, set by
        /// LoadAllTeams, is used.
        /// </summary>
        public void LoadExcelData(int selectedTeamIndex)
        {
            try
            {
                if (PlayersDataType == ExcelFileType.MultipleTeams)
                {

                    using (SLDocument sl = new SLDocument(FilePath))
                    {
                        SelectedTeamIndex = selectedTeamIndex;
                        string SheetName = SheetNames[SelectedSheetIndex];
                        sl.SelectWorksheet(SheetName);

                        int rowend = 0;
                        // Skips the title row and the header row. Example: a title merged on row 3
                        // puts the header on row 4 and data from row 5 on.
                        int rowstart = TeamsDataDetail[SelectedTeamIndex].StartRowIndex + 2;
                        // Columns are read up to the title's last merged column, so cells to the
                        // right of the title's width are not read.
                        int columns = TeamsDataDetail[SelectedTeamIndex].EndColumnIndex;

                        var sheetstat = sl.GetWorksheetStatistics();

                        if (SelectedTeamIndex + 1 < TeamNames.Count)
                        {
                            // A team's data stops on the row just before the next title block
                            // starts.
                            rowend = TeamsDataDetail[SelectedTeamIndex + 1].StartRowIndex - 1;
                        }
                        else
                        {
                            // The last team reads down to the sheet's last used row.
                            rowend = sheetstat.EndRowIndex;
                        }
                        ReadAppropriateRows(sl, columns, rowstart, rowend);
                    }
                }
                else
                {
                    using (SLDocument sl = new SLDocument(FilePath))
                    {
                        string SheetName = SheetNames[SelectedSheetIndex];
                        sl.SelectWorksheet(SheetName);

                        SLWorksheetStatistics sheetstat = sl.GetWorksheetStatistics();
                        // The used range may start after column A or row 1, so its end indexes are
                        // the last column and row to read.
                        int columns = sheetstat.EndColumnIndex;
                        int rowend = sheetstat.EndRowIndex;
                        // Row 1 is the header, since ReadAppropriateRows reads headers from
                        // rowstart - 1.
                        int rowstart = 2;
                        ReadAppropriateRows(sl, columns, rowstart, rowend);
                    }
                }
                IsDataSelected = true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK);
                IsDataSelected = false;
            }
        }

        /// <summary>
        /// Replaces ColumnsNameList and RowsData, with one entry per column from 1 to columns.
        /// </summary>
        private void ReadAppropriateRows(SLDocument sl, int columns, int rowstart_value, int rows_end_value)
        {
            ColumnsNameList = new List<string>();
            RowsData = new List<ExcelRowData>();

            Dictionary<string, int> columnPrefixCount = new Dictionary<string, int>();
            for (int column = 1; column <= columns; column++)
            {
                string columnPrefix = sl.GetCellValueAsString(rowstart_value - 1, column);
                if (string.IsNullOrWhiteSpace(columnPrefix))
                {
                    // A blank header takes its column number, for example "Column3".
                    columnPrefix = $"Column{column}";
                }

                // Repeated headers get a count suffix, so three "Size" headers become Size, Size-2
                // and Size-3.
                if (columnPrefixCount.ContainsKey(columnPrefix))
                {
                    columnPrefixCount[columnPrefix]++;
                    columnPrefix = $"{columnPrefix}-{columnPrefixCount[columnPrefix]}";
                }
                else
                {
                    columnPrefixCount[columnPrefix] = 1;
                }

                ColumnsNameList.Add(columnPrefix);
                ExcelRowData rdData = new ExcelRowData()
                {
                    ColumnHeader = columnPrefix,
                    RowsDataList = new List<string>()
                };
                for (int i = rowstart_value; i <= rows_end_value; i++)
                {
                    string data = sl.GetCellValueAsString(i, column);
                    // Empty cells are skipped, so index i in a column's list is that column's i-th
                    // non-empty cell, not row rowstart + i.
                    if (!string.IsNullOrEmpty(data))
                    {
                        rdData.RowsDataList.Add(data);
                    }
                }
                RowsData.Add(rdData);
            }

        }
    }

    public class ExcelRowData
    {
        public ExcelRowData() 
        {
            RowsDataList = new List<string>();
        }
    
        public string ColumnHeader { get; set; }
        public List<string> RowsDataList { get; set; }


        /// <summary>
        /// Builds one string column per entry, with as many rows as the longest list. Example:
        /// lists of 3 and 1 items give 3 rows, with "" in rows 2 and 3 of the second column. Empty
        /// input gives an empty table.
        /// </summary>
        public static System.Data.DataTable GetDataAsTable(List<ExcelRowData> source)
        {
            System.Data.DataTable table = new System.Data.DataTable();

            int maxRowCount = 0;
            // Add Columns. Number of rows will be max of 'source'
            for(int i = 0; i < source.Count; i++)
            {
                // DataTable rejects duplicate column names, so headers must be unique, as
                // ReadAppropriateRows makes them.
                table.Columns.Add(source[i].ColumnHeader);
                table.Columns[i].AllowDBNull = true;
                if(source[i].RowsDataList.Count > maxRowCount)
                {
                    maxRowCount = source[i].RowsDataList.Count;
                }
            }
            // Add Rows
            for (int i = 0; i < maxRowCount; i++)
            {
                List<string> outlist = new List<string>();
                int j = 0;
                
                for (j = 0; j < source.Count; j++)
                {
                    if (source[j].RowsDataList.Count > i)
                    {
                        outlist.Add(source[j].RowsDataList[i]);
                    }
                    else
                    {
                        outlist.Add("");
                    }
                }
                table.Rows.Add(outlist.ToArray());
            }
            return table;
        }
    }
}
