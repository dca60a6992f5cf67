/*
 * Shows the binary file header or one trace header of a SEG-Y file as a grid of byte range, value
 * and description, and lets the user choose which trace header field holds the inline and
 * crossline numbers. The constructor only builds the two field schemas and the shared table, so
 * the caller can assign Segy and Options after construction but before the form loads. Load binds
 * the navigator to trace indices and shows the file header. The idle handler enables trace
 * navigation and the set buttons only while the trace header view is checked. Choosing a field
 * writes its offset into Options, recomputes the line ranges and marks the form changed, so
 * closing then reports OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Unplugged.Segy;

namespace EltaVik.BrisaVel
{
    public partial class FormParseHeader : Form
    {
        #region 成员变量
        /// <summary>
        /// One table serves both views: InitTable binds it to the grid once, and each parse clears
        /// and refills its rows, so the grid's three columns never change.
        /// </summary>
        private DataTable dtInfor;
        private ToolStrip toolStrip1;
        private ToolStripButton tbtnSetCrossLine;
        private ToolStripButton tsbtnShowComment;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tlblInline;
        private ToolStripLabel tlblCrossline;
        private DataGridView dgvData;
        private BindingNavigator bdNavTrace;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ContextMenuStrip ctmPositionSet;
        private ToolStripMenuItem tsmiSetInline;
        private ToolStripMenuItem tsmiSetCrossline;
        private ToolStripButton tbtnOK;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tbtnShowFileHeader;
        private BindingSource bdSourceTraceHeader;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbtnShowTraceHeader;
        private ToolStripButton tbtnSetInline;
        private ToolStripLabel tlblInlineLocation;
        private ToolStripLabel tlblCrosslinePosition;

        /// <summary>
        /// Set only by the two Set handlers; FormClosing turns it into an OK dialog result.
        /// </summary>
        private bool isChanged = false;
        /// <summary>
        /// These four range values are filled through ref by GetLineRange in ShowFileHeader and in
        /// both Set handlers, and are shown in tlblInline and tlblCrossline.
        /// </summary>
        private int inlineMin = 0;    //线号最小值
        private int inlineMax = 0;    //线号最大值
        private int crosslineMin = 0;    //点号最小值
        private int crosslineMax = 0;    //点号最大值
        /// <summary>
        /// Built once in the constructor. Each parse writes the values it reads into these same row
        /// objects, so they hold whatever was shown last.
        /// </summary>
        private List<HeadRow> HeaderSchemaRows = null;  //文件头中所有区域
        /// <summary>
        /// A trace header's grid rows are added in this list's order and sorting is disabled, so a
        /// grid row index is also an index into this list. The Set handlers rely on that.
        /// </summary>
        private List<HeadRow> TraceSchemaRows = null;//道头中所有区域
        #endregion
        #region 属性
        public ISegyFile Segy { get; set; }   //当前读取的SEG-Y文件
        /// <summary>
        /// Holds the zero-based trace header byte offsets of the inline and crossline numbers. The
        /// labels show them one-based, and the Set handlers overwrite them on this instance.
        /// </summary>
        public ISegyOptions Options { get; set; }
        #endregion
        #region 构造
        public FormParseHeader()
        {
            // The designer controls must exist before InitTable binds the grid. None of these
            // calls touch Segy or Options.
            InitializeComponent();
            CreateFileSchema();
            CreateTraceSchema();
            InitTable();
        }
        #endregion
        #region 窗体控件事件
        //窗体加载
        private void FormParseHeader_Load(object sender, EventArgs e)
        {
            // The binding is built before the file header is shown. The idle subscription made
            // here is removed again in Dispose.
            InitTraceBinding();
            ShowFileHeader();
            Application.Idle += Application_Idle;
        }
        // 保存修改并关闭
        private void tbtnOK_Click(object sender, EventArgs e)
        {
            // Reports OK whether or not a location was changed.
            DialogResult = DialogResult.OK;
            Close();
        }
        //显示文件头
        private void tbtnShowFileHeader_Click(object sender, EventArgs e)
        {
            // Without a file there is nothing to parse, and the toggle states are left as they
            // were.
            if (Segy == null) return;
            ShowFileHeader();
            tbtnShowFileHeader.Checked = true;
            tsbtnShowTraceHeader.Checked = false;
        }
        //显示文件备注信息
        private void tsbtnShowComment_Click(object sender, EventArgs e)
        {
            // Shows the header's text in a message box owned by this form.
            MessageBox.Show(this, Segy.Header.Text, "文件描述");
        }
        //显示道头
        private void tsbtnShowTraceHeader_Click(object sender, EventArgs e)
        {
            if (Segy == null) return;
            // Current is null when the binding has no items, for example for a file with zero
            // traces.
            if (bdSourceTraceHeader.Current == null) return;
            // Current is a boxed element of the index array built in InitTraceBinding, so the cast
            // yields the trace index directly.
            ParseTraceHeader(Segy.Traces[(int)bdSourceTraceHeader.Current].Header, dtInfor);
            // The two buttons act as exclusive view toggles. Application_Idle reads
            // tsbtnShowTraceHeader.Checked to enable the trace-only controls.
            tbtnShowFileHeader.Checked = false;
            tsbtnShowTraceHeader.Checked = true;
        }
        //设为Inline
        private void tbtnSetInline_Click(object sender, EventArgs e)
        {
            // The toolbar buttons and the context menu share one handler, so both act on the
            // grid's selected row.
            tsmiSetInline_Click(sender, e);
        }
        //设为Crossline
        private void tbtnSetCrossLine_Click(object sender, EventArgs e)
        {
            tsmiSetCrossline_Click(sender, e);
        }
        #endregion
        #region 成员函数
        // 初始化序列化
        private void InitTraceBinding()
        {
            if (Segy == null) return;
            int tracesCount = Segy.Traces.Count;
            // This identity array makes the navigator position equal the trace index. For 3 traces
            // it holds {0,1,2}, and moving to the second record makes Current 1.
            int[] indices = new int[tracesCount];
            for (int i = 0; i < tracesCount; i++)
            {
                indices[i] = i;
            }

            bdSourceTraceHeader.DataSource = indices;
            bdNavTrace.BindingSource = bdSourceTraceHeader;

            // Shows a one-based range that assumes a four-byte field, so an offset of 188 displays
            // as "Inline:189-192". Options must be set whenever Segy is.
            tlblInlineLocation.Text = $"Inline:{Options.TraceHeaderLocationForInlineNumber + 1:000}-{Options.TraceHeaderLocationForInlineNumber + 4:000}";
            tlblCrosslinePosition.Text = $"Crossline:{Options.TraceHeaderLocationForCrosslineNumber + 1:000}-{Options.TraceHeaderLocationForCrosslineNumber + 4:000}";
        }
        //初始化datatable
        private void InitTable()
        {
            dtInfor = new DataTable();
            dtInfor.Columns.Add("字节位置", typeof(string));
            dtInfor.Columns.Add("数据", typeof(string));
            dtInfor.Columns.Add("描述", typeof(string));
            dgvData.DataSource = dtInfor;
            // Sorting stays off because the Set handlers map a grid row index straight to a
            // TraceSchemaRows index. A sorted grid would break that mapping.
            for (int i = 0; i < dgvData.Columns.Count; i++)
            {
                dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        // 解析文件头
        private void ShowFileHeader()
        {
            if (Segy == null) return;
            ParseFileHeader(Segy.Header, dtInfor);

            // GetLineRange fills step through ref, but this method never reads it.
            int step = 0;
            // The ranges are read at the locations in Options, the ones that the location labels
            // show.
            Segy.GetLineRange(ref inlineMin, ref inlineMax, ref crosslineMin, ref crosslineMax, ref step, Options);
            tlblInline.Text = $"Inline:{inlineMin}-{inlineMax}";
            tlblCrossline.Text = $"Crossline:{crosslineMin}-{crosslineMax}";
            // Removing the menu keeps the Set items from acting on file header rows, whose indices
            // do not line up with TraceSchemaRows.
            dgvData.ContextMenuStrip = null;
        }
        //创建道头字段，描述，如果要扩展道头解码，请在此扩展
        private void CreateTraceSchema()
        {
            // Positions are zero-based offsets and the rows are contiguous, running from 0 to 232
            // + 8 = 240 bytes. The Description text is what the grid's third column shows.
            TraceSchemaRows = new List<HeadRow>();
            TraceSchemaRows.Add(new HeadRow(0, 4, "测线中道顺序号", null));
            TraceSchemaRows.Add(new HeadRow(4, 4, "文件中道顺序号――每个文件以道顺序1开始", null));
            TraceSchemaRows.Add(new HeadRow(8, 4, "野外原始记录号。", null));
            TraceSchemaRows.Add(new HeadRow(12, 4, "野外原始记录的道号。", null));
            TraceSchemaRows.Add(new HeadRow(16, 4, "震源点号――在相同有效地表位置多于一个记录时使用。", null));
            TraceSchemaRows.Add(new HeadRow(20, 4, "道集号（即CDP，CMP，CRP等）。", null));
            TraceSchemaRows.Add(new HeadRow(24, 4, "道集的道数――每个道集从道号1开始。", null));
            TraceSchemaRows.Add(new HeadRow(28, 2, "道识别码。", null));
            TraceSchemaRows.Add(new HeadRow(30, 2, "产生该道的垂直叠加道数。", null));
            TraceSchemaRows.Add(new HeadRow(32, 2, "产生该道的水平叠加道数。", null));
            TraceSchemaRows.Add(new HeadRow(34, 2, "数据用途： 1=生产 2=试验。", null));
            TraceSchemaRows.Add(new HeadRow(36, 4, "从震源中心点到检波器组中心的距离（若与炮激发线方向相反取负）。", null));
            TraceSchemaRows.Add(new HeadRow(40, 4, "检波器组高程（所有基准以上高程为正，以下为负）。", null));
            TraceSchemaRows.Add(new HeadRow(44, 4, "震源地表高程。", null));
            TraceSchemaRows.Add(new HeadRow(48, 4, "震源距地表深度（正数）。", null));
            TraceSchemaRows.Add(new HeadRow(52, 4, "检波器组基准高程。", null));
            TraceSchemaRows.Add(new HeadRow(56, 4, "震源基准高程。", null));
            TraceSchemaRows.Add(new HeadRow(60, 4, "震源水深。", null));
            TraceSchemaRows.Add(new HeadRow(64, 4, "检波器组水深。", null));
            TraceSchemaRows.Add(new HeadRow(68, 2, "应用于所有在道头41-68字节给定的真实高程和深度的因子。", null));
            TraceSchemaRows.Add(new HeadRow(70, 2, "应用于所有在道头73-88字节和181-188字节给定的真实坐标值的因子。", null));
            TraceSchemaRows.Add(new HeadRow(72, 4, "震源坐标――X。", null));
            TraceSchemaRows.Add(new HeadRow(76, 4, "震源坐标――Y。", null));
            TraceSchemaRows.Add(new HeadRow(80, 4, "检波器组坐标――X。", null));
            TraceSchemaRows.Add(new HeadRow(84, 4, "检波器组坐标――Y。", null));
            TraceSchemaRows.Add(new HeadRow(88, 2, "坐标单位。", null));
            TraceSchemaRows.Add(new HeadRow(90, 2, "风化层速度。", null));
            TraceSchemaRows.Add(new HeadRow(92, 2, "风化层下速度。", null));
            TraceSchemaRows.Add(new HeadRow(94, 2, "震源处井口时间（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(96, 2, "检波器组处井口时间（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(98, 2, "震源的静校正量（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(100, 2, "检波器组的校正量（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(102, 2, "应用的总静校正量（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(104, 2, "延迟时间A。", null));
            TraceSchemaRows.Add(new HeadRow(106, 2, "延迟时间B。", null));
            TraceSchemaRows.Add(new HeadRow(108, 2, "记录延迟时间。", null));
            TraceSchemaRows.Add(new HeadRow(110, 2, "起始切除时间（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(112, 2, "终止切除时间（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(114, 2, "该道采样点数。", null));
            TraceSchemaRows.Add(new HeadRow(116, 2, "该道采样间隔（微秒）。", null));
            TraceSchemaRows.Add(new HeadRow(118, 2, "野外仪器增益类型。", null));
            TraceSchemaRows.Add(new HeadRow(120, 2, "仪器增益常数（分贝）。", null));
            TraceSchemaRows.Add(new HeadRow(122, 2, "仪器初始增益（分贝）。", null));
            TraceSchemaRows.Add(new HeadRow(124, 2, "相关：1=无 2=有。", null));
            TraceSchemaRows.Add(new HeadRow(126, 2, "起始扫描频率（赫兹）。", null));
            TraceSchemaRows.Add(new HeadRow(128, 2, "终止扫描频率（赫兹）。", null));
            TraceSchemaRows.Add(new HeadRow(130, 2, "扫描长度（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(132, 2, "扫描类型：1=线性 2=抛物线 3=指数 4=其他。", null));
            TraceSchemaRows.Add(new HeadRow(134, 2, "扫描道斜坡起始长度（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(136, 2, "扫描道斜坡终止长度（毫秒）。", null));
            TraceSchemaRows.Add(new HeadRow(138, 2, "斜坡类型：1=线性 2=cos 3=其他。", null));
            TraceSchemaRows.Add(new HeadRow(140, 2, "假频滤波频率（赫兹），若使用。", null));
            TraceSchemaRows.Add(new HeadRow(142, 2, "假频滤波坡度（分贝/倍频程）。", null));
            TraceSchemaRows.Add(new HeadRow(144, 2, "陷波频率（赫兹），若使用。", null));
            TraceSchemaRows.Add(new HeadRow(146, 2, "陷波坡度（分贝/倍频程）。", null));
            TraceSchemaRows.Add(new HeadRow(148, 2, "低截频率（赫兹），若使用。", null));
            TraceSchemaRows.Add(new HeadRow(150, 2, "高截频率（赫兹），若使用。", null));
            TraceSchemaRows.Add(new HeadRow(152, 2, "低截坡度（分贝/倍频程）。", null));
            TraceSchemaRows.Add(new HeadRow(154, 2, "高截坡度（分贝/倍频程）。", null));
            TraceSchemaRows.Add(new HeadRow(156, 2, "数据记录的年。", null));
            TraceSchemaRows.Add(new HeadRow(158, 2, "日（以格林尼治标准时间和通用协调时间为基准的公元日）。", null));
            TraceSchemaRows.Add(new HeadRow(160, 2, "时（24小时制）。", null));
            TraceSchemaRows.Add(new HeadRow(162, 2, "分。", null));
            TraceSchemaRows.Add(new HeadRow(164, 2, "秒。", null));
            TraceSchemaRows.Add(new HeadRow(166, 2, "时间基准码：1=当地\r\n2=格林尼治标准时间\r\n3=其他，应在扩展原文文件头的用户定义文本段解释\r\n4=通用协调时间。", null));
            TraceSchemaRows.Add(new HeadRow(168, 2, "道加权因子――最小有效位数定义为2伏。（N=0，1，…，32767）。", null));
            TraceSchemaRows.Add(new HeadRow(170, 2, "滚动开关位置1的检波器组号。", null));
            TraceSchemaRows.Add(new HeadRow(172, 2, "野外原始记录中道号1的检波器组号。", null));
            TraceSchemaRows.Add(new HeadRow(174, 2, "野外原始记录中最后一道的检波器组号。", null));
            TraceSchemaRows.Add(new HeadRow(176, 2, "间隔大小（滚动时甩掉的总检波器组数）。", null));
            TraceSchemaRows.Add(new HeadRow(178, 2, "相对测线斜坡起始或终止点的移动。1=下(或后),2=上(或前)", null));
            TraceSchemaRows.Add(new HeadRow(180, 4, "该道的道集(CDP)位置X坐标(应用道头71-72字节的因子)。", null));
            TraceSchemaRows.Add(new HeadRow(184, 4, "该道的道集(CDP)位置Y坐标。", null));
            TraceSchemaRows.Add(new HeadRow(188, 4, "对于3-D叠后数据，本字段用来填纵向线号(In-line)。", null));
            TraceSchemaRows.Add(new HeadRow(192, 4, "对于3-D叠后数据，本字段用来填横向线号(Cross-line)。", null));
            TraceSchemaRows.Add(new HeadRow(196, 4, "", null));
            TraceSchemaRows.Add(new HeadRow(200, 2, "应用于道头中197-200字节炮点号的因子，以得到实际数值。", null));
            TraceSchemaRows.Add(new HeadRow(202, 2, "道值测量单位。", null));
            TraceSchemaRows.Add(new HeadRow(204, 6, "转换常数――该倍数用于将数据道采样转换成转换单位（道头211-212字节指定）。", null));
            TraceSchemaRows.Add(new HeadRow(210, 2, "转换单位――经乘以道头205-210字节中的转换常数后的数据道采样测量单位。", null));
            TraceSchemaRows.Add(new HeadRow(212, 2, "设备/道标识――与数据道关联的单位号或设备号。", null));
            TraceSchemaRows.Add(new HeadRow(214, 2, "在道头95-114字节给出的作用于时间的因子，以得到真实的毫秒表示的时间值。", null));
            TraceSchemaRows.Add(new HeadRow(216, 2, "道值测量单位。", null));
            TraceSchemaRows.Add(new HeadRow(218, 6, "相对震源方位的震源能量方向――正方位方向在道头217-218字节定义。", null));
            TraceSchemaRows.Add(new HeadRow(224, 6, "震源测量――描述产生道的震源效应。", null));
            TraceSchemaRows.Add(new HeadRow(230, 2, "震源测量单位――用于震源测量、道头225-230字节的单位。", null));
            TraceSchemaRows.Add(new HeadRow(232, 8, "未赋值――为任选信息预留。", null));
        }
        //创建文件头字段，描述，如果要扩展文件头解码，请在此扩展
        private void CreateFileSchema()
        {
            // Rows are contiguous from 0 to 306 + 94 = 400 bytes. The unassigned block at 60 with
            // length 240 appears as "061 - 300".
            HeaderSchemaRows = new List<HeadRow>();
            HeaderSchemaRows.Add(new HeadRow(0, 4, "作业标识号", null));
            HeaderSchemaRows.Add(new HeadRow(4, 4, "测线号", null));
            HeaderSchemaRows.Add(new HeadRow(8, 4, "卷号", null));
            HeaderSchemaRows.Add(new HeadRow(12, 2, "每个道集的数据道数。叠前数据强制要求。", null));
            HeaderSchemaRows.Add(new HeadRow(14, 2, "每个道集的辅助道数。叠前数据强制要求。", null));
            HeaderSchemaRows.Add(new HeadRow(16, 2, "微秒（us）形式的采样间隔。叠前数据强制要求。", null));
            HeaderSchemaRows.Add(new HeadRow(18, 2, "微秒（us）形式的原始野外记录采样间隔。", null));
            HeaderSchemaRows.Add(new HeadRow(20, 2, "数据道采样点数。叠前数据强制要求。", null));
            HeaderSchemaRows.Add(new HeadRow(22, 2, "原始野外记录每道采样点数。", null));
            HeaderSchemaRows.Add(new HeadRow(24, 2, "数据采样格式编码。叠前数据强制要求\r\n1=4字节IBM浮点数\r\n2=4字节，两互补整数\r\n3=2字节，两互补整数\r\n4=4字节带增益定点数（过时，不再使用）\r\n5=4字节IEEE浮点数\r\n6=现在没有使用\r\n7=现在没有使用\r\n8=1字节，两互补整数。", null));
            HeaderSchemaRows.Add(new HeadRow(26, 2, "道集覆盖次数――每个数据集的期望数据道数（例如CMP覆盖次数）。", null));
            HeaderSchemaRows.Add(new HeadRow(28, 2, "道分选码（即采集类型）。", null));
            HeaderSchemaRows.Add(new HeadRow(30, 2, "垂直求和码。", null));
            HeaderSchemaRows.Add(new HeadRow(32, 2, "起始扫描频率（Hz）。", null));
            HeaderSchemaRows.Add(new HeadRow(34, 2, "终止扫描频率（Hz）。", null));
            HeaderSchemaRows.Add(new HeadRow(36, 2, "扫描长度（ms）。", null));
            HeaderSchemaRows.Add(new HeadRow(38, 2, "扫描类型码。", null));
            HeaderSchemaRows.Add(new HeadRow(40, 2, "扫描信道的道数。", null));
            HeaderSchemaRows.Add(new HeadRow(42, 2, "有斜坡时，以毫秒表示的扫描道起始斜坡长度（斜坡从零时刻开始，对这个长度有效）。", null));
            HeaderSchemaRows.Add(new HeadRow(44, 2, "以毫秒表示的扫描道终止斜坡长度（斜坡终止始于扫描长度减去斜坡结尾处的长度）。", null));
            HeaderSchemaRows.Add(new HeadRow(46, 2, "斜坡类型。", null));
            HeaderSchemaRows.Add(new HeadRow(48, 2, "相关数据道。", null));
            HeaderSchemaRows.Add(new HeadRow(50, 2, "二进制增益恢复：1=恢复，2=未恢复。", null));
            HeaderSchemaRows.Add(new HeadRow(52, 2, "振幅恢复方法。", null));
            HeaderSchemaRows.Add(new HeadRow(54, 2, "测量系统：1=米，2=英尺。", null));
            HeaderSchemaRows.Add(new HeadRow(56, 2, "脉冲极化码。", null));
            HeaderSchemaRows.Add(new HeadRow(58, 2, "可控源极化码。", null));
            HeaderSchemaRows.Add(new HeadRow(60, 240, "未赋值。", null));
            HeaderSchemaRows.Add(new HeadRow(300, 2, "SEG Y格式修订版号。", null));
            HeaderSchemaRows.Add(new HeadRow(302, 2, "固定长度道标志。1表示所有道具有相同的采样间隔和采样点数，即在文件头中17-18和21-22字节。0表示道长可能变化，此时道头中115-116字节的采样点数必须用来确认各道的实际长度。", null));
            HeaderSchemaRows.Add(new HeadRow(304, 2, "扩展文件头。", null));
            HeaderSchemaRows.Add(new HeadRow(306, 94, "未赋值。", null));
        }
        //解析当前的道头，并展示
        private void ParseTraceHeader(ITraceHeader traceHeader, DataTable dt)
        {
            for (int i = 0; i < TraceSchemaRows.Count; i++)
            {
                // Every trace field is read in the byte order given by the file header's
                // IsLittleEndian. All values are stored on the schema rows before the table is
                // rebuilt.
                TraceSchemaRows[i].DataValue = traceHeader.GetValue(TraceSchemaRows[i].Position, TraceSchemaRows[i].DataLength, Segy.Header.IsLittleEndian);
            }
            // Clearing the rows keeps the columns, so the grid binding stays intact.
            dtInfor.Rows.Clear();
            foreach (HeadRow dataInfo in TraceSchemaRows)
            {
                DataRow datatRow = dtInfor.NewRow();
                // Gives a one-based inclusive range. Position 0 with length 4 becomes "001 - 004",
                // and position 204 with length 6 becomes "205 - 210".
                datatRow[0] = $"{dataInfo.Position + 1:000} - {dataInfo.Position + dataInfo.DataLength:000}";
                // A field of no integer length has no value and leaves the cell empty. Negative
                // values are shown, so a header field holding -5 displays as -5.
                datatRow[1] = dataInfo.DataValue;
                datatRow[2] = dataInfo.Description;
                dtInfor.Rows.Add(datatRow);
            }
            // The context menu is attached only while trace rows are shown, which keeps the
            // row-to-schema mapping valid for the Set items.
            dgvData.ContextMenuStrip = ctmPositionSet;
        }
        #endregion
        #region 关闭时间
        // 窗体即将关闭
        private void FormParseHeader_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Whatever route closes the form, a changed location is reported as OK, so the caller
            // knows that Options was modified.
            if (isChanged)
            {
                DialogResult = DialogResult.OK;
            }
        }
        // 解析文件头
        private void ParseFileHeader(IFileHeader fileHeader, DataTable dt)
        {
            for (int i = 0; i < HeaderSchemaRows.Count; i++)
            {
                // Unlike the trace header, the file header read takes no byte-order argument.
                HeaderSchemaRows[i].DataValue = fileHeader.GetValue(HeaderSchemaRows[i].Position, HeaderSchemaRows[i].DataLength);
            }
            // The trace view's context menu is left attached here, and ShowFileHeader is what
            // removes it.
            dtInfor.Rows.Clear();
            foreach (HeadRow dataInfo in HeaderSchemaRows)
            {
                DataRow datatRow = dtInfor.NewRow();
                datatRow[0] = $"{dataInfo.Position + 1:000} - {dataInfo.Position + dataInfo.DataLength:000}";
                // As for trace rows, negative file header values are shown and a field with no
                // value leaves the cell empty.
                datatRow[1] = dataInfo.DataValue;
                datatRow[2] = dataInfo.Description;
                dtInfor.Rows.Add(datatRow);
            }
        }
        //道头中有数据变化
        private void bdSourceTraceHeader_CurrentChanged(object sender, EventArgs e)
        {
            // The selected row and scroll position are saved before the rebuild, because
            // Rows.Clear drops them. This way stepping between traces keeps the same field in
            // view. With nothing selected, row 0 is used.
            int selectedIndex = 0;
            if (dgvData.SelectedRows != null && dgvData.SelectedRows.Count > 0)
            {
                selectedIndex = dgvData.SelectedRows[0].Index;
            }
            int firstDisplayedScrollingRowIndex = dgvData.FirstDisplayedScrollingRowIndex;
            // Current is cast to the trace index in the same way as in tsbtnShowTraceHeader_Click.
            ParseTraceHeader(Segy.Traces[(int)(bdSourceTraceHeader.Current)].Header, dtInfor);
            dgvData.Rows[selectedIndex].Selected = true;
            // FirstDisplayedScrollingRowIndex is -1 when no row is displayed, so it is restored
            // only when it is non-negative.
            if (firstDisplayedScrollingRowIndex >= 0)
            {
                dgvData.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
            }
        }

        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click selects the row under the pointer before the context menu opens, so
            // the Set items act on the clicked row. RowIndex -1 is the column header and is
            // ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dgvData.ClearSelection();
                    dgvData.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        private void tsmiSetInline_Click(object sender, EventArgs e)
        {
            // With no selection nothing changes, and isChanged keeps its value.
            if (dgvData.SelectedRows.Count == 0) return;
            int selectedIndex = dgvData.SelectedRows[0].Index;
            // Stores the row's zero-based offset, so picking the row "189 - 192" stores 188. The
            // labels always add 1 to 4, so a two-byte field at 28 shows as 029-032.
            Options.TraceHeaderLocationForInlineNumber = TraceSchemaRows[selectedIndex].Position;
            tlblInlineLocation.Text = $"Inline位置:{Options.TraceHeaderLocationForInlineNumber + 1:000}-{Options.TraceHeaderLocationForInlineNumber + 4:000}";
            tlblCrosslinePosition.Text = $"Crossline位置:{Options.TraceHeaderLocationForCrosslineNumber + 1:000}-{Options.TraceHeaderLocationForCrosslineNumber + 4:000}";

            int step = 0;
            // This overload takes Options, so the ranges are recomputed from the newly chosen
            // header locations.
            Segy.GetLineRange(ref inlineMin, ref inlineMax, ref crosslineMin, ref crosslineMax, ref step, Options);
            tlblInline.Text = $"Inline:{inlineMin}-{inlineMax}";
            tlblCrossline.Text = $"Crossline:{crosslineMin}-{crosslineMax}";
            // Set after the new ranges are shown. Repeating a choice still marks the form changed.
            isChanged = true;


        }

        private void tsmiSetCrossline_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0) return;
            int selectedIndex = dgvData.SelectedRows[0].Index;
            // Mirrors the inline handler, but writes the crossline offset. Both labels and all
            // four ranges are refreshed, because GetLineRange recomputes both axes.
            Options.TraceHeaderLocationForCrosslineNumber = TraceSchemaRows[selectedIndex].Position;
            tlblInlineLocation.Text = $"Inline位置:{Options.TraceHeaderLocationForInlineNumber + 1:000}-{Options.TraceHeaderLocationForInlineNumber + 4:000}";
            tlblCrosslinePosition.Text = $"Crossline位置:{Options.TraceHeaderLocationForCrosslineNumber + 1:000}-{Options.TraceHeaderLocationForCrosslineNumber + 4:000}";

            int step = 0;
            Segy.GetLineRange(ref inlineMin, ref inlineMax, ref crosslineMin, ref crosslineMax, ref step, Options);
            tlblInline.Text = $"Inline:{inlineMin}-{inlineMax}";
            tlblCrossline.Text = $"Crossline:{crosslineMin}-{crosslineMax}";
            isChanged = true;
        }
        #endregion
        // 监控窗体状态集合
        private void Application_Idle(object sender, EventArgs e)
        {
            // Runs on every idle tick. The early return skips reassigning Enabled when the
            // controls already match the view, and they are enabled only in the trace header view.
            bool flag = tsbtnShowTraceHeader.Checked;
            if (tbtnSetInline.Enabled == flag) return;
            tbtnSetInline.Enabled = flag;
            tbtnSetCrossLine.Enabled = flag;
            bdNavTrace.Enabled = flag;
        }

    }
}
