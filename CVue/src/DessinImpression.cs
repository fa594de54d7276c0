using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Drawing2D = System.Drawing.Drawing2D;
using CVue.Properties;

using DataVisualization = System.Windows.Forms.DataVisualization;

namespace CVue
{
    public class DessinImpression
    {

        // dimensions d'une unité en mm
        public static readonly float unite = 10;

        // polices d'écriture pour le graphique et le tableau de recordon
        private Font font;
        private bool onlyDates;

        // traitementoptions pour savoir si le déplacement positif est coché
        private CMetier.TraitementOptions options;
        private bool isDeplEstime;

        // mise en forme
        // epaisseur
        private readonly float epaisseurTraits = 0.1f;
        private readonly float epaisseurCourbes = 0.4f;

        // trait de séparation cartouche/graphique
        private readonly DecimalPoint ptDebutZoneGraphique = new DecimalPoint(2.6, 0.7);

        // Taille du graph
        private readonly float longueurAxeX = 13.8f;
        private readonly float longueurAxeY = 8f;

        // taille emplacement des graphiques
        private readonly float wGraph = 19f;
        private readonly float hGraph = 12.1f;


        // recordon
        // taille des lignes
        private readonly float hLigneTitre = 2.1f;
        private readonly float hLignesVals = 0.6f;
        private readonly int nbValsParPage = 37;
        private double[] largColGlobal = { 1.1, 1.79, 1.79, 1.79, 1.79, 1.79, 1.79, 1.79, 1.79, 1.79, 1.79 };
        private double[] largColRecordon = { 2.1, 2.1, 2.1, 2.1, 2.1, 2.1, 2.1, 2.1, 2.2 };


        // cartouche
        // taille des emplacements
        private readonly float wColonne1C = 4.9f * unite;
        private readonly float wColonne2C = 12.3f * unite;
        private readonly float wColonne3C = 1.8f * unite;
        private readonly float hLigne1C = 0.5f * unite;
        private readonly float hLigne2C = 1.2f * unite;
        private readonly float wCartouche = 19f * unite;
        private readonly float hCartouche = 1.7f * unite;


        // publicité
        private CMetier.TraitementPublicite pub = new CMetier.TraitementPublicite();

        // taille de l'emplacement des informations de la publicité
        private readonly float wPub = 19f * unite;
        private readonly float hPub = 1f * unite;
        private readonly float wColonne1P = 1.2f * unite;
        private readonly float wColonne2P = 6.5f * unite;
        private readonly float wColonne3P = 8.6f * unite;
        private readonly float wColonne4P = 2.7f * unite;
        private readonly float hLignesP = 0.5f * unite;


        // légende
        private string pNomSociete;
        private string pNumSerie;


        // Palettes
        private List<Color> BrightPastel;
        private List<Color> GrayScale;
        public enum Palette { BrightPastel, GrayScale};


        // Erreurs pour les coordonnées des traits polyline
        private enum Erreur { tropPetit, tropGrand, ok };


        // Trial
        private bool pisTrial;
        private bool pisUniversitaire;

        // num page pour le recordon
        private int numPageRecordon;
        private int numPageGlobal;

        // constructeur
        public DessinImpression(Font f, bool onlyDates, CMetier.TraitementOptions options, bool isDeplEstime)
        {
            BrightPastel = new List<Color>();
            BrightPastel.Add(Color.FromArgb(65, 140, 240));
            BrightPastel.Add(Color.FromArgb(252, 180, 65));
            BrightPastel.Add(Color.FromArgb(223, 59, 3));
            BrightPastel.Add(Color.FromArgb(5, 100, 146));
            BrightPastel.Add(Color.FromArgb(191, 191, 191));
            BrightPastel.Add(Color.FromArgb(26, 59, 105));
            BrightPastel.Add(Color.FromArgb(255, 227, 130));
            BrightPastel.Add(Color.FromArgb(18, 156, 221));
            BrightPastel.Add(Color.FromArgb(202, 107, 75));
            BrightPastel.Add(Color.FromArgb(0, 92, 119));
            BrightPastel.Add(Color.FromArgb(243, 210, 136));
            BrightPastel.Add(Color.FromArgb(80, 99, 129));
            BrightPastel.Add(Color.FromArgb(241, 185, 168));
            BrightPastel.Add(Color.FromArgb(224, 131, 10));
            BrightPastel.Add(Color.FromArgb(120, 147, 190));

            GrayScale = new List<Color>();
            for (int c = 200; c >= 35; c -= 11)
            {
                // rgb(200,200,200) jusque rgb(35,35,35)
                GrayScale.Add(Color.FromArgb(c, c, c));
            }
            font = f;
            this.onlyDates = onlyDates;
            this.options = options;
            this.isDeplEstime = isDeplEstime;
        }

        // setters
        public string NomSociete
        {
            set { pNomSociete = value; }
        }

        public string NumSerie
        {
            set { pNumSerie = value; }
        }

        public bool isTrial
        {
            get { return pisTrial; }
            set { pisTrial = value; }
        }

        public bool isUniversitaire
        {
            get { return pisUniversitaire; }
            set { pisUniversitaire = value; }
        }

        // dessine la gestion d'un graphique non représenté
        public void dessineRemplacementGraphique(Graphics graphics, DecimalPoint ptHautGauche, string nomGraph)
        {
            // gérer sa mise en forme

            // contour
            dessineContourGraphique(graphics, ptHautGauche);

            // message
            if (nomGraph.StartsWith("A"))
            {
                nomGraph = "d'" + nomGraph;
            }
            else
            {
                nomGraph = "de " + nomGraph;
            }
            string texte = "Graphique " + nomGraph + " non représenté";

            // gérer sa police d'écriture
            Brush b = new SolidBrush(System.Drawing.Color.Black);
            Font fonte = new Font(font.FontFamily, 14, System.Drawing.FontStyle.Italic);
            SizeF sizeS = graphics.MeasureString(texte, fonte);

            // gérer sa position pour être à peu près au milieu
            float x = ptHautGauche.X + ((wGraph * unite) / 2 - sizeS.Width / 2);
            float y = ptHautGauche.Y + ((hGraph * unite) / 2 - sizeS.Height / 2);

            // afficher
            graphics.DrawString(texte, fonte, b, x, y);
        }

        // dessine le graphique
        public void dessineGraphique(Graphics graphics, DataVisualization::Charting.Chart Chart, DecimalPoint ptHautGauche, Palette typePalette = Palette.BrightPastel, bool xNumerique = false)
        {
            // contour
            dessineContourGraphique(graphics, ptHautGauche);

            // récupérer les données du graphique
            double minX = 0.0, minY = 0.0, minY2 = 0.0, maxX = 0.0, maxY = 0.0, maxY2 = 0.0, intervalX = 0.0, intervalY = 0.0, intervalY2 = 0.0;
            DataVisualization::Charting.DateTimeIntervalType typeIntervalX = DataVisualization::Charting.DateTimeIntervalType.Auto;
            string nomX = "", nomY = "", nomY2 = "";

            Color cY, cY2;
            cY = new Color();
            cY2 = new Color();
            bool renverse = false;
            bool yRenverse = false;
            foreach (DataVisualization::Charting.ChartArea c in Chart.ChartAreas)
            {
                minX = c.AxisX.Minimum;
                minY = c.AxisY.Minimum;
                minY2 = c.AxisY2.Minimum;
                maxX = c.AxisX.Maximum;
                maxY = c.AxisY.Maximum;
                maxY2 = c.AxisY2.Maximum;
                intervalX = c.AxisX.Interval;
                intervalY = c.AxisY.Interval;
                intervalY2 = c.AxisY2.Interval;
                typeIntervalX = c.AxisX.IntervalType;
                nomX = c.AxisX.Title;
                nomY = c.AxisY.Title;
                nomY2 = c.AxisY2.Title;
                cY = c.AxisY.TitleForeColor;
                cY2 = c.AxisY2.TitleForeColor;
                TickMarkStyle tms = c.AxisY2.MajorTickMark.TickMarkStyle;
                renverse = tms.Equals(TickMarkStyle.InsideArea);
                yRenverse = c.AxisY.IsReversed;
            }


            // dessiner les axes
            List<Legende> legends = new List<Legende>();
            if (renverse)
            {
                // graphique avec deux axes Y, celui de gauche en out et celui de droite en in
                dessineAxes(graphics, ptHautGauche, minX, minY, minY2, maxX, maxY, maxY2, intervalX, intervalY, intervalY2, typeIntervalX, nomX, nomY, nomY2, cY, cY2, xNumerique, yRenverse);
                foreach (DataVisualization::Charting.Series s in Chart.Series)
                {
                    legends.Add(new Legende(s.Name, s.Color, s.ChartType, s.IsVisibleInLegend, s.BorderDashStyle, s.MarkerStyle, s.MarkerSize, s.MarkerBorderWidth));
                    // vérifier le type de série

                    if (s.ChartType.Equals(DataVisualization::Charting.SeriesChartType.Point)) // c'est des points)
                    {
                        // vérifier la couleur pour savoir quel degré choisir
                        if (s.Color.Equals(cY))
                        {
                            // dessiner le point avec la mise en forme pour le 1
                            dessineSeriePoint(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, s.Color, yRenverse, s.MarkerStyle, s.MarkerSize, s.MarkerBorderWidth);
                        }
                        else
                        {
                            // dessiner le point avec la mise en forme pour le 2
                            dessineSeriePoint(graphics, ptHautGauche, minX, minY2, maxX, maxY2, s.Points, s.Color, s.MarkerStyle, s.MarkerSize, s.MarkerBorderWidth);
                        }

                    }
                    else // c'est une courbe
                    {
                        // vérifier la couleur pour savoir quel degré choisir
                        if (s.Color.Equals(cY))
                        {
                            // dessiner la courbe avec la mise en forme pour le 1
                            dessineSerieLine(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, s.Color, s.BorderDashStyle, s.BorderWidth, yRenverse);
                        }
                        else
                        {
                            // dessiner la courbe avec la mise en forme pour le 2
                            dessineSerieLine(graphics, ptHautGauche, minX, minY2, maxX, maxY2, s.Points, s.Color, s.BorderDashStyle, s.BorderWidth);
                        }
                    }
                }
            }
            else
            {
                int palette = 0;
                // graphique avec un seul axe Y
                dessineAxes(graphics, ptHautGauche, minX, minY, maxX, maxY, intervalX, intervalY, typeIntervalX, nomX, nomY, xNumerique);
                foreach (DataVisualization::Charting.Series s in Chart.Series)
                {
                    legends.Add(new Legende(s.Name, s.Color, s.ChartType, s.IsVisibleInLegend, s.BorderDashStyle, s.MarkerStyle, s.MarkerSize, s.MarkerBorderWidth));

                    // vérifier le type de série
                    if (s.ChartType.Equals(DataVisualization::Charting.SeriesChartType.Point)) // c'est des points)
                    {
                        Color c = s.Color;
                        // vérifier si la couleur n'est pas 0, sinon lui mettre la couleur du nb correspondant dans la palette correspondante (multicolore ou grayscale)
                        if (s.Color.Name.Equals("0"))
                        {

                            if (typePalette == Palette.BrightPastel)
                            {
                                c = BrightPastel[palette];
                                if (palette == BrightPastel.Count - 1)
                                {
                                    palette = 0;
                                }
                                else
                                {
                                    palette++;
                                }
                            }
                            else
                            {
                                c = GrayScale[palette];
                                if (palette == GrayScale.Count - 1)
                                {
                                    palette = 0;
                                }
                                else
                                {
                                    palette++;
                                }
                            }
                        }

                        // dessiner les points avec la mise en forme pour un seul axe Y
                        dessineSeriePoint(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, c, s.MarkerStyle, s.MarkerSize, s.MarkerBorderWidth);
                    }
                    else if (s.ChartType.Equals(DataVisualization::Charting.SeriesChartType.StepLine))
                    {
                        if (s.Color.Name.Equals("0"))
                        {

                            if (typePalette == Palette.BrightPastel)
                            {
                                dessineSerieStepLine(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, BrightPastel[palette]);
                                if (palette == BrightPastel.Count - 1)
                                {
                                    palette = 0;
                                }
                                else
                                {
                                    palette++;
                                }
                            }
                            else
                            {
                                dessineSerieStepLine(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, GrayScale[palette]);
                                if (palette == GrayScale.Count - 1)
                                {
                                    palette = 0;
                                }
                                else
                                {
                                    palette++;
                                }
                            }
                        }
                        else
                        {
                            dessineSerieStepLine(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, s.Color);
                        }
                    }
                    else // ce sont des courbes
                    {
                        if (s.Color.Name.Equals("0")) // couleur 0
                        {
                            // vérifier si la palette est multicolore ou bien grayscale pour choisir la bonne couleur
                            if (typePalette == Palette.BrightPastel)
                            {
                                // dessiner les courbes avec la mise en forme pour un seul axe Y
                                dessineSerieLine(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, BrightPastel[palette], s.BorderDashStyle, s.BorderWidth);
                                if (palette == BrightPastel.Count - 1)
                                {
                                    palette = 0;
                                }
                                else
                                {
                                    palette++;
                                }
                            }
                            else
                            {
                                // dessiner les courbes avec la mise en forme pour un seul axe Y
                                dessineSerieLine(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, GrayScale[palette], s.BorderDashStyle, s.BorderWidth);
                                if (palette == GrayScale.Count - 1)
                                {
                                    palette = 0;
                                }
                                else
                                {
                                    palette++;
                                }
                            }
                        }
                        else
                        {
                            dessineSerieLine(graphics, ptHautGauche, minX, minY, maxX, maxY, s.Points, s.Color, s.BorderDashStyle, s.BorderWidth);
                        }


                    }
                }
            }

            // dessiner la légende
            dessineLegende(graphics, ptHautGauche, legends);
        }

        // dessin la légende
        private void dessineLegende(Graphics graphics, DecimalPoint ptHautGauche, List<Legende> legends)
        {
            float xDep = ptHautGauche.X + 0.5f * unite;
            float yDep = ptHautGauche.Y + 10.5f * unite;
            float longueurCell = 3f * unite;
            float hauteur = 1f * unite;
            float espaceEntreLigne = 0.1f * unite;
            float demiLigne = 0.5f * unite;

            float x = xDep;

            SolidBrush bNoir = new SolidBrush(Color.Black);
            System.Drawing.Pen pen = new System.Drawing.Pen(Color.Black, epaisseurCourbes);

            // ajuster la longueur de la zone de texte en fonction du nombre d'informations à afficher pour que ça tienne au maximum sur 2 lignes
            if (legends.Count >= 5)
            {
                longueurCell = 3f * unite;
            }
            else if (legends.Count >= 4)
            {
                longueurCell = 4f * unite;
            }
            else
            {
                longueurCell = 10.5f * unite;
            }

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;

            int j = 0;
            // dessiner au fur et à mesure dans l'ordre de la List
            foreach (Legende l in legends)
            {
                // vérifier si la série est visible dans la légende des séries
                if (l.isVisibleInLegend)
                {
                    if (l.ChartType.Equals(SeriesChartType.Point)) // c'est un point
                    {
                        // grosseur de la marge
                        float widthMarge = 0.6f * l.MarkerBorderSize;

                        // grosseur du point
                        float taillePoint = 0.025f * l.MarkerSize;

                        DecimalPoint d = new DecimalPoint(x, yDep - 0.5f * taillePoint);

                        // dessiner le "trait" correspondant à la nouvelle grosseur
                        dessinePoint(graphics, d, l.color, l.PointStyle, taillePoint, widthMarge);

                        // mettre du texte à côté de la courbe
                        RectangleF r = new RectangleF(x + demiLigne + espaceEntreLigne, yDep - 0.5f * hauteur, longueurCell, hauteur);
                        graphics.DrawString(l.name, font, bNoir, r, format);

                    }
                    else
                    {
                        // dessiner un trait là où c'est nécessaire avec le bon "dashstyle"
                        pen.Color = l.color;
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        if (l.dashStyle.Equals(ChartDashStyle.Dash))
                        {
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        }
                        else if (l.dashStyle.Equals(ChartDashStyle.DashDotDot))
                        {
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                        }
                        else if (l.dashStyle.Equals(ChartDashStyle.Dot))
                        {
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        }
                        else if (l.dashStyle.Equals(ChartDashStyle.DashDot))
                        {
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        }
                        graphics.DrawLine(pen, x, yDep, x + demiLigne, yDep);

                        // mettre du texte à côté de la courbe
                        RectangleF r = new RectangleF(x + demiLigne + espaceEntreLigne, yDep - 0.5f * hauteur, longueurCell, hauteur);
                        graphics.DrawString(l.name, font, bNoir, r, format);

                    }

                    // modifications pour la fin de la boucle
                    x += demiLigne + espaceEntreLigne + longueurCell;
                    j++;

                    if (j >= 5)
                    {
                        yDep += 1 * unite;
                        x = xDep;
                        j = 0;
                    }
                }

            }

            // dispose
            pen.Dispose();
            bNoir.Dispose();
        }

        // dessin les points de la légende en fonction de leur style
        private void dessinePoint(Graphics graphics, DecimalPoint positionHautGauchePoint, Color c, DataVisualization::Charting.MarkerStyle PointStyle, float PointSize, float PointBorderSize)
        {
            switch (PointStyle)
            {
                case DataVisualization::Charting.MarkerStyle.Circle:
                    dessinePointCircle(graphics, positionHautGauchePoint, c, PointSize);
                    break;
                case DataVisualization::Charting.MarkerStyle.Cross:
                    dessinePointCross(graphics, positionHautGauchePoint, c, PointSize, PointBorderSize);
                    break;
                case DataVisualization::Charting.MarkerStyle.Diamond:
                    dessinePointDiamond(graphics, positionHautGauchePoint, c, PointSize);
                    break;
                case DataVisualization::Charting.MarkerStyle.Square:
                    dessinePointSquare(graphics, positionHautGauchePoint, c, PointSize);
                    break;
                default:
                    dessinePointCircle(graphics, positionHautGauchePoint, c, PointSize);
                    break;
            }
        }

        // dessiner un point en forme de cercle plein
        private void dessinePointCircle(Graphics graphics, DecimalPoint positionHautGauchePoint, Color c, float Size)
        {
            // dessiner le point
            using (SolidBrush b = new SolidBrush(c))
                graphics.FillEllipse(b, positionHautGauchePoint.X, positionHautGauchePoint.Y, Size * unite, Size * unite);
        }

        // dessiner un point en forme de losange plein
        private void dessinePointDiamond(Graphics graphics, DecimalPoint positionHautGauchePoint, Color c, float Size)
        {
            PointF[] tabPointGraph = new PointF[4];
            tabPointGraph[0].X = positionHautGauchePoint.X + 0.5f * Size * unite;
            tabPointGraph[0].Y = positionHautGauchePoint.Y;

            tabPointGraph[1].X = positionHautGauchePoint.X + Size * unite;
            tabPointGraph[1].Y = tabPointGraph[0].Y + 0.5f * Size * unite;

            tabPointGraph[2].X = tabPointGraph[0].X;
            tabPointGraph[2].Y = tabPointGraph[0].Y + Size * unite;

            tabPointGraph[3].X = positionHautGauchePoint.X;
            tabPointGraph[3].Y = tabPointGraph[1].Y;

            // dessiner le point
            using (SolidBrush b = new SolidBrush(c))
                graphics.FillPolygon(b, tabPointGraph);
        }

        // dessiner un point en forme de rectangle plein
        private void dessinePointSquare(Graphics graphics, DecimalPoint positionHautGauchePoint, Color c, float Size)
        {
            PointF[] tabPointGraph = new PointF[4];
            tabPointGraph[0].X = positionHautGauchePoint.X;
            tabPointGraph[0].Y = positionHautGauchePoint.Y;

            tabPointGraph[1].X = positionHautGauchePoint.X + Size * unite;
            tabPointGraph[1].Y = tabPointGraph[0].Y;

            tabPointGraph[2].X = tabPointGraph[1].X;
            tabPointGraph[2].Y = tabPointGraph[0].Y + Size * unite;

            tabPointGraph[3].X = tabPointGraph[0].X;
            tabPointGraph[3].Y = tabPointGraph[2].Y;

            // dessiner le point
            using (SolidBrush b = new SolidBrush(c))
                graphics.FillPolygon(b, tabPointGraph);
        }

        // dessiner un point en forme de croix
        private void dessinePointCross(Graphics graphics, DecimalPoint positionHautGauchePoint, Color c, float Size, float BorderSize)
        {
            Pen p = new Pen(c, BorderSize);
            PointF pt1 = new PointF(positionHautGauchePoint.X, positionHautGauchePoint.Y);
            PointF pt2 = new PointF(pt1.X + Size * unite, pt1.Y + Size * unite);
            PointF pt3 = new PointF(pt1.X + Size * unite, pt1.Y);
            PointF pt4 = new PointF(pt1.X, pt1.Y + Size * unite);
            // lignes
            graphics.DrawLine(p, pt1, pt2);
            graphics.DrawLine(p, pt3, pt4);
            p.Dispose();
        }




        // dessiner une série de point
        private void dessineSeriePoint(Graphics graphics, DecimalPoint ptHautGauche, double minX, double minY, double maxX, double maxY, DataVisualization::Charting.DataPointCollection points, Color c, DataVisualization::Charting.MarkerStyle Marker, int MarkerSize, int BorderSize)
        {
            // méthode appelée pour les graphiques à un seul axe Y, pour ne pas avoir à mettre renverse en paramètre
            dessineSeriePoint(graphics, ptHautGauche, minX, minY, maxX, maxY, points, c, false, Marker, MarkerSize, BorderSize);
        }

        // dessiner une série de points
        private void dessineSeriePoint(Graphics graphics, DecimalPoint ptHautGauche, double minX, double minY, double maxX, double maxY, DataVisualization::Charting.DataPointCollection points, Color c, bool renverse, DataVisualization::Charting.MarkerStyle Marker, int MarkerSize, int MarkerBorderSize)
        {
            // récupérer les coordonnées des axes
            float xOrigineAxeGraph = ptHautGauche.X + ptDebutZoneGraphique.X * unite;
            float yOrigineAxeGraph = ptHautGauche.Y + ptDebutZoneGraphique.Y * unite;
            float xFinAxeGraph = xOrigineAxeGraph + longueurAxeX * unite;
            float yFinAxeGraph = yOrigineAxeGraph + longueurAxeY * unite;

            // grosseurs de la marge et des points proportionnelles à celles de la véritable courbe
            float widthMarge = (float)(0.6 * MarkerBorderSize);
            float taillePoint = (float)(0.025 * MarkerSize);

            // dessiner les points
            foreach (DataVisualization::Charting.DataPoint d in points)
            {
                // calcul avec les maximums et minimums + longueurs des axes pour mettre à la bonne longueurs sur l'axe X et le bon "degré" sur les autres
                // enlever la moitié de la longueur de markerSize pour obtenir le bon centre du point puisque le point se dessine à partir du coin en haut à gauche
                float x = xOrigineAxeGraph + (float)((longueurAxeX - (maxX - d.XValue) * longueurAxeX / (maxX - minX)) * unite) - (taillePoint / 2) * unite;
                float y;
                if (renverse)
                {
                    y = yOrigineAxeGraph + (float)((d.YValues[0] - minY) * longueurAxeY / (maxY - minY) * unite) - (taillePoint / 2) * unite;
                }
                else
                {
                    y = yOrigineAxeGraph + (float)((maxY - d.YValues[0]) * longueurAxeY / (maxY - minY) * unite) - (taillePoint / 2) * unite;
                }


                // vérifier que le point est bien dans la zone du graphique
                if (x >= xOrigineAxeGraph && x <= xFinAxeGraph && y >= yOrigineAxeGraph && y <= yFinAxeGraph)
                {
                    // dessiner le point
                    dessinePoint(graphics, new DecimalPoint(x, y), c, Marker, taillePoint, widthMarge);
                }

            }
        }

        // dessiner une série de courbe
        private void dessineSerieLine(Graphics graphics, DecimalPoint ptHautGauche, double minX, double minY, double maxX, double maxY, DataVisualization::Charting.DataPointCollection points, Color c, ChartDashStyle dashStyle, int width)
        {
            // rappel des dimensions pour appeler la bonne méthode pour les graphiques à un seul axe Y
            dessineSerieLine(graphics, ptHautGauche, minX, minY, maxX, maxY, points, c, dashStyle, width, false);
        }

        // dessiner une série de courbe
        private void dessineSerieLine(Graphics graphics, DecimalPoint ptHautGauche, double minX, double minY, double maxX, double maxY, DataVisualization::Charting.DataPointCollection points, Color c, ChartDashStyle dashStyle, int width, bool renverse)
        {
            // créer le "pen" pour dessiner les courbes
            Pen pen = new Pen(c, epaisseurCourbes);
            // choisir le dashStyle
            if (dashStyle.Equals(ChartDashStyle.Dash))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            if (dashStyle.Equals(ChartDashStyle.DashDotDot))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            }
            if (dashStyle.Equals(ChartDashStyle.Dot))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }
            if (dashStyle.Equals(ChartDashStyle.DashDot))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }

            // récupérer les coordonnées des axes
            float xOrigineAxeGraph = ptHautGauche.X + ptDebutZoneGraphique.X * unite;
            float yOrigineAxeGraph = ptHautGauche.Y + ptDebutZoneGraphique.Y * unite;
            float xFinAxeGraph = xOrigineAxeGraph + longueurAxeX * unite;
            float yFinAxeGraph = yOrigineAxeGraph + longueurAxeY * unite;

            // liste des points pour le dessin de la courbe
            List<PointF> points2 = new List<PointF>();

            // dessiner les courbes entre les points avec des points intermédiaires qui permettent de respecter les dimensions du graphique
            int i = 0;
            float x1 = 0f, y1 = 0f;
            bool isIn = false; // pour dire si le premier point est bien dans le graphique
            foreach (DataVisualization::Charting.DataPoint d in points)
            {
                if (i == 0)
                {
                    // récupérer les coordonnées
                    x1 = xOrigineAxeGraph + (float)((longueurAxeX - (maxX - d.XValue) * longueurAxeX / (maxX - minX)) * unite);
                    if (renverse)
                    {
                        y1 = yOrigineAxeGraph + (float)((d.YValues[0] - minY) * longueurAxeY / (maxY - minY) * unite);
                    }
                    else
                    {
                        y1 = yOrigineAxeGraph + (float)((maxY - d.YValues[0]) * longueurAxeY / (maxY - minY) * unite);
                    }

                    // ajouter à la liste de points
                    points2.Add(new PointF(x1, y1));


                    // vérifier si le premier point est bien dans le graphique
                    if (x1 >= xOrigineAxeGraph && x1 <= xFinAxeGraph && y1 >= yOrigineAxeGraph && y1 <= yFinAxeGraph)
                    {
                        isIn = true;
                    }

                    i++;
                }
                else
                {
                    // récupérer les coordonnées
                    float x2 = xOrigineAxeGraph + (float)((longueurAxeX - (maxX - d.XValue) * longueurAxeX / (maxX - minX)) * unite);
                    float y2;
                    if (renverse)
                    {
                        y2 = yOrigineAxeGraph + (float)((d.YValues[0] - minY) * longueurAxeY / (maxY - minY) * unite);
                    }
                    else
                    {
                        y2 = yOrigineAxeGraph + (float)((maxY - d.YValues[0]) * longueurAxeY / (maxY - minY) * unite);
                    }

                    // calcul avec les maximums et minimums + longueurs des axes pour faire en sorte que tout soit bien mis à l'échelle avec la longueur des axes et la longueur de la courbe en fonction des points associés
                    if (isIn)
                    {
                        // vérifier si le point est bien dans le graphique
                        if (x2 >= xOrigineAxeGraph && x2 <= xFinAxeGraph && y2 >= yOrigineAxeGraph && y2 <= yFinAxeGraph)
                        {
                            // ajouter le point à la liste de point du tracé des courbes
                            points2.Add(new PointF(x2, y2));
                        }
                        else // sortie du graphique
                        {
                            // comprendre pourquoi sortie du graphique
                            Erreur eX;
                            if (x2 < xOrigineAxeGraph)
                            {
                                eX = Erreur.tropPetit;
                            }
                            else if (x2 > xFinAxeGraph)
                            {
                                eX = Erreur.tropGrand;
                            }
                            else
                            {
                                // c'est bon
                                eX = Erreur.ok;
                            }

                            // comprendre pourquoi sortie du graphique
                            Erreur eY;
                            if (y2 < yOrigineAxeGraph)
                            {
                                eY = Erreur.tropPetit;
                            }
                            else if (y2 > yFinAxeGraph)
                            {
                                eY = Erreur.tropGrand;
                            }
                            else
                            {
                                // c'est bon
                                eY = Erreur.ok;
                            }

                            // coordonnées des potentiels points pour calculs
                            double xBonusPoint = 0;
                            double yBonusPoint = 0;

                            // pente de la droite passant par les deux points
                            double pente = ((y2 - y1) / (x2 - x1));
                            // disance à l'origine
                            double distOrigine = ((x2 * y1) - (x1 * y2)) / (x2 - x1);

                            // calculer en fonction de ce qui s'est passé l'emplacement du point (plusieurs cas en fonction des sorties réalisées)
                            if (eY == Erreur.ok)
                            {
                                if (eX == Erreur.tropPetit)
                                {
                                    xBonusPoint = xOrigineAxeGraph;
                                }
                                else
                                {
                                    xBonusPoint = xFinAxeGraph;
                                }
                                yBonusPoint = pente * xBonusPoint + distOrigine;
                            }
                            else if (eY == Erreur.tropPetit)
                            {
                                if (eX == Erreur.tropPetit)
                                {
                                    xBonusPoint = xOrigineAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint < yOrigineAxeGraph)
                                    {
                                        yBonusPoint = yOrigineAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else if (eX == Erreur.tropGrand)
                                {
                                    xBonusPoint = xFinAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint < yOrigineAxeGraph)
                                    {
                                        yBonusPoint = yOrigineAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else
                                {
                                    yBonusPoint = yOrigineAxeGraph;
                                    xBonusPoint = x1 + (yBonusPoint - y1) * (x2 - x1) / (y2 - y1);
                                }
                            }
                            else
                            {
                                if (eX == Erreur.tropPetit)
                                {
                                    xBonusPoint = xOrigineAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint > yFinAxeGraph)
                                    {
                                        yBonusPoint = yFinAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else if (eX == Erreur.tropGrand)
                                {
                                    xBonusPoint = xFinAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint > yFinAxeGraph)
                                    {
                                        yBonusPoint = yFinAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else
                                {
                                    yBonusPoint = yFinAxeGraph;
                                    xBonusPoint = x1 + (yBonusPoint - y1) * (x2 - x1) / (y2 - y1);
                                }
                            }

                            // ajouter le point à la liste en s'ajoutant le point qui représente l'endroit où le tracé passe à l'extérieur du graphique
                            points2.Add(new PointF((float)xBonusPoint, (float)yBonusPoint));
                            isIn = false;
                        }
                        x1 = x2;
                        y1 = y2;
                    }
                    else
                    {
                        if (x2 >= xOrigineAxeGraph && x2 <= xFinAxeGraph && y2 >= yOrigineAxeGraph && y2 <= yFinAxeGraph)
                        {
                            // comprendre pourquoi sortie du graphique
                            Erreur eX;
                            if (x1 < xOrigineAxeGraph)
                            {
                                eX = Erreur.tropPetit;
                            }
                            else if (x1 > xFinAxeGraph)
                            {
                                eX = Erreur.tropGrand;
                            }
                            else
                            {
                                eX = Erreur.ok;
                            }

                            // comprendre pourquoi sortie du graphique
                            Erreur eY;
                            if (y1 < yOrigineAxeGraph)
                            {
                                eY = Erreur.tropPetit;
                            }
                            else if (y1 > yFinAxeGraph)
                            {
                                eY = Erreur.tropGrand;
                            }
                            else
                            {
                                eY = Erreur.ok;
                            }

                            // coordonnées des potentiels points pour calculs
                            double xBonusPoint = 0;
                            double yBonusPoint = 0;

                            // pente de la droite passant par les deux points
                            double pente = ((y1 - y2) / (x1 - x2));
                            // disance à l'origine
                            double distOrigine = ((x1 * y2) - (x2 * y1)) / (x1 - x2);

                            // calculer en fonction de ce qui s'est passé l'emplacement du point (plusieurs cas en fonction des sorties réalisées)
                            if (eY == Erreur.ok)
                            {
                                if (eX == Erreur.tropPetit)
                                {
                                    xBonusPoint = xOrigineAxeGraph;
                                }
                                else
                                {
                                    xBonusPoint = xFinAxeGraph;
                                }
                                yBonusPoint = pente * xBonusPoint + distOrigine;
                            }
                            else if (eY == Erreur.tropPetit)
                            {
                                if (eX == Erreur.tropPetit)
                                {
                                    xBonusPoint = xOrigineAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint < yOrigineAxeGraph)
                                    {
                                        yBonusPoint = yOrigineAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else if (eX == Erreur.tropGrand)
                                {
                                    xBonusPoint = xFinAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint < yOrigineAxeGraph)
                                    {
                                        yBonusPoint = yOrigineAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else
                                {
                                    yBonusPoint = yOrigineAxeGraph;
                                    xBonusPoint = x1 + (yBonusPoint - y1) * (x2 - x1) / (y2 - y1);
                                }
                            }
                            else
                            {
                                if (eX == Erreur.tropPetit)
                                {
                                    xBonusPoint = xOrigineAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint > yFinAxeGraph)
                                    {
                                        yBonusPoint = yFinAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else if (eX == Erreur.tropGrand)
                                {
                                    xBonusPoint = xFinAxeGraph;
                                    yBonusPoint = pente * xBonusPoint + distOrigine;
                                    if (yBonusPoint > yFinAxeGraph)
                                    {
                                        yBonusPoint = yFinAxeGraph;
                                        xBonusPoint = (yBonusPoint - distOrigine) / pente;
                                    }
                                }
                                else
                                {
                                    yBonusPoint = yFinAxeGraph;
                                    xBonusPoint = x1 + (yBonusPoint - y1) * (x2 - x1) / (y2 - y1);
                                }
                            }

                            // ajouter le point à la liste en s'ajoutant le point qui représente l'endroit où le tracé passe à l'extérieur du graphique
                            points2.Add(new PointF((float)xBonusPoint, (float)yBonusPoint));
                            isIn = true;
                        }
                        x1 = x2;
                        y1 = y2;
                    }
                }

                if (!string.IsNullOrEmpty(d.Label))
                {
                    PointF p = points2.Last();
                    SolidBrush s = new SolidBrush(d.LabelForeColor);
                    graphics.DrawString(d.Label, d.Font, s, p);
                }

            }

            // vérifier que la liste n'est pas vide
            if (points2.Count > 1)
            {
                // dessiner les lignes
                graphics.DrawLines(pen, points2.ToArray());
            }

            // dispose
            pen.Dispose();
        }

        // dessiner une série de stepline
        private void dessineSerieStepLine(Graphics graphics, DecimalPoint ptHautGauche, double minX, double minY, double maxX, double maxY, DataVisualization::Charting.DataPointCollection points, Color c)
        {
            // créer le "pen" pour dessiner les courbes
            Pen pen = new Pen(c, epaisseurCourbes);

            // récupérer les coordonnées des axes
            float xOrigineAxeGraph = ptHautGauche.X + ptDebutZoneGraphique.X * unite;
            float yOrigineAxeGraph = ptHautGauche.Y + ptDebutZoneGraphique.Y * unite;

            // dessiner les courbes entre les points
            int i = 0;
            float x1 = 0f, y1 = 0f;
            foreach (DataVisualization::Charting.DataPoint d in points)
            {
                if (i == 0)
                {
                    // récupérer les coordonnées
                    x1 = xOrigineAxeGraph + (float)((longueurAxeX - (maxX - d.XValue) * longueurAxeX / (maxX - minX)) * unite);
                    y1 = yOrigineAxeGraph + (float)((maxY - d.YValues[0]) * longueurAxeY / (maxY - minY) * unite);

                    i++;
                }
                else
                {
                    // récupérer les coordonnées
                    float x2 = xOrigineAxeGraph + (float)((longueurAxeX - (maxX - d.XValue) * longueurAxeX / (maxX - minX)) * unite);
                    float y2 = yOrigineAxeGraph + (float)((maxY - d.YValues[0]) * longueurAxeY / (maxY - minY) * unite);

                    // dessiner les lignes
                    graphics.DrawLine(pen, x1, y1, x2, y1);
                    graphics.DrawLine(pen, x2, y1, x2, y2);

                    // réinitialiser les lignes
                    x1 = x2;
                    y1 = y2;
                }
            }

            // dispose
            pen.Dispose();
        }

        // dessiner le contour du graphique
        private void dessineContourGraphique(Graphics graphics, DecimalPoint ptHautGauche)
        {
            Pen pen = new Pen(Color.Black, epaisseurTraits);

            float xDep = ptHautGauche.X;
            float yDep = ptHautGauche.Y;
            float xFin = xDep + wGraph * unite;
            float yFin = yDep + hGraph * unite;

            // dessiner le contour du graphique dans une structure Rectangle
            dessineCadre(graphics, pen, xDep, yDep, xFin, yFin);

            // dispose
            pen.Dispose();
        }

        // dessiner les axes
        private void dessineAxes(Graphics graphics, DecimalPoint ptHautGauche, double minX, double minY, double maxX, double maxY, double intervalX, double intervalY, DataVisualization::Charting.DateTimeIntervalType typeIntervalX, string nomX, string nomY, bool xNumerique)
        {
            Pen pen = new Pen(Color.Black, epaisseurTraits);

            // point de départ pour la graduation
            float xDep = ptHautGauche.X + ptDebutZoneGraphique.X * unite;
            float yDep = ptHautGauche.Y + ptDebutZoneGraphique.Y * unite;

            // point d'arrivée pour la graduation
            float xFin = xDep + longueurAxeX * unite;
            float yFin = yDep + longueurAxeY * unite;

            // dessiner le cadre
            dessineCadre(graphics, pen, xDep, yDep, xFin, yFin);

            // créer les pinceaux c'est leur fonction
            SolidBrush s = new SolidBrush(System.Drawing.Color.Black);

            // quadriller le graphique
            dessineQuadrillageGraph(graphics, pen, s, xDep, yDep, xFin, yFin, minX, minY, maxX, maxY, intervalX, intervalY, typeIntervalX, xNumerique);

            //nom des axes
            SizeF sizeX = graphics.MeasureString(nomX, font);
            SizeF sizeY = graphics.MeasureString(nomY, font);

            float xTitreX = xDep + unite * longueurAxeX / 2 - sizeX.Width / 2;
            float yTitreX = yDep + (float)(9.2 * unite);
            float xTitreY = xDep - 1.9f * unite - sizeY.Height;
            // pour ne pas dépasser le bord gauche du graphique
            while (xTitreY < ptHautGauche.X + 0.05f * unite)
            {
                xTitreY += (0.1f * unite);
            }
            float yTitreY = yDep + unite * longueurAxeY / 2 + sizeY.Width / 2;


            graphics.DrawString(nomX, font, s, xTitreX, yTitreX);
            // transformer l'écriture pour pouvoir bien mettre les titres
            graphics.TranslateTransform(xTitreY, yTitreY);
            graphics.RotateTransform(-90f);

            graphics.DrawString(nomY, font, s, 0, 0);

            graphics.ResetTransform();



            // dispose
            pen.Dispose();
            s.Dispose();
        }

        // dessiner les axes
        private void dessineAxes(Graphics graphics, DecimalPoint ptHautGauche, double minX, double minY, double minY2, double maxX, double maxY, double maxY2, double intervalX, double intervalY, double intervalY2, DataVisualization::Charting.DateTimeIntervalType typeIntervalX, string nomX, string nomY, string nomY2, Color cY, Color cY2, bool xNumerique, bool yRenverse)
        {
            Pen pen = new Pen(Color.Black, epaisseurTraits);

            // point de départ pour la graduation
            float xDep = ptHautGauche.X + ptDebutZoneGraphique.X * unite;
            float yDep = ptHautGauche.Y + ptDebutZoneGraphique.Y * unite;

            // point d'arrivée pour la graduation
            float xFin = xDep + longueurAxeX * unite;
            float yFin = yDep + longueurAxeY * unite;

            // dessiner le cadre
            dessineCadre(graphics, pen, xDep, yDep, xFin, yFin);

            // créer les pinceaux c'est leur fonction
            SolidBrush s = new SolidBrush(System.Drawing.Color.Black);

            // quadriller le graphique
            dessineQuadrillageGraph(graphics, pen, s, xDep, yDep, xFin, yFin, minX, minY, minY2, maxX, maxY, maxY2, intervalX, intervalY, intervalY2, typeIntervalX, xNumerique, yRenverse);

            // pour le bon affichage des axes Y coloriés
            SolidBrush s2 = new SolidBrush(cY);
            SolidBrush s3 = new SolidBrush(cY2);

            //nom des axes
            SizeF sizeX = graphics.MeasureString(nomX, font);
            SizeF sizeY = graphics.MeasureString(nomY, font);
            SizeF sizeY2 = graphics.MeasureString(nomY2, font);

            float xTitreX = xDep + unite * longueurAxeX / 2 - sizeX.Width / 2;
            float yTitreX = yDep + (float)(9.2 * unite);
            float xTitreY = xDep - 1.9f * unite - sizeY.Height;
            // pour ne pas dépasser le bord gauche du graphique
            while (xTitreY < ptHautGauche.X + 0.05f * unite)
            {
                xTitreY += (0.1f * unite);
            }
            float yTitreY = yDep + unite * longueurAxeY / 2 + sizeY.Width / 2;

            float yTitreY2 = yDep + unite * longueurAxeY / 2 - sizeY2.Width / 2;
            float xTitreY2 = xDep + (float)(15.1 * unite);

            graphics.DrawString(nomX, font, s, xTitreX, yTitreX);
            // transformer l'écriture pour pouvoir bien mettre les titres
            graphics.TranslateTransform(xTitreY, yTitreY);
            graphics.RotateTransform(-90f);

            graphics.DrawString(nomY, font, s2, 0, 0);

            graphics.ResetTransform();


            // pour avoir des valeurs sur deux lignes on met un string Format avec la bonne propriété
            graphics.DrawString(nomY2, font, s3, xTitreY2, yTitreY2, new StringFormat(StringFormatFlags.DirectionVertical));

            // dispose
            pen.Dispose();
            s.Dispose();
            s2.Dispose();
            s3.Dispose();
        }
        

        // dessiner un cadre
        private void dessineCadre(Graphics graphics, Pen pen, float xDep, float yDep, float xFin, float yFin)
        {
            graphics.DrawRectangle(pen, xDep, yDep, xFin - xDep, yFin - yDep);
        }

        // dessiner les graduations horizontales et verticales du graphique
        private float dessineQuadrillageGraph(Graphics graphics, Pen pen, Brush brush, float xDep, float yDep, float xFin, float yFin, double minX, double minY, double minY2, double maxX, double maxY, double maxY2, double intervalX, double intervalY, double intervalY2, DataVisualization::Charting.DateTimeIntervalType typeIntervalX, bool xNumerique, bool yRenverse)
        {
            // hauteur
            float hautEcritures = 0;

            // quadrillage Y

            // vérifier le nombre de lignes horizontales par rapport au min, max et interval
            int nbLigneY = (int)((maxY - minY) / intervalY);

            // vérifier qu'on n'a pas de division par 0
            if (maxY - minY == 0)
            {
                nbLigneY = 1;
            }

            // calculer en fonction de la longueur max et le nombre de lignes la longueur de chaque sous-parties (lignes)
            float longueurSousY = (yFin - yDep) / nbLigneY;

            // placement du nom
            float decalY = (float)(0.2 * unite);
            float decalX = (float)(0.1 * unite);

            // alignement du texte
            StringFormat formatStringY = new StringFormat();
            formatStringY.Alignment = StringAlignment.Far;

            // position initiale pour le trait
            float posX = xDep - decalX;

            // pour les ordonnées, si renverse affiche dans le bon sens
            double TmpY = minY;
            if (yRenverse)
            {
                TmpY = maxY;
            }

            // pour l'ordonnée y2
            double TmpY2 = minY2;

            string textY, textY2;

            // créer les lignes et les noms des graduations
            // sens : de bas en haut
            for (float i = yFin; i >= yDep; i -= longueurSousY)
            {
                textY = TmpY.ToString();
                textY2 = TmpY2.ToString();

                // dessiner la ligne
                graphics.DrawLine(pen, xDep, i, xFin, i);

                // dessiner l'ordonnée
                graphics.DrawString(textY, font, brush, posX, i - decalY, formatStringY);

                // dessiner l'ordonné de l'axe Y2
                if (minY2 > 0 && maxY2 > 0 && intervalY2 > 0)
                {
                    graphics.DrawString(textY2, font, brush, xFin + decalX, i - decalY);
                }


                // calcul du premier degré
                if (yRenverse) // afficher du haut vers le bas
                {
                    TmpY = Math.Round((TmpY - intervalY) / intervalY) * intervalY;
                }
                else
                {
                    TmpY = Math.Round((TmpY + intervalY) / intervalY) * intervalY;
                }

                // calcul du deuxième degré
                TmpY2 = Math.Round((TmpY2 + intervalY2) / intervalY2) * intervalY2;
            }
            Font fonteAbscisses = new Font(font.FontFamily, 8);

            if (onlyDates && !xNumerique)
            {

                // date de 1900
                DateTime date1900 = new DateTime(1899, 12, 30);

                // date pour aller par interval
                DateTime date_dep = date1900.AddDays(minX);
                DateTime date_fin = date1900.AddDays(maxX);

                DateTime date_tmp_initiale = date_dep;

                // retrecir pour que la première date soit exactement par rapport aux intervals
                switch (typeIntervalX)
                {
                    case DataVisualization::Charting.DateTimeIntervalType.Weeks:
                        // s'assurer que le début commence le lundi (Monday)
                        switch (date_dep.DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                date_dep = date_dep.AddDays(1);
                                break;
                            case DayOfWeek.Monday:
                                date_dep = date_dep.AddDays(0);
                                break;
                            case DayOfWeek.Tuesday:
                                date_dep = date_dep.AddDays(6);
                                break;
                            case DayOfWeek.Wednesday:
                                date_dep = date_dep.AddDays(5);
                                break;
                            case DayOfWeek.Thursday:
                                date_dep = date_dep.AddDays(4);
                                break;
                            case DayOfWeek.Friday:
                                date_dep = date_dep.AddDays(3);
                                break;
                            case DayOfWeek.Saturday:
                                date_dep = date_dep.AddDays(2);
                                break;
                        }
                        break;
                    case DataVisualization::Charting.DateTimeIntervalType.Months:
                        date_dep = date_dep.AddMonths(1);
                        break;
                    case DataVisualization::Charting.DateTimeIntervalType.Years:
                        date_dep = new DateTime(date_dep.Year + 1, 1, 1);
                        break;
                }

                // longueur entre chaque ligne
                float longueurSousX = (xFin - xDep) / (float)(maxX - minX);

                // placement du nom
                float decalY2 = (float)(0.3 * unite);
                float decalY3 = (float)(0.7 * unite);
                float decalX2 = (float)(0.7 * unite);

                // position initiale pour le trait
                float posX2 = xDep - decalX2;
                float posY = yFin + decalY2;

                // pour le décompte de la position
                float ecart = (date_dep - date_tmp_initiale).Days;
                float decompte = xDep + longueurSousX * ecart;


                int i = 0;

                // dessiner les dates tous les X jours/mois/...
                while (date_dep <= date_fin)
                {
                    // récupérer le nom de la colonne
                    string textX = date_dep.ToShortDateString();

                    //dessiner le trait
                    graphics.DrawLine(pen, decompte, yFin, decompte, yDep);

                    // dessiner l'abscisse
                    posX2 = decompte - decalX2;

                    // décalage
                    if (i % 2 == 0)
                    {
                        posY = yFin + decalY2;
                    }
                    else
                    {
                        posY = yFin + decalY3;
                    }

                    graphics.DrawString(textX, fonteAbscisses, brush, posX2, posY);


                    // calcul du premier degré
                    switch (typeIntervalX)
                    {
                        case DataVisualization::Charting.DateTimeIntervalType.Weeks:
                            date_dep = date_dep.AddDays(7 * intervalX);
                            break;
                        case DataVisualization::Charting.DateTimeIntervalType.Months:
                            date_dep = date_dep.AddMonths((int)intervalX);
                            break;
                        case DataVisualization::Charting.DateTimeIntervalType.Years:
                            date_dep = date_dep.AddYears((int)intervalX);
                            break;
                        default:
                            date_dep = date_dep.AddDays(intervalX);
                            break;
                    }

                    // calcul de l'écart pour déterminer la position
                    ecart = (date_dep - date_tmp_initiale).Days;

                    // avancement du trait
                    decompte = xDep + longueurSousX * ecart;

                    // incrémentation
                    i++;
                }

                
            }
            else
            {

                // quadrillage X

                // quadrillage pour les string au dessous : X

                // nombre de colonnes
                int nbColonneX = (int)((maxX - minX) / intervalX);

                // longueur entre chaque ligne
                float longueurSousX = (xFin - xDep) / nbColonneX;

                // valeur du premier degré
                double TmpX = minX;

                // valeur tmp pour savoir si on avait nbCol = 1
                int cptGraduations = 1;

                // placement du nom
                float decalY2 = (float)(0.3 * unite);
                float decalY3 = (float)(0.7 * unite);
                float decalX3 = (float)(0.3 * unite);

                // position initiale pour le trait
                float posX2 = 0.0f;
                float posY = 0.0f;

                // créer les lignes et les noms des graduations
                // sens : de bas en haut

                #region Gestion du premier degré

                // dessiner la première valeur : celle du minX

                string textX = TmpX.ToString();

                // dessiner l'abscisse
                posX2 = xDep - decalX3;
                posY = yFin + decalY2;

                graphics.DrawString(textX, fonteAbscisses, brush, posX2, posY);

                TmpX += intervalX;

                #endregion

                // dessiner les traits et les abscisses les un après les autres
                for (float i = xDep + longueurSousX; i <= xFin - longueurSousX * 0.09; i += longueurSousX)
                {
                    textX = TmpX.ToString();
                    // dessiner le trait
                    graphics.DrawLine(pen, i, yFin, i, yDep);

                    // dessiner l'abscisse
                    posX2 = i - decalX3;

                    // décalage
                    if (cptGraduations % 2 == 0)
                    {
                        posY = yFin + decalY2;
                    }
                    else
                    {
                        posY = yFin + decalY3;
                    }

                    graphics.DrawString(textX, fonteAbscisses, brush, posX2, posY);

                    // calcul du première degré
                    TmpX += intervalX;

                    // incrémentation
                    cptGraduations++;
                }


                // dernière valeur : celle du maxX

                textX = TmpX.ToString();

                // dessiner l'abscisse
                posX2 = xFin - decalX3;
                if (cptGraduations % 2 == 0)
                {
                    posY = yFin + decalY2;
                }
                else
                {
                    posY = yFin + decalY3;
                }

                graphics.DrawString(textX, fonteAbscisses, brush, posX2, posY);
            }

            fonteAbscisses.Dispose();
            return hautEcritures;
        }

        // surcharge pour les graphiques à un seul axe Y
        private float dessineQuadrillageGraph(Graphics graphics, Pen pen, Brush brush, float xDep, float yDep, float xFin, float yFin, double minX, double minY, double maxX, double maxY, double intervalX, double intervalY, DataVisualization::Charting.DateTimeIntervalType typeIntervalX, bool xNumerique)
        {
            return dessineQuadrillageGraph(graphics, pen, brush, xDep, yDep, xFin, yFin, minX, minY, 0, maxX, maxY, 0, intervalX, intervalY, 0, typeIntervalX, xNumerique, false);
        }

        // dessiner les éléments du graphique Recordon
        public void dessineElementsRecordon(Graphics graphics, DecimalPoint ptHautGauche, DataVisualization::Charting.Chart graRecordon, double tpsFiabilite, double tFinRecordon, double valInterAsaoka, Dictionary<double, double> dXYptsDegreRecordon, string nomPoint)
        {
            DateTime dateMin = GeoDepl.traitement.getDateMin(nomPoint);

            // placer les degrés du graphique Recordon

            foreach (DataVisualization::Charting.ChartArea c in graRecordon.ChartAreas)
            {
                float minX = (float)c.AxisX.Minimum;
                float minY = (float)c.AxisY.Minimum;
                float maxX = (float)c.AxisX.Maximum;
                float maxY = (float)c.AxisY.Maximum;

                

                // position des endroits intéressants (origine du repère et celle de l'axe des X)
                float xOrigineAxeGraph = ptHautGauche.X + ptDebutZoneGraphique.X * unite;
                float yOrigineAxeGraph = ptHautGauche.Y + ptDebutZoneGraphique.Y * unite;
                float yFinAxeGraph = yOrigineAxeGraph + longueurAxeY * unite;
                DecimalPoint ptOrigineImage = new DecimalPoint(xOrigineAxeGraph, yFinAxeGraph);

                // dessiner les éléments du graphique

                // pen
                Pen p = new Pen(Color.Purple, epaisseurTraits * 3);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                // pinceau
                SolidBrush bViolet = new SolidBrush(Color.Purple);

                // fonts
                Font smallFont = new Font(font.FontFamily, 7);

                // pour le placement
                float decalY = (float)(0.3 * unite);
                float decalX = (float)(0.05 * unite);

                // dessiner les traits de côté degré par degré
                if (onlyDates)
                {
                    int degre = 100 - dXYptsDegreRecordon.Count * 10;
                    foreach (KeyValuePair<double, double> k in dXYptsDegreRecordon)
                    {
                        // rappel : key est en j/m/ technique ou biologique
                        // value est le % de fiabilité
                        DateTime Ddep_effort;

                        // conversion de la durée en fonction de l'unité
                        switch (options.getUniteTemps())
                        {
                            case "jours":
                                Ddep_effort = dateMin.AddDays(k.Key);
                                break;
                            case "semaines":
                                Ddep_effort = dateMin.AddDays(k.Key * 7);
                                break;
                            case "mois":
                                Ddep_effort = dateMin.AddDays(k.Key * 30.5);
                                break;
                            default:
                                Ddep_effort = dateMin.AddDays(k.Key * 365.25);
                                break;
                        }

                        double longueurEntiereAbscisseX = (Ddep_effort - DateTime.MinValue).Days;

                        // position dans le graphique
                        double distTpsFiab = xOrigineAxeGraph + (longueurAxeX - (maxX - longueurEntiereAbscisseX) * longueurAxeX / (maxX - minX)) * unite;

                        // calcul en fonction de la valeur pour le graphique
                        double Dy = yOrigineAxeGraph + (maxY - k.Value) * longueurAxeY / (maxY - minY) * unite;

                        // position d'arrivée
                        DecimalPoint arr = new DecimalPoint(distTpsFiab, Dy);

                        // dessiner les traits associés
                        graphics.DrawLine(p, ptOrigineImage.X, arr.Y, arr.X, arr.Y);
                        graphics.DrawLine(p, arr.X, ptOrigineImage.Y, arr.X, arr.Y);

                        // dessiner le texte la fiabilité
                        graphics.DrawString(degre + "%", smallFont, bViolet, ptOrigineImage.X + decalX, arr.Y - decalY);
                        degre += 10;
                    }
                }
                else
                {

                    int degre = 100 - dXYptsDegreRecordon.Count * 10;
                    foreach (KeyValuePair<double, double> k in dXYptsDegreRecordon)
                    {
                        // rappel : key est en j/m/ technique ou biologique
                        // value est le % de fiabilité


                        // position dans le graphique
                        double distTpsFiab = xOrigineAxeGraph + (longueurAxeX - (maxX - k.Key) * longueurAxeX / (maxX - minX)) * unite;

                        // calcul en fonction de la valeur pour le graphique
                        double Dy = yOrigineAxeGraph + (maxY - k.Value) * longueurAxeY / (maxY - minY) * unite;

                        // position d'arrivée
                        DecimalPoint arr = new DecimalPoint(distTpsFiab, Dy);

                        // dessiner les traits associés
                        graphics.DrawLine(p, ptOrigineImage.X, arr.Y, arr.X, arr.Y);
                        graphics.DrawLine(p, arr.X, ptOrigineImage.Y, arr.X, arr.Y);

                        // dessiner le texte la fiabilité
                        graphics.DrawString(degre + "%", smallFont, bViolet, ptOrigineImage.X + decalX, arr.Y - decalY);
                        degre += 10;
                    }
                }

                //placer la droite pour le temps de fiabilité
                Pen p2 = new Pen(Color.Teal, epaisseurTraits * 5);
                p2.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;

                SolidBrush bTeal = new SolidBrush(Color.Teal);

                Font smallFont2 = new Font(font.FontFamily, 8);

                float decalX2 = (float)(0.1 * unite);
                float decalY2 = ptHautGauche.Y + (float)(0.3 * unite);

                if (onlyDates)
                {
                    DateTime Dtps_fiabilite;
                    // conversion de la durée en fonction de l'unité
                    switch (options.getUniteTemps())
                    {
                        case "jours":
                            Dtps_fiabilite = dateMin.AddDays(tpsFiabilite);
                            break;
                        case "semaines":
                            Dtps_fiabilite = dateMin.AddDays(tpsFiabilite * 7);
                            break;
                        case "mois":
                            Dtps_fiabilite = dateMin.AddDays(tpsFiabilite * 30.5);
                            break;
                        default:
                            Dtps_fiabilite = dateMin.AddDays(tpsFiabilite * 365.25);
                            break;
                    }

                    double longueurEntiereAbscisseX = (Dtps_fiabilite - DateTime.MinValue).Days;

                    // position dans le graphique
                    double distTpsFiab = xOrigineAxeGraph + (longueurAxeX - (maxX - longueurEntiereAbscisseX) * longueurAxeX / (maxX - minX)) * unite;

                    // position d'arrivée
                    DecimalPoint arrivee = new DecimalPoint(distTpsFiab, ptOrigineImage.Y);
                    DecimalPoint depart = new DecimalPoint(distTpsFiab, yOrigineAxeGraph);

                    // dessiner les traits associés
                    graphics.DrawLine(p2, arrivee.X, arrivee.Y, depart.X, depart.Y);

                    // dessiner le texte la fiabilité
                    graphics.DrawString("Fiable --->", smallFont2, bTeal, depart.X + decalX2, decalY2);
                }
                else
                {
                    double distTpsFiab = xOrigineAxeGraph + (longueurAxeX - (maxX - tpsFiabilite) * longueurAxeX / (maxX - minX)) * unite;

                    // position d'arrivée
                    DecimalPoint arrivee = new DecimalPoint(distTpsFiab, ptOrigineImage.Y);
                    DecimalPoint depart = new DecimalPoint(distTpsFiab, yOrigineAxeGraph);

                    // dessiner les traits associés
                    graphics.DrawLine(p2, arrivee.X, arrivee.Y, depart.X, depart.Y);

                    // dessiner le texte la fiabilité
                    graphics.DrawString("Fiable --->", smallFont2, bTeal, depart.X + decalX2, decalY2);
                }



                // dispose des trucs plus utiles
                smallFont.Dispose();
                p.Dispose();
                bViolet.Dispose();
                smallFont2.Dispose();
                p2.Dispose();
                bTeal.Dispose();


            }
        }


        #region gestion tableau Recordon

        // met à jour le num de la page pour le rendu du tableau recordon si multiples pages
        public void setNumPageRecordon(int numPage)
        {
            numPageRecordon = numPage;
        }

        // dessiner une des pages du tableau du recordon
        // return : true si dernière page sinon false
        public bool dessineResumeRecordon(Graphics graphics, DecimalPoint ptHautGauche, DataTable table, bool SecondaireEtPrimaire, DateTime t0Date, double t0, double D, double Ca)
        {
            // fin destinations
            bool isFin = true;

            // nombres de pages dfonctions des lignes du tableau
            int nbPages = table.Rows.Count / nbValsParPage + 1;

            // incrémenter le num de page
            numPageRecordon++;


            //dessiner la page
            dessinePageRecordon(graphics, ptHautGauche, table, SecondaireEtPrimaire, t0Date, t0, D, Ca);

            //vérifier s'il reste des pages
            if (numPageRecordon < nbPages)
            {
                isFin = false;
            }


            // return
            return isFin;
        }

        // dessiner une page spécifique du tableau recordon
        private void dessinePageRecordon(Graphics graphics, DecimalPoint ptHautGauche, DataTable table, bool SecondaireEtPrimaire, DateTime t0Date, double t0, double D, double Ca)
        {
            // afficher le t0 D et Ca si il en faut un
            if (numPageRecordon == 1)
            {
                if (SecondaireEtPrimaire)
                {
                    string t0Str = "";
                    string DStr = "";

                    // texte du t0
                    if (onlyDates)
                    {
                        t0Str = "t0  = " + t0Date.ToShortDateString();
                    }
                    else
                    {
                        t0Str = string.Format("t0 = {0:G}", t0);
                    }

                    // texte de D
                    DStr = string.Format("D = {0:G5}", D);

                    // dessiner les chaînes de caractère
                    graphics.DrawString(t0Str, font, Brushes.Black, new RectangleF(ptHautGauche.X, ptHautGauche.Y, wPub, hLignesVals * unite));
                    graphics.DrawString(DStr, font, Brushes.Black, new RectangleF(ptHautGauche.X + 5 * unite, ptHautGauche.Y, wPub, hLignesVals * unite));

                    // texte de CA
                    if (!double.IsNaN(Ca))
                    {
                        string CaStr = string.Format("Cα = {0:G5}", Ca);

                        // dessiner la chaîne de caractère
                        graphics.DrawString(CaStr, font, Brushes.Black, new RectangleF(ptHautGauche.X + 10 * unite, ptHautGauche.Y, wPub, hLignesVals * unite));
                    }
                }

                // décalage vers le bas pour les titres

                DecimalPoint newPtHautGauche = new DecimalPoint(ptHautGauche.X, ptHautGauche.Y + hLignesVals * unite);

                dessineTitresRecordon(graphics, newPtHautGauche, table);
                // retracer le quadrillage du tableau en fonction de la premièreValeur et la derniereValaffiche
                // calculer le nombre de lignes dans la page en fonction de la premierVal et derniereVal
                int premierVal = (numPageRecordon - 1) * nbValsParPage + 1;
                int derniereVal = table.Rows.Count - premierVal + 1;

                if (derniereVal > nbValsParPage - 1)
                {
                    derniereVal = nbValsParPage - 1;
                }

                // dessiner le quadrillage du tableau
                dessineQuadrillageRecordon(graphics, newPtHautGauche, derniereVal);

                // redessiner les valeurs du tableau en fonction de la premierVal et derniereVal
                dessineContenuTabRecordon(graphics, newPtHautGauche, table, premierVal, derniereVal);
            }
            else
            {
                // dessiner les titres
                dessineTitresRecordon(graphics, ptHautGauche, table);
                // retracer le quadrillage du tableau en fonction de la premièreValeur et la derniereValaffiche
                // calculer le nombre de lignes dans la page en fonction de la premierVal et derniereVal
                int premierVal = nbValsParPage + (numPageRecordon - 2) * nbValsParPage;
                int derniereVal = table.Rows.Count - premierVal + 1;

                if (derniereVal > nbValsParPage)
                {
                    derniereVal = nbValsParPage;
                }

                // dessiner le quadrillage du tableau
                dessineQuadrillageRecordon(graphics, ptHautGauche, derniereVal);

                // redessiner les valeurs du tableau en fonction de la premierVal et derniereVal
                dessineContenuTabRecordon(graphics, ptHautGauche, table, premierVal, derniereVal);
            }

        }

        // dessin le contenu du tableau
        private void dessineContenuTabRecordon(Graphics graphics, DecimalPoint ptHautGauche, DataTable table, int numVal, int nbVals)
        {
            SolidBrush b = new SolidBrush(System.Drawing.Color.Black);

            StringFormat format = new StringFormat();

            // modifier le format du string
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;


            // marges avec le bord des cellules
            float decalage = (float)(0.1 * unite);

            // nombre de colonnes
            int nbCols = 7;
            if (onlyDates)
            {
                nbCols++;
            }
            if (!options.isDeplacementPositifChecked())
            {
                nbCols++;
            }

            for (int i = numVal - 1; i < numVal + nbVals - 1; i++)
            {
                // taille de la ligne de la cellule en largeur
                float largeur = wGraph * unite;

                // coordonnées de l'écriture
                float yDebEcriture = ptHautGauche.Y + (hLigneTitre + hLignesVals * (i - numVal)) * unite + decalage;
                float xDebEcriture = ptHautGauche.X + decalage;

                if (!onlyDates)
                {
                    largeur -= (float)(largColRecordon[0] * unite);
                }
                // prendre en compte si pas altitude
                if (!options.isAltitudeChecked())
                {
                    largeur -= (float)(largColRecordon[2] * unite);
                }

                // dessiner les valeurs de la ligne i colonne par colonne
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    if ((j == 0 && onlyDates) || j == 1 || (j == 2 && options.isAltitudeChecked()) || j >= 3)
                    {
                        // texte ecrire ici
                        string txt = table.Rows[i][j].ToString();

                        // convertir en date
                        if (j == 0 && onlyDates)
                        {
                            txt = Convert.ToDateTime(table.Rows[i][j]).ToShortDateString();
                        }

                        // largeur de la ligne
                        float widthLigne = (float)(largColRecordon[j] * unite) - (2 * decalage);

                        // dessiner la valeur
                        graphics.DrawString(txt, font, b, new RectangleF(xDebEcriture, yDebEcriture, widthLigne, hLigneTitre * unite - 2 * decalage), format);

                        // décalage pour la colonne suivante
                        xDebEcriture += widthLigne + 2 * decalage;
                    }
                }
            }

            // dispose
            b.Dispose();
        }

        // dessiner le quadrillage du tableau
        private void dessineQuadrillageRecordon(Graphics graphics, DecimalPoint ptHautGauche, int nbVals)
        {
            Pen p = new Pen(Color.Black, epaisseurTraits);
            Pen p2 = new Pen(Color.FromArgb(152, 152, 152), epaisseurTraits);

            // cadre

            // hauteur : valeur des lignes est le sectionnement des lignes
            float hauteur = (hLigneTitre + nbVals * hLignesVals) * unite;
            // largeur
            float xFin = wGraph * unite;

            if (!onlyDates)
            {
                xFin -= (float)(largColRecordon[0] * unite);
            }
            if (!options.isAltitudeChecked())
            {
                xFin -= (float)(largColRecordon[2] * unite);
            }

            graphics.DrawRectangle(p, ptHautGauche.X, ptHautGauche.Y, xFin, hauteur);

            // lignes verticales
            float decalX = ptHautGauche.X;

            // ligne de la première colonne
            if (onlyDates)
            {
                decalX += (float)(largColRecordon[0] * unite);
                graphics.DrawLine(p2, decalX, ptHautGauche.Y, decalX, ptHautGauche.Y + hauteur);
            }

            // 7 colonnes
            int nbCols = 7;
            for (int i = 1; i <= nbCols; i++)
            {
                // valeur à ajouter pour arriver au prochain trait
                if (i != 2 || options.isAltitudeChecked())
                {
                    decalX += (float)(largColRecordon[i] * unite);
                    graphics.DrawLine(p2, decalX, ptHautGauche.Y, decalX, ptHautGauche.Y + hauteur);
                }
            }

            // lignes pour le sectionnement des lignes
            // nbVals + 1 car ligne de titre ne fait pas partie des ensembles valeurs
            // valeur à ajouter pour arriver au premier trait

            float decalY = ptHautGauche.Y + hLigneTitre * unite;

            for (int i = 1; i < nbVals; i++)
            {
                // calcul en fonction des lignes
                decalY += hLignesVals * unite;
                graphics.DrawLine(p2, ptHautGauche.X, decalY, ptHautGauche.X + xFin, decalY);
            }

            // dispose
            p.Dispose();
            p2.Dispose();
        }

        // dessiner les titres du tableau
        private void dessineTitresRecordon(Graphics graphics, DecimalPoint ptHautGauche, DataTable table)
        {
            SolidBrush b = new SolidBrush(System.Drawing.Color.Black);

            Pen p = new Pen(Color.Black, epaisseurTraits);

            StringFormat format = new StringFormat();

            // modifier le format du string
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // longueur totale
            float xFin = wGraph * unite;
            if (!onlyDates)
            {
                xFin -= (float)(largColRecordon[0] * unite);
            }
            if (!options.isAltitudeChecked())
            {
                xFin -= (float)(largColRecordon[2] * unite);
            }

            // nombre de colonnes
            int nbCols = 0;

            // marges avec le bord des cellules
            float decalage = (float)(0.06 * unite);

            float widthCol, widthLigne;

            float posXCol, posYCol = ptHautGauche.Y + decalage;
            posXCol = ptHautGauche.X + decalage;

            foreach (DataColumn dc in table.Columns)
            {
                if ((nbCols == 0 && onlyDates) || nbCols == 1 || (nbCols == 2 && options.isAltitudeChecked()) || nbCols >= 3)
                {
                    // afficher le nom de la colonne
                    widthLigne = (float)(largColRecordon[nbCols] * unite) - (2 * decalage);

                    graphics.DrawString(dc.ColumnName, font, b, new RectangleF(posXCol, posYCol, widthLigne, hLigneTitre * unite - 2 * decalage), format);
                    posXCol += widthLigne + 2 * decalage;
                }
                nbCols++;
            }

            // dessiner la ligne de fin du titre
            graphics.DrawLine(p, ptHautGauche.X, ptHautGauche.Y + hLigneTitre * unite, ptHautGauche.X + xFin, ptHautGauche.Y + hLigneTitre * unite);


            // dispose
            p.Dispose();
            b.Dispose();
            format.Dispose();
        }
        #endregion

        #region gestion du Tableau Global
        // return : true si dernière page sinon false
        public bool dessineResumeGlobal(Graphics graphics, DecimalPoint ptHautGauche, DataTable table)
        {
            // fin destinations
            bool isFin = true;

            // nombres de pages dfonctions des lignes du tableau
            int nbPages = table.Rows.Count / nbValsParPage + 1;

            // incrémenter le num de page
            numPageGlobal++;


            //dessiner la page
            dessinePageGlobal(graphics, ptHautGauche, table);

            //vérifier s'il reste des pages
            if (numPageGlobal < nbPages)
            {
                isFin = false;
            }


            // return
            return isFin;
        }

        // dessiner une des pages du résumé
        private void dessinePageGlobal(Graphics graphics, DecimalPoint ptHautGauche, DataTable table)
        {
            // dessiner les titres
            dessineTitresGlobal(graphics, ptHautGauche, table);
            // retracer le quadrillage du tableau en fonction de la premièreValeur et la derniereValaffiche
            // calculer le nombre de lignes dans la page en fonction de la premierVal et derniereVal
            int premierVal = (numPageGlobal - 1) * nbValsParPage + 1;
            int derniereVal = table.Rows.Count - premierVal + 1;

            if (derniereVal > nbValsParPage)
            {
                derniereVal = nbValsParPage;
            }

            // dessiner le quadrillage du tableau
            dessineQuadrillageGlobal(graphics, ptHautGauche, derniereVal);

            // redessiner les valeurs du tableau en fonction de la premierVal et derniereVal
            dessineContenuTabGlobal(graphics, ptHautGauche, table, premierVal, derniereVal);
        }

        // dessin le contenu du tableau
        private void dessineContenuTabGlobal(Graphics graphics, DecimalPoint ptHautGauche, DataTable table, int numVal, int nbVals)
        {

            SolidBrush b = new SolidBrush(System.Drawing.Color.Black);

            StringFormat format = new StringFormat();

            // modifier le format du string
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;


            // marges avec le bord des cellules
            float decalage = (float)(0.02 * unite);

            // nombre de colonnes
            int nbCols = 9;
            if (isDeplEstime)
            {
                nbCols++;
            }
            // hauteur commune des chaînes de caractère
            float hauteur = hLignesVals * unite - 2 * decalage;

            // num des lignes en fonction de numVal et nbVals
            int numLignePourNVals;
            for (int i = numVal - 1; i < numVal + nbVals - 1; i++)
            {
                numLignePourNVals = i - numVal + 1;

                // largeur de la ligne
                float largeur;

                // coordonnées de l'écriture
                float xDebEcriture = ptHautGauche.X + decalage;
                float yDebEcriture;

                yDebEcriture = ptHautGauche.Y + (hLigneTitre + hLignesVals * (numLignePourNVals)) * unite + decalage;

                // col1
                int decalTab = 0;
                largeur = (float)(largColGlobal[decalTab] * unite) - 2 * decalage;

                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col2
                decalTab = 1;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col3
                decalTab = 2;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col4
                decalTab = 3;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col5
                decalTab = 4;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col6
                decalTab = 5;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col7
                decalTab = 6;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col8
                decalTab = 7;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col9
                decalTab = 8;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                // col10
                decalTab = 9;
                xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);

                if (isDeplEstime)
                {
                    // col11
                    decalTab = 10;
                    xDebEcriture += (float)(largColGlobal[decalTab - 1] * unite);
                    largeur = (float)largColGlobal[decalTab] * unite - 2 * decalage;
                    graphics.DrawString(table.Rows[i][decalTab].ToString(), font, b, new RectangleF(xDebEcriture, yDebEcriture, largeur, hauteur), format);
                }
            }

            // dispose
            b.Dispose();
        }

        // dessiner le quadrillage du tableau
        private void dessineQuadrillageGlobal(Graphics graphics, DecimalPoint ptHautGauche, int nbVals)
        {
            Pen p = new Pen(Color.Black, epaisseurTraits);
            Pen p2 = new Pen(Color.FromArgb(152, 152, 152), epaisseurTraits);

            // hauteur : valeur des lignes est le sectionnement des lignes
            float hauteur = (hLigneTitre + nbVals * hLignesVals) * unite;
            float xFin = wGraph * unite;
            if (!isDeplEstime)
            {
                xFin -= (float)largColGlobal[10] * unite;
            }

            // cadre
            graphics.DrawRectangle(p, ptHautGauche.X, ptHautGauche.Y, xFin, hauteur);

            // lignes verticales gris clair
            // 9 colonnes
            float decalX = ptHautGauche.X;

            for (int i = 0; i < 9; i++)
            {
                decalX += (float)largColGlobal[i] * unite;
                graphics.DrawLine(p2, decalX, ptHautGauche.Y, decalX, ptHautGauche.Y + hauteur);
            }
            if (isDeplEstime)
            {
                decalX += (float)largColGlobal[9] * unite;
                graphics.DrawLine(p2, decalX, ptHautGauche.Y, decalX, ptHautGauche.Y + hauteur);
            }

            // note : nbVals + 1 car ligne de titre ne fait pas partie des ensembles valeurs
            float decalY = ptHautGauche.Y + hLigneTitre * unite;
            for (int i = 1; i < nbVals; i++)
            {
                // lignes horizontales gris clair
                decalY += hLignesVals * unite;
                graphics.DrawLine(p2, ptHautGauche.X, decalY, ptHautGauche.X + xFin, decalY);
            }
            // dispose
            p.Dispose();
            p2.Dispose();
        }

        // dessiner les titres des colonnes dans le tableau
        private void dessineTitresGlobal(Graphics graphics, DecimalPoint ptHautGauche, DataTable table)
        {
            SolidBrush b = new SolidBrush(System.Drawing.Color.Black);
            Pen p = new Pen(Color.Black, epaisseurTraits);

            StringFormat format = new StringFormat();

            // modifier le format du string
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // longueur totale
            float xFin = wGraph * unite;
            if (!isDeplEstime)
            {
                xFin -= 2 * unite;
            }

            // nombre de colonnes
            int nbCols = 0;

            // marges avec le bord des cellules
            float decalage = (float)(0.02 * unite);

            float width, xDebutCol = 0;

            float yDebutCol = ptHautGauche.Y + decalage;
            // décalage avec les bords des cellules
            foreach (DataColumn dc in table.Columns)
            {
                // afficher le nom de la colonne
                width = (float)largColGlobal[nbCols] * unite - 2 * decalage;

                if (nbCols == 0)
                {
                    xDebutCol = ptHautGauche.X + decalage;
                }
                else
                {
                    xDebutCol += (float)largColGlobal[nbCols - 1] * unite;
                }

                graphics.DrawString(dc.ColumnName, font, b, new RectangleF(xDebutCol, yDebutCol, width, hLigneTitre * unite - 2 * decalage), format);
                nbCols++;
            }

            // dessiner la ligne de fin du titre
            graphics.DrawLine(p, ptHautGauche.X, ptHautGauche.Y + hLigneTitre * unite, ptHautGauche.X + xFin, ptHautGauche.Y + hLigneTitre * unite);


            // dispose
            p.Dispose();
            b.Dispose();
            format.Dispose();
        }
        #endregion



        #region CARTOUCHE

        // dessiner le cartouche
        public void dessineCartouche(Graphics graphics, DecimalPoint ptHautGauche, string nomPoint, int numPage)
        {
            // dessiner le cadre
            dessineContoursCartouche(graphics, ptHautGauche);

            // dessiner ce qu'il y a à l'intérieur
            dessineInterieurCartouche(graphics, ptHautGauche, nomPoint, numPage);
        }

        // dessiner l'intérieur du cartouche
        private void dessineInterieurCartouche(Graphics graphics, DecimalPoint ptHautGauche, string nomPoint, int numPage)
        {
            // police d'écriture
            Font cartoucheFont = new Font(font.FontFamily, 6);
            Font cartoucheFontCommentaires = new Font(font.FontFamily, 7);
            Font titreFont = new Font(font.FontFamily, 8, FontStyle.Bold);

            // couleur d'écriture
            SolidBrush b = new SolidBrush(System.Drawing.Color.Black);

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;

            StringFormat cFormat = new StringFormat();

            cFormat.Alignment = StringAlignment.Center;
            cFormat.LineAlignment = StringAlignment.Center;

            // marge avec les bords des cellules
            float decalage = (float)(0.1 * unite);


            // référence
            string reference = GeoDepl.traitement.getReferenceCartouche() + "_" + GeoDepl.traitement.getSignatureCartouche();

            string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm");

            string titre = GeoDepl.traitement.getTitreCartouche();

            // commentaires
            List<string> commentaires = GeoDepl.traitement.getCommentairesCartouche();

            // repère du point
            string point = "";
            if (!nomPoint.Equals(""))
            {
                point = "Point de repère :\n" + nomPoint;
            }


            // page
            string pageStr = "Page " + numPage.ToString();

            // type du Report
            string typeReportVar = GeoDepl.traitement.getTypeFigureCartouche();

            // num du Report
            string numReportVar = GeoDepl.traitement.getNumFigureCartouche();

            // afficher le logo si l'utilisateur a un lien correct vers le logo qu'il souhaite mettre
            try
            {
                // marge pour les bords de l'image
                float decalPourImage = (float)(0.05 * unite);

                // ouvrir l'image qu'il utilise
                using (Bitmap img = new Bitmap(GeoDepl.traitement.getCheminLogoCartouche()))

                // dessiner le logo
                graphics.DrawImage(img, new RectangleF(ptHautGauche.X + decalPourImage, ptHautGauche.Y + hLigne1C + decalPourImage, (wColonne1C - 2 * decalPourImage), (hLigne2C - 2 * decalPourImage)));

            }
            catch(Exception tmp)
            {
                Console.WriteLine("Exception normale si chemin logo non reseigné : " + tmp);
            }

            // afficher le texte
            graphics.DrawString(reference, cartoucheFont, b, new RectangleF(ptHautGauche.X + decalage, ptHautGauche.Y, wColonne1C / 2 - 2 * decalage, hLigne1C), format);
            graphics.DrawString(date, cartoucheFont, b, new RectangleF(ptHautGauche.X + wColonne1C / 2 + decalage, ptHautGauche.Y, wColonne1C / 2 - 2 * decalage, hLigne1C), cFormat);
            graphics.DrawString(titre, titreFont, b, new RectangleF(ptHautGauche.X + wColonne1C + decalage, ptHautGauche.Y, (float)(10.5 * unite) - 2 * decalage, hLigne1C), format);
            graphics.DrawString(pageStr, cartoucheFont, b, new RectangleF(ptHautGauche.X + wColonne1C + (float)(10.5 * unite) + decalage, ptHautGauche.Y, wColonne2C - (float)(10.5 * unite) - 2 * decalage, hLigne1C), cFormat);

            int iCom = 0;
            foreach (string com in commentaires)
            {
                graphics.DrawString(com, cartoucheFontCommentaires, b, new RectangleF(ptHautGauche.X + wColonne1C + decalage, ptHautGauche.Y + hLigne1C + (float)(iCom * 0.4 * unite), (float)(9.7 * unite) - 2 * decalage, (float)(0.4 * unite)), format);
                iCom++;
            }

            graphics.DrawString(point, cartoucheFont, b, new RectangleF(ptHautGauche.X + wColonne1C + (float)(9.7 * unite) + decalage, ptHautGauche.Y + hLigne1C, wColonne2C - (float)(9.7 * unite) - 2 * decalage, hLigne2C), cFormat);
            graphics.DrawString(typeReportVar, titreFont, b, new RectangleF(ptHautGauche.X + wColonne1C + wColonne2C + decalage, ptHautGauche.Y, wColonne3C - 2 * decalage, hLigne1C), cFormat);
            graphics.DrawString(numReportVar, titreFont, b, new RectangleF(ptHautGauche.X + wColonne1C + wColonne2C + decalage, ptHautGauche.Y + hLigne1C, wColonne3C - 2 * decalage, hLigne2C), cFormat);

            // societe name et num serie

            graphics.DrawString(pNomSociete + " - " + pNumSerie, cartoucheFont, b, new PointF(ptHautGauche.X + decalage, ptHautGauche.Y + hCartouche + 0.05f * unite));

            // dispose
            cartoucheFont.Dispose();
            cartoucheFontCommentaires.Dispose();
            titreFont.Dispose();
            b.Dispose();
            format.Dispose();
            cFormat.Dispose();
        }

        // dessiner les contours du cartouche
        private void dessineContoursCartouche(Graphics graphics, DecimalPoint ptHautGauche)
        {
            Pen p = new Pen(Color.Black, epaisseurTraits);
            graphics.DrawRectangle(p, ptHautGauche.X, ptHautGauche.Y, wCartouche, hCartouche);

            // lignes horizontales

            // première ligne
            graphics.DrawLine(p, ptHautGauche.X, ptHautGauche.Y + hLigne1C, ptHautGauche.X + wColonne1C + wColonne2C, ptHautGauche.Y + hLigne1C);

            // lignes verticales
            // première ligne
            graphics.DrawLine(p, ptHautGauche.X + wColonne1C, ptHautGauche.Y, ptHautGauche.X + wColonne1C, ptHautGauche.Y + hCartouche);

            // deuxième ligne
            graphics.DrawLine(p, ptHautGauche.X + wColonne1C + wColonne2C, ptHautGauche.Y, ptHautGauche.X + wColonne1C + wColonne2C, ptHautGauche.Y + hCartouche);


            // dispose
            p.Dispose();
        }

        #endregion

        #region Publicité

        // dessiner la publicité
        public void dessinePublicite(Graphics graphics, DecimalPoint ptHautGauche)
        {
            // police
            Font polWeb = new Font(font.FontFamily, 7.15f);

            // position
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;

            // couleur
            SolidBrush b = new SolidBrush(System.Drawing.Color.Black);

            string ir1;

            string[] splitVersion = System.Windows.Forms.Application.ProductVersion.Split('.');

            if (splitVersion.Length >= 2)
            {
                ir1 = pub.introGeoDepl1 + " v" + splitVersion[0] + "." + splitVersion[1] + pub.introGeoDepl2;

            }
            else
            {
                ir1 = pub.introGeoDepl1 + pub.introGeoDepl2;
            }




            // dessiner le cadre
            graphics.DrawRectangle(new Pen(Color.Black, epaisseurTraits), ptHautGauche.X, ptHautGauche.Y, wPub, hPub);


            // dessiner le logo
            dessineLogoNorbemex(graphics, ptHautGauche);

            // dessiner le texte
            float ptXMailGeo = (float)(ptHautGauche.X + wColonne1P + graphics.MeasureString(pub.siteWebNorbemex, polWeb).Width + 0.4 * unite);
            graphics.DrawString(ir1, polWeb, b, new RectangleF(ptHautGauche.X + wColonne1P, ptHautGauche.Y, wColonne2P, hLignesP), format);
            graphics.DrawString(pub.siteWebNorbemex, polWeb, b, new RectangleF(ptHautGauche.X + wColonne1P, ptHautGauche.Y + hLignesP, wColonne2P, hLignesP), format);
            graphics.DrawString(pub.mailNorbemex, polWeb, b, new RectangleF(ptXMailGeo, ptHautGauche.Y + hLignesP, wColonne2P, hLignesP), format);
            graphics.DrawString(pub.adresse1, polWeb, b, new RectangleF(ptHautGauche.X + wColonne1P + wColonne2P, ptHautGauche.Y, wColonne3P, hLignesP), format);
            graphics.DrawString(pub.adresse2, polWeb, b, new RectangleF(ptHautGauche.X + wColonne1P + wColonne2P, ptHautGauche.Y + hLignesP, wColonne3P, hLignesP), format);
            graphics.DrawString(pub.telNorbemex, polWeb, b, new RectangleF(ptHautGauche.X + wPub - wColonne4P, ptHautGauche.Y, wColonne4P, hLignesP), format);
            graphics.DrawString(pub.faxNorbemex, polWeb, b, new RectangleF(ptHautGauche.X + wPub - wColonne4P, ptHautGauche.Y + hLignesP, wColonne4P, hLignesP), format);

            // dispose
            polWeb.Dispose();
            b.Dispose();
        }

        // dessiner le logo de Norbemex
        private void dessineLogoNorbemex(Graphics graphics, DecimalPoint ptHautGauche)
        {
            float x = ptHautGauche.X + (float)(0.1 * unite);
            float y = ptHautGauche.Y + (float)(0.15 * unite);
            Image image = Resources.logo;
            graphics.DrawImage(image, x, y);
        }

        #endregion
    }
}
