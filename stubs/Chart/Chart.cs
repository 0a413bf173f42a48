// Stand-in for the WinForms chart control (Mono's System.Windows.Forms.DataVisualization is an
// empty shell). It holds only the members the programs call and draws plain bars, horizontal for
// Bar and vertical for Column, from the points' Y values with their labels and the title; the
// screen, SaveImage and PrintPaint draw the same picture.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Palette is stored but never used in drawing, while the real chart colours series from its
    /// palette; bars here are always SteelBlue.
    /// </summary>
    public enum ChartColorPalette { None }
    public enum SeriesChartType { Bar, Column }
    public enum ChartImageFormat { Png, Jpeg }

    public class Chart : Control
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            Printing = new PrintingManager(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; }
        public PrintingManager Printing { get; }
        public ChartColorPalette Palette { get; set; }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(BackColor);
                    Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                bitmap.Save(imageFileName, format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        internal void Draw(Graphics g, Rectangle area)
        {
            int top = area.Top + 5;
            if (Titles.Count > 0)
            {
                // Only the first title is drawn, whereas the real control draws every title.
                g.DrawString(Titles[0], Font, Brushes.Black, area.Left + 5, top);
                top += Font.Height + 5;
            }
            foreach (Series series in Series)
            {
                if (series.Points.Count == 0) continue;
                double max = Math.Max(series.Points.Max(p => Math.Abs(p.Value)), double.Epsilon);
                int n = series.Points.Count;
                var plot = new Rectangle(area.Left + 60, top, area.Width - 70, area.Bottom - top - Font.Height - 10);
                for (int i = 0; i < n; i++)
                {
                    DataPoint point = series.Points[i];
                    // Bars use the absolute value scaled to the largest, so a negative value draws
                    // like a positive one, unlike the real chart, which draws it on the other side
                    // of the axis.
                    float share = (float)(Math.Abs(point.Value) / max);
                    RectangleF bar;
                    if (series.ChartType == SeriesChartType.Bar)
                    {
                        float step = (float)plot.Height / n;
                        bar = new RectangleF(plot.Left, plot.Top + i * step + step / 4, share * plot.Width, step / 2);
                        g.DrawString(point.Label, Font, Brushes.Black, area.Left + 5, bar.Top);
                    }
                    else
                    {
                        float step = (float)plot.Width / n;
                        bar = new RectangleF(plot.Left + i * step + step / 4, plot.Bottom - share * plot.Height, step / 2, share * plot.Height);
                        g.DrawString(point.Label, Font, Brushes.Black, bar.Left, plot.Bottom + 5);
                    }
                    g.FillRectangle(Brushes.SteelBlue, bar);
                }
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }
        protected override void InsertItem(int index, Series item) { base.InsertItem(index, item); chart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
    }

    public class TitleCollection : Collection<string>
    {
        private readonly Chart chart;
        internal TitleCollection(Chart chart) { this.chart = chart; }
        protected override void InsertItem(int index, string item) { base.InsertItem(index, item); chart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
    }

    public class Series
    {
        public SeriesChartType ChartType { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public string Label;
        public double Value;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public void AddXY(object xValue, params object[] yValue)
        {
            double value;
            double.TryParse(Convert.ToString(yValue[0]), out value);
            Add(new DataPoint { Label = Convert.ToString(xValue), Value = value });
        }
    }

    public class PrintingManager
    {
        private readonly Chart chart;
        internal PrintingManager(Chart chart) { this.chart = chart; }
        public void PrintPaint(Graphics graphics, Rectangle position) { chart.Draw(graphics, position); }
    }
}
