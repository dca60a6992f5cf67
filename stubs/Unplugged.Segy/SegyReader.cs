// A small working replacement for the SEG-Y reader Unplugged.Segy, which no registry here serves.
// SEG-Y rev 1: a 3200-byte text header, a 400-byte binary header, then traces, each a 240-byte
// header and its samples.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Unplugged.Segy
{
    public class SegyReader
    {
        public ISegyOptions Options { get; set; } = new SegyOptions();

        /// <summary>
        /// Reads the traces to the end of the file, or until the progress asks to cancel. A null
        /// IsLittleEndian in Options is found from the format code and written back.
        /// </summary>
        public ISegyFile Read(string path, IReadingProgress progress = null)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                byte[] text = ReadBytes(stream, 3200);
                byte[] binary = ReadBytes(stream, 400);
                if (Options.IsLittleEndian == null)
                    Options.IsLittleEndian = !Enum.IsDefined(typeof(FormatCode), (int)ReadInteger(binary, 24, 2, false));
                bool isLittleEndian = Options.IsLittleEndian.Value;

                FileHeader header = new FileHeader(DecodeText(text), binary, isLittleEndian);
                FormatCode format = header.SampleFormat;
                int sampleCount = header.SampleNumber;
                int sampleSize = SampleSize(format);
                int traceLength = 240 + sampleCount * sampleSize;
                List<ITrace> traces = new List<ITrace>();
                int reported = -1;
                while (stream.Length - stream.Position >= traceLength)
                {
                    if (progress != null)
                    {
                        if (progress.CancellationPending) break;
                        int percentage = (int)(stream.Position * 100 / stream.Length);
                        if (percentage != reported) progress.ReportProgress(reported = percentage);
                    }
                    TraceHeader traceHeader = new TraceHeader(ReadBytes(stream, 240), Options, isLittleEndian);
                    byte[] samples = ReadBytes(stream, traceLength - 240);
                    float[] values = new float[sampleCount];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = DecodeSample(samples, i * sampleSize, format, isLittleEndian);
                    traces.Add(new Trace { Header = traceHeader, Values = values });
                }
                if (progress != null && stream.Length - stream.Position < traceLength)
                    progress.ReportProgress(100);
                return new SegyFile { Header = header, Traces = traces };
            }
        }

        private string DecodeText(byte[] bytes)
        {
            string text = (Options.IsEbcdic ? Encoding.GetEncoding(37) : Encoding.ASCII).GetString(bytes);
            if (!Options.TextHeaderInsertNewLines)
                return text;
            List<string> lines = new List<string>();
            int columns = Options.TextHeaderColumnCount;
            for (int row = 0; row < Options.TextHeaderRowCount && row * columns < text.Length; row++)
                lines.Add(text.Substring(row * columns, Math.Min(columns, text.Length - row * columns)));
            return string.Join(Environment.NewLine, lines);
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(bytes, read, count - read);
                if (n == 0) throw new EndOfStreamException($"{stream.Length} bytes: too short for SEG-Y");
                read += n;
            }
            return bytes;
        }

        private static int SampleSize(FormatCode format)
        {
            switch (format)
            {
                case FormatCode.IbmFloatingPoint4:
                case FormatCode.TwosComplementInteger4:
                case FormatCode.IeeeFloatingPoint4:
                    return 4;
                case FormatCode.TwosComplementInteger2:
                    return 2;
                case FormatCode.TwosComplementInteger1:
                    return 1;
                default:
                    throw new NotSupportedException($"Sample format {(int)format} is not read");
            }
        }

        private static float DecodeSample(byte[] bytes, int position, FormatCode format, bool isLittleEndian)
        {
            long raw = ReadInteger(bytes, position, SampleSize(format), isLittleEndian).Value;
            switch (format)
            {
                case FormatCode.IbmFloatingPoint4:
                    // sign bit, a 7-bit base-16 exponent biased by 64, a 24-bit fraction
                    double value = (raw & 0xFFFFFF) / 16777216.0 * Math.Pow(16, ((raw >> 24) & 0x7F) - 64);
                    return (float)(raw < 0 ? -value : value);
                case FormatCode.IeeeFloatingPoint4:
                    return BitConverter.ToSingle(BitConverter.GetBytes((int)raw), 0);
                default:
                    return raw;
            }
        }

        /// <summary>
        /// The signed integer of 1, 2, 4 or 8 bytes at a 0-based offset; null for any other length.
        /// </summary>
        internal static long? ReadInteger(byte[] bytes, int position, int length, bool isLittleEndian)
        {
            if (length != 1 && length != 2 && length != 4 && length != 8)
                return null;
            long value = 0;
            for (int i = 0; i < length; i++)
                value = value << 8 | bytes[position + (isLittleEndian ? length - 1 - i : i)];
            int shift = 64 - 8 * length;
            return value << shift >> shift;
        }
    }

    internal class FileHeader : IFileHeader
    {
        private readonly byte[] bytes;

        public FileHeader(string text, byte[] bytes, bool isLittleEndian)
        {
            Text = text;
            this.bytes = bytes;
            IsLittleEndian = isLittleEndian;
        }

        public string Text { get; }
        public bool IsLittleEndian { get; }
        public int SampleInteral => (int)GetValue(16, 2);
        public int SampleNumber => (int)GetValue(20, 2);
        public FormatCode SampleFormat => (FormatCode)GetValue(24, 2);

        public long? GetValue(int position, int length) => SegyReader.ReadInteger(bytes, position, length, IsLittleEndian);
    }

    /// <summary>
    /// Inline, crossline and delay are read at the reader options' current locations each time they
    /// are asked for, so locations set later on the same options take effect.
    /// </summary>
    internal class TraceHeader : ITraceHeader
    {
        private readonly byte[] bytes;
        private readonly ISegyOptions options;
        private readonly bool isLittleEndian;

        public TraceHeader(byte[] bytes, ISegyOptions options, bool isLittleEndian)
        {
            this.bytes = bytes;
            this.options = options;
            this.isLittleEndian = isLittleEndian;
        }

        public int InlineNumber => (int)GetValue(options.TraceHeaderLocationForInlineNumber, 4, isLittleEndian);
        public int CrosslineNumber => (int)GetValue(options.TraceHeaderLocationForCrosslineNumber, 4, isLittleEndian);
        public int Delay => (int)GetValue(options.TraceHeaderLocationForDelay, 2, isLittleEndian);

        public long? GetValue(int position, int length, bool isLittleEndian) => SegyReader.ReadInteger(bytes, position, length, isLittleEndian);
    }

    internal class Trace : ITrace
    {
        public ITraceHeader Header { get; set; }
        public IList<float> Values { get; set; }
    }

    internal class SegyFile : ISegyFile
    {
        public IFileHeader Header { get; set; }
        public IList<ITrace> Traces { get; set; }

        public void GetLineRange(ref int inlineMin, ref int inlineMax, ref int crosslineMin, ref int crosslineMax, ref int sampleCount)
        {
            GetLineRange(ref inlineMin, ref inlineMax, ref crosslineMin, ref crosslineMax, ref sampleCount, null);
        }

        /// <summary>
        /// The smallest and largest line numbers over all traces: as the trace headers give them,
        /// or read at the given options' locations.
        /// </summary>
        public void GetLineRange(ref int inlineMin, ref int inlineMax, ref int crosslineMin, ref int crosslineMax, ref int sampleCount, ISegyOptions options)
        {
            sampleCount = Header.SampleNumber;
            for (int i = 0; i < Traces.Count; i++)
            {
                ITraceHeader header = Traces[i].Header;
                int inline = options == null ? header.InlineNumber : (int)header.GetValue(options.TraceHeaderLocationForInlineNumber, 4, Header.IsLittleEndian);
                int crossline = options == null ? header.CrosslineNumber : (int)header.GetValue(options.TraceHeaderLocationForCrosslineNumber, 4, Header.IsLittleEndian);
                if (i == 0)
                {
                    inlineMin = inlineMax = inline;
                    crosslineMin = crosslineMax = crossline;
                }
                inlineMin = Math.Min(inlineMin, inline);
                inlineMax = Math.Max(inlineMax, inline);
                crosslineMin = Math.Min(crosslineMin, crossline);
                crosslineMax = Math.Max(crosslineMax, crossline);
            }
        }
    }
}
