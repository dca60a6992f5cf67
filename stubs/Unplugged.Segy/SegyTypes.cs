// A small working replacement for the SEG-Y reader Unplugged.Segy, which no registry here serves.
// It holds only the members that the viewer calls, and reads SEG-Y rev 1 files for real.
using System.Collections.Generic;

namespace Unplugged.Segy
{
    public interface IReadingProgress
    {
        void ReportProgress(int progressPercentage);

        bool CancellationPending { get; }
    }

    public interface ISegyOptions
    {
        int TextHeaderColumnCount { get; set; }
        int TextHeaderRowCount { get; set; }
        bool TextHeaderInsertNewLines { get; set; }
        bool IsEbcdic { get; set; }
        /// <summary>
        /// Null until the reader finds the byte order from the binary header's format code.
        /// </summary>
        bool? IsLittleEndian { get; set; }
        /// <summary>
        /// 0-based byte offsets in the 240-byte trace header.
        /// </summary>
        int TraceHeaderLocationForInlineNumber { get; set; }
        int TraceHeaderLocationForCrosslineNumber { get; set; }
        int TraceHeaderLocationForTraceNumber { get; set; }
        int TraceHeaderLocationForDelay { get; set; }
        int TraceHeaderLocationForSourceXLocation { get; set; }
        int TraceHeaderLocationForSourceYLocation { get; set; }
    }

    /// <summary>
    /// The SEG-Y rev 1 places.
    /// </summary>
    public class SegyOptions : ISegyOptions
    {
        public int TextHeaderColumnCount { get; set; } = 80;
        public int TextHeaderRowCount { get; set; } = 40;
        public bool TextHeaderInsertNewLines { get; set; } = true;
        public bool IsEbcdic { get; set; } = true;
        public bool? IsLittleEndian { get; set; } = null;
        public int TraceHeaderLocationForInlineNumber { get; set; } = 188;
        public int TraceHeaderLocationForCrosslineNumber { get; set; } = 192;
        public int TraceHeaderLocationForTraceNumber { get; set; } = 0;
        public int TraceHeaderLocationForDelay { get; set; } = 108;
        public int TraceHeaderLocationForSourceXLocation { get; set; } = 72;
        public int TraceHeaderLocationForSourceYLocation { get; set; } = 76;
    }

    public enum FormatCode
    {
        IbmFloatingPoint4 = 1,
        TwosComplementInteger4 = 2,
        TwosComplementInteger2 = 3,
        IeeeFloatingPoint4 = 5,
        TwosComplementInteger1 = 8
    }

    public interface IFileHeader
    {
        string Text { get; }
        bool IsLittleEndian { get; }
        int SampleNumber { get; }
        int SampleInteral { get; }
        FormatCode SampleFormat { get; }
        /// <summary>
        /// The signed integer of 1, 2, 4 or 8 bytes at a 0-based offset in the binary header; null
        /// for any other length.
        /// </summary>
        long? GetValue(int position, int length);
    }

    public interface ITraceHeader
    {
        int InlineNumber { get; }
        int CrosslineNumber { get; }
        int Delay { get; }
        long? GetValue(int position, int length, bool isLittleEndian);
    }

    public interface ITrace
    {
        ITraceHeader Header { get; }
        IList<float> Values { get; }
    }

    public interface ISegyFile
    {
        IFileHeader Header { get; }
        IList<ITrace> Traces { get; }
        void GetLineRange(ref int inlineMin, ref int inlineMax, ref int crosslineMin, ref int crosslineMax, ref int sampleCount);
        void GetLineRange(ref int inlineMin, ref int inlineMax, ref int crosslineMin, ref int crosslineMax, ref int sampleCount, ISegyOptions options);
    }
}
