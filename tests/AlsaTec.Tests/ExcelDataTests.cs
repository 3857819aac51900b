/*
 * Tests ExcelData on workbooks written by Workbooks.Write. Each test calls LoadAllSheetNames
 * first, then LoadAllTeams with a sheet index, then LoadExcelData with a team index, and only then
 * reads SheetNames, ColumnsNameList and GetOneColumnData. One sheet has a plain header row.
 * Another has merged team-title rows, each followed by its own header and players.
 */
using AlsaTec.Classes.Excel;
using System.IO;
using Xunit;

namespace AlsaTec.Tests
{
    public class ExcelDataTests
    {
        [Fact]
        public void SingleTeamSheetRenamesBlankAndRepeatedHeaders()
        {
            // Each tuple is a sheet name, its rows and its merged ranges. Null cells stay empty,
            // so the third header is blank and Bob has no second Size.
            string path = Workbooks.Write(Workbooks.TempPath("single.xlsx"),
                ("Players", new[]
                {
                    new[] { "Name", "Number", null, "Size", "Size" },
                    new[] { "Ann", "7", "x", "M", "L" },
                    new[] { "Bob", "12", null, "S", null },
                }, null),
                ("Second", new[] { new[] { null, "Name", "Number" }, new[] { null, "Ann", "7" } }, null));
            var excel = new ExcelData(path);
            excel.LoadAllSheetNames();
            // The argument picks the sheet, here Players.
            excel.LoadAllTeams(0);
            excel.LoadExcelData(0);

            Assert.Equal(new[] { "Players", "Second" }, excel.SheetNames);
            Assert.Equal(ExcelFileType.SingleTeam, excel.PlayersDataType);
            // A blank header is named after its 1-based position (Column3), and a repeated one
            // gets a suffix (Size-2).
            Assert.Equal(new[] { "Name", "Number", "Column3", "Size", "Size-2" }, excel.ColumnsNameList);
            Assert.Equal(new[] { "Ann", "Bob" }, excel.GetOneColumnData("Name").RowsDataList);
            // Only non-empty cells are listed. Bob's missing second Size is dropped rather than
            // kept as a blank entry.
            Assert.Equal(new[] { "L" }, excel.GetOneColumnData("Size-2").RowsDataList);
            Assert.Equal("(Selected Sheet: Players)", excel.GetSelectedDataInfo());

            // A used range that starts in column B is read to its last column.
            excel.LoadAllTeams(1);
            // The argument picks the team; a single-team sheet has only team 0.
            excel.LoadExcelData(0);
            // Reading starts from column A even though no cell there has a value, so the empty
            // first header becomes Column1.
            Assert.Equal(new[] { "Column1", "Name", "Number" }, excel.ColumnsNameList);
            Assert.Equal(new[] { "7" }, excel.GetOneColumnData("Number").RowsDataList);
        }

        [Fact]
        public void MultipleTeamsSheetReadsEachTeamsOwnRows()
        {
            // The merged ranges are listed out of row order, yet the teams still come back top to
            // bottom.
            string path = Workbooks.Write(Workbooks.TempPath("teams.xlsx"),
                ("Teams", new[]
                {
                    new[] { "Team A" },
                    new[] { "Name", "Number" },
                    new[] { "Ann", "1" },
                    new[] { "Bob", "2" },
                    new[] { "Team B" },
                    new[] { "Name", "Number" },
                    new[] { "Cid", "3" },
                    new[] { "Dan", "4" },
                    new[] { "Eve", "5" },
                }, new[] { "A5:B5", "A1:B1" }));
            var excel = new ExcelData(path);
            excel.LoadAllSheetNames();
            excel.LoadAllTeams(0);

            Assert.Equal(ExcelFileType.MultipleTeams, excel.PlayersDataType);
            Assert.Equal(new[] { "Team A", "Team B" }, excel.TeamNames);
            excel.LoadExcelData(0);
            Assert.Equal(new[] { "Ann", "Bob" }, excel.GetOneColumnData("Name").RowsDataList);
            excel.LoadExcelData(1);
            // Team B's rows run from its header to the end of the used range: Cid, Dan and Eve
            // give three numbers.
            Assert.Equal(new[] { "3", "4", "5" }, excel.GetOneColumnData("Number").RowsDataList);
            Assert.Equal("(Selected Sheet: Teams. Selected Team: Team B)", excel.GetSelectedDataInfo());
        }

        [Fact]
        public void FileThatIsNoWorkbookIsReportedAndSelectsNothing()
        {
            string path = Workbooks.TempPath("notes.xlsx");
            // Plain text under an .xlsx name cannot be opened as a workbook.
            File.WriteAllText(path, "not a workbook");
            var excel = new ExcelData(path);
            // Dialogs answers the error box, which would otherwise block the test.
            using (var dialogs = new Dialogs())
            {
                excel.LoadAllSheetNames();
                Assert.StartsWith("ERROR: Error Getting Sheet Names from Excel File", Assert.Single(dialogs.Shown));
            }
            Assert.Null(excel.SheetNames);
            Assert.False(excel.IsDataSelected);
        }
    }
}
