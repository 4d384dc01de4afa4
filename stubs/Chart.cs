// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's throws NotImplementedException on every
// collection add): a control that draws its first series as a pie, with "LegendText: Label" beside each slice
// and its first title on top. Nothing else of the chart library is here.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        public SeriesCollection Series { get; } = new SeriesCollection();
        /// <summary>
        /// The real Chart keeps Title objects here, but this stub holds plain strings and draws
        /// only the first.
        /// </summary>
        public List<string> Titles { get; } = new List<string>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Titles.Count > 0)
                e.Graphics.DrawString(Titles[0], Font, Brushes.Black, 8, 8);
            if (Series.Count == 0)
                return;
            DataPointCollection points = Series[0].Points;
            double total = 0;
            foreach (DataPoint point in points)
                total += point.YValues[0];
            int size = Math.Max(Math.Min(Width / 2, Height - 40), 1);
            Rectangle pie = new Rectangle(8, 32, size, size);
            float start = 0;
            for (int i = 0; i < points.Count; i++)
            {
                float sweep = total > 0 ? (float)(360 * points[i].YValues[0] / total) : 0;
                // A point whose Color is never set has Color.Empty, which is fully transparent, so
                // its slice and legend box are invisible in this stub, unlike the real chart,
                // which fills in palette colors.
                using (Brush brush = new SolidBrush(points[i].Color))
                {
                    e.Graphics.FillPie(brush, pie, start, sweep);
                    e.Graphics.FillRectangle(brush, pie.Right + 16, 34 + i * 20, 12, 12);
                }
                e.Graphics.DrawString(points[i].LegendText + ": " + points[i].Label, Font, Brushes.Black, pie.Right + 32, 32 + i * 20);
                start += sweep;
            }
        }
    }

    public class SeriesCollection : List<Series>
    {
        public Series this[string name] { get { return Find(s => s.Name == name); } }

        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : List<DataPoint>
    {
        public DataPoint Add(params double[] y)
        {
            DataPoint point = new DataPoint { YValues = y };
            Add(point);
            return point;
        }
    }

    public class DataPoint
    {
        public double[] YValues { get; set; }
        public string Label { get; set; }
        public string LegendText { get; set; }
        public Color Color { get; set; }
        public Color LabelForeColor { get; set; }
    }
}
