/*
 * Builds a window in which a section viewer fills the area above a status strip holding a label
 * and a progress bar. It gives the viewer SEG-Y options: an EBCDIC text header of 80 columns by 40
 * rows, IsLittleEndian left null, and fixed trace header byte locations.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Unplugged.Segy;

namespace EltaVik.BrisaVel
{
    public class FormSegYParse : Form
    {
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar tpgbMain;

        private UCSectionViewer ucSectionViewer1;

        private IContainer components = null;

        public FormSegYParse()
        {
            InitializeComponent();
        }

        private void FormSegYParse_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the viewer returns true, the form stays open.
            e.Cancel = ucSectionViewer1.CancelClosing();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SegyOptions segyOptions = new SegyOptions();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            tpgbMain = new ToolStripProgressBar();
            ucSectionViewer1 = new UCSectionViewer();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, tpgbMain });
            statusStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            statusStrip1.Location = new Point(0, 428);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(791, 22);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(44, 17);
            toolStripStatusLabel1.Text = "状态：";
            // 
            // tpgbMain
            // 
            tpgbMain.Name = "tpgbMain";
            tpgbMain.Size = new Size(200, 16);
            tpgbMain.Style = ProgressBarStyle.Continuous;
            // 
            // ucSectionViewer1
            // 
            ucSectionViewer1.Dock = DockStyle.Fill;
            ucSectionViewer1.Location = new Point(0, 0);
            ucSectionViewer1.Name = "ucSectionViewer1";
            ucSectionViewer1.SectionNum = 0;
            ucSectionViewer1.SectionType = 0;
            ucSectionViewer1.Segy = null;
            segyOptions.TextHeaderColumnCount = 80;
            segyOptions.TextHeaderRowCount = 40;
            segyOptions.TextHeaderInsertNewLines = true;
            segyOptions.IsEbcdic = true;
            segyOptions.IsLittleEndian = null;
            segyOptions.TraceHeaderLocationForInlineNumber = 8;
            segyOptions.TraceHeaderLocationForCrosslineNumber = 4;
            segyOptions.TraceHeaderLocationForTraceNumber = 0;
            segyOptions.TraceHeaderLocationForDelay = 108;
            segyOptions.TraceHeaderLocationForSourceXLocation = 72;
            segyOptions.TraceHeaderLocationForSourceYLocation = 76;
            ucSectionViewer1.SegyOptions = segyOptions;
            ucSectionViewer1.ShowToolButtonOpen = true;
            ucSectionViewer1.Size = new Size(791, 428);
            ucSectionViewer1.TabIndex = 3;
            // 
            // FormSegYParse
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(791, 450);
            Controls.Add(ucSectionViewer1);
            Controls.Add(statusStrip1);
            Name = "FormSegYParse";
            Text = "地震剖面";
            FormClosing += FormSegYParse_FormClosing;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
