// Stand-in for the MS Chart control (System.Windows.Forms.DataVisualization.Charting), which Mono
// does not implement (its methods throw NotImplementedException). Only the members GeoDepl uses:
// it keeps the chart areas, axes, series and points exactly as set, lays out each chart area's plot
// rectangle, maps values to pixels linearly over it (PixelPositionToValue, HitTest) and paints the
// chart plainly: titles, axes with labelled ticks, grid, series, annotations and legend.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum DateTimeIntervalType { Auto, Days, Weeks, Months, Years }
    public enum MarkerStyle { None, Square, Circle, Diamond, Cross }
    public enum SeriesChartType { Point, Line, StepLine, Column }
    public enum ChartValueType { Auto, Double, DateTime, Date }
    public enum ChartDashStyle { Solid, Dash, DashDot, DashDotDot, Dot }
    public enum ChartColorPalette { None, Bright, BrightPastel }
    public enum TickMarkStyle { None, OutsideArea, InsideArea }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum Docking { Top, Right, Bottom, Left }
    public enum ChartElementType { Nothing, PlottingArea, DataPoint }
    [Flags] public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }
    public enum TextAntiAliasingQuality { Normal, High, SystemDefault }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    // Collection that tells its owner of each added element and of every change.
    public class ChartCollection<T> : Collection<T>
    {
        internal Action<T> ajout;
        internal Action changement;

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); ajout?.Invoke(item); changement?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); ajout?.Invoke(item); changement?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changement?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); changement?.Invoke(); }
    }

    public class ChartNamedElementCollection<T> : ChartCollection<T> where T : ChartNamedElement, new()
    {
        public T this[string name]
        {
            get
            {
                foreach (T element in this) if (element.Name == name) return element;
                throw new ArgumentException("Element '" + name + "' not found.");
            }
        }

        public T Add(string name)
        {
            T element = new T();
            element.Name = name;
            Add(element);
            return element;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] brightPastel = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219) };
        static readonly Color[] bright = { Color.Green, Color.Blue, Color.Purple, Color.Lime, Color.Fuchsia, Color.Teal, Color.Yellow, Color.Gray, Color.Aqua, Color.Navy, Color.Maroon, Color.Red };
        const int marge = 6;

        Rectangle zoneLegende;
        Docking dockingLegende;

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ChartAreas.ajout = zone => zone.chart = this;
            Series.ajout = serie => serie.chart = this;
            Action redessiner = () => Invalidate();
            ChartAreas.changement = Series.changement = Legends.changement = Titles.changement = Annotations.changement = redessiner;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public ChartCollection<Annotation> Annotations { get; } = new ChartCollection<Annotation>();
        public ChartColorPalette Palette { get; set; } = ChartColorPalette.BrightPastel;
        /// <summary>
        /// Only the Graphics flag has an effect here, turning on smoothing in OnPaint. The Text
        /// flag, TextAntiAliasingQuality and IsSoftShadows are stored but never used, whereas the
        /// control applies them when it renders.
        /// </summary>
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;
        public bool IsSoftShadows { get; set; } = true;
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; } = TextAntiAliasingQuality.High;

        /// <summary>
        /// BeginInit is empty and EndInit only redraws here. In the control they bracket an
        /// initialization phase.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        internal ChartArea ZoneDe(Series serie)
        {
            foreach (ChartArea zone in ChartAreas) if (zone.Name == serie.ChartArea) return zone;
            return ChartAreas.Count > 0 ? ChartAreas[0] : null;
        }

        // Colour a series is drawn in: its own, else the palette's colour for its rank.
        internal Color CouleurDe(Series serie)
        {
            if (!serie.Color.IsEmpty) return serie.Color;
            Color[] palette = Palette == ChartColorPalette.Bright ? bright : brightPastel;
            return palette[Math.Max(0, Series.IndexOf(serie)) % palette.Length];
        }

        List<Series> SeriesDansLegende()
        {
            List<Series> liste = new List<Series>();
            // Every series with IsVisibleInLegend goes into the first legend here, whatever its
            // Legend property names, and other legends are never drawn. The control puts each
            // series in the legend named by its Legend property.
            if (Legends.Count > 0)
                foreach (Series serie in Series) if (serie.IsVisibleInLegend) liste.Add(serie);
            return liste;
        }

        // Places the titles, the legend and each chart area's plot rectangle and axis scales in the
        // client area; painting, PixelPositionToValue and HitTest all use this same layout.
        internal void Disposer()
        {
            Rectangle reste = new Rectangle(marge, marge, Math.Max(1, ClientSize.Width - 2 * marge), Math.Max(1, ClientSize.Height - 2 * marge));
            foreach (Title titre in Titles)
            {
                int h = TextRenderer.MeasureText(titre.Text ?? "", Font).Height;
                reste.Y += h; reste.Height -= h;
            }
            zoneLegende = Rectangle.Empty;
            List<Series> legende = SeriesDansLegende();
            if (legende.Count > 0)
            {
                dockingLegende = Legends[0].Docking;
                int hLigne = Font.Height + 2;
                if (dockingLegende == Docking.Bottom || dockingLegende == Docking.Top)
                {
                    int x = 0, lignes = 1;
                    foreach (Series serie in legende)
                    {
                        int l = 30 + TextRenderer.MeasureText(serie.Name ?? "", Font).Width;
                        if (x > 0 && x + l > reste.Width) { lignes++; x = 0; }
                        x += l;
                    }
                    int h = lignes * hLigne + 4;
                    if (h < reste.Height / 3)
                    {
                        zoneLegende = new Rectangle(reste.X, dockingLegende == Docking.Bottom ? reste.Bottom - h : reste.Y, reste.Width, h);
                        reste.Height -= h;
                        if (dockingLegende == Docking.Top) reste.Y += h;
                    }
                }
                else
                {
                    int l = 0;
                    foreach (Series serie in legende) l = Math.Max(l, 34 + TextRenderer.MeasureText(serie.Name ?? "", Font).Width);
                    if (l < reste.Width / 3 && legende.Count * hLigne + 4 <= reste.Height)
                    {
                        zoneLegende = new Rectangle(dockingLegende == Docking.Right ? reste.Right - l : reste.X, reste.Y, l, legende.Count * hLigne + 4);
                        reste.Width -= l;
                        if (dockingLegende == Docking.Left) reste.X += l;
                    }
                }
            }
            int n = ChartAreas.Count;
            for (int i = 0; i < n; i++)
            {
                Rectangle zone = new Rectangle(reste.X, reste.Y + i * reste.Height / n, reste.Width, reste.Height / n);
                ChartAreas[i].Disposer(zone, Font.Height);
            }
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Disposer();
            if ((AntiAliasing & AntiAliasingStyles.Graphics) != 0) g.SmoothingMode = SmoothingMode.AntiAlias;
            int y = marge;
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
            using (SolidBrush texte = new SolidBrush(ForeColor))
            {
                foreach (Title titre in Titles)
                {
                    g.DrawString(titre.Text ?? "", Font, texte, new RectangleF(0, y, ClientSize.Width, Font.Height + 4), centre);
                    y += TextRenderer.MeasureText(titre.Text ?? "", Font).Height;
                }
            }
            foreach (ChartArea zone in ChartAreas) zone.Dessiner(g, Font);
            foreach (Series serie in Series)
            {
                ChartArea zone = ZoneDe(serie);
                if (zone != null) serie.Dessiner(g, zone, CouleurDe(serie));
            }
            foreach (Annotation annotation in Annotations) annotation.Dessiner(g, this);
            DessinerLegende(g);
        }

        void DessinerLegende(Graphics g)
        {
            if (zoneLegende.IsEmpty) return;
            int hLigne = Font.Height + 2;
            int x = zoneLegende.X + 4, y = zoneLegende.Y + 2;
            bool horizontale = dockingLegende == Docking.Bottom || dockingLegende == Docking.Top;
            using (SolidBrush texte = new SolidBrush(ForeColor))
            {
                foreach (Series serie in SeriesDansLegende())
                {
                    int l = 30 + TextRenderer.MeasureText(serie.Name ?? "", Font).Width;
                    if (horizontale && x > zoneLegende.X + 4 && x + l > zoneLegende.Right) { x = zoneLegende.X + 4; y += hLigne; }
                    Color couleur = CouleurDe(serie);
                    float milieu = y + hLigne / 2f;
                    if (serie.ChartType == SeriesChartType.Point || serie.MarkerStyle != MarkerStyle.None)
                        Charting.Series.DessinerMarqueur(g, serie.ChartType == SeriesChartType.Point && serie.MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : serie.MarkerStyle, couleur, x + 11, milieu, Math.Min(serie.MarkerSize, hLigne - 2), serie.MarkerBorderWidth);
                    if (serie.ChartType != SeriesChartType.Point)
                        using (Pen stylo = serie.Stylo(couleur)) g.DrawLine(stylo, x, milieu, x + 22, milieu);
                    g.DrawString(serie.Name ?? "", Font, texte, x + 26, y);
                    if (horizontale) x += l; else y += hLigne;
                }
            }
        }

        /// <summary>
        /// Only data points and plotting areas are found here; everything else gives Nothing. The
        /// control also reports titles, legends, axes and other elements under the cursor.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            Disposer();
            HitTestResult resultat = new HitTestResult();
            for (int s = Series.Count - 1; s >= 0; s--)
            {
                Series serie = Series[s];
                ChartArea zone = ZoneDe(serie);
                if (zone == null) continue;
                Axis axeY = serie.YAxisType == AxisType.Secondary ? zone.AxisY2 : zone.AxisY;
                float rayon = Math.Max(serie.MarkerSize / 2f, 2f) + 3f;
                PointF precedent = PointF.Empty;
                for (int i = 0; i < serie.Points.Count; i++)
                {
                    DataPoint point = serie.Points[i];
                    PointF p = new PointF(zone.AxisX.Pixel(point.XValue), axeY.Pixel(point.YValues.Length > 0 ? point.YValues[0] : 0));
                    bool touche = Math.Abs(p.X - x) <= rayon && Math.Abs(p.Y - y) <= rayon;
                    // on a line, each half of a segment belongs to its nearer point
                    if (!touche && i > 0 && serie.ChartType != SeriesChartType.Point && DistanceAuSegment(x, y, precedent, p) <= serie.BorderWidth / 2f + 3f)
                    {
                        float dPrec = (x - precedent.X) * (x - precedent.X) + (y - precedent.Y) * (y - precedent.Y);
                        float dIci = (x - p.X) * (x - p.X) + (y - p.Y) * (y - p.Y);
                        resultat.ChartElementType = ChartElementType.DataPoint;
                        resultat.Series = serie;
                        resultat.PointIndex = dPrec < dIci ? i - 1 : i;
                        return resultat;
                    }
                    if (touche)
                    {
                        resultat.ChartElementType = ChartElementType.DataPoint;
                        resultat.Series = serie;
                        resultat.PointIndex = i;
                        return resultat;
                    }
                    precedent = p;
                }
            }
            foreach (ChartArea zone in ChartAreas)
                if (zone.trace.Contains(x, y)) resultat.ChartElementType = ChartElementType.PlottingArea;
            return resultat;
        }

        static float DistanceAuSegment(float x, float y, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float longueur = dx * dx + dy * dy;
            float t = longueur == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / longueur));
            float px = a.X + t * dx - x, py = a.Y + t * dy - y;
            return (float)Math.Sqrt(px * px + py * py);
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }

    public class ChartArea : ChartNamedElement
    {
        internal Chart chart;
        internal RectangleF trace;

        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisX2 = new Axis(this, false);
            AxisY2 = new Axis(this, true);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }

        internal IEnumerable<Series> Series()
        {
            if (chart != null)
                foreach (Series serie in chart.Series) if (chart.ZoneDe(serie) == this) yield return serie;
        }

        internal bool AxeY2Visible()
        {
            if (AxisY2.Enabled == AxisEnabled.True) return true;
            if (AxisY2.Enabled == AxisEnabled.False) return false;
            foreach (Series serie in Series()) if (serie.YAxisType == AxisType.Secondary && serie.Points.Count > 0) return true;
            return false;
        }

        // As the chart control: the X axis takes its value type from the first series drawn on it.
        internal bool EnDates()
        {
            foreach (Series serie in Series())
                if (serie.Points.Count > 0) return serie.XValueType == ChartValueType.Date || serie.XValueType == ChartValueType.DateTime;
            return false;
        }

        // Scales of the axes from what is set or, where Minimum/Maximum are NaN, from the data;
        // then the plot rectangle inside the zone, leaving room for labels and axis titles.
        internal void Disposer(Rectangle zone, int hTexte)
        {
            bool dates = EnDates();
            AxisX.Echelle(Valeurs(true, AxisType.Primary), dates);
            AxisY.Echelle(Valeurs(false, AxisType.Primary), false);
            List<double> y2 = Valeurs(false, AxisType.Secondary);
            if (y2.Count > 0 || !double.IsNaN(AxisY2.Minimum) || !double.IsNaN(AxisY2.Maximum)) AxisY2.Echelle(y2, false);
            else { AxisY2.min = AxisY.min; AxisY2.max = AxisY.max; AxisY2.pas = AxisY.pas; }
            float gauche = zone.X + hTexte * 4 + (string.IsNullOrEmpty(AxisY.Title) ? 0 : hTexte + 2);
            float droite = zone.Right - (AxeY2Visible() ? (AxisY2.LabelStyle.Enabled ? hTexte * 4 : 4) + (string.IsNullOrEmpty(AxisY2.Title) ? 0 : hTexte + 2) : hTexte);
            float haut = zone.Y + hTexte / 2f;
            float bas = zone.Bottom - hTexte * 1.5f - (string.IsNullOrEmpty(AxisX.Title) ? 0 : hTexte + 2);
            trace = new RectangleF(gauche, haut, Math.Max(1, droite - gauche), Math.Max(1, bas - haut));
            AxisX.debut = trace.Left; AxisX.fin = trace.Right;
            AxisY.debut = AxisY2.debut = trace.Bottom; AxisY.fin = AxisY2.fin = trace.Top;
        }

        List<double> Valeurs(bool x, AxisType type)
        {
            List<double> valeurs = new List<double>();
            foreach (Series serie in Series())
                if (x || serie.YAxisType == type)
                    foreach (DataPoint point in serie.Points)
                    {
                        if (x) valeurs.Add(point.XValue);
                        else valeurs.AddRange(point.YValues);
                    }
            return valeurs;
        }

        internal void Dessiner(Graphics g, Font font)
        {
            using (Pen grille = new Pen(Color.LightGray))
            using (Pen trait = new Pen(Color.Black))
            using (SolidBrush texte = new SolidBrush(Color.Black))
            using (StringFormat droite = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat gauche = new StringFormat { LineAlignment = StringAlignment.Center })
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
            {
                bool dates = EnDates();
                bool y2 = AxeY2Visible();
                float finLibelle = float.NegativeInfinity;
                foreach (double v in AxisX.Graduations())
                {
                    float x = AxisX.Pixel(v);
                    if (AxisX.MajorGrid.Enabled) g.DrawLine(grille, x, trace.Top, x, trace.Bottom);
                    DessinerGraduation(g, trait, AxisX, x, trace.Bottom, 0, 1);
                    string libelle = AxisX.Libelle(v, dates);
                    float largeur = g.MeasureString(libelle, font).Width;
                    // a label that would overlap the previous one is left out
                    if (AxisX.LabelStyle.Enabled && x - largeur / 2 > finLibelle + 2)
                    {
                        g.DrawString(libelle, font, texte, x, trace.Bottom + 3, centre);
                        finLibelle = x + largeur / 2;
                    }
                }
                foreach (double v in AxisY.Graduations())
                {
                    float y = AxisY.Pixel(v);
                    if (AxisY.MajorGrid.Enabled) g.DrawLine(grille, trace.Left, y, trace.Right, y);
                    DessinerGraduation(g, trait, AxisY, trace.Left, y, -1, 0);
                    if (AxisY.LabelStyle.Enabled) g.DrawString(AxisY.Libelle(v, false), font, texte, trace.Left - 3, y, droite);
                }
                if (y2)
                    foreach (double v in AxisY2.Graduations())
                    {
                        float y = AxisY2.Pixel(v);
                        if (AxisY2.MajorGrid.Enabled) g.DrawLine(grille, trace.Left, y, trace.Right, y);
                        DessinerGraduation(g, trait, AxisY2, trace.Right, y, 1, 0);
                        if (AxisY2.LabelStyle.Enabled) g.DrawString(AxisY2.Libelle(v, false), font, texte, trace.Right + 3, y, gauche);
                    }
                g.DrawRectangle(trait, trace.X, trace.Y, trace.Width, trace.Height);
                if (!string.IsNullOrEmpty(AxisX.Title))
                    using (SolidBrush b = new SolidBrush(AxisX.TitleForeColor))
                        g.DrawString(AxisX.Title, font, b, trace.Left + trace.Width / 2, trace.Bottom + font.Height * 1.5f, centre);
                DessinerTitreVertical(g, font, AxisY, trace.Left - font.Height * 4 - font.Height - 2, -90);
                if (y2) DessinerTitreVertical(g, font, AxisY2, trace.Right + (AxisY2.LabelStyle.Enabled ? font.Height * 4 : 4) + font.Height + 2, 90);
            }
        }

        // Tick mark at (x, y) pointing outwards along (dx, dy), or inwards for InsideArea.
        static void DessinerGraduation(Graphics g, Pen trait, Axis axe, float x, float y, int dx, int dy)
        {
            if (axe.MajorTickMark.TickMarkStyle == TickMarkStyle.None) return;
            int sens = axe.MajorTickMark.TickMarkStyle == TickMarkStyle.InsideArea ? -1 : 1;
            g.DrawLine(trait, x, y, x + dx * sens * 4, y + dy * sens * 4);
        }

        void DessinerTitreVertical(Graphics g, Font font, Axis axe, float x, float angle)
        {
            if (string.IsNullOrEmpty(axe.Title)) return;
            GraphicsState etat = g.Save();
            g.TranslateTransform(x, trace.Top + trace.Height / 2);
            g.RotateTransform(angle);
            using (SolidBrush b = new SolidBrush(axe.TitleForeColor))
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
                g.DrawString(axe.Title, font, b, 0, angle < 0 ? 0 : -font.Height, centre);
            g.Restore(etat);
        }
    }

    public class TickMark { public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea; }
    public class Grid { public bool Enabled { get; set; } = true; }
    public class LabelStyle { public bool Enabled { get; set; } = true; }
    public class AxisScrollBar { public bool Enabled { get; set; } = true; }

    public class AxisScaleView
    {
        internal double debut = double.NaN, fin = double.NaN;
        internal ChartArea zone;

        public bool Zoomable { get; set; } = true;

        public void Zoom(double viewStart, double viewEnd)
        {
            debut = viewStart; fin = viewEnd;
            zone?.chart?.Invalidate();
        }

        public void ZoomReset()
        {
            debut = fin = double.NaN;
            zone?.chart?.Invalidate();
        }
    }

    public class Axis
    {
        readonly ChartArea zone;
        readonly bool vertical;
        // effective scale and the pixel positions of its two ends, set by ChartArea.Disposer
        internal double min = double.NaN, max = double.NaN, pas;
        internal float debut, fin;

        internal Axis(ChartArea zone, bool vertical)
        {
            this.zone = zone;
            this.vertical = vertical;
            ScaleView.zone = zone;
        }

        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public string Title { get; set; } = "";
        public Color TitleForeColor { get; set; } = Color.Black;
        public bool IsReversed { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        /// <summary>
        /// Stored only: the layout here gives axis labels a fixed room, whereas the control limits
        /// the axis to this percentage of the chart area.
        /// </summary>
        public float MaximumAutoSize { get; set; } = 75F;
        public AxisEnabled Enabled { get; set; }
        public TickMark MajorTickMark { get; } = new TickMark();
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();

        // Minimum/Maximum as set, NaN ones from the data (rounded out to the interval), and the
        // zoomed view when there is one.
        internal void Echelle(List<double> valeurs, bool dates)
        {
            double bas = double.PositiveInfinity, haut = double.NegativeInfinity;
            foreach (double v in valeurs)
                if (!double.IsNaN(v) && !double.IsInfinity(v)) { bas = Math.Min(bas, v); haut = Math.Max(haut, v); }
            if (bas > haut) { bas = 0; haut = dates ? 1 : 100; }
            if (IsStartedFromZero && !dates) { bas = Math.Min(bas, 0); haut = Math.Max(haut, 0); }
            if (!double.IsNaN(Minimum)) bas = Minimum;
            if (!double.IsNaN(Maximum)) haut = Maximum;
            if (haut <= bas) haut = bas + (bas == 0 ? 1 : Math.Abs(bas) * 0.1);
            pas = Interval > 0 ? Interval : PasRond((haut - bas) / 5);
            if (double.IsNaN(Minimum)) bas = Math.Floor(bas / pas) * pas;
            if (double.IsNaN(Maximum)) haut = Math.Ceiling(haut / pas) * pas;
            min = bas; max = haut;
            if (!double.IsNaN(ScaleView.debut) && ScaleView.fin > ScaleView.debut)
            {
                min = ScaleView.debut; max = ScaleView.fin;
                if (Interval <= 0) pas = PasRond((max - min) / 5);
            }
        }

        static double PasRond(double brut)
        {
            double puissance = Math.Pow(10, Math.Floor(Math.Log10(brut)));
            double f = brut / puissance;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * puissance;
        }

        internal IEnumerable<double> Graduations()
        {
            if (double.IsNaN(min) || pas <= 0) yield break;
            if (IntervalType == DateTimeIntervalType.Months || IntervalType == DateTimeIntervalType.Years)
            {
                DateTime date = DateTime.FromOADate(min);
                int mois = (int)Math.Max(1, Math.Round(pas)) * (IntervalType == DateTimeIntervalType.Years ? 12 : 1);
                for (int i = 0; i < 200 && date.ToOADate() <= max + 1e-9; i++, date = date.AddMonths(mois)) yield return date.ToOADate();
                yield break;
            }
            double etape = IntervalType == DateTimeIntervalType.Weeks ? pas * 7 : pas;
            if ((max - min) / etape > 200) etape = (max - min) / 200;
            for (double v = min; v <= max + etape * 1e-9; v += etape) yield return v;
        }

        internal string Libelle(double v, bool dates)
        {
            if (dates) return DateTime.FromOADate(v).ToShortDateString();
            return Math.Round(v, 10).ToString("G6", CultureInfo.CurrentCulture);
        }

        internal float Pixel(double valeur)
        {
            if (double.IsNaN(min)) zone.chart?.Disposer();
            float a = IsReversed ? fin : debut, b = IsReversed ? debut : fin;
            return (float)(a + (valeur - min) / (max - min) * (b - a));
        }

        public double PixelPositionToValue(double position)
        {
            zone.chart?.Disposer();
            float a = IsReversed ? fin : debut, b = IsReversed ? debut : fin;
            return min + (position - a) / (b - a) * (max - min);
        }
    }

    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; } = Docking.Right;
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
    }

    public class Series : ChartNamedElement
    {
        readonly Dictionary<string, string> proprietes = new Dictionary<string, string>();
        internal Chart chart;

        public Series() { Points = new DataPointCollection(this); }

        public DataPointCollection Points { get; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Color Color { get; set; } = Color.Empty;
        public bool IsVisibleInLegend { get; set; } = true;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string Legend { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public int MarkerBorderWidth { get; set; } = 1;
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);

        // custom properties such as "LineTension"
        public string this[string nom]
        {
            get { string valeur; return proprietes.TryGetValue(nom, out valeur) ? valeur : null; }
            set { proprietes[nom] = value; }
        }

        internal Pen Stylo(Color couleur)
        {
            Pen stylo = new Pen(couleur, Math.Max(1, BorderWidth));
            switch (BorderDashStyle)
            {
                case ChartDashStyle.Dash: stylo.DashStyle = DashStyle.Dash; break;
                case ChartDashStyle.DashDot: stylo.DashStyle = DashStyle.DashDot; break;
                case ChartDashStyle.DashDotDot: stylo.DashStyle = DashStyle.DashDotDot; break;
                case ChartDashStyle.Dot: stylo.DashStyle = DashStyle.Dot; break;
            }
            return stylo;
        }

        internal void Dessiner(Graphics g, ChartArea zone, Color couleur)
        {
            Axis axeY = YAxisType == AxisType.Secondary ? zone.AxisY2 : zone.AxisY;
            PointF[] pixels = new PointF[Points.Count];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = new PointF(zone.AxisX.Pixel(Points[i].XValue), axeY.Pixel(Points[i].YValues.Length > 0 ? Points[i].YValues[0] : 0));
            GraphicsState etat = g.Save();
            g.SetClip(RectangleF.Inflate(zone.trace, 6, 6));
            if (ChartType == SeriesChartType.Column)
            {
                // Each column here is 0.6 of the plot width divided by the point count. The
                // control's default PointWidth is 0.8 of the spacing between points.
                float largeur = Math.Max(2, zone.trace.Width / Math.Max(1, pixels.Length) * 0.6f);
                float zero = axeY.Pixel(Math.Max(axeY.min, Math.Min(axeY.max, 0)));
                for (int i = 0; i < pixels.Length; i++)
                    using (SolidBrush b = new SolidBrush(CouleurPoint(Points[i], couleur)))
                        g.FillRectangle(b, pixels[i].X - largeur / 2, Math.Min(zero, pixels[i].Y), largeur, Math.Abs(zero - pixels[i].Y));
            }
            else if (ChartType != SeriesChartType.Point && pixels.Length > 1)
            {
                using (Pen stylo = Stylo(couleur))
                {
                    if (ChartType == SeriesChartType.StepLine)
                        for (int i = 1; i < pixels.Length; i++)
                            g.DrawLines(stylo, new[] { pixels[i - 1], new PointF(pixels[i].X, pixels[i - 1].Y), pixels[i] });
                    else g.DrawLines(stylo, pixels);
                }
            }
            MarkerStyle style = ChartType == SeriesChartType.Point && MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : MarkerStyle;
            if (ChartType != SeriesChartType.Column)
                for (int i = 0; i < pixels.Length; i++)
                    DessinerMarqueur(g, style, CouleurPoint(Points[i], couleur), pixels[i].X, pixels[i].Y, MarkerSize, MarkerBorderWidth);
            g.Restore(etat);
            for (int i = 0; i < pixels.Length; i++)
                if (!string.IsNullOrEmpty(Points[i].Label))
                    using (SolidBrush b = new SolidBrush(Points[i].LabelForeColor))
                        g.DrawString(Points[i].Label, Points[i].Font, b, pixels[i].X + 4, pixels[i].Y - Points[i].Font.Height - 2);
        }

        Color CouleurPoint(DataPoint point, Color couleur)
        {
            return point.Color.IsEmpty || point.Color == Color ? couleur : point.Color;
        }

        internal static void DessinerMarqueur(Graphics g, MarkerStyle style, Color couleur, float x, float y, int taille, int bord)
        {
            if (style == MarkerStyle.None || taille <= 0) return;
            float r = taille / 2f;
            using (SolidBrush b = new SolidBrush(couleur))
            using (Pen p = new Pen(couleur, Math.Max(1, bord)))
            {
                switch (style)
                {
                    case MarkerStyle.Square: g.FillRectangle(b, x - r, y - r, taille, taille); break;
                    case MarkerStyle.Circle: g.FillEllipse(b, x - r, y - r, taille, taille); break;
                    case MarkerStyle.Diamond: g.FillPolygon(b, new[] { new PointF(x, y - r), new PointF(x + r, y), new PointF(x, y + r), new PointF(x - r, y) }); break;
                    case MarkerStyle.Cross: g.DrawLine(p, x - r, y, x + r, y); g.DrawLine(p, x, y - r, x, y + r); break;
                }
            }
        }
    }

    public class DataPoint
    {
        readonly Dictionary<string, string> proprietes = new Dictionary<string, string>();
        Color couleur = Color.Empty;
        internal Series serie;

        public DataPoint() { YValues = new double[1]; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        // a point without a colour of its own has its series' colour
        public Color Color
        {
            get { return couleur.IsEmpty && serie != null ? serie.Color : couleur; }
            set { couleur = value; serie?.chart?.Invalidate(); }
        }
        public string Label { get; set; } = "";
        public Color LabelForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);

        public void SetCustomProperty(string nom, string valeur) { proprietes[nom] = valeur; }
    }

    public class DataPointCollection : ChartCollection<DataPoint>
    {
        readonly Series serie;

        internal DataPointCollection(Series serie)
        {
            this.serie = serie;
            ajout = point => point.serie = serie;
            changement = () => serie.chart?.Invalidate();
        }

        // DateTime values are stored as OLE Automation dates, as the chart control does.
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            point.XValue = Valeur(xValue);
            point.YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++) point.YValues[i] = Valeur(yValue[i]);
            if (xValue is DateTime && serie.XValueType == ChartValueType.Auto) serie.XValueType = ChartValueType.DateTime;
            Add(point);
            return Count - 1;
        }

        static double Valeur(object valeur)
        {
            if (valeur is DateTime) return ((DateTime)valeur).ToOADate();
            return Convert.ToDouble(valeur, CultureInfo.InvariantCulture);
        }
    }

    public class Annotation
    {
        internal virtual void Dessiner(Graphics g, Chart chart) { }
    }

    // A text box anchored just above its data point.
    public class RectangleAnnotation : Annotation
    {
        public DataPoint AnchorDataPoint { get; set; }
        public string Text { get; set; } = "";

        internal override void Dessiner(Graphics g, Chart chart)
        {
            Series serie = AnchorDataPoint?.serie;
            ChartArea zone = serie == null ? null : chart.ZoneDe(serie);
            if (zone == null || string.IsNullOrEmpty(Text)) return;
            Axis axeY = serie.YAxisType == AxisType.Secondary ? zone.AxisY2 : zone.AxisY;
            float x = zone.AxisX.Pixel(AnchorDataPoint.XValue);
            float y = axeY.Pixel(AnchorDataPoint.YValues.Length > 0 ? AnchorDataPoint.YValues[0] : 0);
            SizeF taille = g.MeasureString(Text, chart.Font);
            RectangleF cadre = new RectangleF(x - taille.Width / 2 - 3, y - taille.Height - 12, taille.Width + 6, taille.Height + 4);
            if (cadre.Right > chart.ClientSize.Width) cadre.X = chart.ClientSize.Width - cadre.Width - 1;
            if (cadre.X < 0) cadre.X = 0;
            if (cadre.Y < 0) cadre.Y = y + 12;
            g.FillRectangle(Brushes.White, cadre);
            g.DrawRectangle(Pens.Black, cadre.X, cadre.Y, cadre.Width, cadre.Height);
            g.DrawString(Text, chart.Font, Brushes.Black, cadre.X + 3, cadre.Y + 2);
        }
    }
}
