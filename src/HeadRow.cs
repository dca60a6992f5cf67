/*
 * Holds one header field as a byte position, a length in bytes, a description and an optional
 * value.
 */
namespace EltaVik.BrisaVel
{
    public class HeadRow
    {
        public int Position { get; set; } = 0;

        /// <summary>
        /// 数据长度，单位字节，例如1字节、2字节、4字节
        /// </summary>
        public int DataLength { get; set; } = 4;

        public string Description { get; set; } = string.Empty;

        public long? DataValue { get; set; } = null;

        /// <summary>
        /// Every argument replaces its default, and dataValue may be null.
        /// </summary>
        public HeadRow(int position, int dataLength, string description, long? dataValue)
        {
            Position = position;
            DataLength = dataLength;
            Description = description;
            DataValue = dataValue;
        }
    }
}
