// A plain stand-in for the maker's drawing library, a renderer that is not rebuilt here: the
// element, point and style types that the section viewer hands to the drawing, kept as given.
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace EltaVikDrawLib
{
    public class PointD
    {
        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    [System.Flags]
    public enum LayerStatus
    {
        layerStatus_MemoryVisible = 1,
        layerStatus_EditorVisible = 2,
        layerStatus_FileVisible = 4
    }

    public class EltaVikXY
    {
        public enum eViewType
        {
            XY_Map
        }
    }
}

namespace SigmaDrawerElement
{
    public class DrawerSeismicSection
    {
        public SeismicBase Base { get; set; } = new SeismicBase();
        public SeismicCoordinate Coordinate { get; set; } = new SeismicCoordinate();
    }

    public class SeismicBase
    {
        public int TraceCount { get; set; }
        public int SampleCount { get; set; }
        public int SampleStep { get; set; }
        public int FormatCode { get; set; }
        public int IsPC { get; set; }
    }

    public class SeismicCoordinate
    {
        public double Y { get; set; }
    }

    public class DrawerElementProperty
    {
        public object Element { get; set; }
    }

    public static class DrawerElementHelp
    {
        /// <summary>
        /// The element as XML text.
        /// </summary>
        public static string Serialize(DrawerElementProperty property)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(property.Element.GetType()).Serialize(writer, property.Element);
                return writer.ToString();
            }
        }
    }

    public class DrawerPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public string Name { get; set; }
    }
}

namespace EltaVik.SigmaDrawerStyle
{
    public class CurveProperty
    {
        public int CurveType { get; set; }
        public double Width { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Black;
        /// <summary>
        /// Dash and gap lengths, such as "4 4"; empty for a solid line.
        /// </summary>
        public string VirtureValues { get; set; } = string.Empty;
        public int StyleType { get; set; }

        public string SerialXml()
        {
            return new XElement("CurveProperty", new XAttribute("CurveType", CurveType), new XAttribute("Width", Width),
                new XAttribute("LineColor", LineColor.ToArgb()), new XAttribute("VirtureValues", VirtureValues)).ToString();
        }
    }

    public class PointText
    {
        public double Height { get; set; }
        public double Width { get; set; }
        public double DeltX { get; set; }
        public double DeltY { get; set; }
        public int Style { get; set; }
    }

    public class DrawerPointStyle
    {
        public SizeF SymbolSize { get; set; }
        public PointText Text { get; set; }
        public Color ForeColor { get; set; } = Color.Black;

        public string SerialXml()
        {
            return new XElement("DrawerPointStyle", new XAttribute("SymbolWidth", SymbolSize.Width), new XAttribute("SymbolHeight", SymbolSize.Height),
                new XAttribute("ForeColor", ForeColor.ToArgb()),
                Text == null ? null : new XElement("Text", new XAttribute("Height", Text.Height), new XAttribute("Width", Text.Width),
                    new XAttribute("DeltX", Text.DeltX), new XAttribute("DeltY", Text.DeltY), new XAttribute("Style", Text.Style))).ToString();
        }
    }
}
