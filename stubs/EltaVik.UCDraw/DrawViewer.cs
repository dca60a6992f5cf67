// A plain stand-in for the maker's drawing library, a renderer that is not rebuilt here. The viewer
// keeps the layers, curves, points, styles and seismic sections that it is given, so that what was
// drawn can be read back, saved and opened again; it paints nothing beyond its background.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EltaVik.SigmaDrawerStyle;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace UCDraw
{
    public class DrawLayer
    {
        public Dictionary<string, List<PointD>> Curves { get; } = new Dictionary<string, List<PointD>>();
        public Dictionary<string, string> CurveStyles { get; } = new Dictionary<string, string>();
        public List<DrawerPoint> Points { get; } = new List<DrawerPoint>();
        public string PointStyle { get; set; } = string.Empty;
        public string CurveStyle { get; set; } = string.Empty;
        public LayerStatus State { get; set; }
    }

    public class SeismicSection
    {
        public string Xml { get; set; }
        public float[] Samples { get; set; }
    }

    public class DrawViewer : Control
    {
        private long lastHandle = 0;

        public Dictionary<string, DrawLayer> Layers { get; } = new Dictionary<string, DrawLayer>();
        public Dictionary<long, SeismicSection> Sections { get; } = new Dictionary<long, SeismicSection>();
        /// <summary>
        /// Set by every change made through the viewer; the document clears it when saved.
        /// </summary>
        public bool Modified { get; set; }

        private DrawLayer Layer(string layerName)
        {
            Modified = true;
            if (!Layers.TryGetValue(layerName, out DrawLayer layer))
                Layers[layerName] = layer = new DrawLayer();
            return layer;
        }

        /// <summary>
        /// A curve of the same layer and name is replaced; the points are copied.
        /// </summary>
        public void AddDrawCurve(string layerName, string name, List<PointD> pts)
        {
            Layer(layerName).Curves[name] = new List<PointD>(pts);
        }

        public void AddDrawPoints(string layerName, List<DrawerPoint> points)
        {
            Layer(layerName).Points.AddRange(points);
        }

        /// <summary>
        /// Removes the curves and points of that name in the layer, and gives how many.
        /// </summary>
        public int DeleteElement(string layerName, string name)
        {
            if (!Layers.TryGetValue(layerName, out DrawLayer layer))
                return 0;
            int count = (layer.Curves.Remove(name) ? 1 : 0) + layer.Points.RemoveAll(p => p.Name == name);
            Modified |= count > 0;
            return count;
        }

        /// <summary>
        /// Removes those layers with all they hold. The flag is taken for the caller's sake only.
        /// </summary>
        public void DeleteLayer(List<string> layerNames, bool flag)
        {
            foreach (string layerName in layerNames)
                Modified |= Layers.Remove(layerName);
        }

        public void SetLayerHowtoViewPoint(string layerName, string styleXml, bool flag)
        {
            Layer(layerName).PointStyle = styleXml;
        }

        public void CreateLayerCurveStyle(string layerName, int styleType, string styleXml)
        {
            Layer(layerName).CurveStyle = styleXml;
        }

        /// <summary>
        /// Gives the style to the layer's curve of that name; returns how many curves took it.
        /// </summary>
        public int ResetCurveStyle(string name, string layerName, CurveProperty property)
        {
            if (!Layers.TryGetValue(layerName, out DrawLayer layer) || !layer.Curves.ContainsKey(name))
                return 0;
            layer.CurveStyles[name] = property.SerialXml();
            Modified = true;
            return 1;
        }

        public void SetLayerState(string layerName, LayerStatus state)
        {
            Layer(layerName).State = state;
        }

        /// <summary>
        /// Keeps the section's XML and its samples, trace by trace; gives a new handle above 0.
        /// </summary>
        public long AddSeismicSection(string xml, float[] samples)
        {
            Sections[++lastHandle] = new SeismicSection { Xml = xml, Samples = samples };
            Modified = true;
            return lastHandle;
        }

        public void DeleteSeismicSection(long handle)
        {
            Modified |= Sections.Remove(handle);
        }

        public void DeleteSectionAll()
        {
            Modified |= Sections.Count > 0;
            Sections.Clear();
        }

        public void Redraw()
        {
            Invalidate();
        }

        public void ViewAll()
        {
            Invalidate();
        }

        /// <summary>
        /// Writes all that the document holds in a plain binary format of its own.
        /// </summary>
        internal void Write(BinaryWriter writer)
        {
            writer.Write(MainViewFormat);
            writer.Write(Layers.Count);
            foreach (KeyValuePair<string, DrawLayer> pair in Layers)
            {
                DrawLayer layer = pair.Value;
                writer.Write(pair.Key);
                writer.Write((int)layer.State);
                writer.Write(layer.PointStyle);
                writer.Write(layer.CurveStyle);
                writer.Write(layer.Curves.Count);
                foreach (KeyValuePair<string, List<PointD>> curve in layer.Curves)
                {
                    writer.Write(curve.Key);
                    writer.Write(layer.CurveStyles.TryGetValue(curve.Key, out string style) ? style : string.Empty);
                    writer.Write(curve.Value.Count);
                    foreach (PointD point in curve.Value)
                    {
                        writer.Write(point.X);
                        writer.Write(point.Y);
                    }
                }
                writer.Write(layer.Points.Count);
                foreach (DrawerPoint point in layer.Points)
                {
                    writer.Write(point.X);
                    writer.Write(point.Y);
                    writer.Write(point.Name ?? string.Empty);
                }
            }
            writer.Write(Sections.Count);
            foreach (KeyValuePair<long, SeismicSection> pair in Sections)
            {
                writer.Write(pair.Key);
                writer.Write(pair.Value.Xml);
                writer.Write(pair.Value.Samples.Length);
                foreach (float sample in pair.Value.Samples)
                    writer.Write(sample);
            }
        }

        /// <summary>
        /// Reads back what Write wrote; throws when the data is not such a document.
        /// </summary>
        internal void Read(BinaryReader reader)
        {
            if (reader.ReadString() != MainViewFormat)
                throw new InvalidDataException("not a drawing document");
            for (int layerCount = reader.ReadInt32(); layerCount > 0; layerCount--)
            {
                DrawLayer layer = Layer(reader.ReadString());
                layer.State = (LayerStatus)reader.ReadInt32();
                layer.PointStyle = reader.ReadString();
                layer.CurveStyle = reader.ReadString();
                for (int curveCount = reader.ReadInt32(); curveCount > 0; curveCount--)
                {
                    string name = reader.ReadString();
                    string style = reader.ReadString();
                    if (style.Length > 0)
                        layer.CurveStyles[name] = style;
                    List<PointD> points = new List<PointD>();
                    for (int pointCount = reader.ReadInt32(); pointCount > 0; pointCount--)
                        points.Add(new PointD(reader.ReadDouble(), reader.ReadDouble()));
                    layer.Curves[name] = points;
                }
                for (int pointCount = reader.ReadInt32(); pointCount > 0; pointCount--)
                    layer.Points.Add(new DrawerPoint { X = reader.ReadDouble(), Y = reader.ReadDouble(), Name = reader.ReadString() });
            }
            for (int sectionCount = reader.ReadInt32(); sectionCount > 0; sectionCount--)
            {
                long handle = reader.ReadInt64();
                SeismicSection section = new SeismicSection { Xml = reader.ReadString(), Samples = new float[reader.ReadInt32()] };
                for (int i = 0; i < section.Samples.Length; i++)
                    section.Samples[i] = reader.ReadSingle();
                Sections[handle] = section;
                lastHandle = Math.Max(lastHandle, handle);
            }
            Modified = false;
        }

        private const string MainViewFormat = "DrawViewer document 1";
    }

    public static class DocHelper
    {
        /// <summary>
        /// The path chosen in an open dialog, or null.
        /// </summary>
        public static string OpenDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }
    }
}
