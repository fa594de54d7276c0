/*
 * The program's images (logo, pictograms, zoom and embankment buttons). The original art is not
 * part of the sources: each image is a blank (transparent) placeholder of the size its control
 * shows. Like a generated resource class, each read hands a new Bitmap.
 */
using System.Drawing;

namespace CVue.Properties
{
    internal static class Resources
    {
        /// <summary>Logo de Norbemex dessiné dans le bandeau des impressions</summary>
        internal static Bitmap logo { get { return new Bitmap(36, 24); } }

        internal static Bitmap Picto_Geodepl_64x64_b { get { return new Bitmap(64, 64); } }

        internal static Bitmap checked_ { get { return new Bitmap(32, 32); } }

        internal static Bitmap Loupe { get { return new Bitmap(107, 99); } }

        internal static Bitmap zoomIn { get { return new Bitmap(16, 16); } }

        internal static Bitmap zoomOut { get { return new Bitmap(16, 16); } }

        internal static Bitmap stopZoom { get { return new Bitmap(16, 16); } }

        internal static Bitmap remblai { get { return new Bitmap(16, 16); } }
    }
}
