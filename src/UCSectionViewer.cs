/*
 * Hosts a drawing view that shows one inline or crossline of a loaded SEG-Y volume as a seismic
 * section, with its own axes and grid. A SEG-Y file is read with the shared SegyOptions, and its
 * line ranges fill two BindingSources with consecutive line numbers. The user picks a line with
 * either navigator or by typing a number. ShowInline and ShowCrossline gather the matching traces,
 * pack their samples, replace the previous section through the handle kept in sectionPtr, and
 * rebuild the axis layers through DrawAxis. bEnableDraw is lowered whenever code moves a binding
 * position itself, so the PositionChanged handlers do not draw the same line a second time.
 */
using EltaVik.UCDraw;
using EltaVik.SigmaDrawerStyle;
using EltaVikDrawLib;
using SigmaDrawerElement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Unplugged.Segy;
using UCDraw;

namespace EltaVik.BrisaVel
{

    /// <summary>
    /// User control that combines a MainView drawing document with two binding navigators, one for
    /// inline numbers and one for crossline numbers.
    /// </summary>
    public class UCSectionViewer : UserControl
    {
        //Inline or Crossline
        public int SectionType { get; set; }

        /// <summary>
        /// Line number of the section drawn most recently; it is set only after the section has
        /// been added to the viewer.
        /// </summary>
        public int SectionNum { get; set; }

        private PanelProperty propertyControl;

        /// <summary>
        /// Volume that the Show methods read traces and header values from. It must be set before
        /// any line is shown or any range is reset.
        /// </summary>
        public ISegyFile Segy { get; set; }

        /// <summary>
        /// Options passed to every SegyReader created by OpenSegyFile and handed to the parse
        /// dialog, so changes made in that dialog apply to later reads.
        /// </summary>
        public ISegyOptions SegyOptions { get; set; }

        /// <summary>
        /// Current drawing document. OpenFile replaces it together with Viewer and propertyControl.
        /// </summary>
        public MainView ViewController { get; set; }

        public DrawViewer Viewer { get; set; }

        public bool ShowToolButtonOpen
        {
            get => this.tbtnOpenFile.Visible;
            set => this.tbtnOpenFile.Visible = value;
        }
        public bool ShowToolParse
        {
            get => this.tbtnParseHeader.Visible;
            set => this.tbtnParseHeader.Visible = value;
        }
        
        public PanelProperty PropertyControl
        {
            get => propertyControl;
            private set => propertyControl = value;
        }

        /// <summary>
        /// Invoked with SectionType and the line number each time a new section has been added to
        /// the viewer, before the view is redrawn or fitted.
        /// </summary>
        public ShowSectionEventHandler ShowSectionEvent = null;

        private int startInline = 0;
        private int startXline = 0;
        /// <summary>
        /// Handle returned by Viewer.AddSeismicSection. Zero means no section is on screen yet, so
        /// the next Show call fits the view instead of only redrawing.
        /// </summary>
        private long sectionPtr = 0;
        /// <summary>
        /// Line ranges are filled by SetRange or by Segy.GetLineRange through ref. AddSectionCurve
        /// uses them to clip and shift curve points.
        /// </summary>
        private int inlineMin = 0;
        private int inlineMax = 0;
        private int crosslineMin = 0;
        private int crosslineMax = 0;
        /// <summary>
        /// When false, the PositionChanged handlers only update the number box and do not draw a
        /// section.
        /// </summary>
        private bool bEnableDraw = true;

        public UCSectionViewer()
        {
            InitializeComponent();
            // Validating is attached to the inner TextBox because ToolStripTextBox relays it from
            // there. KeyPress is attached to the item itself.
            this.ttxtInlineNum.TextBox.Validating += ttxtInlineNum_Validating;
            this.ttxtCrosslineNum.TextBox.Validating += ttxtCrosslineNum_Validating;
            this.ttxtInlineNum.KeyPress += ttxtInlineNum_KeyPress;
            this.ttxtCrosslineNum.KeyPress += ttxtCrosslineNum_KeyPress;
            // Options exist before the drawing view is built, so OpenSegyFile can read a file at
            // any time after construction.
            this.SegyOptions = new SegyOptions();
            InitSectionViewer();
        }

        public void AddDrawCurve(string layerName, string name, List<PointD> pts)
        {
            Viewer.AddDrawCurve(layerName, name, pts);
        }

        /// <summary>
        /// Converts curve points whose X is a line number into section drawing coordinates,
        /// replacing any element of the same name first. For an inline section (SectionType 1) X is
        /// compared with the crossline range; otherwise it is compared with the inline range.
        /// Points outside the range are dropped, and kept points become (X − min) × 10, the spacing
        /// DrawAxis uses per line. Example: crosslineMin 100, crosslineMax 200; X 105 becomes 50,
        /// and X 250 is dropped. Y passes through unchanged.
        /// </summary>
        public void AddSectionCurve(string layerName, string name, List<PointD> pts)
        {
            Viewer.DeleteElement(layerName, name);
            List<PointD> ptNew = new List<PointD>();

            if (this.SectionType == 1)
            {
                for (int i = 0; i < pts.Count; i++)
                {
                 
                    if (pts[i].X >= crosslineMin && pts[i].X <= crosslineMax)
                    {
                        ptNew.Add(new PointD((pts[i].X - crosslineMin) * 10, pts[i].Y));
                    }
                }
            }
            else
            {
                for (int i = 0; i < pts.Count; i++)
                {
                    if (pts[i].X >= inlineMin && pts[i].X <= inlineMax)
                    {
                        ptNew.Add(new PointD((pts[i].X - inlineMin) * 10, pts[i].Y));

                    }
                }


            }
            AddDrawCurve(layerName, name, ptNew);
        }

        public int DeleteSectionCurve(string layerName, string name)
        {
            return Viewer.DeleteElement(layerName, name);
        }

        public void Redraw()
        {
            Viewer.Redraw();
        }
        private void btnTest_Click(object sender, EventArgs e)
        {
            string name = "P1";
            string layerName = "层位";
            List<PointD> pts = new List<PointD>();
            pts.Add(new PointD(0, -967));
            pts.Add(new PointD(100, -966.625));
            pts.Add(new PointD(200, -966.25));
            pts.Add(new PointD(300, -965.875));
            pts.Add(new PointD(400, -965.5));
            pts.Add(new PointD(500, -965.125));

            AddDrawCurve(layerName, name, pts);

            CurveProperty property = new CurveProperty();
            property.CurveType = 1024;
            property.Width = 3;
            property.LineColor = System.Drawing.Color.Green;
            Viewer.ResetCurveStyle(name, layerName, property);


            Viewer.Redraw();


        }
        /// <summary>
        /// Switches to inline mode and draws the given line. All sections are cleared and
        /// sectionPtr is zeroed, so ShowInline fits the view to the new section. The navigator
        /// items are enabled at once instead of waiting for the next Idle pass.
        /// </summary>
        public void PlayInline(int lineNo)
        {
            Viewer.DeleteSectionAll();
            sectionPtr = 0;
            for (int i = 0; i < bdnavInline.Items.Count; i++)
            {
                bdnavInline.Items[i].Enabled = true;
            }
            tsbtnCrossline.Checked = false;
            tsbtnInline.Checked = true;
            tsbtnInline.Visible = false;
            bdnavInline.Visible = true;
            bdnavCrossline.Visible = false;
            // Draws before the navigator is moved. Setting Position afterwards with bEnableDraw
            // lowered updates the navigator without a second ShowInline call. A line number that
            // is not in the list leaves the position where it was.
            ShowInline(lineNo);
            ttxtInlineNum.Text = lineNo.ToString();
            int[] ds = bdSourceInline.DataSource as int[];
            if (ds == null) return;
            int indexExisted1 = Array.IndexOf(ds, lineNo);
            if (indexExisted1 >= 0)
            {
                bEnableDraw = false;
                bdSourceInline.Position = indexExisted1;
                bEnableDraw = true;
            }
        }
        /// <summary>
        /// Crossline counterpart of PlayInline, with the same clearing, ordering and
        /// suppressed-redraw steps applied to the crossline navigator and its binding source.
        /// </summary>
        public void PlayCrossline(int lineNo)
        {
            Viewer.DeleteSectionAll();
            sectionPtr = 0;
            for (int i = 0; i < bdnavCrossline.Items.Count; i++)
            {
                bdnavCrossline.Items[i].Enabled = true;
            }
            tsbtnInline.Checked = false;
            tsbtnCrossline.Checked = true;
            tsbtnCrossline.Visible = false;
            bdnavInline.Visible = false;
            bdnavCrossline.Visible = true;
            ShowCrossline(lineNo);
            ttxtCrosslineNum.Text = lineNo.ToString();
            int[] ds = bdSourceCrossline.DataSource as int[];
            if (ds == null) return;
            int indexExisted1 = Array.IndexOf(ds, lineNo);
            if (indexExisted1 >= 0)
            {
                bEnableDraw = false;
                bdSourceCrossline.Position = indexExisted1;
                bEnableDraw = true;
            }
        }

        private void UCSectionViewer_Load(object sender, EventArgs e)
        {
            // Application.Idle is a static event. Dispose removes this handler again, so the
            // control is not kept alive or updated after disposal.
            Application.Idle += this.Application_Idle;
        }
        /// <summary>
        /// Runs on every idle pass and enables only the navigator that matches the checked mode
        /// button, disabling every item of the other one.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            bool state = tsbtnInline.Checked;
            for (int i = 0; i < bdnavInline.Items.Count; i++)
            {
                bdnavInline.Items[i].Enabled = state;
            }
            for (int i = 0; i < bdnavCrossline.Items.Count; i++)
            {
                bdnavCrossline.Items[i].Enabled = !state;
            }
            // Each mode button and count label sits inside its own navigator, so the loops above
            // may have just disabled them. Re-enabling them keeps the user able to switch modes
            // and keeps the labels readable.
            this.tsbtnInline.Enabled = true;
            this.bindingNavigatorCountItem1.Enabled = true;

            this.tsbtnCrossline.Enabled = true;
            this.bindingNavigatorCountItem.Enabled = true;
        }

        #region Section Viewer
        /// <summary>
        /// Builds the initial empty drawing document and places its element toolstrip and viewer
        /// into this control. If NewFile fails, the method returns before Viewer and
        /// propertyControl are assigned.
        /// </summary>
        private void InitSectionViewer()
        {
            this.ViewController = new MainView(EltaVikXY.eViewType.XY_Map);
            ViewController.ToolMainVisible = false;
            this.ViewController.DrawerGotFocus += (drawer, ea) =>
            {
            };

            if (!this.ViewController.NewFile("Inline"))
                return;
            this.Viewer = this.ViewController.ViewControl;//左侧界面
            this.propertyControl = this.ViewController.PropertyControl;//右侧层控制界面


            this.mainContainer.TopToolStripPanel.Controls.Add(this.ViewController.ToolstripElements);
            this.tspMain.Location = new Point(0, 0);
            // Puts the element toolstrip just below tspMain, 2 pixels lower than tspMain's height,
            // so the two strips do not overlap in the top panel.
            this.ViewController.ToolstripElements.Location = new Point(0, this.tspMain.Height + 2);//向下偏移量

            this.splitContainer1.Panel1.Controls.Add(this.Viewer);

            this.ViewController.ViewControl.Dock = DockStyle.Fill;
            // The property panel is not added here; collapsing Panel2 lets the viewer take the
            // full width.
            this.splitContainer1.Panel2Collapsed = true;
        }

        #endregion


        #region File protocol

        /// <summary>
        /// Documents that have never been saved go through SaveAs, which asks for a path. On
        /// success the control's Text takes the document title.
        /// </summary>
        public bool SaveFile()
        {
            if (this.ViewController.IsNewDocument)
                return this.SaveAs();

            if (this.ViewController.SaveFile())
                this.Text = this.ViewController.Text;
            else
                return false;

            return true;
        }

        public bool SaveAs()
        {
            if (this.ViewController.SaveAs())
            {
                this.Text = this.ViewController.Text;
                return true;
            }

            return false;
        }
        public bool SaveTo(string fileNew)
        {
            return this.ViewController.SaveTo(fileNew);
        }


        /// <summary>
        /// Returns true when the caller must abort: the user chose Cancel, or chose Yes and the
        /// save failed. An unmodified document, or no controller at all, returns false without
        /// asking.
        /// </summary>
        public bool CancelClosing()
        {
            if (this.ViewController != null && this.ViewController.IsDocumentModified())
            {
                switch (MessageBox.Show("文件已修改，是否保存？", "保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        return true;
                    case DialogResult.Yes:
                        if (!this.SaveFile())
                            return true;
                        return false;
                    case DialogResult.No:
                        return false;
                }
            }

            return false;
        }


        /// <summary>
        /// Opens a drawing file into a fresh MainView and swaps it in only if OpenFile succeeds; on
        /// failure the current document stays. The new toolstrip and viewer are added before the
        /// old ones are disposed. sectionPtr is zeroed because the new viewer holds no section from
        /// this control. Exceptions go to Trace and are not rethrown, and layout is always resumed
        /// by the finally block.
        /// </summary>
        public void OpenFile(string strFile)
        {
            try
            {
                this.SuspendLayout();

                MainView frmNew = new EltaVik.UCDraw.MainView(EltaVikXY.eViewType.XY_Map);
                frmNew.ToolMainVisible = false;

                if (!frmNew.OpenFile(strFile))
                    return;

                this.Viewer = frmNew.ViewControl;
                this.propertyControl = frmNew.PropertyControl;


                this.mainContainer.TopToolStripPanel.Controls.Remove(this.ViewController.ToolstripElements);
                this.mainContainer.TopToolStripPanel.Controls.Add(frmNew.ToolstripElements);
                this.tspMain.Location = new Point(0, 0);
                frmNew.ToolstripElements.Location = new Point(0, this.tspMain.Height + 2);//向下偏移量

                this.splitContainer1.Panel1.Controls.Clear();
                this.splitContainer1.Panel1.Controls.Add(this.Viewer);

                frmNew.ViewControl.Dock = DockStyle.Fill;

                this.ViewController.ToolstripElements.Dispose();
                this.ViewController.ViewControl.Dispose();
                ViewController = frmNew;
                this.sectionPtr = 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                this.ResumeLayout();
            }

        }

        #endregion

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        /// <summary>
        /// Gives the user a chance to save or cancel before any file dialog appears.
        /// </summary>
        private void tbtnOpenFile_Click(object sender, EventArgs e)
        {
            if (CancelClosing())
                return;

            string strFile = DocHelper.OpenDialog();

            if (strFile == null)
                return;

            OpenFile(strFile);
        }

        /// <summary>
        /// Lets the user choose another SEG-Y file, reads it with the current options and rebuilds
        /// both line lists from its ranges.
        /// </summary>
        private void tsbtnSetSegy_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog
            {
                Filter = "Segy文件|*.segy;*.sgy" + "|" + "所有文件|*.*",
                RestoreDirectory = true,
                Title = "打开Segy文件"
            };

            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            this.Segy=OpenSegyFile(dlg.FileName);
            ResetLineRange();
        }
        /// <summary>
        /// Reads the whole file through a new SegyReader configured with this control's
        /// SegyOptions. progress may be null.
        /// </summary>
        public ISegyFile OpenSegyFile(string segyFileName, IReadingProgress progress = null)
        {
            SegyReader reader = new SegyReader();
            reader.Options = this.SegyOptions;
            return reader.Read(segyFileName, progress);
        }

        private void tbtnParseHeader_Click(object sender, EventArgs e)
        {
            ShowParseDialog();
        }

        /// <summary>
        /// Shows the parse dialog without blocking. When it closes with OK, the line ranges are
        /// read again, because the dialog shares the same options object.
        /// </summary>
        void ShowParseDialog()
        { FormParseHeader frmParse = new FormParseHeader();
            frmParse.Segy = this.Segy;
            frmParse.Options = this.SegyOptions;
            frmParse.Show(this);
            frmParse.FormClosed += new FormClosedEventHandler((frm, close) =>
            {
                if (frmParse.DialogResult == DialogResult.OK)
                {
                    ResetLineRange();
                }
            });
        }
        #region PlayInLine_CrossLine


        /// <summary>
        /// Only moves the checked state; Application_Idle then switches which navigator is enabled.
        /// </summary>
        private void tsbtnInline_Click(object sender, EventArgs e)
        {
            tsbtnInline.Checked = true;
            tsbtnCrossline.Checked = false;
        }

        private void tsbtnCrossline_Click(object sender, EventArgs e)
        {
            tsbtnInline.Checked = false;
            tsbtnCrossline.Checked = true;
        }
        /// <summary>
        /// Keeps focus in the box until its text is one or more digits. An empty box also fails and
        /// holds focus.
        /// </summary>
        private void ttxtInlineNum_Validating(object sender, CancelEventArgs e)
        {
            bool isMatch = Regex.IsMatch(this.ttxtInlineNum.Text, @"^\d+$");
            if (!isMatch)
            {
                e.Cancel = true;//不能移开
            }
        }

        private void ttxtCrosslineNum_Validating(object sender, CancelEventArgs e)
        {
            bool isMatch = Regex.IsMatch(this.ttxtCrosslineNum.Text, @"^\d+$");
            if (!isMatch)
            {
                e.Cancel = true;//不能移开
            }
        }


        private void ttxtInlineNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            postionEdit(sender, e, bdSourceInline);

        }
        private void ttxtCrosslineNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            postionEdit(sender, e, bdSourceCrossline);
        }
        /// <summary>
        /// Shared KeyPress logic for both number boxes. Enter parses the text and moves the binding
        /// to that line's index, which raises PositionChanged and draws the line. A number that is
        /// not in the list, or one too large for int, is swallowed without moving. Backspace passes
        /// through, and every other non-digit key is suppressed. Nothing is filtered while the
        /// binding has no int[] source.
        /// </summary>
        void postionEdit(object sender, KeyPressEventArgs e, BindingSource binding)
        {
            int[] ds = binding.DataSource as int[];
            if (ds == null) return;

            if (e.KeyChar == (char)Keys.Enter)
            {
                string text = ((ToolStripTextBox)sender).Text;
                if (!int.TryParse(text, out int lineNo))
                {
                    e.Handled = true;
                    return;
                }
                int indexExisted1 = Array.IndexOf(ds, lineNo);
                if (indexExisted1 >= 0)
                {
                    binding.Position = indexExisted1;
                }
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
                return;
            }
            else
            {
                if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    e.Handled = true;//只接受数字，其他参数全部拒绝接受
                }
            }

        }

        /// <summary>
        /// Position is −1 when the list is empty, so that case returns before indexing. Otherwise
        /// the box shows the line number, and the section is drawn unless bEnableDraw is lowered.
        /// </summary>
        private void bdSourceInline_PositionChanged(object sender, EventArgs e)
        {

            int[] vs = this.bdSourceInline.DataSource as int[];
            if (vs == null || this.bdSourceInline.Position < 0) return;
            int lineNum = vs[this.bdSourceInline.Position];
            ttxtInlineNum.Text = lineNum.ToString();
            if (bEnableDraw)
                ShowInline(lineNum);
        }


        private void bdSourceCrossline_PositionChanged(object sender, EventArgs e)
        {

            int[] vs = this.bdSourceCrossline.DataSource as int[];
            if (vs == null || this.bdSourceCrossline.Position < 0) return;
            int lineNum = vs[this.bdSourceCrossline.Position];
            ttxtCrosslineNum.Text = lineNum.ToString();
            if (bEnableDraw)
                ShowCrossline(lineNum);
        }

        #endregion


        /// <summary>
        /// Sets the ranges directly instead of reading them from Segy, then fills both lists with
        /// consecutive numbers. Example: inlineMin 5, inlineMax 8 gives {5, 6, 7, 8} and the label
        /// "/8". Equal bounds give one entry. A max one below min gives an empty list, and a max
        /// further below min gives a negative length, so the array allocation throws. Drawing stays
        /// suppressed for the whole rebuild.
        /// </summary>
        public void SetRange(int inlineMin, int inlineMax, int xlineMin, int xlineMax)
        {
            this.inlineMin = inlineMin;
            this.inlineMax = inlineMax;
            this.crosslineMin = xlineMin;
            this.crosslineMax = xlineMax;

            int i = 0;
            bEnableDraw= false;

            int[] dsx = new int[crosslineMax - crosslineMin + 1];
            for (int xl = crosslineMin; xl <= crosslineMax; xl++)
            {
                dsx[i] = crosslineMin + i;
                i++;
            }
            bdSourceCrossline.DataSource = dsx;
            bdnavCrossline.BindingSource = bdSourceCrossline;
            bindingNavigatorCountItem.Text = $"/{crosslineMax}";
            ttxtCrosslineNum.Text = $"{crosslineMin}";

            int[] ds = new int[inlineMax - inlineMin + 1];
            i = 0;
            for (int il = inlineMin; il <= inlineMax; il++)
            {
                ds[i] = inlineMin + i;
                i++;
            }
            bdSourceInline.DataSource = ds;
            bdnavInline.BindingSource = bdSourceInline;
            bindingNavigatorCountItem1.Text = $"/{inlineMax}";
            ttxtInlineNum.Text = $"{inlineMin}";
            bEnableDraw = true;
        }

        /// <summary>
        /// Reads all four bounds into the fields through ref and then rebuilds both lists the same
        /// way SetRange does; the sample count it gets back is not used. Here bEnableDraw is
        /// restored before the inline list is bound, so if binding raises PositionChanged, the
        /// inline handler is free to draw. The method ends in inline mode.
        /// </summary>
        void ResetLineRange()
        {
            int sampleCount = 0;
            this.Segy.GetLineRange(ref inlineMin, ref inlineMax,
            ref crosslineMin, ref crosslineMax, ref sampleCount);

            //从小线号到大线号（每次增加1）

            int i = 0;
            bEnableDraw = false;
            int[] dsx = new int[crosslineMax - crosslineMin + 1];
            for (int xl = crosslineMin; xl <= crosslineMax; xl++)
            {
                dsx[i] = crosslineMin + i;
                i++;
            }
            bdSourceCrossline.DataSource = dsx;
            bdnavCrossline.BindingSource = bdSourceCrossline;
            bindingNavigatorCountItem.Text = $"/{crosslineMax}";
            ttxtCrosslineNum.Text = $"{crosslineMin}";
            bEnableDraw = true;

            int[] ds = new int[inlineMax - inlineMin + 1];
            i = 0;

            for (int il = inlineMin; il <= inlineMax; il++)
            {
                ds[i] = inlineMin + i;
                i++;
            }
            bdSourceInline.DataSource = ds;
            bdnavInline.BindingSource = bdSourceInline;
            bindingNavigatorCountItem1.Text = $"/{inlineMax}";
            ttxtInlineNum.Text = $"{inlineMin}";

            tsbtnInline.Checked=true;
            tsbtnCrossline.Checked = false;
        }

        /// <summary>
        /// Collects, in file order, the traces whose crossline number equals lineNum. An inline
        /// number is recorded only when it differs from the previous matching trace, so consecutive
        /// repeats collapse. Nothing is drawn when no trace matches.
        /// </summary>
        private void ShowCrossline(int lineNum)
        {
            //获取数据并显示
            SectionType = 2;

            List<int> lstInlineNum = new List<int>();
            List<int> lstXlineNum = new List<int>();

            int inline_num = -1;
            int track_num = Segy.Traces.Count;

            List<int> lstIndex = new List<int>();
            for (int i = 0; i < track_num; i++)
            {
                if (Segy.Traces[i].Header.CrosslineNumber == lineNum)
                {
                    lstIndex.Add(i);
                    if (inline_num != Segy.Traces[i].Header.InlineNumber)
                    {
                        inline_num = Segy.Traces[i].Header.InlineNumber;
                        lstInlineNum.Add(inline_num);
                    }
                }
            }
            if (lstIndex.Count == 0)
                return;
            // Fills a list of the same length with lineNum, so DrawAxis can index both lists in
            // parallel to label each column.
            for (int i = 0; i < lstInlineNum.Count; i++)
            {
                lstXlineNum.Add(lineNum);
            }
            // The first matching trace's delay sets the top of the section. Depth grows downward
            // as negative Y, so a delay of 150 puts the top at −150.
            int offsetY1 = -Segy.Traces[lstIndex[0]].Header.Delay;

            DrawerSeismicSection section = new DrawerSeismicSection();

            section.Base.TraceCount = lstIndex.Count;
            section.Base.SampleCount = (int)Segy.Header.SampleNumber;
            section.Base.SampleStep = Segy.Header.SampleInteral;
            section.Base.FormatCode = (int)Segy.Header.SampleFormat;
            // IsLittleEndian must hold a value here, because .Value on an empty nullable throws.
            section.Base.IsPC = SegyOptions.IsLittleEndian.Value ? 1 : 0;
            section.Coordinate.Y = offsetY1;

            // The depth passed to DrawAxis is (samples − 1) × interval × 0.001. Example: 1001
            // samples at 2000 give 1000 × 2000 × 0.001 = 2000.
            DrawAxis(0, offsetY1, lstInlineNum, lstXlineNum, ((Segy.Header.SampleNumber - 1) * Segy.Header.SampleInteral) * 0.001);

            //构造剖面对应的图元
            DrawerElementProperty prop = new DrawerElementProperty();
            prop.Element = section;

            var xmlSection = DrawerElementHelp.Serialize(prop);//序列化 绘图元素模型

            // Packs samples trace by trace: trace i, sample j goes to i × nSampleCount + j. With 4
            // samples per trace, trace 1 sample 2 lands at index 6.
            float[] samples = new float[section.Base.SampleCount * section.Base.TraceCount];
            int nTraceCount = section.Base.TraceCount;
            int nSampleCount = section.Base.SampleCount;

            for (int i = 0; i < nTraceCount; i++)
            {
                for (int j = 0; j < nSampleCount; j++)
                {
                    samples[i * nSampleCount + j] = Segy.Traces[lstIndex[i]].Values[j];
                }
            }
            //显示剖面
            if (sectionPtr > 0)
            {
                Viewer.DeleteSeismicSection(sectionPtr);

                sectionPtr = Viewer.AddSeismicSection(xmlSection, samples);
                ShowSectionEvent?.Invoke(SectionType, lineNum);

                Viewer.Redraw();
            }
            else
            {
                sectionPtr = Viewer.AddSeismicSection(xmlSection, samples);
                ShowSectionEvent?.Invoke(SectionType, lineNum);

                Viewer.ViewAll();
            }
            SectionNum = lineNum;
        }

        /// <summary>
        /// Mirror of ShowCrossline for one inline: it filters on inline number, collapses
        /// consecutive repeated crossline numbers, and also records the first matching trace's
        /// inline and crossline numbers in startInline and startXline.
        /// </summary>
        private void ShowInline(int inlineNum)
        {
            this.SectionType = 1;
            List<int> lstInlineNum = new List<int>();
            List<int> lstXlineNum = new List<int>();
            int xline_num = -1;
            int track_num = Segy.Traces.Count;
            List<int> lstIndex = new List<int>();
            for (int i = 0; i < track_num; i++)
            {
                if (Segy.Traces[i].Header.InlineNumber == inlineNum)
                {
                    lstIndex.Add(i);
                    if (xline_num != Segy.Traces[i].Header.CrosslineNumber)
                    {
                        xline_num = Segy.Traces[i].Header.CrosslineNumber;
                        lstXlineNum.Add(xline_num);
                    }
                }

            }
            if (lstIndex.Count == 0)
                return;
            for (int i = 0; i < lstXlineNum.Count; i++)
            {
                lstInlineNum.Add(inlineNum);
            }

            int offsetY1 = -Segy.Traces[lstIndex[0]].Header.Delay;
            startInline = Segy.Traces[lstIndex[0]].Header.InlineNumber;
            startXline =Segy.Traces[lstIndex[0]].Header.CrosslineNumber;

            DrawerSeismicSection section = new DrawerSeismicSection();

            section.Base.TraceCount = lstIndex.Count;
            section.Base.SampleCount = (int)Segy.Header.SampleNumber;
            section.Base.SampleStep = Segy.Header.SampleInteral;
            section.Base.FormatCode = (int)Segy.Header.SampleFormat;
            section.Base.IsPC = SegyOptions.IsLittleEndian.Value ? 1 : 0;
            section.Coordinate.Y = offsetY1;


            DrawAxis(0, offsetY1, lstInlineNum, lstXlineNum, ((Segy.Header.SampleNumber - 1) * Segy.Header.SampleInteral) * 0.001);

            //构造剖面对应的图元
            DrawerElementProperty prop = new DrawerElementProperty();
            prop.Element = section;

            var xmlSection = DrawerElementHelp.Serialize(prop);//序列化 绘图元素模型

            float[] samples = new float[section.Base.SampleCount * section.Base.TraceCount];
            int nTraceCount = section.Base.TraceCount;
            int nSampleCount = section.Base.SampleCount;

            for (int i = 0; i < nTraceCount; i++)
            {
                for (int j = 0; j < nSampleCount; j++)
                {
                    samples[i * nSampleCount + j] = Segy.Traces[lstIndex[i]].Values[j];
                    
                }
            }
            //显示剖面
            if (sectionPtr > 0)
            {
                Viewer.DeleteSeismicSection(sectionPtr);
                sectionPtr = Viewer.AddSeismicSection(xmlSection, samples);
            
                ShowSectionEvent?.Invoke(SectionType, inlineNum);

                Viewer.Redraw();
            }
            else
            {
                sectionPtr = Viewer.AddSeismicSection(xmlSection, samples);
                ShowSectionEvent?.Invoke(SectionType, inlineNum);
                Viewer.ViewAll();
            }
            SectionNum = inlineNum;
        }
        /// <summary>
        /// Rebuilds the axis, tick, label and dashed-grid layers under the 坐标 names for the current
        /// section. X runs 10 units per line number and Y runs from offsetY down to offsetY −
        /// deepth. The old layers are deleted first, so repeated calls do not stack grids.
        /// lstInlineNum and lstXlineNum must have equal length, because the loop below indexes both
        /// by the same i.
        /// </summary>
        private void DrawAxis(int offsetX, int offsetY,
 List<int> lstInlineNum, List<int> lstXlineNum, double deepth)
        {

            this.Viewer.DeleteLayer(new List<string>() { "坐标" }, false);
            this.Viewer.DeleteLayer(new List<string>() { "坐标\\Axis" }, false);
            this.Viewer.DeleteLayer(new List<string>() { "坐标\\Scale" }, false);
            this.Viewer.DeleteLayer(new List<string>() { "坐标\\ScaleX" }, false);
            this.Viewer.DeleteLayer(new List<string>() { "坐标\\ScaleY" }, false);
            this.Viewer.DeleteLayer(new List<string>() { "坐标\\Grid" }, false);

            string layerName = string.Empty;
            string curveName = string.Empty;

            double axisY = offsetY - deepth;
            // The right edge depends only on the number of columns. 51 columns give 0 + 50 × 10 =
            // 500.
            double rightX = offsetX + (lstInlineNum.Count - 1) * 10;

            //绘制网格线
            List<PointD> ptCurve = new List<PointD>();

            ptCurve.Clear();
            layerName = "坐标\\Grid";
            //绘制Y轴坐标刻度
            List<DrawerPoint> points = new List<DrawerPoint>();

            const int unit = 100;

            double axisYTemp = offsetY;
            // Starts at the multiple of 100 at or below the top. offsetY 0 gives 0, while offsetY
            // −150 gives floor(−1.5) = −2, so the first line is at −200.
            int unitNum = (int)Math.Floor(axisYTemp / unit);

            // Draws a grid line, a 5-unit tick to the left of the axis and a label point for each
            // multiple of 100 strictly above the bottom. With top 0 and bottom −2000 this covers
            // 0, −100, …, −1900, then stops at unitNum −20.
            while (unitNum * unit > axisY)
            {
                double val = unitNum * unit;
                ptCurve.Add(new PointD(offsetX, val));
                ptCurve.Add(new PointD(rightX, val));
                AddDrawCurve(layerName, $"{val}", ptCurve);
                ptCurve.Clear();

                ptCurve.Add(new PointD(offsetX - 5, val));
                ptCurve.Add(new PointD(offsetX, val));
                AddDrawCurve("坐标\\Scale", $"{val}", ptCurve);
                ptCurve.Clear();


                DrawerPoint point = new DrawerPoint();
                point.X = offsetX;
                point.Y = val;
                point.Name = $"{val}";

                points.Add(point);
                unitNum--;
            }
            ptCurve.Clear();

            // Closes the grid at the exact bottom depth, which need not be a multiple of 100. The
            // line's name is the last multiple reached by the loop; in the example above both are
            // −2000.
            ptCurve.Add(new PointD(offsetX, axisY));
            ptCurve.Add(new PointD(rightX, axisY));
            AddDrawCurve(layerName, $"{unitNum * unit}", ptCurve);
            ptCurve.Clear();


            ptCurve.Add(new PointD(offsetX - 5, axisY));
            ptCurve.Add(new PointD(offsetX, axisY));
            AddDrawCurve("坐标\\Scale", $"{unitNum * unit}", ptCurve);



            DrawerPoint point1 = new DrawerPoint();
            point1.X = offsetX;
            point1.Y = (double)unitNum * unit;
            point1.Name = $"{unitNum * unit}";
            points.Add(point1);

            layerName = "坐标\\ScaleY";
            this.Viewer.AddDrawPoints(layerName, points);
            //字体参数
            DrawerPointStyle Style = new DrawerPointStyle();
            Style.SymbolSize = new SizeF(0f, 0f);
            PointText text = new PointText();
            text.Height = 12;
            text.Width = text.Height * 0.4;
            text.DeltY = 0;
            // A negative DeltX places the depth labels to the left of the Y axis. The zero symbol
            // size shows only the text.
            text.DeltX = -6;
            text.Style = 17;
            Style.Text = text;

            Style.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

            this.Viewer.SetLayerHowtoViewPoint(layerName, Style.SerialXml(), true);


            layerName = "坐标\\Grid";
            //Grid虚线属性
            CurveProperty property = new CurveProperty();
            property.VirtureValues = "4 4";
            property.LineColor = System.Drawing.Color.FromArgb(127, 127, 127);



            this.Viewer.CreateLayerCurveStyle(layerName, property.StyleType, property.SerialXml());



            //绘制XY轴描述文字
            layerName = "坐标\\Scale";

            List<DrawerPoint> points1 = new List<DrawerPoint>();
            DrawerPoint x1 = new DrawerPoint();
            // Row captions sit 30 units left of the axis: "Xline" beside the crossline-number row
            // at offsetY and "Inline" beside the inline-number row 8 units lower.
            x1.X = offsetX - 30;
            x1.Y = offsetY;
            x1.Name = "Xline";
            points1.Add(x1);


            var x2 = new DrawerPoint();
            x2.X = offsetX - 30;
            x2.Y = offsetY + 8;
            x2.Name = "Inline";
            points1.Add(x2);


            //绘制X轴坐标

            ptCurve.Clear();

            double offsetXTemp = 0;
            // Column positions follow the varying line number rather than the column index.
            // Crosslines 100, 101 and 105 fall at X 0, 10 and 50, and AxisX joins those points.
            for (int i = 0; i < lstInlineNum.Count; i++)
            {
                if (SectionType == 2)
                {
                    offsetXTemp = offsetX + ((lstInlineNum[i] - lstInlineNum[0])) * 10;
                }
                else
                {
                    offsetXTemp = offsetX + ((lstXlineNum[i] - lstXlineNum[0])) * 10;
                }

                ptCurve.Add(new PointD(offsetXTemp, offsetY));
                // Only every tenth column and the last one get a tick and the two-row label. With
                // 25 columns, labels appear at indices 0, 10, 20 and 24.
                if (i % 10 == 0 || i == lstInlineNum.Count - 1)
                {
                    List<PointD> ptCurveTemp = new List<PointD>();
                    ptCurveTemp.Add(new PointD(offsetXTemp, offsetY + 5));
                    ptCurveTemp.Add(new PointD(offsetXTemp, offsetY));
                    AddDrawCurve(layerName, $"X{i}", ptCurveTemp);


                    DrawerPoint x = new DrawerPoint();
                    x.X = offsetXTemp;
                    x.Y = offsetY;
                    x.Name = lstXlineNum[i].ToString();
                    points1.Add(x);


                    var y1 = new DrawerPoint();
                    y1.X = offsetXTemp;
                    y1.Y = offsetY + 8;
                    y1.Name = lstInlineNum[i].ToString();
                    points1.Add(y1);
                }
            }

            layerName = "坐标\\Axis";
            //画X轴
            curveName = "AxisX";
            this.AddDrawCurve(layerName, curveName, ptCurve);


            layerName = "坐标\\ScaleX";
            this.Viewer.AddDrawPoints(layerName, points1);


            //字体参数
            DrawerPointStyle Style1 = new DrawerPointStyle();
            Style1.SymbolSize = new SizeF(0f, 0f);
            PointText text1 = new PointText();
            text1.Height = 12;
            text1.Width = text1.Height * 0.4;
            text1.DeltY = 4;
            text1.Style = 10;
            Style1.Text = text1;
            Style1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);



            this.Viewer.SetLayerHowtoViewPoint(layerName, Style1.SerialXml(), true);


            layerName = "坐标\\Axis";

            ptCurve.Clear();
            ptCurve.Add(new PointD(offsetX, offsetY));
            ptCurve.Add(new PointD(offsetX, axisY));
            //画Y轴
            curveName = "AxisY";
            this.AddDrawCurve(layerName, curveName, ptCurve);


            //建图层，将上述的对象加到该图层中，方便对图层统一设置（不显示还是显示，显示的样式）
            LayerStatus layerStatus = LayerStatus.layerStatus_MemoryVisible | LayerStatus.layerStatus_EditorVisible | LayerStatus.layerStatus_FileVisible;

            // Makes all six axis layers visible in memory, in the editor and in the file, so they
            // can be shown, hidden or styled together.
            this.Viewer.SetLayerState("坐标", layerStatus);
            this.Viewer.SetLayerState("坐标\\Axis", layerStatus);
            this.Viewer.SetLayerState("坐标\\Scale", layerStatus);
            this.Viewer.SetLayerState("坐标\\ScaleX", layerStatus);
            this.Viewer.SetLayerState("坐标\\ScaleY", layerStatus);
            this.Viewer.SetLayerState("坐标\\Grid", layerStatus);
        }
        /// <summary>
        /// Removes the static Idle subscription before the normal designer disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Application.Idle -= Application_Idle;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Studios
        /// <summary>
        /// Container that owns the binding navigators and binding sources, so disposing it releases
        /// them with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripContainer mainContainer;
        /// <summary>
        /// Each navigator has its mode button as its first item and a text box in place of the
        /// built-in position item. The code sets the count label text itself.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bdnavCrossline;
        private System.Windows.Forms.ToolStripButton tsbtnCrossline;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox ttxtCrosslineNum;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.BindingNavigator bdnavInline;
        private System.Windows.Forms.ToolStripButton tsbtnInline;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator3;
        private System.Windows.Forms.ToolStripTextBox ttxtInlineNum;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator4;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator5;
        private System.Windows.Forms.ToolStrip tspMain;
        private System.Windows.Forms.ToolStripButton tbtnOpenFile;
        private System.Windows.Forms.ToolStripButton tbtnParseHeader;
        /// <summary>
        /// Each binding source holds an int[] of line numbers. Its Position is the index into that
        /// array, and PositionChanged drives the drawing.
        /// </summary>
        private System.Windows.Forms.BindingSource bdSourceInline;
        private System.Windows.Forms.BindingSource bdSourceCrossline;
        private System.Windows.Forms.ToolStripButton btnTest;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnSetSegy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Stacks three strips in the top panel: crossline navigator at y 0, inline navigator at 25
        /// and tspMain at 50. CountItem and PositionItem are set to null, so the navigators do not
        /// overwrite the custom label and box. The number boxes start disabled until
        /// Application_Idle enables the active navigator. The inline mode button starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSectionViewer));
            this.mainContainer = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tspMain = new System.Windows.Forms.ToolStrip();
            this.tbtnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSetSegy = new System.Windows.Forms.ToolStripButton();
            this.tbtnParseHeader = new System.Windows.Forms.ToolStripButton();
            this.btnTest = new System.Windows.Forms.ToolStripButton();
            this.bdnavInline = new System.Windows.Forms.BindingNavigator(this.components);
            this.tsbtnInline = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ttxtInlineNum = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorCountItem1 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.bdnavCrossline = new System.Windows.Forms.BindingNavigator(this.components);
            this.tsbtnCrossline = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ttxtCrosslineNum = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bdSourceInline = new System.Windows.Forms.BindingSource(this.components);
            this.bdSourceCrossline = new System.Windows.Forms.BindingSource(this.components);
            this.mainContainer.ContentPanel.SuspendLayout();
            this.mainContainer.TopToolStripPanel.SuspendLayout();
            this.mainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.tspMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdnavInline)).BeginInit();
            this.bdnavInline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdnavCrossline)).BeginInit();
            this.bdnavCrossline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdSourceInline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdSourceCrossline)).BeginInit();
            this.SuspendLayout();
            // 
            // mainContainer
            // 
            // 
            // mainContainer.ContentPanel
            // 
            this.mainContainer.ContentPanel.Controls.Add(this.splitContainer1);
            this.mainContainer.ContentPanel.Size = new System.Drawing.Size(950, 378);
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.Size = new System.Drawing.Size(950, 453);
            this.mainContainer.TabIndex = 4;
            this.mainContainer.Text = "toolStripContainer1";
            // 
            // mainContainer.TopToolStripPanel
            // 
            this.mainContainer.TopToolStripPanel.Controls.Add(this.tspMain);
            this.mainContainer.TopToolStripPanel.Controls.Add(this.bdnavInline);
            this.mainContainer.TopToolStripPanel.Controls.Add(this.bdnavCrossline);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(950, 378);
            this.splitContainer1.SplitterDistance = 740;
            this.splitContainer1.TabIndex = 0;
            // 
            // tspMain
            // 
            this.tspMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tspMain.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.tspMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnOpenFile,
            this.tsbtnSave,
            this.toolStripSeparator1,
            this.tsbtnSetSegy,
            this.tbtnParseHeader,
            this.btnTest});
            this.tspMain.Location = new System.Drawing.Point(3, 50);
            this.tspMain.Name = "tspMain";
            this.tspMain.Size = new System.Drawing.Size(163, 25);
            this.tspMain.TabIndex = 0;
            this.tspMain.Text = "toolStrip1";
            // 
            // tbtnOpenFile
            // 
            this.tbtnOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnOpenFile.Image = global::EltaVik.BrisaVel.Properties.Resources.Open_16x16;
            this.tbtnOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnOpenFile.Name = "tbtnOpenFile";
            this.tbtnOpenFile.Size = new System.Drawing.Size(23, 22);
            this.tbtnOpenFile.Text = "toolStripButton1";
            this.tbtnOpenFile.Click += new System.EventHandler(this.tbtnOpenFile_Click);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = global::EltaVik.BrisaVel.Properties.Resources.Save_16x16;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSave.Text = "保存";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSetSegy
            // 
            this.tsbtnSetSegy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSetSegy.Image = global::EltaVik.BrisaVel.Properties.Resources.地震数据;
            this.tsbtnSetSegy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSetSegy.Name = "tsbtnSetSegy";
            this.tsbtnSetSegy.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSetSegy.Text = "重新指定Segy";
            this.tsbtnSetSegy.Click += new System.EventHandler(this.tsbtnSetSegy_Click);
            // 
            // tbtnParseHeader
            // 
            this.tbtnParseHeader.Image = global::EltaVik.BrisaVel.Properties.Resources.Technology_16x16;
            this.tbtnParseHeader.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnParseHeader.Name = "tbtnParseHeader";
            this.tbtnParseHeader.Size = new System.Drawing.Size(76, 22);
            this.tbtnParseHeader.Text = "格式分析";
            this.tbtnParseHeader.Click += new System.EventHandler(this.tbtnParseHeader_Click);
            // 
            // btnTest
            // 
            this.btnTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTest.Image = ((System.Drawing.Image)(resources.GetObject("btnTest.Image")));
            this.btnTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(23, 22);
            this.btnTest.Text = "toolStripButton1";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // bdnavInline
            // 
            this.bdnavInline.AddNewItem = null;
            this.bdnavInline.CountItem = null;
            this.bdnavInline.DeleteItem = null;
            this.bdnavInline.Dock = System.Windows.Forms.DockStyle.None;
            this.bdnavInline.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.bdnavInline.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnInline,
            this.bindingNavigatorMoveFirstItem1,
            this.bindingNavigatorMovePreviousItem1,
            this.bindingNavigatorSeparator3,
            this.ttxtInlineNum,
            this.bindingNavigatorCountItem1,
            this.bindingNavigatorSeparator4,
            this.bindingNavigatorMoveNextItem1,
            this.bindingNavigatorMoveLastItem1,
            this.bindingNavigatorSeparator5});
            this.bdnavInline.Location = new System.Drawing.Point(3, 25);
            this.bdnavInline.MoveFirstItem = this.bindingNavigatorMoveFirstItem1;
            this.bdnavInline.MoveLastItem = this.bindingNavigatorMoveLastItem1;
            this.bdnavInline.MoveNextItem = this.bindingNavigatorMoveNextItem1;
            this.bdnavInline.MovePreviousItem = this.bindingNavigatorMovePreviousItem1;
            this.bdnavInline.Name = "bdnavInline";
            this.bdnavInline.PositionItem = null;
            this.bdnavInline.Size = new System.Drawing.Size(253, 25);
            this.bdnavInline.TabIndex = 2;
            // 
            // tsbtnInline
            // 
            this.tsbtnInline.Checked = true;
            this.tsbtnInline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtnInline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnInline.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.tsbtnInline.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnInline.Image")));
            this.tsbtnInline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnInline.Name = "tsbtnInline";
            this.tsbtnInline.Size = new System.Drawing.Size(47, 22);
            this.tsbtnInline.Text = "Inline";
            this.tsbtnInline.Click += new System.EventHandler(this.tsbtnInline_Click);
            // 
            // bindingNavigatorMoveFirstItem1
            // 
            this.bindingNavigatorMoveFirstItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem1.Image")));
            this.bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
            this.bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem1.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem1
            // 
            this.bindingNavigatorMovePreviousItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem1.Image")));
            this.bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            this.bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem1.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator3
            // 
            this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ttxtInlineNum
            // 
            this.ttxtInlineNum.AutoSize = false;
            this.ttxtInlineNum.Enabled = false;
            this.ttxtInlineNum.Name = "ttxtInlineNum";
            this.ttxtInlineNum.Size = new System.Drawing.Size(50, 23);
            this.ttxtInlineNum.Text = "0";
            // 
            // bindingNavigatorCountItem1
            // 
            this.bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            this.bindingNavigatorCountItem1.Size = new System.Drawing.Size(32, 22);
            this.bindingNavigatorCountItem1.Text = "/ {0}";
            this.bindingNavigatorCountItem1.ToolTipText = "总项数";
            // 
            // bindingNavigatorSeparator4
            // 
            this.bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
            this.bindingNavigatorSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            this.bindingNavigatorMoveNextItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem1.Image")));
            this.bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            this.bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem1.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            this.bindingNavigatorMoveLastItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem1.Image")));
            this.bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            this.bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem1.Text = "移到最后一条记录";
            // 
            // bindingNavigatorSeparator5
            // 
            this.bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
            this.bindingNavigatorSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // bdnavCrossline
            // 
            this.bdnavCrossline.AddNewItem = null;
            this.bdnavCrossline.CountItem = null;
            this.bdnavCrossline.DeleteItem = null;
            this.bdnavCrossline.Dock = System.Windows.Forms.DockStyle.None;
            this.bdnavCrossline.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.bdnavCrossline.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCrossline,
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.ttxtCrosslineNum,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.bdnavCrossline.Location = new System.Drawing.Point(3, 0);
            this.bdnavCrossline.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bdnavCrossline.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bdnavCrossline.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bdnavCrossline.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bdnavCrossline.Name = "bdnavCrossline";
            this.bdnavCrossline.PositionItem = null;
            this.bdnavCrossline.Size = new System.Drawing.Size(268, 25);
            this.bdnavCrossline.TabIndex = 1;
            // 
            // tsbtnCrossline
            // 
            this.tsbtnCrossline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnCrossline.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.tsbtnCrossline.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCrossline.Image")));
            this.tsbtnCrossline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCrossline.Name = "tsbtnCrossline";
            this.tsbtnCrossline.Size = new System.Drawing.Size(68, 22);
            this.tsbtnCrossline.Text = "Crossline";
            this.tsbtnCrossline.Click += new System.EventHandler(this.tsbtnCrossline_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // ttxtCrosslineNum
            // 
            this.ttxtCrosslineNum.AutoSize = false;
            this.ttxtCrosslineNum.Enabled = false;
            this.ttxtCrosslineNum.Name = "ttxtCrosslineNum";
            this.ttxtCrosslineNum.Size = new System.Drawing.Size(50, 23);
            this.ttxtCrosslineNum.Text = "0";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(32, 22);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // bdSourceInline
            // 
            this.bdSourceInline.PositionChanged += new System.EventHandler(this.bdSourceInline_PositionChanged);
            // 
            // bdSourceCrossline
            // 
            this.bdSourceCrossline.PositionChanged += new System.EventHandler(this.bdSourceCrossline_PositionChanged);
            // 
            // UCSectionViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainContainer);
            this.Name = "UCSectionViewer";
            this.Size = new System.Drawing.Size(950, 453);
            this.Load += new System.EventHandler(this.UCSectionViewer_Load);
            this.mainContainer.ContentPanel.ResumeLayout(false);
            this.mainContainer.TopToolStripPanel.ResumeLayout(false);
            this.mainContainer.TopToolStripPanel.PerformLayout();
            this.mainContainer.ResumeLayout(false);
            this.mainContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tspMain.ResumeLayout(false);
            this.tspMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdnavInline)).EndInit();
            this.bdnavInline.ResumeLayout(false);
            this.bdnavInline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdnavCrossline)).EndInit();
            this.bdnavCrossline.ResumeLayout(false);
            this.bdnavCrossline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdSourceInline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdSourceCrossline)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
