/*
 * Drives the main form's section viewer through its toolbar buttons, navigators, text boxes and
 * public members, using files of 5 inlines by 25 crosslines written by SegyFiles. Drawn samples
 * are compared with the same formula that wrote them. Each test loads or opens a file, acts, and
 * reads private state back by reflection through Ui. Modal dialogs are answered by Ui.Answer so
 * that their loops return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EltaVikDrawLib;
using UCDraw;
using Unplugged.Segy;
using Xunit;

namespace EltaVik.BrisaVel.Tests
{
    public class ViewerTests : MainFormFixture
    {
        internal static readonly int[] Inlines = { 100, 101, 102, 103, 104 };
        /// <summary>
        /// Crosslines run 200 to 224, so each file holds 125 traces.
        /// </summary>
        internal static readonly int[] Crosslines = Enumerable.Range(200, 25).ToArray();

        /// <summary>
        /// Trace-major order, with every crossline's samples in turn, which is how an inline
        /// section's Samples is expected to be laid out.
        /// </summary>
        private static float[] InlineSamples(int inline, int sampleCount = 4)
        {
            return Crosslines.SelectMany(x => Enumerable.Range(0, sampleCount).Select(j => SegyFiles.Sample(inline, x, j))).ToArray();
        }

        [Fact]
        public void LoadingAFileFillsTheNavigatorsAndDrawsTheFirstInline()
        {
            LoadSegy(SegyFiles.Write(Inlines, Crosslines, delay: 40));

            // The count labels show the last line number after a slash, not the number of lines:
            // "/104" and "/224".
            Assert.Equal("/104", Item<ToolStripLabel>("bindingNavigatorCountItem1").Text);
            Assert.Equal("/224", Item<ToolStripLabel>("bindingNavigatorCountItem").Text);
            Assert.Equal(Inlines, Item<BindingSource>("bdSourceInline").DataSource);
            Assert.Equal(Crosslines, Item<BindingSource>("bdSourceCrossline").DataSource);
            Assert.Equal(25, SectionValue("TraceCount"));
            Assert.Equal(4, SectionValue("SampleCount"));
            Assert.Equal(SegyFiles.SampleInterval, SectionValue("SampleStep"));
            Assert.Equal(5, SectionValue("FormatCode"));
            Assert.Equal(InlineSamples(100), Section.Samples);
            // The first pair are the axis titles; then come crossline and inline pairs at every
            // tenth trace and at the last one.
            Assert.Equal(new[] { "Xline", "Inline", "200", "100", "210", "100", "220", "100", "224", "100" }, ScaleXLabels);
            foreach (string layer in new[] { "坐标\\Grid", "坐标\\Scale", "坐标\\ScaleY", "坐标\\Axis" })
                Assert.True(Viewer.Viewer.Layers.ContainsKey(layer), layer);
            // the section's top sits at minus the first trace's delay, and the axes start there
            PointD top = Viewer.Viewer.Layers["坐标\\Axis"].Curves["AxisY"][0];
            // The delay of 40 written into each trace header puts the Y axis start at -40.
            Assert.Equal(new[] { 0.0, -40 }, new[] { top.X, top.Y });
        }

        /// <summary>
        /// The three cases cover big-endian IBM floats, little-endian IEEE floats and little-endian
        /// two-byte integers.
        /// </summary>
        [Theory]
        [InlineData(false, 1)]
        [InlineData(true, 5)]
        [InlineData(true, 3)]
        public void SamplesAreReadInEachByteOrderAndFormat(bool isLittleEndian, int format)
        {
            LoadSegy(SegyFiles.Write(Inlines, Crosslines, sampleCount: 6, isLittleEndian: isLittleEndian, format: format));

            Assert.Equal(isLittleEndian, Viewer.SegyOptions.IsLittleEndian);
            Assert.Equal(isLittleEndian ? 1 : 0, SectionValue("IsPC"));
            Assert.Equal(format, SectionValue("FormatCode"));
            float[] expected = InlineSamples(100, 6);
            // Two-byte integers hold truncated values, so inline 100, crossline 200 reads -1, 0,
            // 0, 0 instead of -1, -0.75, -0.5, -0.25.
            Assert.Equal(format == 3 ? expected.Select(v => (float)(int)v) : expected, Section.Samples);
        }

        [Fact]
        public void CancellingTheFileDialogChangesNothing()
        {
            // A non-null result shows that the file dialog did open before the cancel.
            string asked = Ui.Answer(DialogResult.Cancel, () => Item<ToolStripButton>("tsbtnSetSegy").PerformClick());

            Assert.NotNull(asked);
            Assert.Null(Viewer.Segy);
            Assert.Empty(Viewer.Viewer.Sections);
        }

        [Fact]
        public void TheInlineNavigatorDrawsEachInlineInPlaceOfTheLast()
        {
            LoadSegy(SegyFiles.Write(Inlines, Crosslines));

            // Starting from inline 100, next gives 101, last 104, previous 103 and first 100.
            foreach (var step in new[] { ("bindingNavigatorMoveNextItem1", 101), ("bindingNavigatorMoveLastItem1", 104), ("bindingNavigatorMovePreviousItem1", 103), ("bindingNavigatorMoveFirstItem1", 100) })
            {
                Item<ToolStripButton>(step.Item1).PerformClick();
                Assert.Equal(InlineSamples(step.Item2), Section.Samples);
                Assert.Equal(step.Item2.ToString(), Item<ToolStripTextBox>("ttxtInlineNum").Text);
                Assert.Equal(step.Item2, Viewer.SectionNum);
            }
        }

        [Fact]
        public void TypingALineNumberAndEnterJumpsToThatLine()
        {
            LoadSegy(SegyFiles.Write(Inlines, Crosslines));
            ToolStripTextBox box = Item<ToolStripTextBox>("ttxtInlineNum");

            Assert.True(Press(box, "103", '\r'));
            Assert.Equal(InlineSamples(103), Section.Samples);
            // 999 is no inline in the file, so the section and position stay at 103, which is
            // index 3.
            Assert.True(Press(box, "999", '\r'));
            Assert.Equal(InlineSamples(103), Section.Samples);
            Assert.Equal(3, Item<BindingSource>("bdSourceInline").Position);
            // pasted text that is no Int32 is ignored
            Assert.True(Press(box, "99999999999", '\r'));
            Assert.True(Press(box, "1O3", '\r'));
            Assert.Equal(3, Item<BindingSource>("bdSourceInline").Position);

            // Handled marks a rejected key: a letter is refused, while digits and backspace pass.
            Assert.True(Press(box, "10", 'a'));
            Assert.False(Press(box, "10", '4'));
            Assert.False(Press(box, "10", '\b'));
            // Cancel is set for text with a letter and for empty text, and cleared for a number.
            Assert.True(Validate(box, "10a"));
            Assert.True(Validate(box, ""));
            Assert.False(Validate(box, "102"));
        }

        /// <summary>
        /// Calls the protected OnKeyPress by reflection, so KeyPress handlers run as for a typed
        /// key.
        /// </summary>
        private static bool Press(ToolStripTextBox box, string text, char key)
        {
            box.Text = text;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Ui.Call(box.TextBox, "OnKeyPress", e);
            return e.Handled;
        }

        private static bool Validate(ToolStripTextBox box, string text)
        {
            box.Text = text;
            CancelEventArgs e = new CancelEventArgs();
            Ui.Call(box.TextBox, "OnValidating", e);
            return e.Cancel;
        }

        [Fact]
        public void TheCrosslineButtonSwitchesNavigatorsAndDrawsCrosslines()
        {
            LoadSegy(SegyFiles.Write(Inlines, Crosslines));

            Item<ToolStripButton>("tsbtnCrossline").PerformClick();
            // Pumping lets pending messages and Idle run before the buttons' Enabled states are
            // read.
            Ui.Pump();
            Assert.True(Item<ToolStripButton>("bindingNavigatorMoveNextItem").Enabled);
            Assert.False(Item<ToolStripButton>("bindingNavigatorMoveNextItem1").Enabled);

            Item<ToolStripButton>("bindingNavigatorMoveNextItem").PerformClick();
            Assert.Equal(2, Viewer.SectionType);
            // A crossline section has one trace per inline, 5 here.
            Assert.Equal(5, SectionValue("TraceCount"));
            Assert.Equal(Inlines.SelectMany(i => Enumerable.Range(0, 4).Select(j => SegyFiles.Sample(i, 201, j))), Section.Samples);
            Assert.Equal(new[] { "Xline", "Inline", "201", "100", "201", "104" }, ScaleXLabels);
            Assert.Equal("201", Item<ToolStripTextBox>("ttxtCrosslineNum").Text);
        }

        [Fact]
        public void AnEmbeddingProgramReadsSetsPlaysAndDrawsHorizons()
        {
            ProgressBar bar = new ProgressBar();
            // Reading all 5 x 25 traces drives the bar to 100.
            ISegyFile file = Viewer.OpenSegyFile(SegyFiles.Write(Inlines, Crosslines), new SegyReadingProgress(bar));
            Assert.Equal(100, bar.Value);
            Assert.Equal(125, file.Traces.Count);

            Viewer.Segy = file;
            // SetRange fills the navigators but draws nothing.
            Viewer.SetRange(100, 104, 200, 224);
            Assert.Equal("/104", Item<ToolStripLabel>("bindingNavigatorCountItem1").Text);
            Assert.Empty(Viewer.Viewer.Sections);
            List<string> shown = new List<string>();
            Viewer.ShowSectionEvent += (type, line) => shown.Add($"{type}:{line}");

            Viewer.PlayInline(102);
            long handle = Viewer.Viewer.Sections.Keys.Single();
            Assert.Equal(2, Item<BindingSource>("bdSourceInline").Position);
            Viewer.PlayCrossline(205);
            // Each Play call replaces the single section, and its key grows by one.
            Assert.Equal(handle + 1, Viewer.Viewer.Sections.Keys.Single());
            Assert.Equal(5, Item<BindingSource>("bdSourceCrossline").Position);
            // The event fires once per Play call with section type and line number, 1 for inline
            // and 2 for crossline.
            Assert.Equal(new[] { "1:102", "2:205" }, shown);

            // on a crossline section a horizon's X is an inline number
            Viewer.AddSectionCurve("层位", "H1", new List<PointD> { new PointD(99, -1), new PointD(100, -2), new PointD(104, -3), new PointD(105, -4) });
            // Inlines 99 and 105 fall outside 100 to 104 and are dropped; 100 maps to 0 and 104 to
            // 40, ten units per line, and Y is kept.
            Assert.Equal(new[] { 0.0, -2, 40, -3 }, Viewer.Viewer.Layers["层位"].Curves["H1"].SelectMany(p => new[] { p.X, p.Y }));
            Viewer.PlayInline(100);
            Viewer.AddSectionCurve("层位", "H1", new List<PointD> { new PointD(210, -5), new PointD(225, -6) });
            // On an inline section crossline 210 maps to 100, ten units per line from 200; 225
            // lies past 224 and is dropped.
            Assert.Equal(new[] { 100.0, -5 }, Viewer.Viewer.Layers["层位"].Curves["H1"].SelectMany(p => new[] { p.X, p.Y }));
            Assert.Equal(1, Viewer.DeleteSectionCurve("层位", "H1"));
            Assert.Empty(Viewer.Viewer.Layers["层位"].Curves);

            Viewer.ShowToolButtonOpen = false;
            Viewer.ShowToolParse = false;
            Assert.False(Item<ToolStripButton>("tbtnOpenFile").Visible);
            Assert.False(Item<ToolStripButton>("tbtnParseHeader").Visible);
            Viewer.ShowToolParse = true;
            Assert.True(Viewer.ShowToolParse);
        }

        [Fact]
        public void ACancelledReadingHoldsNoTraces()
        {
            ISegyFile file = Viewer.OpenSegyFile(SegyFiles.Write(Inlines, Crosslines), new SegyReadingProgress(null) { CancellationPending = true });

            Assert.Empty(file.Traces);
        }

        [Fact]
        public void SavingAsksForAFileAndClosingWithChangesAsksToSave()
        {
            LoadSegy(SegyFiles.Write(Inlines, Crosslines));

            // A new document has no file yet, so saving asks for one, and cancelling leaves it
            // new.
            Assert.NotNull(Ui.Answer(DialogResult.Cancel, () => Item<ToolStripButton>("tsbtnSave").PerformClick()));
            Assert.True(Viewer.ViewController.IsNewDocument);
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string path = Path.Combine(folder, "section.drw");
            Assert.True(Viewer.SaveTo(path));
            Assert.True(File.Exists(path));
            Assert.False(Viewer.ViewController.IsDocumentModified());

            // Drawing another inline marks the document modified, so closing asks to save, and
            // Cancel keeps the form open.
            Item<ToolStripButton>("bindingNavigatorMoveNextItem1").PerformClick();
            Assert.Equal("文件已修改，是否保存？", Ui.Answer(DialogResult.Cancel, () => Form.Close()));
            Assert.False(Form.IsDisposed);
            Assert.True(Form.Visible);

            // Yes, when the document's file can no longer be written, keeps the window and the changes
            Directory.Delete(folder, true);
            Assert.Equal("文件已修改，是否保存？", Ui.Answer(DialogResult.Yes, () => Form.Close()));
            Assert.False(Form.IsDisposed);
            Assert.True(Viewer.ViewController.IsDocumentModified());
        }

        [Fact]
        public void OpeningADrawingPutsItInTheViewerAndABadFileLeavesTheCurrentOne()
        {
            LoadSegy(SegyFiles.Write(Inlines, Crosslines));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".drw");
            Viewer.SaveTo(path);
            Item<ToolStripButton>("bindingNavigatorMoveLastItem1").PerformClick();

            // Cancelling the save question stops the open, so inline 104 stays drawn.
            Assert.Equal("文件已修改，是否保存？", Ui.Answer(DialogResult.Cancel, () => Item<ToolStripButton>("tbtnOpenFile").PerformClick()));
            Assert.Equal(InlineSamples(104), Section.Samples);

            Viewer.OpenFile(path);
            Assert.Same(Viewer.Viewer, Item<SplitContainer>("splitContainer1").Panel1.Controls[0]);
            // The saved drawing comes back in the same panel with inline 100, as it was when
            // saved.
            Assert.Equal(InlineSamples(100), Section.Samples);

            DrawViewer opened = Viewer.Viewer;
            // A SEG-Y path is no drawing, so the current view is kept.
            Viewer.OpenFile(SegyFiles.Write(Inlines, Crosslines));
            Assert.Same(opened, Viewer.Viewer);
        }
    }
}
