/*
 * Drives the SEG-Y header dialog that the main form opens. The file used here gives each trace its
 * inline and crossline both at the bytes the main form reads and, raised by 1000 and 2000, at the
 * rev 1 bytes. The constructor loads that file and clicks the form's header button, so each test
 * starts with the dialog open and owned by the form. The tests check the binary and text headers,
 * the trace header listing as the navigator moves, and that choosing line bytes changes the
 * viewer's options and, once the dialog closes, its sections and scale.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Unplugged.Segy;
using Xunit;

namespace EltaVik.BrisaVel.Tests
{
    public class HeaderDialogTests : MainFormFixture
    {
        private readonly FormParseHeader dialog;

        public HeaderDialogTests()
        {
            // the rev 1 places hold other line numbers than those that the main form reads
            LoadSegy(SegyFiles.Write(ViewerTests.Inlines, new[] { 200, 201, 202 }, rev1Offset: new[] { 1000, 2000 }));
            Item<ToolStripButton>("tbtnParseHeader").PerformClick();
            Ui.Pump();
            // Single fails the test if the click opened no dialog owned by the main form, or more
            // than one.
            dialog = Application.OpenForms.OfType<FormParseHeader>().Single(f => f.Owner == Form);
        }

        private T Part<T>(string name) => Ui.Get<T>(dialog, name);

        private DataGridView Grid => Part<DataGridView>("dgvData");

        /// <summary>
        /// A cell whose value is not a string, such as an empty one, gives null.
        /// </summary>
        private string Cell(int row, int column) => Grid.Rows[row].Cells[column].Value as string;

        /// <summary>
        /// Rows are found by their first column, a 1-based byte range padded to three digits such
        /// as "017 - 018"; Single fails unless exactly one row has it.
        /// </summary>
        private int RowOf(string bytes) => Grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == bytes).Index;

        [Fact]
        public void TheFileHeaderIsListedWithTheFilesLineRanges()
        {
            // Within the 400-byte binary header the sample count sits at 21-22 and the format code
            // at 25-26, here 4 samples of format 5; the 256 at 301-302 is 0x0100, which SEG-Y
            // writes for rev 1.
            Assert.Equal(32, Grid.Rows.Count);
            Assert.Equal(SegyFiles.SampleInterval.ToString(), Cell(RowOf("017 - 018"), 1));
            Assert.Equal("4", Cell(RowOf("021 - 022"), 1));
            Assert.Equal("5", Cell(RowOf("025 - 026"), 1));
            Assert.Equal("256", Cell(RowOf("301 - 302"), 1));
            Assert.StartsWith("数据采样格式编码", Cell(RowOf("025 - 026"), 2));
            // a negative value (-7 in bytes 9-12) is shown; a field of no integer length is an empty cell
            Assert.Equal("-7", Cell(RowOf("009 - 012"), 1));
            Assert.Null(Cell(RowOf("061 - 300"), 1));
            // These ranges and locations come from the main form's bytes, 9-12 for inline and 5-8
            // for crossline, which hold the plain line numbers.
            Assert.Equal("Inline:100-104", Part<ToolStripLabel>("tlblInline").Text);
            Assert.Equal("Crossline:200-202", Part<ToolStripLabel>("tlblCrossline").Text);
            Assert.Equal("Inline:009-012", Part<ToolStripLabel>("tlblInlineLocation").Text);
            Assert.Equal("Crossline:005-008", Part<ToolStripLabel>("tlblCrosslinePosition").Text);

            // a caller's own locations give the ranges shown with them
            FormParseHeader custom = new FormParseHeader { Segy = Viewer.Segy, Options = new SegyOptions() };
            custom.Show(Form);
            Ui.Pump();
            Assert.Equal("Inline:1100-1104", Ui.Get<ToolStripLabel>(custom, "tlblInline").Text);
            Assert.Equal("Inline:189-192", Ui.Get<ToolStripLabel>(custom, "tlblInlineLocation").Text);
        }

        [Fact]
        public void TheTextHeaderIsShownDecoded()
        {
            string text = Ui.Answer(DialogResult.OK, () => Part<ToolStripButton>("tsbtnShowComment").PerformClick());

            // Trimming '\r' lets either line break split alike; 40 rows of 80 columns cover the
            // whole 3200-byte text header, and short rows come padded with spaces.
            string[] lines = text.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            Assert.Equal(40, lines.Length);
            Assert.Equal("C 1 SMALL TEST FILE ROW 1".PadRight(80), lines[0]);
            Assert.Equal("C40 SMALL TEST FILE ROW 40".PadRight(80), lines[39]);
        }

        [Fact]
        public void TraceHeadersFollowTheNavigatorAndKeepTheSelectedRow()
        {
            // The first row holds the trace number, so 1 marks the first trace, whose inline 100
            // is at 9-12 and crossline 200 + 2000 at 193-196.
            Part<ToolStripButton>("tsbtnShowTraceHeader").PerformClick();
            Assert.Equal(87, Grid.Rows.Count);
            Assert.Equal("1", Cell(0, 1));
            Assert.Equal("100", Cell(RowOf("009 - 012"), 1));
            Assert.Equal("2200", Cell(RowOf("193 - 196"), 1));
            Assert.Equal("-25", Cell(RowOf("037 - 040"), 1));

            // The selected row's index must still be selected after the navigator moves to the
            // second trace, whose crossline at 5-8 is 201.
            Grid.Rows[RowOf("005 - 008")].Selected = true;
            Ui.Pump();
            Part<ToolStripButton>("bindingNavigatorMoveNextItem").PerformClick();
            Assert.Equal("2", Cell(0, 1));
            Assert.Equal("201", Cell(RowOf("005 - 008"), 1));
            Assert.Equal(RowOf("005 - 008"), Grid.SelectedRows[0].Index);
        }

        [Fact]
        public void ChoosingTheLineBytesRedrawsTheViewerFromThem()
        {
            Part<ToolStripButton>("tsbtnShowTraceHeader").PerformClick();
            Ui.Pump();
            // With no row selected, setting the inline leaves the location at 8, the offset the
            // main form used.
            Grid.ClearSelection();
            Part<ToolStripButton>("tbtnSetInline").PerformClick();
            Assert.Equal(8, Viewer.SegyOptions.TraceHeaderLocationForInlineNumber);

            // The chosen row's first byte, 189, becomes the 0-based offset 188; crossline is set
            // from the menu item rather than from a button.
            Grid.Rows[RowOf("189 - 192")].Selected = true;
            Part<ToolStripButton>("tbtnSetInline").PerformClick();
            Grid.ClearSelection();
            Grid.Rows[RowOf("193 - 196")].Selected = true;
            Part<ToolStripMenuItem>("tsmiSetCrossline").PerformClick();

            Assert.Equal(188, Viewer.SegyOptions.TraceHeaderLocationForInlineNumber);
            Assert.Equal(192, Viewer.SegyOptions.TraceHeaderLocationForCrosslineNumber);
            // After a choice the location labels carry 位置 in their text, unlike on opening, and
            // the line ranges follow the new bytes.
            Assert.Equal("Inline位置:189-192", Part<ToolStripLabel>("tlblInlineLocation").Text);
            Assert.Equal("Crossline位置:193-196", Part<ToolStripLabel>("tlblCrosslinePosition").Text);
            Assert.Equal("Inline:1100-1104", Part<ToolStripLabel>("tlblInline").Text);
            Assert.Equal("Crossline:2200-2202", Part<ToolStripLabel>("tlblCrossline").Text);

            // Closing the dialog counts as OK, and the main form then works on inlines 1100 to
            // 1104: the navigator ends at 1104, the shown section is 1100, and the scale labels
            // pair crosslines 2200 and 2202 with that inline.
            dialog.Close();
            Ui.Pump();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("/1104", Item<ToolStripLabel>("bindingNavigatorCountItem1").Text);
            Assert.Equal(1100, Viewer.SectionNum);
            Assert.Equal(new[] { "Xline", "Inline", "2200", "1100", "2202", "1100" }, ScaleXLabels);
        }
    }
}
