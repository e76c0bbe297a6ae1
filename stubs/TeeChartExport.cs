// Part of the stand-in for the TeeChart chart library (see TeeChart.cs): saving the chart as an
// image, exporting its series data, and printing it.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using Steema.TeeChart.Export;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public class ChartPrinter
    {
        private readonly TChart chart;

        internal ChartPrinter(TChart chart)
        {
            this.chart = chart;
        }

        public bool Landscape { get; set; }

        /// <summary>
        /// Draws the chart on one page sent to the default printer.
        /// </summary>
        public void Print()
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.DefaultPageSettings.Landscape = Landscape;
                document.PrintPage += (sender, e) => chart.Chart.Draw(e.Graphics, e.MarginBounds);
                document.Print();
            }
        }
    }

    public class ChartExport
    {
        internal ChartExport(TChart chart)
        {
            Image = new ImageExport(chart);
        }

        public ImageExport Image { get; private set; }
    }
}

namespace Steema.TeeChart.Export
{
    public class ImageExport
    {
        internal ImageExport(TChart chart)
        {
            Bitmap = new ImageFormatExport(chart, ImageFormat.Bmp);
            JPEG = new ImageFormatExport(chart, ImageFormat.Jpeg);
            GIF = new ImageFormatExport(chart, ImageFormat.Gif);
            PNG = new ImageFormatExport(chart, ImageFormat.Png);
            TIFF = new ImageFormatExport(chart, ImageFormat.Tiff);
            Metafile = new MetafileExport(chart);
        }

        public ImageFormatExport Bitmap { get; private set; }
        public ImageFormatExport JPEG { get; private set; }
        public ImageFormatExport GIF { get; private set; }
        public ImageFormatExport PNG { get; private set; }
        public ImageFormatExport TIFF { get; private set; }
        public MetafileExport Metafile { get; private set; }
    }

    public class ImageFormatExport
    {
        private readonly TChart chart;
        private readonly ImageFormat format;

        internal ImageFormatExport(TChart chart, ImageFormat format)
        {
            this.chart = chart;
            this.format = format;
        }

        protected virtual ImageFormat Format { get { return format; } }

        /// <summary>
        /// Saves the chart as it is drawn on screen.
        /// </summary>
        public void Save(string file)
        {
            // The image always takes the control's size, while TeeChart's image export has its own
            // Width and Height.
            Rectangle bounds = new Rectangle(0, 0, System.Math.Max(1, chart.Width), System.Math.Max(1, chart.Height));
            using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(chart.BackColor);
                    chart.Chart.Draw(g, bounds);
                }
                bitmap.Save(file, Format);
            }
        }
    }

    public class MetafileExport : ImageFormatExport
    {
        internal MetafileExport(TChart chart) : base(chart, ImageFormat.Emf)
        {
        }

        public bool Enhanced { get; set; }

        /// <summary>
        /// GDI+ has no encoder for EMF or WMF, so Save falls back to writing a PNG under either
        /// format. TeeChart writes a real metafile.
        /// </summary>
        protected override ImageFormat Format { get { return Enhanced ? ImageFormat.Emf : ImageFormat.Wmf; } }
    }

    /// <summary>
    /// Writes the data of a chart's series.
    /// </summary>
    public class DataExport
    {
        public DataExport(Chart chart)
        {
            Excel = new ExcelFormat(chart);
            XML = new XMLFormat(chart);
        }

        public ExcelFormat Excel { get; private set; }
        public XMLFormat XML { get; private set; }
    }

    public abstract class DataFormat
    {
        protected readonly List<Series> Series;

        protected DataFormat(Chart chart)
        {
            Series = chart.Series.List;
        }

        public bool IncludeHeader { get; set; }
        public bool IncludeSeriesTitle { get; set; }
        public bool IncludeIndex { get; set; }
        public bool IncludeLabels { get; set; }

        public abstract void Save(string file);
    }

    /// <summary>
    /// A tab-separated table: a row a point index, a column pair (X, Y) a series, and a label
    /// column for each series with IncludeLabels.
    /// </summary>
    public class ExcelFormat : DataFormat
    {
        internal ExcelFormat(Chart chart) : base(chart)
        {
        }

        public override void Save(string file)
        {
            using (StreamWriter writer = new StreamWriter(file))
            {
                int rows = 0;
                List<string> titles = new List<string>();
                List<string> header = new List<string>();
                if (IncludeIndex)
                {
                    titles.Add("");
                    header.Add("Index");
                }
                foreach (Series series in Series)
                {
                    rows = System.Math.Max(rows, series.XValues.Count);
                    titles.AddRange(IncludeLabels ? new[] { series.Title, "", "" } : new[] { series.Title, "" });
                    if (IncludeLabels)
                        header.Add("Label");
                    header.Add("X");
                    header.Add("Y");
                }
                if (IncludeSeriesTitle)
                    writer.WriteLine(string.Join("\t", titles));
                if (IncludeHeader)
                    writer.WriteLine(string.Join("\t", header));
                for (int i = 0; i < rows; i++)
                {
                    List<string> cells = new List<string>();
                    if (IncludeIndex)
                        cells.Add(i.ToString());
                    foreach (Series series in Series)
                    {
                        bool has = i < series.XValues.Count;
                        if (IncludeLabels)
                            cells.Add(has ? series.Labels[i] : "");
                        cells.Add(has ? series.XValues[i].ToString() : "");
                        cells.Add(has ? series.YValues[i].ToString() : "");
                    }
                    writer.WriteLine(string.Join("\t", cells));
                }
            }
        }
    }

    /// <summary>
    /// One element a series holding one element a point.
    /// </summary>
    public class XMLFormat : DataFormat
    {
        internal XMLFormat(Chart chart) : base(chart)
        {
        }

        public override void Save(string file)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = !IncludeHeader;
            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                writer.WriteStartElement("chart");
                foreach (Series series in Series)
                {
                    writer.WriteStartElement("series");
                    if (IncludeSeriesTitle)
                        writer.WriteAttributeString("title", series.Title ?? "");
                    for (int i = 0; i < series.XValues.Count; i++)
                    {
                        writer.WriteStartElement("point");
                        if (IncludeIndex)
                            writer.WriteAttributeString("index", i.ToString());
                        if (IncludeLabels)
                            writer.WriteAttributeString("label", series.Labels[i]);
                        writer.WriteAttributeString("x", series.XValues[i].ToString());
                        writer.WriteAttributeString("y", series.YValues[i].ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
