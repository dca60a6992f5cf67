// A plain stand-in for the maker's drawing library, a renderer that is not rebuilt here: the
// document that holds one DrawViewer, with its file protocol.
using System;
using System.IO;
using System.Windows.Forms;
using EltaVikDrawLib;
using UCDraw;

namespace EltaVik.UCDraw
{
    /// <summary>
    /// The layer property panel; the stand-in leaves it empty.
    /// </summary>
    public class PanelProperty : Panel
    {
    }

    public class MainView
    {
        private string fileName;

        public MainView(EltaVikXY.eViewType viewType)
        {
        }

        public event EventHandler DrawerGotFocus;

        public bool ToolMainVisible { get; set; } = true;
        public DrawViewer ViewControl { get; private set; }
        public PanelProperty PropertyControl { get; } = new PanelProperty();
        public ToolStrip ToolstripElements { get; } = new ToolStrip();
        /// <summary>
        /// The document's name.
        /// </summary>
        public string Text { get; private set; } = string.Empty;
        /// <summary>
        /// True until the document is saved or opened.
        /// </summary>
        public bool IsNewDocument { get; private set; } = true;

        public bool IsDocumentModified()
        {
            return ViewControl != null && ViewControl.Modified;
        }

        /// <summary>
        /// Starts an empty new document.
        /// </summary>
        public bool NewFile(string name)
        {
            SetViewControl(new DrawViewer());
            Text = name;
            fileName = null;
            IsNewDocument = true;
            return true;
        }

        /// <summary>
        /// Saves to the document's own file.
        /// </summary>
        public bool SaveFile()
        {
            return fileName != null && SaveTo(fileName);
        }

        /// <summary>
        /// Asks for a file, then saves; false when cancelled.
        /// </summary>
        public bool SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = Text })
                return dialog.ShowDialog() == DialogResult.OK && SaveTo(dialog.FileName);
        }

        public bool SaveTo(string path)
        {
            try
            {
                using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
                    ViewControl.Write(writer);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
            SetFile(path);
            return true;
        }

        /// <summary>
        /// False, with nothing changed, when the file cannot be read as a document.
        /// </summary>
        public bool OpenFile(string path)
        {
            DrawViewer viewer = new DrawViewer();
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
                    viewer.Read(reader);
            }
            catch (Exception)
            {
                return false;
            }
            SetViewControl(viewer);
            SetFile(path);
            return true;
        }

        private void SetViewControl(DrawViewer viewer)
        {
            ViewControl = viewer;
            viewer.GotFocus += (sender, e) => DrawerGotFocus?.Invoke(sender, e);
        }

        private void SetFile(string path)
        {
            fileName = path;
            Text = Path.GetFileName(path);
            IsNewDocument = false;
            ViewControl.Modified = false;
        }
    }
}
