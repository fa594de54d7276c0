/*
 * Holds the display settings of one chart series and its legend entry as public fields: name,
 * colour, chart type, legend visibility, dash style, and marker shape, size and border width.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CVue
{
    public class Legende
    {
        public string name;
        public Color color;
        public SeriesChartType ChartType;
        public bool isVisibleInLegend;
        public ChartDashStyle dashStyle;
        public MarkerStyle PointStyle;
        public int MarkerSize;
        public int MarkerBorderSize;
        /// <summary>
        /// The short form fills the style fields with a solid line and circle markers of size 5
        /// with a border width of 1.
        /// </summary>
        public Legende(string nom, Color couleur, SeriesChartType typeGraphique, bool visible)
        {
            name = nom;
            color = couleur;
            ChartType = typeGraphique;
            isVisibleInLegend = visible;
            dashStyle = ChartDashStyle.Solid;
            PointStyle = MarkerStyle.Circle;
            MarkerSize = 5;
            MarkerBorderSize = 1;
        }
        /// <summary>
        /// The full form takes every field from its arguments.
        /// </summary>
        public Legende(string nom, Color couleur, SeriesChartType typeGraphique, bool visible, ChartDashStyle dashStyle, MarkerStyle styleMarker, int PointSize, int PointBorderSize)
        {
            name = nom;
            color = couleur;
            ChartType = typeGraphique;
            isVisibleInLegend = visible;
            this.dashStyle = dashStyle;
            PointStyle = styleMarker;
            MarkerSize = PointSize;
            MarkerBorderSize = PointBorderSize;
        }
    }
}
