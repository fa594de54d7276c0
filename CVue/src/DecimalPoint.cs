/*
 * Holds a pair of single-precision coordinates, built empty at the origin or from float or double
 * values.
 */
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;


using CMetier;

namespace CVue
{
    public class DecimalPoint
    {
        public float X;
        public float Y;

        public DecimalPoint()
        {
            X = 0;
            Y = 0;
        }
        public DecimalPoint(float x, float y)
        {
            X = x;
            Y = y;
        }
        /// <summary>
        /// Double inputs are narrowed to float, so digits beyond single precision are lost.
        /// </summary>
        public DecimalPoint(double x, double y)
        {
            X = (float)x;
            Y = (float)y;
        }
    }
}
