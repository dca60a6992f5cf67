using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using UCDraw;

namespace EltaVik.BrisaVel.Tests
{
    /// <summary>
    /// The main form as Program creates it, shown, with its section viewer.
    /// </summary>
    public abstract class MainFormFixture : IDisposable
    {
        internal readonly FormSegYParse Form;
        internal readonly UCSectionViewer Viewer;

        protected MainFormFixture()
        {
            Form = new FormSegYParse();
            Viewer = Ui.Get<UCSectionViewer>(Form, "ucSectionViewer1");
            Form.Show();
            Ui.Pump();
        }

        /// <summary>
        /// What 重新指定Segy does once its file dialog gives the path.
        /// </summary>
        internal void LoadSegy(string path)
        {
            Viewer.Segy = Viewer.OpenSegyFile(path);
            Ui.Call(Viewer, "ResetLineRange");
            Ui.Pump();
        }

        internal T Item<T>(string name) where T : class
        {
            return Ui.Get<T>(Viewer, name);
        }

        internal SeismicSection Section => Viewer.Viewer.Sections.Values.Single();

        internal int SectionValue(string name)
        {
            return (int)XDocument.Parse(Section.Xml).Root.Element("Base").Element(name);
        }

        /// <summary>
        /// The axis labels of the section shown: its line numbers, in the order drawn.
        /// </summary>
        internal string[] ScaleXLabels => Viewer.Viewer.Layers["坐标\\ScaleX"].Points.Select(p => p.Name).ToArray();

        public void Dispose()
        {
            Viewer.Viewer.Modified = false;
            foreach (Form owned in Form.OwnedForms)
                owned.Dispose();
            Form.Dispose();
            Ui.Pump();
        }
    }
}
