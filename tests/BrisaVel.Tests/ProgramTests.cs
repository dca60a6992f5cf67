/*
 * Checks that the shown main form holds the section viewer, whose splitter's first panel holds
 * only the drawing view the view controller drives, and that the inline navigator sits in the top
 * tool strip panel.
 */
using System.Linq;
using System.Windows.Forms;
using UCDraw;
using Xunit;

namespace EltaVik.BrisaVel.Tests
{
    public class ProgramTests : MainFormFixture
    {
        [Fact]
        public void MainFormHoldsTheSectionViewerWithItsDrawingView()
        {
            Assert.Equal("地震剖面", Form.Text);
            Assert.True(Viewer.Visible);
            SplitContainer split = Item<SplitContainer>("splitContainer1");
            Assert.IsType<DrawViewer>(Assert.Single(split.Panel1.Controls));
            Assert.Same(Viewer.ViewController.ViewControl, Viewer.Viewer);
            Assert.Contains(Item<ToolStripContainer>("mainContainer").TopToolStripPanel.Controls.Cast<Control>(), c => c == Item<BindingNavigator>("bdnavInline"));
        }
    }
}
