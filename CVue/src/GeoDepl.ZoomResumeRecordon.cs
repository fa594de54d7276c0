/*
 * Shows or hides the Asaoka, Recordon, Valle/Lix and alpha chart controls for the point chosen in
 * cmbChoixPointDepl, and drives an interactive zoom view of the Asaoka chart. Mouse handlers on
 * graAsaoka draw an inverted frame and pass its pixel corners to traceZoom, which copies every
 * series of graAsaoka into graZoomAsaoka and sets that copy's axis limits to the frame. Dragging
 * inside graZoomAsaoka shifts the stored corners p1Zoom/p2Zoom and rebuilds the copy, while
 * coeffZoomAsaoka, changed by the zoom buttons, narrows its scale view in steps derived from
 * ZoomAsaokaIntervalX/Y. A horizontal band dragged on graValleLix sets the time bounds in
 * traitement and triggers a recompute, and majResumeRecordon fills the Recordon summary grid and
 * labels after a Verify check.
 */
using CDonnees;
using ProtectionHLname;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CFormatDonnees;
using CMetier;
using Point = System.Drawing.Point;

namespace CVue
{
    public partial class GeoDepl : Form
    {


        #region Méthodes privées

        /// <summary>
        /// Met à jour la visibilité des graphiques
        /// </summary>
        private void majVisibiliteGraphiques()
        {
            // tout masquer
            graAlpha.Visible = false;
            // When no point is selected, only this reset runs, so the Asaoka, Valle/Lix and alpha
            // charts stay hidden; graRecordon and the panGraphNA panels are not in this list and
            // keep whatever state they had before.
            graAlphaTous.Visible = false;
            panEpaisseurInconnue.Visible = false;
            graAsaoka.Visible = false;
            graZoomAsaoka.Visible = false;
            tlbZoom.Visible = false;
            panOptionsAsaoka.Visible = false;
            panResultatsAsaoka.Visible = false;
            panDescriptionZoomAsaoka.Visible = false;
            graValleLix.Visible = false;
            gra2ValleLix.Visible = false;
            panOptionsValleLix.Visible = false;
            panResultatsValleLix.Visible = false;
            btnAnnuleSelecValleLix.Visible = false;
            
            // si on a un point d'affiché, afficher le graphique si il est affichable, sinon masquer le graphique et
            // afficher un message d'impossibilité
            if (cmbChoixPointDepl.SelectedValue != null)
            {
                // The selected value is the point key passed to each traitement.isImprime check;
                // the four chart families are decided independently, so one point can show some
                // charts and the panGraphNA panel for the others.
                string nom = cmbChoixPointDepl.SelectedValue.ToString();

                if (traitement.isImprimeAsaoka(nom))
                {
                    panGraphNAAsaoka.Visible = false;
                    graAsaoka.Visible = true;
                    graZoomAsaoka.Visible = true;
                    tlbZoom.Visible = true;
                    panOptionsAsaoka.Visible = true;
                    panResultatsAsaoka.Visible = true;
                    panDescriptionZoomAsaoka.Visible = true;
                }
                else
                {
                    panGraphNAAsaoka.Visible = true;
                    graAsaoka.Visible = false;
                    graZoomAsaoka.Visible = false;
                    tlbZoom.Visible = false;
                    panOptionsAsaoka.Visible = false;
                    panResultatsAsaoka.Visible = false;
                    panDescriptionZoomAsaoka.Visible = false;
                }
                
                if (traitement.isImprimeRecordon(nom))
                {
                    panGraphNARecordon.Visible = false;
                    graRecordon.Visible = true;
                }
                else
                {
                    panGraphNARecordon.Visible = true;
                    graRecordon.Visible = false;
                }
                
                if (traitement.isImprimeValleLix(nom))
                {
                    panGraphNAValleLix.Visible = false;
                    graValleLix.Visible = true;
                    gra2ValleLix.Visible = true;
                    panOptionsValleLix.Visible = true;
                    panResultatsValleLix.Visible = true;
                    btnAnnuleSelecValleLix.Visible = true;
                }
                else
                {
                    panGraphNAValleLix.Visible = true;
                    graValleLix.Visible = false;
                    gra2ValleLix.Visible = false;
                    panOptionsValleLix.Visible = false;
                    panResultatsValleLix.Visible = false;
                    btnAnnuleSelecValleLix.Visible = false;
                }
                
                if (traitement.isImprimeAlpha(nom))
                {
                    // Alpha has a second condition: with layer data present both alpha charts
                    // show, otherwise panEpaisseurInconnue replaces them; panGraphNAAlpha stays
                    // hidden in both cases because the chart type itself applies.
                    bool couchesRenseignees = traitement.isCoucheRenseignee(nom);
                    panGraphNAAlpha.Visible = false;
                    graAlpha.Visible = couchesRenseignees;
                    graAlphaTous.Visible = couchesRenseignees;
                    panEpaisseurInconnue.Visible = !couchesRenseignees;
                }
                else 
                {
                    panGraphNAAlpha.Visible = true;
                    graAlpha.Visible = false;
                    graAlphaTous.Visible = false;
                    panEpaisseurInconnue.Visible = false;
                }
            }
        }

        /// <summary>
        /// Trace le zoom sur les points p1 et p2
        /// </summary>
        private void traceZoom(Point p1, Point p2, bool zoom)
        {
            // Data-space coordinates of the two pixel corners; they stay 0 if graAsaoka has no
            // chart area, and the later x1 != x2 test then rejects the frame.
            double x1 = 0, x2 = 0;
            double y1 = 0, y2 = 0;
            // Becomes false when PixelPositionToValue throws for a pixel, in which case
            // graZoomAsaoka is left exactly as it was.
            bool continuer = true;

            try
            {
                // With several chart areas, only the conversion from the last one is kept.
                foreach (ChartArea ca in graAsaoka.ChartAreas)
                {
                    x1 = ca.AxisX.PixelPositionToValue(p1.X);
                    x2 = ca.AxisX.PixelPositionToValue(p2.X);
                    y1 = ca.AxisY.PixelPositionToValue(p1.Y);
                    y2 = ca.AxisY.PixelPositionToValue(p2.Y);
                }
            }
            catch (ArgumentException exc)
            {
                // zoom is true during a live drag on graZoomAsaoka, so the warning appears only
                // for a final selection and not on every mouse move of a drag.
                if (!zoom)
                {
                    Console.WriteLine("Erreur signalée à l'utilisateur\n" + exc);
                    MessageBox.Show("Le cadre du zoom ne doit pas sortir de la zone graphique !", "Sélection invalide",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                continuer = false;
            }

            // Series are copied even when the frame is then rejected by the check below, which
            // needs all four values non-negative and a non-zero width and height in data units; a
            // rejected frame leaves the copy on default automatic axes.
            if (continuer)
            {
                // The zoom chart is rebuilt from scratch on each call: clearing series and chart
                // areas and adding one new ChartArea drops any previous axis limits and scale
                // view.
                graZoomAsaoka.Series.Clear();
                graZoomAsaoka.ChartAreas.Clear();
                graZoomAsaoka.ChartAreas.Add(new ChartArea());

                //on ajoute toutes les séries du graphique principal au graphique de zoom
                foreach (Series uneSerie in graAsaoka.Series)
                {
                    Series reSerie = graZoomAsaoka.Series.Add(uneSerie.Name);
                    foreach (DataPoint unPoint in uneSerie.Points)
                    {
                        reSerie.Points.Add(unPoint);
                    }
                    // Only points, chart type, colour and legend visibility are carried over from
                    // each source series.
                    reSerie.ChartType = uneSerie.ChartType;
                    reSerie.Color = uneSerie.Color;
                    reSerie.IsVisibleInLegend = uneSerie.IsVisibleInLegend;
                }

                //on applique le zoom voulu
                if (x1 >= 0 && x2 >= 0 && y1 >= 0 && y2 >= 0 && x1 != x2 && y1 != y2)
                {
                    if (!zoom)
                    {
                        // Only a final selection replaces p1Zoom/p2Zoom; the graZoomAsaoka drag
                        // handlers offset these stored corners, so during a live drag every move
                        // is measured from the frame of the last final selection.
                        p1Zoom = p1;
                        p2Zoom = p2;
                    }

                    foreach (ChartArea ca in graZoomAsaoka.ChartAreas)
                    {
                        // Limits are rounded with one decimal fewer than the user's decimal
                        // option, RoundDown for the lower limit and RoundUp for the upper one.
                        int nbDecimales = options.getNbDecimales() - 1;

                        // changement du minimum et maximum de l'axe des x
                        if (x1 <= x2)
                        {
                            // The smaller value always becomes Minimum whichever way the mouse
                            // went: x1 = 8.2 and x2 = 3.5 take the else branch, giving Minimum
                            // from 3.5 and Maximum from 8.2.
                            ca.AxisX.Minimum = TraitementDonnees.RoundDown(x1, nbDecimales);
                            ca.AxisX.Maximum = TraitementDonnees.RoundUp(x2, nbDecimales);
                        }
                        else
                        {
                            ca.AxisX.Minimum = TraitementDonnees.RoundDown(x2, nbDecimales);
                            ca.AxisX.Maximum = TraitementDonnees.RoundUp(x1, nbDecimales);
                        }

                        // changement du minimum et maximum de l'axe des y
                        if (y1 <= y2)
                        {
                            // Pixel Y grows downward while vertical axis values grow upward, so a
                            // top-to-bottom drag gives y1 > y2 and uses the else branch.
                            ca.AxisY.Minimum = TraitementDonnees.RoundDown(y1, nbDecimales);
                            ca.AxisY.Maximum = TraitementDonnees.RoundUp(y2, nbDecimales);
                        }
                        else
                        {
                            ca.AxisY.Minimum = TraitementDonnees.RoundDown(y2, nbDecimales);
                            ca.AxisY.Maximum = TraitementDonnees.RoundUp(y1, nbDecimales);
                        }
                        
                        // Grid interval is a fifth of the new range rounded to 3 decimals: a range
                        // of 2.0 to 4.5 gives 0.5. These intervals are saved below as the step
                        // unit for majZoom and the zoom buttons.
                        ca.AxisX.Interval = Math.Round((ca.AxisX.Maximum - ca.AxisX.Minimum) / 5, 3);
                        ca.AxisY.Interval = Math.Round((ca.AxisY.Maximum - ca.AxisY.Minimum) / 5, 3);

                        // Making both axes zoomable with scroll bars off lets majZoom and the
                        // buttons narrow the view through ScaleView.Zoom without scroll bars
                        // appearing.
                        ca.AxisX.ScaleView.Zoomable = true;
                        ca.AxisY.ScaleView.Zoomable = true;
                        ca.AxisX.ScrollBar.Enabled = false;
                        ca.AxisY.ScrollBar.Enabled = false;

                        ZoomAsaokaIntervalX = ca.AxisX.Interval;
                        ZoomAsaokaIntervalY = ca.AxisY.Interval;

                        // Reapplies the current coeffZoomAsaoka to the new area; majZoom walks all
                        // chart areas itself, and the area added above is the only one.
                        majZoom();
                    }
                }
                else if (!zoom)
                {
                    // Reached for a final selection whose converted frame is negative or flat in
                    // data units.
                    MessageBox.Show("Le cadre du zoom ne doit pas sortir de la zone graphique !", "Sélection invalide",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #endregion      
  
        #region Evenements

        private void graRecordon_Paint(object sender, PaintEventArgs e)
        {
            // On each repaint of graRecordon, dateMinPoint is refreshed from traitement for the
            // selected point; with no selection the chart's series are cleared instead.
            if (cmbChoixPointDepl.SelectedValue != null)
            {
                string nom = cmbChoixPointDepl.SelectedValue.ToString();
                dateMinPoint = traitement.getDateMin(nom);
            }
            else
            {
                graRecordon.Series.Clear();
            }
        }

        /// <summary>
        /// Met à jour le zoom en fonction de coeffZoomAsaoka
        /// </summary>
        private void majZoom()
        {
            string info = "";
            // Verify fills info; when it returns false the message is shown, the form is hidden
            // and no zoom is applied.
            if (CGlobalVar.GeodeplHl.Verify(out info))
            {
                foreach (ChartArea ca in graZoomAsaoka.ChartAreas)
                {
                    // Each side moves in by interval × coeffZoomAsaoka when the interval is below
                    // 1, otherwise by coeffZoomAsaoka / interval. E.g. axis 0 to 2, interval 0.4,
                    // coefficient 2 gives a view of 0.8 to 1.2; axis 0 to 10, interval 2,
                    // coefficient 2 moves each side by 1, giving 1 to 9. A coefficient of 0 shows
                    // the full range.
                    if (ZoomAsaokaIntervalX < 1)
                    {
                        ca.AxisX.ScaleView.Zoom(
                            Math.Round(ca.AxisX.Minimum + (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3),
                            Math.Round(ca.AxisX.Maximum - (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3));
                    }
                    else
                    {
                        ca.AxisX.ScaleView.Zoom(
                            Math.Round(ca.AxisX.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3),
                            Math.Round(ca.AxisX.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3));
                    }

                    if (ZoomAsaokaIntervalY < 1)
                    {
                        ca.AxisY.ScaleView.Zoom(
                            Math.Round(ca.AxisY.Minimum + (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3),
                            Math.Round(ca.AxisY.Maximum - (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3));
                    }
                    else
                    {
                        ca.AxisY.ScaleView.Zoom(
                            Math.Round(ca.AxisY.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3),
                            Math.Round(ca.AxisY.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3));
                    }
                }
            }
            else
            {
                MessageBox.Show(info, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Visible = false;
            }
        }

        private void nudNbPtsAsaoka_ValueChanged(object sender, EventArgs e)
        {
            
            // Nothing happens while majGraphiquesEnCours is true; otherwise the point count is
            // stored in traitement for the point selected in cmbChoixPointAsaoka.
            if (cmbChoixPointAsaoka.SelectedValue != null && !majGraphiquesEnCours)
            {
                string point = cmbChoixPointAsaoka.SelectedValue.ToString();
                traitement.setNbValsAsaoka(point, (int)nudNbPtsAsaoka.Value);

                // While changementChoixPointEnCours is true the value is stored but the charts and
                // global summary are not redrawn.
                if (!changementChoixPointEnCours)
                {
                    majGraphiques();
                    majResumeGlobal();
                }
            }
        }


        private void nudPasTemps_ValueChanged(object sender, EventArgs e)
        {
           
            // Same guards as the point-count handler above; the time step is stored through
            // setPasTpsAsaokaAjusteAUniteTemps.
            if (cmbChoixPointAsaoka.SelectedValue != null && !majGraphiquesEnCours)
            {
                string point = cmbChoixPointAsaoka.SelectedValue.ToString();
                traitement.setPasTpsAsaokaAjusteAUniteTemps(point, (double)nudPasTemps.Value);

                if (!changementChoixPointEnCours)
                {
                    majGraphiques();
                    majResumeGlobal();
                }
            }
        }

        private void graAsaoka_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a frame selection: a pLastAsaoka of -1 marks that no frame has been drawn
            // yet, and the coefficient is reset so the next zoom view starts at the full frame.
            asaokaClick = true;
            pClickAsaoka.X = e.X;
            pClickAsaoka.Y = e.Y;
            pLastAsaoka.X = -1;
            pLastAsaoka.Y = -1;
            coeffZoomAsaoka = 0;
        }

        private void graAsaoka_MouseMove(object sender, MouseEventArgs e)
        {
            if (asaokaClick)
            {
                Point temp = new Point(e.X, e.Y);

                if (!temp.Equals(pClickAsaoka))
                {
                    // DrawReversibleFrame inverts screen pixels, so drawing the previous frame
                    // again erases it before the new one is drawn; this relies on pLastAsaoka
                    // being exactly the last frame drawn.
                    if (pLastAsaoka.X != -1)
                    {
                        drawReversibleRectangleAsaoka(pClickAsaoka, pLastAsaoka);
                    }

                    drawReversibleRectangleAsaoka(pClickAsaoka, temp);
                    pLastAsaoka = temp;
                }
            }
        }

        private void graAsaoka_MouseUp(object sender, MouseEventArgs e)
        {
            asaokaClick = false;

            // Draws the last frame once more to erase it from the screen before any zoom work.
            if (pLastAsaoka.X != -1)
            {
                drawReversibleRectangleAsaoka(pClickAsaoka, pLastAsaoka);
            }

            Point temp = new Point(e.X, e.Y);

            // A release at the press point does nothing more; otherwise the frame runs from the
            // press point to the release point, not to pLastAsaoka.
            if (!temp.Equals(pClickAsaoka))
            {
                Point point1 = new Point();
                Point point2 = new Point();

                point1.X = pClickAsaoka.X;
                point1.Y = pClickAsaoka.Y;
                point2.X = e.X;
                point2.Y = e.Y;
                                // on trace le zoom avec les deux points calculés
                pLastAsaoka.X = -1;
                pLastAsaoka.Y = -1;
                pClickAsaoka.X = -1;
                pClickAsaoka.Y = -1;
                traceZoom(point1, point2, false);
            }
        }

        private void drawReversibleRectangleAsaoka(Point p1, Point p2)
        {
            Rectangle rect = new Rectangle();

            //conversion point client -> écran 
            p1 = graAsaoka.PointToScreen(p1);
            p2 = graAsaoka.PointToScreen(p2);

            // DrawReversibleFrame works in screen coordinates, hence PointToScreen above; the
            // rectangle is normalised so Width and Height are non-negative whatever the drag
            // direction. E.g. screen points (300,120) and (200,180) give X 200, Width 100, Y 120,
            // Height 60.
            if (p1.X < p2.X)
            {
                rect.X = p1.X;
                rect.Width = p2.X - p1.X;
            }
            else
            {
                rect.X = p2.X;
                rect.Width = p1.X - p2.X;
            }

            if (p1.Y < p2.Y)
            {
                rect.Y = p1.Y;
                rect.Height = p2.Y - p1.Y;
            }
            else
            {
                rect.Y = p2.Y;
                rect.Height = p1.Y - p2.Y;
            }
            ControlPaint.DrawReversibleFrame(rect, Color.Aqua, FrameStyle.Dashed); 
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // The coefficient is raised first, and each axis is zoomed only if its new lower bound
            // stays below its upper bound; if no axis of any area changed, the increment is undone
            // below.
            bool changement = false;
            coeffZoomAsaoka++;

            foreach (ChartArea ca in graZoomAsaoka.ChartAreas)
            {
                if (ZoomAsaokaIntervalX < 1)
                {
                    // E.g. axis 0 to 2 with interval 0.4: step 2 gives 0.8 to 1.2 and is applied,
                    // step 3 gives 1.2 to 0.8 and fails this test.
                    if (Math.Round(ca.AxisX.Minimum + (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3) <
                        Math.Round(ca.AxisX.Maximum - (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3))
                    {
                        ca.AxisX.ScaleView.Zoom(
                            Math.Round(ca.AxisX.Minimum + (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3),
                            Math.Round(ca.AxisX.Maximum - (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3));

                        changement = true;
                    }
                }
                else
                {
                    if (Math.Round(ca.AxisX.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3)
                       < Math.Round(ca.AxisX.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3))
                    {
                        ca.AxisX.ScaleView.Zoom(
                            Math.Round(ca.AxisX.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3),
                            Math.Round(ca.AxisX.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3));

                        changement = true;
                    }
                }

                if (ZoomAsaokaIntervalY < 1)
                {
                    if (Math.Round(ca.AxisY.Minimum + (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3) <
                        Math.Round(ca.AxisY.Maximum - (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3))
                    {
                        ca.AxisY.ScaleView.Zoom(
                            Math.Round(ca.AxisY.Minimum + (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3),
                            Math.Round(ca.AxisY.Maximum - (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3));

                        changement = true;
                    }
                }
                else
                {
                    if (Math.Round(ca.AxisY.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3)
                        < Math.Round(ca.AxisY.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3))
                    {
                        ca.AxisY.ScaleView.Zoom(
                            Math.Round(ca.AxisY.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3),
                            Math.Round(ca.AxisY.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3));

                        changement = true;
                    }
                }
            }

            if (!changement)
            {
                coeffZoomAsaoka--;
            }
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            // A decrement below zero is undone by setting 0 with no zoom call; otherwise both axes
            // are zoomed again with the smaller coefficient, and at 0 the view spans the area's
            // full Minimum to Maximum rounded to 3 decimals.
            coeffZoomAsaoka--;

            if (coeffZoomAsaoka >= 0)
            {
                foreach (ChartArea ca in graZoomAsaoka.ChartAreas)
                {
                    if (ZoomAsaokaIntervalX < 1)
                    {
                        ca.AxisX.ScaleView.Zoom(
                            Math.Round(ca.AxisX.Minimum + (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3),
                            Math.Round(ca.AxisX.Maximum - (ZoomAsaokaIntervalX * coeffZoomAsaoka), 3));
                    }
                    else
                    {
                        ca.AxisX.ScaleView.Zoom(
                            Math.Round(ca.AxisX.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3),
                            Math.Round(ca.AxisX.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalX), 3));
                    }

                    if (ZoomAsaokaIntervalY < 1)
                    {
                        ca.AxisY.ScaleView.Zoom(
                            Math.Round(ca.AxisY.Minimum + (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3),
                            Math.Round(ca.AxisY.Maximum - (ZoomAsaokaIntervalY * coeffZoomAsaoka), 3));
                    }
                    else
                    {
                        ca.AxisY.ScaleView.Zoom(
                            Math.Round(ca.AxisY.Minimum + (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3),
                            Math.Round(ca.AxisY.Maximum - (coeffZoomAsaoka / ZoomAsaokaIntervalY), 3));
                    }
                }
            }
            else
            {
                coeffZoomAsaoka = 0;
            }
        }

        private void btnStopZoom_Click(object sender, EventArgs e)
        {
            // ZoomReset undoes the ScaleView zoom only; the axis Minimum and Maximum set by
            // traceZoom stay in place.
            coeffZoomAsaoka = 0;

            foreach (ChartArea ca in graZoomAsaoka.ChartAreas)
            {
                ca.AxisX.ScaleView.ZoomReset();
                ca.AxisY.ScaleView.ZoomReset();
            }
        }

        private void graZoomAsaoka_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the press point for panning: a drag here moves the whole frame instead of
            // drawing a new one.
            pClickZoomAsaoka.X = e.X;
            pClickZoomAsaoka.Y = e.Y;
            graZoomAsaoka.Cursor = Cursors.NoMove2D;
            asaokaZoomClick = true;
        }

        private void graZoomAsaoka_MouseMove(object sender, MouseEventArgs e)
        {
            if (asaokaZoomClick)
            {
                Point temp = new Point(e.X, e.Y);

                if (!temp.Equals(pClickZoomAsaoka))
                {
                    Point point1 = new Point();
                    Point point2 = new Point();
                    // The offset in graZoomAsaoka pixels is subtracted from the stored graAsaoka
                    // pixel corners, which traceZoom converts with graAsaoka's axes. E.g. dragging
                    // 10 pixels right turns corners (100,50)-(200,150) into (90,50)-(190,150),
                    // showing data further left so the content follows the mouse.
                    int offsetX = temp.X - pClickZoomAsaoka.X;
                    int offsetY = temp.Y - pClickZoomAsaoka.Y;

                    point1.X = p1Zoom.X - offsetX;
                    point1.Y = p1Zoom.Y - offsetY;
                    point2.X = p2Zoom.X - offsetX;
                    point2.Y = p2Zoom.Y - offsetY;

                    // zoom true keeps p1Zoom/p2Zoom unchanged and suppresses warnings for
                    // out-of-range frames during the drag.
                    traceZoom(point1, point2, true);
                }
            }
        }

        private void graZoomAsaoka_MouseUp(object sender, MouseEventArgs e)
        {
            Point temp = new Point(e.X, e.Y);

            // A release at the press point skips the rebuild; otherwise the same offset arithmetic
            // as the move handler gives the final frame.
            if (!temp.Equals(pClickZoomAsaoka))
            {
                Point point1 = new Point();
                Point point2 = new Point();
                int offsetX = temp.X - pClickZoomAsaoka.X;
                int offsetY = temp.Y - pClickZoomAsaoka.Y;

                point1.X = p1Zoom.X - offsetX;
                point1.Y = p1Zoom.Y - offsetY;
                point2.X = p2Zoom.X - offsetX;
                point2.Y = p2Zoom.Y - offsetY;

                pClickAsaoka.X = -1;
                pClickAsaoka.Y = -1;
                // cadre déplacé retenu (comme un nouveau cadre) : le déplacement suivant part de lui
                traceZoom(point1, point2, false);
            }
            // The drag flag and cursor are reset in every case, including a plain click.
            asaokaZoomClick = false;
            graZoomAsaoka.Cursor = Cursors.Hand;
        }

        private void graZoomAsaoka_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control ends any drag, so a button released outside graZoomAsaoka does
            // not leave asaokaZoomClick set.
            pClickAsaoka.X = -1;
            pClickAsaoka.Y = -1;
            asaokaZoomClick = false;
            graZoomAsaoka.Cursor = Cursors.Hand;
        }

        private void btnMaxNbPtsAsaoka_Click(object sender, EventArgs e)
        {
            // Counts the active values of the point selected in cmbChoixPointAsaoka by scanning
            // all points for the matching key; the count minus one becomes the maximum and the
            // value, e.g. 12 active values give 11.
            int nbPoints = 0;

            foreach (KeyValuePair<string, CFormatDonnees.Point> unPoint in traitement.Donnees.Ensemble.Points)
            {
                if ((string)cmbChoixPointAsaoka.SelectedValue == unPoint.Key)
                {
                    foreach (KeyValuePair<string, Valeur> valeur in unPoint.Value.Valeurs)
                    {
                        if (valeur.Value.IsActive)
                        {
                            nbPoints++;
                        }
                    }
                }
            }

            nudNbPtsAsaoka.Maximum = nbPoints - 1;
            nudNbPtsAsaoka.Minimum = 0;
            nudNbPtsAsaoka.Value = Math.Max(nbPoints - 1, 0);
        }

        private void graValleLix_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a band selection; a pLastValleLix of -1 means no band has been drawn yet.
            valleLixClick = true;
            pClickValleLix.X = e.X;
            pClickValleLix.Y = e.Y;
            pLastValleLix.X = -1;
            pLastValleLix.Y = -1;
        }

        private void graValleLix_MouseMove(object sender, MouseEventArgs e)
        {
            if (valleLixClick)
            {
                Point temp = new Point(e.X, e.Y);

                // Moves reporting the same point as the last band are skipped as well; otherwise
                // the old band is inverted again to erase it before the new one is drawn.
                if (!temp.Equals(pClickValleLix) && !temp.Equals(pLastValleLix))
                {
                    if (pLastValleLix.X != -1)
                    {
                        drawReversibleRectangleValleLix(pClickValleLix, pLastValleLix);
                    }

                    drawReversibleRectangleValleLix(pClickValleLix, temp);
                    pLastValleLix = temp;
                }
            }
        }

        private void graValleLix_MouseUp(object sender, MouseEventArgs e)
        {
            // Stays true for a plain click, so RefreshCalculGraph still runs then; only a
            // pixel-conversion exception skips it.
            bool okMajRecordon = true;
            valleLixClick = false;

            if (pLastValleLix.X != -1)
            {
                drawReversibleRectangleValleLix(pClickValleLix, pLastValleLix);
            }

            Point temp = new Point(e.X, e.Y);

            if (!temp.Equals(pClickValleLix))
            {
                try
                {
                    Point point1 = new Point();
                    Point point2 = new Point();
                    point1.X = pClickValleLix.X;
                    point1.Y = pClickValleLix.Y;
                    point2.X = e.X;
                    point2.Y = e.Y;

                    // on mélange les w avec les non w grâce à la méthode appelée avec comme paramètre false
                    if (cmbChoixPointValleLix.SelectedValue != null)
                    {
                        string point = cmbChoixPointValleLix.SelectedValue.ToString();
                        // Called before the new bounds are set; the bounds come from the X pixel
                        // positions only, ordered so the smaller time goes to TMin.
                        traitement.setTousPtsValleLix(point, false);

                        // Each chart area's conversion sets the bounds again, so the values from
                        // the last area are the ones kept.
                        foreach (ChartArea ca in graValleLix.ChartAreas)
                        {
                            // on met à jour les valeurs pour permettre une bonne sélection des w et non w
                            if (point1.X <= point2.X)
                            {
                                traitement.setTMinValleLix(point, ca.AxisX.PixelPositionToValue(point1.X));
                                traitement.setTMaxValleLix(point, ca.AxisX.PixelPositionToValue(point2.X));
                            }
                            else
                            {
                                traitement.setTMinValleLix(point, ca.AxisX.PixelPositionToValue(point2.X));
                                traitement.setTMaxValleLix(point, ca.AxisX.PixelPositionToValue(point1.X));
                            }
                        }
                    }

                    // These resets sit inside the try, so after a conversion exception
                    // pClickValleLix and pLastValleLix keep their values until the next press.
                    pLastValleLix.X = -1;
                    pLastValleLix.Y = -1;
                    pClickValleLix.X = -1;
                    pClickValleLix.Y = -1;
                }
                catch (ArgumentException exc)
                {
                    Console.WriteLine("Exception signalée à l'utilisateur :\n" + exc);
                    MessageBox.Show("Vous ne pouvez étendre votre sélection au-delà des limites du graphique.",
                        "Sélection invalide", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    okMajRecordon = false;
                }
            }

            // The recompute is gated on cmbChoixPointDepl, a different combo from
            // cmbChoixPointValleLix used for the bounds.
            if (okMajRecordon && cmbChoixPointDepl.SelectedValue != null)
            {
                RefreshCalculGraph();
            }
        }

        private void drawReversibleRectangleValleLix(Point p1, Point p2)
        {
            Rectangle rect = new Rectangle();

            //conversion point client -> écran 
            p1 = graValleLix.PointToScreen(p1);
            p2 = graValleLix.PointToScreen(p2);

            // Only the X extent follows the mouse; the band always covers graValleLix's full
            // height from its top edge on screen, and FillReversibleRectangle inverts pixels so
            // the same call erases it.
            if (p1.X < p2.X)
            {
                rect.X = p1.X;
                rect.Width = p2.X - p1.X;
            }
            else
            {
                rect.X = p2.X;
                rect.Width = p1.X - p2.X;
            }

            rect.Y = graValleLix.PointToScreen(new Point(0, 0)).Y;
            rect.Height = graValleLix.Size.Height;

            ControlPaint.FillReversibleRectangle(rect, Color.FromArgb(240, 210, 160));
        }

        private void nudCoucheCompressible_ValueChanged(object sender, EventArgs e)
        {
            // Redraws the charts first, then the Recordon and global summaries.
            majGraphiques();
            majResumeRecordon();
            majResumeGlobal();
        }

        private void mnuFichierImprimer_Click(object sender, EventArgs e)
        {
            imprimer();
        }

        /// <summary>
        /// Met à jour le résumé du recordon
        /// </summary>
        private void majResumeRecordon()
        {


            string info = "";
            // When Verify returns false the info message is shown, the form hidden and the summary
            // left as it was.
            if (!CGlobalVar.GeodeplHl.Verify(out info))
            {
                MessageBox.Show(info, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Visible = false;
                return;
            }
            majResumeRecordonApresVerification();
        }

        /// <summary>
        /// Suite de majResumeRecordon, la licence vérifiée
        /// </summary>
        private void majResumeRecordonApresVerification()
        {
            // The wait cursor is set first and restored at the end, whether or not a point is
            // selected.
            this.Cursor = Cursors.WaitCursor;

            if (cmbChoixPointDepl.SelectedValue != null)
            {
                string point = cmbChoixPointDepl.SelectedValue.ToString();
                lblPointConsidere.Text = "Point de repère considéré : " + point;

                // When Recordon does not apply to the point, the else branch below empties the
                // grid and disables the option groups instead.
                if (traitement.isImprimeRecordon(point))
                {
                    panGraphNAResumeRecordon.Visible = false;
                    grpConsolidationRecordon.Enabled = true;
                    grpDeplEstimeRecordon.Enabled = true;
                    panDeplEstimeRecordon.Visible = chkDeplEstimeRecordon.Checked;
                    // Date and time panels follow options.isParDate/isParTemps, and the estimated
                    // displacement is computed the same way: at the dtpDateDeplacementRecordon
                    // date, otherwise after nudTpsDeplRecordon time units.
                    panDateDeplEstimeRecordon.Visible = options.isParDate();
                    panTpsDeplEstimeRecordon.Visible = options.isParTemps();

                    double depl;
                    if (options.isParDate())
                    {
                        chkDeplEstimeRecordon.Text = "Obtenir le déplacement estimé à la date...";
                        lblTitreDeplEstime.Text = "Déplacement estimé pour le " +
                            dtpDateDeplacementRecordon.Value.ToShortDateString() + " :";
                        depl = traitement.getDeplSelonDate(point, dtpDateDeplacementRecordon.Value);
                    }
                    else
                    {
                        chkDeplEstimeRecordon.Text = "Obtenir le déplacement estimé au temps...";
                        string rUniteTemps = options.getUniteTemps();

                        // The unit "annees" is displayed as "ans"; other units are displayed as
                        // getUniteTemps returns them.
                        if (rUniteTemps.Equals("annees"))
                        {
                            rUniteTemps = "ans";
                        }

                        lblTitreDeplEstime.Text = "Déplacement estimé au bout de " + nudTpsDeplRecordon.Value.ToString() 
                            + " " + rUniteTemps + " :";
                        depl = traitement.getDeplSelonTemps(point, (double)nudTpsDeplRecordon.Value);
                    }

                    // Places the value label 20 pixels right of the title label's current width,
                    // after the title text has changed.
                    lblDeplEstime.Location = new Point(lblTitreDeplEstime.Location.X + lblTitreDeplEstime.Width + 20,
                        lblDeplEstime.Location.Y);
                    // The displacement is converted by ConversionDeplacementInUnit and formatted
                    // with "G" plus the decimal option, which counts significant digits: with 3,
                    // 12.3456 shows as 12.3.
                    lblDeplEstime.Text = TraitementOptions.ConversionDeplacementInUnit(depl).ToString("G" + options.getNbDecimales().ToString()) + " "
                        + options.getUniteDepl();

                    // Default consolidation rate; when the box is checked it becomes the spinner's
                    // percentage over 100, e.g. 90 gives 0.9.
                    double taux = 0.99;

                    if (chkConsolidationRecordon.Checked)
                    {
                        taux = (double)nudConsolidationRecordon.Value / 100;
                    }

                    DataTable dt = traitement.getResumeRecordon(point, options.isParDate(), taux);
                    dgdvwResumeRecordon.DataSource = dt;
                    // Comme à l'impression (DessinImpression.dessineTitresRecordon) : la colonne 0
                    // (dates) ne sert qu'en mode date, la colonne 2 (altitudes) qu'en altitudes.
                    dgdvwResumeRecordon.Columns[2].Visible = CDonnees.Options.typeDonnee == Options.type_donnee.altitude;
                    dgdvwResumeRecordon.Columns[0].Visible = CDonnees.Options.typeTemps == Options.type_temps.ParDate;

                    lblt0.Visible = true;
                    // t0 is shown only when it is positive and the primary/secondary display is
                    // enabled for the point; in date mode it is added as days to the point's
                    // earliest date, so 45.5 lands 45 days and 12 hours after it.
                    double temp = traitement.Recordont0finalPrimSecondMC(point);

                    if (temp > 0 && traitement.getAffichRecordonPrimaireSecondaireMC(point))
                    {
                        
                        lblNonSecondaireNon.Visible = false;
                        lblNonSecondaireNonResume.Visible = false;
                        lblNonSecondaireNonResumeD.Visible = false;
                        if (options.isParDate())
                        {
                           
                            dtDatet0.Value = traitement.getDateMin(point).AddDays(temp);
                            dtDatet0.Visible = true;
                            txtt0.Visible = false;
                            dtDatet0Resume.Value = traitement.getDateMin(point).AddDays(temp);
                            dtDatet0Resume.Visible = true;
                            txtt0Resume.Visible = false;
                        }
                        else
                        {
                            // In time mode t0 is printed with four significant digits: 123.456
                            // shows as 123.5.
                            txtt0.Text = string.Format("{0:G4}", temp);
                            txtt0Resume.Text = string.Format("{0:G4}", temp);
                            dtDatet0.Visible = false;
                            dtDatet0Resume.Visible = false;
                            txtt0.Visible = true;
                            txtt0Resume.Visible = true;

                        }

                        txtDResume.Text =String.Format("{0:G4}",traitement.RecordonDfinalPrimSecondMC(point));
                       

                        txtDResume.Visible = true;
                    }
                    else
                    {
                        // Otherwise every t0 and D field is hidden and the three
                        // lblNonSecondaireNon labels are shown in their place.
                        txtt0.Visible = false;
                        dtDatet0.Visible = false;
                        dtDatet0Resume.Visible = false;
                        txtt0Resume.Visible = false;
                        txtDResume.Visible = false;

                        lblNonSecondaireNon.Visible = true;
                        lblNonSecondaireNonResume.Visible = true;
                        lblNonSecondaireNonResumeD.Visible = true;
                    }

                    // Each of the four checkbox captions appends its fit's R² with four
                    // significant digits; one StringBuilder is cleared and reused for each
                    // caption.
                    StringBuilder chkText = new StringBuilder("Afficher courbe Recordon C cste");
                    chkText.Append(string.Format(" R² = {0:G4}", traitement.RecordonR2finalCOZ(point)));
                    chkAffichRecordonCOZ.Text = chkText.ToString();
                    
                    chkText.Clear();
                    chkText.Append("Afficher courbe Recordon moindre carré");
                    chkText.Append(string.Format(" R² = {0:G4}", traitement.RecordonR2finalMC(point)));
                    chkAffichRecordonMC.Text = chkText.ToString();

                    chkText.Clear();
                    chkText.Append("Afficher courbe primaire et secondaire");
                    chkText.Append(string.Format(" R² = {0:G4}", traitement.RecordonR2finalPrimSecondMC(point)));
                    chkAffichRecordonPrimSeconMC.Text = chkText.ToString();
                    
                    chkText.Clear();
                    chkText.Append("Afficher courbe secondaire");
                    chkText.Append(string.Format(" R² = {0:G4}", traitement.RecordonR2finalSecondMC(point)));
                    chkAffichRecordonSecondaireMC.Text = chkText.ToString();
                }
                else
                {
                    // Setting DataSource to null empties the grid; the t0 fields and checkbox
                    // captions keep their previous state.
                    panGraphNAResumeRecordon.Visible = true;
                    panDeplEstimeRecordon.Visible = false;
                    grpConsolidationRecordon.Enabled = false;
                    grpDeplEstimeRecordon.Enabled = false;
                    dgdvwResumeRecordon.DataSource = null;
                }
            }

            this.Cursor = Cursors.Default;
        }

        #endregion
    }
}
