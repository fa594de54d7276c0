/*
 * Draws every chart for one measurement point in the GeoDepl form: speed, displacement with
 * altitude or fill height, the Asaoka plot and its zoomed copy, the ValleLix fit with its δf
 * curve, the Recordon settlement chart with consolidation and reliability markers, and the alpha
 * curves for this point and for all points. dessineGraphiques gives each out value a default, runs
 * the verification on CGlobalVar.GeodeplHl and, when it passes, hands those values by ref to
 * dessineGraphiquesApresVerification. That method resets each chart to a single fresh ChartArea.
 * Then, chart by chart, it asks the traitement object for data, converts values into display units
 * through TraitementOptions, adds Series and sizes the axes from rounded extremes. On the way it
 * reads and writes form state such as options, dateMinPoint, fValleLix, majGraphiquesEnCours, the
 * Asaoka numeric controls and the ValleLix text boxes; fValleLix and the Asaoka asymptote are
 * computed before the Recordon axis is sized from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using CDonnees;
using CMetier;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Resources;

namespace CVue
{
    public partial class GeoDepl : Form
    {
        /***************************************************************************************************************/
        private void dessineGraphiques(string nomPoint, Chart chVitesse, Chart chAltfTpsEtDeplfTps, Chart chAsaoka, Chart chZoomAsaoka, Chart chRecordon, Chart chValleLix,
            Chart ch2ValleLix, Chart chAlpha, Chart chAlphaTous, out double dvalInterAsaoka, out bool basaokaOk, out double valCalculeeAsaoka, out double ptpsFiabilite, out object ptFinRecordon, out Dictionary<double, double> pXYptsDegreRecordon)
        {
            // Every out value gets a default first because C# requires each out parameter to be
            // assigned on every path, including the branch where the verification fails and
            // nothing is drawn. ptFinRecordon receives a boxed double 0.0. A caller reading it
            // after a failed check gets a double, while a successful draw may leave a DateTime or
            // a curve key object in it.
            pXYptsDegreRecordon = new Dictionary<double, double>();
            ptFinRecordon = Convert.ToDouble(0);
            ptpsFiabilite = Convert.ToDouble(0);
            dvalInterAsaoka = Convert.ToDouble(0);
            basaokaOk = true;
            valCalculeeAsaoka = Convert.ToDouble(0);

            string sMaessage = "";
            // Verify returns false and puts a message in sMaessage when the check fails; only a
            // true result lets any chart be drawn.
            if (CGlobalVar.GeodeplHl.Verify(out sMaessage))
            {
                // The out values go on by ref so the drawing method can overwrite them; basaokaOk
                // and pXYptsDegreRecordon are not handed over and keep the defaults set above.
                dessineGraphiquesApresVerification(nomPoint, chVitesse, chAltfTpsEtDeplfTps, chAsaoka, chZoomAsaoka, chRecordon, chValleLix,
                    ch2ValleLix, chAlpha, chAlphaTous, ref dvalInterAsaoka, ref valCalculeeAsaoka, ref ptpsFiabilite, ref ptFinRecordon);
            }
            else
            {
                // On failure the message appears as a warning and the form is hidden, leaving the
                // charts exactly as they were before the call.
                MessageBox.Show(sMaessage, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Visible = false;
            }
        }

        /// <summary>
        /// Suite de dessineGraphiques, la licence vérifiée : trace les graphiques du point
        /// </summary>
        private void dessineGraphiquesApresVerification(string nomPoint, Chart chVitesse, Chart chAltfTpsEtDeplfTps, Chart chAsaoka, Chart chZoomAsaoka, Chart chRecordon, Chart chValleLix,
            Chart ch2ValleLix, Chart chAlpha, Chart chAlphaTous, ref double dvalInterAsaoka, ref double valCalculeeAsaoka, ref double ptpsFiabilite, ref object ptFinRecordon)
        {
            {
                // The wait cursor set here is put back at the end of the method and in each catch
                // block.
                this.Cursor = Cursors.WaitCursor;

                // Active points are refreshed from pointsSelectionnes before any traitement query
                // below reads the point data.
                traitement.actualisePointsActifs(pointsSelectionnes);

                // majGraphiquesEnCours stays true for the whole redraw and is set back to false
                // after the try block and inside each catch block.
                majGraphiquesEnCours = true;
                // Each chart is emptied to exactly one new ChartArea, so each later foreach over
                // ChartAreas runs once and chRecordon.ChartAreas[0], read for the reliability
                // line, exists. Recreating the areas also drops any axis bounds, intervals and
                // titles left by the previously drawn point.
                chVitesse.ChartAreas.Clear();
                chAltfTpsEtDeplfTps.ChartAreas.Clear();
                chAsaoka.ChartAreas.Clear();
                chZoomAsaoka.ChartAreas.Clear();
                chRecordon.ChartAreas.Clear();
                chValleLix.ChartAreas.Clear();
                ch2ValleLix.ChartAreas.Clear();
                chAlpha.ChartAreas.Clear();
                chAlphaTous.ChartAreas.Clear();

                chVitesse.ChartAreas.Add(new ChartArea());
                chAltfTpsEtDeplfTps.ChartAreas.Add(new ChartArea());
                chAsaoka.ChartAreas.Add(new ChartArea());
                chZoomAsaoka.ChartAreas.Add(new ChartArea());
                chRecordon.ChartAreas.Add(new ChartArea());
                chValleLix.ChartAreas.Add(new ChartArea());
                ch2ValleLix.ChartAreas.Add(new ChartArea());
                chAlpha.ChartAreas.Add(new ChartArea());
                chAlphaTous.ChartAreas.Add(new ChartArea());

                // Only the speed and displacement charts have their legends cleared, and only
                // three charts have their titles cleared; the other charts keep theirs from one
                // redraw to the next.
                chVitesse.Legends.Clear();
                chAltfTpsEtDeplfTps.Legends.Clear();

                chVitesse.Titles.Clear();
                chAltfTpsEtDeplfTps.Titles.Clear();
                chAsaoka.Titles.Clear();

                // Series are cleared on all nine charts, so no curve of the previous point
                // survives, whether or not the new point passes the pertinence test below.
                chVitesse.Series.Clear();
                chAltfTpsEtDeplfTps.Series.Clear();
                chAsaoka.Series.Clear();
                chZoomAsaoka.Series.Clear();
                chRecordon.Series.Clear();
                chValleLix.Series.Clear();
                ch2ValleLix.Series.Clear();
                chAlpha.Series.Clear();
                chAlphaTous.Series.Clear();

                // Unit labels are read once and appended to axis titles: time, displacement,
                // speed, and the inverse speed used by the ValleLix chart.
                string sUnitTps = TraitementOptions.UnitTempsstr();
                string sUnitU = TraitementOptions.UnitDeplacementstr();
                string sUnitV = TraitementOptions.UnitVitessestr();
                string sUnitT = TraitementOptions.UnitInvVitessestr();


                // With an empty name or a point that traitement does not rate as pertinent, the
                // whole try block is skipped and the charts keep only their empty areas; the
                // cursor and flag are still reset at the end.
                if (!string.IsNullOrEmpty(nomPoint) && traitement.isPointPertinent(nomPoint))
                {
                    try
                    {
                         // isRemblai decides whether the secondary axis of the displacement chart
                         // carries the fill height on a symmetric scale or the altitude of the
                         // point.
                         bool isRemblai = traitement.isRemblai();
                        // Tracé des vitesses
                        dvalInterAsaoka = Convert.ToDouble(0);

                        double dExtremumAsymptoteAsaoka;

                        // Speed is drawn twice from the same pairs: a StepLine series for the
                        // shape and a Point series for the markers, both Teal and both hidden from
                        // the legend.
                        Series seriesVitesse = chVitesse.Series.Add(ColumnNameVitesse);
                        Series seriesPtsVitesse = chVitesse.Series.Add("Pts Vitesse");
                        seriesVitesse.ChartType = SeriesChartType.StepLine;
                        seriesPtsVitesse.ChartType = SeriesChartType.Point;

                        List<KeyValuePair<Object, double>> vitesseData = traitement.getVitesse(nomPoint);
                        // The first pair only sets key and adds no point. Each later pair adds its
                        // key with its own converted speed. After the loop, the last key and value
                        // are added once more. For pairs (t0,v0),(t1,v1),(t2,v2) the series gets
                        // (t1,v1),(t2,v2),(t2,v2). With a single pair, the only point is (t0,0);
                        // with no pairs, it is (DateTime.MinValue,0).
                        bool nonPremier = true;
                        Object key = DateTime.MinValue;
                        double value = 0;
                        foreach (KeyValuePair<Object, double> paire in vitesseData)
                        {
                            if (nonPremier)
                            {
                                key = paire.Key;
                                nonPremier = false;
                            }
                            else
                            {
                                key = paire.Key;
                                // Keys go to AddXY unchanged as objects; only the values pass
                                // through ConversionVitesseInUnit.
                                value = TraitementOptions.ConversionVitesseInUnit(paire.Value);
                                seriesVitesse.Points.AddXY(key, value);
                                seriesPtsVitesse.Points.AddXY(key, value);
                            }
                        }

                        // Re-adds the last key and value reached by the loop; value is still 0
                        // when fewer than two pairs were read.
                        seriesVitesse.Points.AddXY(key, value);
                        seriesPtsVitesse.Points.AddXY(key, value);
                        foreach (ChartArea area in chVitesse.ChartAreas)
                        {
                            
                            // In date mode, getEchelleAdapteeDates gives the X interval type and
                            // count. The bounds are turned into doubles by ToOADate, the numeric
                            // form chart axes store for dates. In time mode, the bounds are plain
                            // numbers from getTempsMin and getTempsMaxArrondi, and the interval
                            // comes from getEchelleAdapteeTps.
                            if (options.isParDate())
                            {
                                DateTimeIntervalType DTIT;
                                int value1;
                                getEchelleAdapteeDates(nomPoint, out DTIT, out value1);
                                area.AxisX.IntervalType = DTIT;
                                area.AxisX.Interval = value1;
                                area.AxisX.Title = ColumnNameTemps;
                                area.AxisX.Minimum = traitement.getDateMin(nomPoint).ToOADate();
                                area.AxisX.Maximum = traitement.getDateMax(nomPoint).ToOADate(); ;
                            }
                            else
                            {
                                area.AxisX.Interval = traitement.getEchelleAdapteeTps(nomPoint);
                                area.AxisX.Minimum = traitement.getTempsMin(nomPoint);
                                area.AxisX.Maximum = traitement.getTempsMaxArrondi(nomPoint);
                                area.AxisX.Title = "Temps " + sUnitTps;
                            }
                        
                            area.AxisY.Title = "Vitesse " + sUnitV;
                            
                            double valMinVitesse = TraitementOptions.ConversionVitesseInUnit(traitement.getVitesseMin(nomPoint));
                            double valMaxVitesse = TraitementOptions.ConversionVitesseInUnit(traitement.getVitesseMax(nomPoint));

                            // The Y range is cut into about ten steps. The interval is the spread
                            // divided by 10 and rounded by ArrondirPourGraph; the minimum is
                            // floored and the maximum ceiled to multiples of it. For example, min
                            // 0.3 and max 4.7 with a rounded interval of 0.5 give an axis from 0
                            // to 5.
                            double valTemp = traitement.ArrondirPourGraph((valMaxVitesse - valMinVitesse) / 10);
                            area.AxisY.Interval = valTemp;
                            area.AxisY.Minimum = Math.Floor(valMinVitesse / area.AxisY.Interval) * area.AxisY.Interval;
                            area.AxisY.Maximum = Math.Ceiling(valMaxVitesse / area.AxisY.Interval) * area.AxisY.Interval;

                            area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                            area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;

                            // AxisY2 is turned on with no tick marks, grid or labels, which draws
                            // a bare right-hand axis line; the same four settings recur on most
                            // charts below.
                            area.AxisY2.Enabled = AxisEnabled.True;
                            area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                            area.AxisY2.MajorGrid.Enabled = false;
                            area.AxisY2.LabelStyle.Enabled = false;
                        }
                        seriesPtsVitesse.Color = Color.Teal;
                        seriesVitesse.Color = Color.Teal;
                        seriesVitesse.IsVisibleInLegend = false;
                        seriesPtsVitesse.IsVisibleInLegend = false;

                        // Tracé des altitudes et déplacement
                        if (isRemblai)
                        {
                            // Tracé de la hauteur de remblai
                            Series seriesAlt = chAltfTpsEtDeplfTps.Series.Add("Hauteur de remblai");
                            // Fill height comes from getValeur("Remblai"), which takes no point
                            // name. It is plotted as line plus markers against the secondary Y
                            // axis, and its values are added without unit conversion.
                            Series seriesPtsAlt = chAltfTpsEtDeplfTps.Series.Add("Pts Hauteur de remblai");
                            seriesAlt.ChartType = SeriesChartType.Line;
                            seriesPtsAlt.ChartType = SeriesChartType.Point;
                            foreach (var paire in traitement.getValeur("Remblai"))
                            {
                                seriesAlt.Points.AddXY(paire.Key, paire.Value);
                                seriesPtsAlt.Points.AddXY(paire.Key, paire.Value);
                            }
                            seriesAlt.Color = Color.Teal;
                            seriesPtsAlt.Color = Color.Teal;
                            seriesPtsAlt.IsVisibleInLegend = false;
                            seriesAlt.YAxisType = AxisType.Secondary;
                            seriesPtsAlt.YAxisType = AxisType.Secondary;
                        }
                        else if(options.isAltitudeChecked())
                        {
                            // Tracé de l'altitude du point seul
                            Series seriesAlt = chAltfTpsEtDeplfTps.Series.Add(ColumnNameAltitude);
                            // The altitude of the point alone is drawn only when the option is
                            // checked and the site is not a fill. It also uses the secondary Y
                            // axis, and its values are not converted.
                            Series seriesPtsAlt = chAltfTpsEtDeplfTps.Series.Add("Pts Altitude");
                            seriesAlt.ChartType = SeriesChartType.Line;
                            seriesPtsAlt.ChartType = SeriesChartType.Point;
                            foreach (var paire in traitement.getAltitude(nomPoint))
                            {
                                seriesPtsAlt.Points.AddXY(paire.Key, paire.Value);
                                seriesAlt.Points.AddXY(paire.Key, paire.Value);
                            }
                            seriesAlt.Color = Color.Teal;
                            seriesPtsAlt.Color = Color.Teal;
                            seriesPtsAlt.IsVisibleInLegend = false;
                            seriesAlt.YAxisType = AxisType.Secondary;
                            seriesPtsAlt.YAxisType = AxisType.Secondary;
                        }
                        // Displacement is added for every pertinent point, converted into the
                        // display unit; its color and primary axis are set after the Asaoka
                        // computation.
                        Series seriesDepl = chAltfTpsEtDeplfTps.Series.Add("Déplacement");
                        Series seriesPtsDepl = chAltfTpsEtDeplfTps.Series.Add("Pts Deplacement");
                        seriesDepl.ChartType = SeriesChartType.Line;
                        seriesPtsDepl.ChartType = SeriesChartType.Point;
                        foreach (var paire in traitement.getDeplacement(nomPoint))
                        {
                            double val = TraitementOptions.ConversionDeplacementInUnit(paire.Value);
                            seriesPtsDepl.Points.AddXY(paire.Key, val);
                            seriesDepl.Points.AddXY(paire.Key, val);
                        }







                        // Traçage des courbes d'Asaoka
                        Dictionary<double, double> graphAsaoka;
                        Dictionary<double, double> droiteAsaoka;
                        Dictionary<double, double> repereAsaoka;
                        double dValeurAsaoka;
                        // Asaoka fills the three curves drawn in the Asaoka chart and
                        // dExtremumAsymptoteAsaoka, which is tested for the Asaoka controls. It
                        // also fills valCalculeeAsaoka and dvalInterAsaoka, returned to the
                        // caller; dvalInterAsaoka also places the Asaoka asymptote in the Recordon
                        // chart and can raise its Y axis.
                        traitement.Asaoka(nomPoint, out graphAsaoka, out droiteAsaoka, out repereAsaoka, out dExtremumAsymptoteAsaoka, out dValeurAsaoka,
                            out valCalculeeAsaoka, out dvalInterAsaoka);
                        // The X axis follows the same rules as the speed chart, so both time
                        // charts share bounds for a given point.
                        if (options.isParDate())
                        {
                            foreach (ChartArea area in chAltfTpsEtDeplfTps.ChartAreas)
                            {
                                DateTimeIntervalType DTIT;
                                int value1;
                                getEchelleAdapteeDates(nomPoint, out DTIT, out value1);
                                area.AxisX.IntervalType = DTIT;
                                area.AxisX.Interval = value1;
                                area.AxisX.Minimum = traitement.getDateMin(nomPoint).ToOADate();
                                area.AxisX.Maximum = traitement.getDateMax(nomPoint).ToOADate(); ;
                                area.AxisX.Title = ColumnNameTemps;
                            }
                        }
                        else
                        {
                            foreach (ChartArea area in chAltfTpsEtDeplfTps.ChartAreas)
                            {
                                area.AxisX.Interval = traitement.getEchelleAdapteeTps(nomPoint);
                                area.AxisX.Title = "Temps " + sUnitTps;
                                area.AxisX.Minimum = traitement.getTempsMin(nomPoint);
                                area.AxisX.Maximum = traitement.getTempsMaxArrondi(nomPoint);
                            }
                        }

                        // Displacement is DarkOrange on the primary axis, matching the DarkOrange
                        // Y title; the Teal altitude or fill series sit on the secondary axis,
                        // whose title is Teal.
                        seriesDepl.Color = Color.DarkOrange;
                        seriesPtsDepl.Color = Color.DarkOrange;
                        seriesPtsDepl.IsVisibleInLegend = false;
                        seriesDepl.YAxisType = AxisType.Primary;
                        seriesPtsDepl.YAxisType = AxisType.Primary;

                        // In both branches below, the secondary axis gets the same number of
                        // divisions as the primary one, so their grid positions coincide.
                        foreach (ChartArea area in chAltfTpsEtDeplfTps.ChartAreas)
                        {
                            area.AxisY.Title = "Déplacement " + sUnitU;
                            area.AxisY.TitleForeColor = Color.DarkOrange;

                            if (isRemblai)
                            {
                                area.AxisY2.Title = "Hauteur de remblai " + sUnitU;

                                // Pour le graphique du déplacement, l'axe Y est le principal, l'axe Y2 est celui utilisé par la profondeur ou foncé de remblai
                                // axeY2.Minimum = -axeY2.Maximum (Pour que (0) de l'axe Y2 soit aligné avec (0) de l'axe Y)

                                area.AxisY2.Minimum = -area.AxisY2.Maximum;

                                double dDeplAbsMaxtemp = TraitementOptions.ConversionDeplacementInUnit(traitement.getDeplAbsMax(nomPoint));
                                double dhauteurMaxRemblai = traitement.getHauteurMaxRemblai();

                                // Fill case: the displacement axis is symmetric around zero and
                                // reversed, with an interval near a fifth of the largest absolute
                                // displacement. AxisY2 then covers twice the largest fill height
                                // over the same count of divisions, centred on zero. Example:
                                // largest displacement 23 with an interval rounded to 5 gives ±25,
                                // height 50 and 10 divisions. A fill height of 4 gives dpente 8
                                // and a raw Y2 interval of 5·8/50 = 0.8. If rounding keeps 0.8, Y2
                                // spans -4 to 4.
                                area.AxisY.Interval = traitement.ArrondirPourGraph(dDeplAbsMaxtemp / 5);
                                area.AxisY.Maximum = Math.Ceiling(dDeplAbsMaxtemp / area.AxisY.Interval) * area.AxisY.Interval;
                                area.AxisY.Minimum = -area.AxisY.Maximum;
                                area.AxisY.IsReversed = true;

                                double dpente = 2 * dhauteurMaxRemblai;
                                double dhauteurGraph = area.AxisY.Maximum - area.AxisY.Minimum;
                                double dnbTranchesPourHauteurGraph = (area.AxisY.Maximum - area.AxisY.Minimum) / area.AxisY.Interval;

                                area.AxisY2.Interval = traitement.ArrondirPourGraph(area.AxisY.Interval * (dpente / dhauteurGraph), true);
                                area.AxisY2.Minimum = -area.AxisY2.Interval * dnbTranchesPourHauteurGraph * 0.5;
                                area.AxisY2.Maximum = area.AxisY2.Interval * dnbTranchesPourHauteurGraph * 0.5;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;


                            }
                            else
                            {
                                area.AxisY2.Title = ColumnNameAltitude;

                                double minAlt = 0;
                                double maxAlt = 0;
                                traitement.getAltMinMax(nomPoint, out minAlt, out maxAlt);

                                // Altitude case: displacement runs from 0 to the ceiled maximum in
                                // about ten steps. The altitude interval is the displacement
                                // interval scaled by altitude spread over displacement span. Y2
                                // starts at the floored minimum altitude and adds as many
                                // intervals as the displacement axis has. Example: largest
                                // displacement 28.7 with interval 3 gives 0 to 30 in 10 divisions.
                                // Altitudes from 102.3 to 104.1 give a raw interval of 3·1.8/30 =
                                // 0.18. Rounded to 0.2, Y2 runs from 102.2 to 104.2.
                                area.AxisY.Minimum = 0;
                                double deplAbsMaxTemp = TraitementOptions.ConversionDeplacementInUnit(traitement.getDeplAbsMax(nomPoint));
                                area.AxisY.Interval = traitement.ArrondirPourGraph(deplAbsMaxTemp / 10);
                                area.AxisY.Minimum = 0;
                                area.AxisY.Maximum = Math.Ceiling(deplAbsMaxTemp / area.AxisY.Interval) * area.AxisY.Interval;

                                double diffMaxMinAlt = maxAlt - minAlt;
                                double diffMaxMinY = area.AxisY.Maximum - area.AxisY.Minimum;
                                double nombreInterY = (area.AxisY.Maximum - area.AxisY.Minimum) / area.AxisY.Interval;

                                area.AxisY2.Interval = traitement.ArrondirPourGraph(area.AxisY.Interval * (diffMaxMinAlt / diffMaxMinY), true);
                                area.AxisY2.Minimum = Math.Floor(minAlt / area.AxisY2.Interval) * area.AxisY2.Interval;
                                area.AxisY2.Maximum = area.AxisY2.Minimum + (area.AxisY2.Interval * nombreInterY);

                                area.AxisY2.Enabled = AxisEnabled.True;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;

                                // With altitude unchecked, no altitude series exists; the scaled
                                // Y2 keeps its bounds but its title, labels, grid and ticks are
                                // hidden.
                                if (!options.isAltitudeChecked())
                                {
                                    area.AxisY2.Title = "";
                                    area.AxisY2.LabelStyle.Enabled = false;
                                    area.AxisY2.MajorGrid.Enabled = false;
                                    area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                                }
                            }

                            area.AxisY2.TitleForeColor = Color.Teal;
                            area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                            area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                        }

                        // Legends of each chart are docked below the plot; the same loop follows
                        // each chart in turn.
                        foreach (Legend legend in chVitesse.Legends)
                        {
                            legend.Docking = Docking.Bottom;
                        }

                        foreach (Legend legend in chAltfTpsEtDeplfTps.Legends)
                        {
                            legend.Docking = Docking.Bottom;
                        }




                        // The Asaoka chart holds the line y = x from repereAsaoka, the Asaoka line
                        // from droiteAsaoka, and the measured pairs from graphAsaoka drawn both as
                        // a line and as markers. Only pairs with both coordinates at or above zero
                        // are added, in each of the three loops.
                        Series seriesFirstBissectrice = chAsaoka.Series.Add("Première bissectrice (y=x)");
                        Series seriesMesures = chAsaoka.Series.Add("Mesures");
                        Series seriesMesuresPts = chAsaoka.Series.Add("Mesures pts");
                        seriesMesuresPts.IsVisibleInLegend = false;
                        Series seriesDroite = chAsaoka.Series.Add("Droite d'Asaoka");
                        seriesFirstBissectrice.ChartType = SeriesChartType.Line;
                        seriesMesures.ChartType = SeriesChartType.Line;
                        seriesMesuresPts.ChartType = SeriesChartType.Point;
                        seriesDroite.ChartType = SeriesChartType.Line;

                        seriesFirstBissectrice.Color = Color.Teal;
                        seriesMesuresPts.Color = Color.DarkOrange;
                        seriesMesures.Color = Color.DarkOrange;
                        seriesDroite.Color = Color.YellowGreen;

                        foreach (KeyValuePair<double, double> pc in repereAsaoka)
                        {
                            if (pc.Key >= 0 && pc.Value >= 0)
                                seriesFirstBissectrice.Points.AddXY(pc.Key, pc.Value);
                        }
                        foreach (KeyValuePair<double, double> pc in droiteAsaoka)
                        {
                            if (pc.Key >= 0 && pc.Value >= 0)
                                seriesDroite.Points.AddXY(pc.Key, pc.Value);
                        }
                        foreach (KeyValuePair<double, double> pc in graphAsaoka)
                        {
                            if (pc.Key >= 0 && pc.Value >= 0)
                            {
                                seriesMesures.Points.AddXY(pc.Key, pc.Value);
                                seriesMesuresPts.Points.AddXY(pc.Key, pc.Value);
                            }
                        }

                        // The axis extent is the X of the last y = x point kept, or 1 when none
                        // was kept. Both axes share interval and maximum, so the bisector runs at
                        // 45 degrees. Example: last X 47 with an interval rounded to 5 gives both
                        // axes from 0 to 50. A last X of 0 skips both the axis setup and the zoom
                        // copy.
                        double asymptoteAsaoka = 1;
                        if (seriesFirstBissectrice.Points.Count > 0)
                            asymptoteAsaoka = seriesFirstBissectrice.Points[seriesFirstBissectrice.Points.Count - 1].XValue;
                        if (asymptoteAsaoka > 0)
                        {
                            foreach (ChartArea area in chAsaoka.ChartAreas)
                            {
                                area.AxisX.Title = "Déplacement en t [ i-1 ]";
                                area.AxisY.Title = "Déplacement en t [ i ]";
                                double val = traitement.ArrondirPourGraph(asymptoteAsaoka / 10);
                                double maxAxe = Math.Ceiling(asymptoteAsaoka / val) * val;
                                area.AxisX.Interval = val;
                                area.AxisX.Minimum = 0;
                                area.AxisX.Maximum = maxAxe;
                                area.AxisY.Interval = val;
                                area.AxisY.Minimum = 0;
                                area.AxisY.Maximum = maxAxe;

                                area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                                area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;

                                area.AxisY2.Enabled = AxisEnabled.True;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                                area.AxisY2.MajorGrid.Enabled = false;
                                area.AxisY2.LabelStyle.Enabled = false;
                            }




                            // The zoom chart is rebuilt from the Asaoka chart. Each series is
                            // copied by name with its points, chart type, color and legend flag,
                            // and the axes get the same bounds and styles as the main Asaoka
                            // chart.
                            chZoomAsaoka.Series.Clear();
                            chZoomAsaoka.ChartAreas.Clear();
                            chZoomAsaoka.ChartAreas.Add(new ChartArea());

                            foreach (Series series in chAsaoka.Series)
                            {
                                Series serieCopy = chZoomAsaoka.Series.Add(series.Name);
                                foreach (DataPoint pt in series.Points)
                                {
                                    serieCopy.Points.Add(pt);
                                }
                                serieCopy.ChartType = series.ChartType;
                                serieCopy.Color = series.Color;
                                serieCopy.IsVisibleInLegend = series.IsVisibleInLegend;
                            }

                            foreach (ChartArea area in chZoomAsaoka.ChartAreas)
                            {
                                area.AxisX.Title = "Déplacement en t [ i-1 ]";
                                area.AxisY.Title = "Déplacement en t [ i ]";
                                double val = traitement.ArrondirPourGraph(asymptoteAsaoka / 10);
                                double maxAxe = Math.Ceiling(asymptoteAsaoka / val) * val;
                                area.AxisX.Interval = val;
                                area.AxisX.Minimum = 0;
                                area.AxisX.Maximum = maxAxe;
                                area.AxisY.Interval = val;
                                area.AxisY.Minimum = 0;
                                area.AxisY.Maximum = maxAxe;

                                area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                                area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;

                                area.AxisY2.Enabled = AxisEnabled.True;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                                area.AxisY2.MajorGrid.Enabled = false;
                                area.AxisY2.LabelStyle.Enabled = false;
                            }
                        }

                        foreach (Legend legend in chAsaoka.Legends)
                        {
                            legend.Docking = Docking.Bottom;
                        }

                        foreach (Legend legend in chZoomAsaoka.Legends)
                        {
                            legend.Docking = Docking.Bottom;
                        }

                        // When dExtremumAsymptoteAsaoka is 3 or more, the point-count control gets
                        // a minimum of 2 and the current time step is saved in exValNudTps;
                        // otherwise the saved step is written back. Setting NumericUpDown.Value
                        // outside its Minimum to Maximum range throws ArgumentOutOfRangeException,
                        // which the ArgumentException handler below catches. maxNbValAsaokaDeb
                        // records the control's maximum only while it is still 0.
                        if (dExtremumAsymptoteAsaoka >= 3)
                        {
                            nudNbPtsAsaoka.Minimum = 2;
                            exValNudTps = nudPasTemps.Value;
                        }
                        else
                        {
                            nudPasTemps.Value = exValNudTps;
                        }

                        // Stockage des valeurs du nudNbPts dans la variable de classe si vide
                        if (maxNbValAsaokaDeb == 0)
                            maxNbValAsaokaDeb = nudNbPtsAsaoka.Maximum;

                        // dateMinPoint is a form field used below to turn day offsets into dates
                        // in the ValleLix, Recordon and alpha charts; it is read again before the
                        // Recordon and alpha sections.
                        dateMinPoint = traitement.getDateMin(nomPoint);




                        Dictionary<double, double> graphValleLix;
                        Dictionary<double, double> droiteValleLix;
                        Dictionary<double, double> repereValleLix;
                        double a, b, R2, f0, P, S;
                        Series seriesMesureValleLix, seriesDroiteInterpolationValleLix;



                        // ValleLix takes its t0 and primary settlement proportion from the two
                        // numeric controls. It returns the measured and fitted curves, the δf
                        // values against the number of values, and the fit results a, b, R2, f0, P
                        // and S.
                        traitement.ValleLix(nomPoint, (double)nudT0ValleLix.Value, (double)nudPropTassPrim.Value,
                                              out graphValleLix, out droiteValleLix, out repereValleLix,
                                              out a, out b, out R2, out f0, out P, out S);

                        // The ValleLix chart is drawn only when there is more than one measured
                        // pair; the result text boxes and the δf chart below are filled in either
                        // case.
                        if (graphValleLix.Count > 1)
                        {
                            seriesMesureValleLix = chValleLix.Series.Add("Mesures");
                            seriesDroiteInterpolationValleLix = chValleLix.Series.Add("Droite d'interpolation");
                            seriesMesureValleLix.ChartType = SeriesChartType.Point;
                            seriesDroiteInterpolationValleLix.ChartType = SeriesChartType.Line;
                            seriesMesureValleLix.Color = colorPointsValleLix;
                            seriesDroiteInterpolationValleLix.Color = Color.FromArgb(65, 140, 240);

                            // valMaxValleLix starts at 0 and tracks the largest converted value
                            // over both curves; it sizes the Y axis from zero in about five steps.
                            // In date mode, each X is dateMinPoint plus the key in days.
                            double valMaxValleLix = 0;
                            foreach (KeyValuePair<double, double> paire in graphValleLix)
                            {
                                double valValleLix = TraitementOptions.ConversionInvVitesseInUnit(paire.Value);
                                Object keyValleLix;
                                if (options.isParDate())
                                    keyValleLix = dateMinPoint.AddDays(paire.Key);
                                else
                                    keyValleLix = paire.Key;
                                seriesMesureValleLix.Points.AddXY(keyValleLix, valValleLix);
                                if (valValleLix > valMaxValleLix)
                                    valMaxValleLix = valValleLix;
                            }
                            foreach (KeyValuePair<double, double> paire in droiteValleLix)
                            {
                                double valValleLix = TraitementOptions.ConversionInvVitesseInUnit(paire.Value);
                                Object keyValleLix;
                                    if (options.isParDate())
                                        keyValleLix = dateMinPoint.AddDays(paire.Key);
                                    else
                                        keyValleLix = paire.Key;
                                seriesDroiteInterpolationValleLix.Points.AddXY(keyValleLix, valValleLix);
                                if (valValleLix > valMaxValleLix)
                                    valMaxValleLix = valValleLix;
                            }
                            foreach (ChartArea area in chValleLix.ChartAreas)
                            {
                                if (options.isParDate())
                                {
                                    DateTimeIntervalType DTIT;
                                    int value1;
                                    getEchelleAdapteeDates(nomPoint, out DTIT, out value1);
                                    area.AxisX.IntervalType = DTIT;
                                    area.AxisX.Interval = value1;
                                    area.AxisX.Minimum = traitement.getDateMin(nomPoint).ToOADate();
                                    area.AxisX.Maximum = traitement.getDateMax(nomPoint).ToOADate(); ;
                                }
                                else
                                {
                                    area.AxisX.Minimum = traitement.getTempsMin(nomPoint);
                                    area.AxisX.Maximum = traitement.getTempsMaxArrondi(nomPoint);
                                }
                                // The X title is ColumnNameTemps in both modes here, and the
                                // time-mode branch sets bounds without setting an interval.
                                area.AxisX.Title = ColumnNameTemps;
                                area.AxisY.Minimum = 0;
                                area.AxisY.Interval = traitement.ArrondirPourGraph(valMaxValleLix / 5);
                                area.AxisY.Maximum = Math.Ceiling(valMaxValleLix / area.AxisY.Interval) * area.AxisY.Interval;
                                area.AxisY.Title = "Temps / déplacement " + sUnitT;

                                area.AxisY2.Enabled = AxisEnabled.True;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                                area.AxisY2.MajorGrid.Enabled = false;
                                area.AxisY2.LabelStyle.Enabled = false;

                                area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                                area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                            }
                        }


                        foreach (Legend legend in chValleLix.Legends)
                        {
                            legend.Docking = Docking.Bottom;
                        }


                        // a and b are converted with the inverse speed unit, f0, P and S with the
                        // displacement unit, and R2 is left as is. Each is rounded to
                        // options.getNbDecimales() places before being shown.
                        double a2 = Math.Round(TraitementOptions.ConversionInvVitesseInUnit(a), options.getNbDecimales());
                        double b2 = Math.Round(TraitementOptions.ConversionInvVitesseInUnit(b), options.getNbDecimales());

                        txtAValleLix.Text = a2.ToString();
                        txtBValleLix.Text = b2.ToString();
                        txtRCarreValleLix.Text = Math.Round(R2, options.getNbDecimales()).ToString();
                        double f02 = Math.Round(TraitementOptions.ConversionDeplacementInUnit(f0), options.getNbDecimales());
                        double P2 = Math.Round(TraitementOptions.ConversionDeplacementInUnit(P), options.getNbDecimales());
                        double S2 = Math.Round(TraitementOptions.ConversionDeplacementInUnit(S), options.getNbDecimales());
                        txtFValleLix.Text = f02.ToString();
                        txtPValleLix.Text = P2.ToString();
                        txtSValleLix.Text = S2.ToString();

                        // δf values are converted to the displacement unit and drawn as a line
                        // plus markers hidden from the legend; sizef0Max tracks the largest value
                        // for the Y axis.
                        Series seriesEcartNbPtsValleLix = ch2ValleLix.Series.Add("δf nbVals pts");
                        Series seriesEvolEcartNbPtsValleLix = ch2ValleLix.Series.Add("Evolution de δf en fonction du nombre de valeurs considérées");

                        seriesEcartNbPtsValleLix.IsVisibleInLegend = false;

                        seriesEcartNbPtsValleLix.ChartType = SeriesChartType.Point;
                        seriesEvolEcartNbPtsValleLix.ChartType = SeriesChartType.Line;

                        seriesEcartNbPtsValleLix.Color = Color.Teal;
                        seriesEvolEcartNbPtsValleLix.Color = Color.Teal;

                        double sizef0Max = 0;

                        foreach (KeyValuePair<double, double> paire in repereValleLix)
                        {
                            double value2 = TraitementOptions.ConversionDeplacementInUnit(paire.Value);
                            seriesEcartNbPtsValleLix.Points.AddXY(paire.Key, value2);
                            seriesEvolEcartNbPtsValleLix.Points.AddXY(paire.Key, value2);
                            if (value2 > sizef0Max)
                                sizef0Max = value2;
                        }

                        foreach (ChartArea area in ch2ValleLix.ChartAreas)
                        {
                            area.AxisX.Minimum = 0;
                            area.AxisX.Maximum = repereValleLix.Count;
                            // The X interval uses integer division: (int)ceil(count) / 10 + 1. For
                            // 25 entries it is 2 + 1 = 3, for 5 entries 0 + 1 = 1, and for none it
                            // is 1, so it cannot be zero.
                            area.AxisX.Interval = (Int32)Math.Ceiling(area.AxisX.Maximum) / 10 + 1;
                            area.AxisX.Title = "Nombre de valeurs considérées";
                            area.AxisY.Minimum = 0;
                            area.AxisY.Interval = traitement.ArrondirPourGraph(sizef0Max / 5);
                            area.AxisY.Maximum = Math.Ceiling(sizef0Max / area.AxisY.Interval) * area.AxisY.Interval;
                            area.AxisY.Title = "δf " + sUnitU;

                            area.AxisY2.Enabled = AxisEnabled.True;
                            area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                            area.AxisY2.MajorGrid.Enabled = false;
                            area.AxisY2.LabelStyle.Enabled = false;

                            area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                            area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                        }

                        foreach (Legend legend in ch2ValleLix.Legends)
                        {
                            legend.Docking = Docking.Bottom;
                        }

                        // fValleLix keeps the unconverted f0; the Recordon Y axis later grows to
                        // it when it is finite and ValleLix display is on.
                        fValleLix = f0;

                        // TRACÉ DE RECORDON ///////////////////////////////////////////////////////////////////////////////
                        chRecordon.AntiAliasing = AntiAliasingStyles.Graphics;
                        // These are rendering settings for the Recordon chart; with Palette set to
                        // None, colors come from the Color set on each series.
                        chRecordon.IsSoftShadows = true;
                        chRecordon.Palette = ChartColorPalette.None;
                        chRecordon.TextAntiAliasingQuality = TextAntiAliasingQuality.SystemDefault;
                        // Recordon(nomPoint) runs before GetCourbesRecordon reads the six curves
                        // and before the display and print flags for the point are queried.
                        traitement.Recordon(nomPoint);
                        Dictionary<object, double> derecordonCOZ = new Dictionary<object, double>();
                        Dictionary<object, double> derecordonMC = new Dictionary<object, double>();
                        Dictionary<object, double> derecordonSecondaireCOZ = new Dictionary<object, double>();
                        Dictionary<object, double> derecordonSecondaireMC = new Dictionary<object, double>();
                        Dictionary<object, double> derecordonSecondaireSeule = new Dictionary<object, double>();
                        Dictionary<object, double> derecordonValleLix = new Dictionary<object, double>();
                        traitement.GetCourbesRecordon(nomPoint, out derecordonCOZ, out derecordonMC, out derecordonSecondaireCOZ, out derecordonSecondaireMC, out derecordonSecondaireSeule, out derecordonValleLix);
                        // dpt holds the active measured points, plotted as the Mesures markers
                        // near the end. In time mode, its largest key is the starting end of the
                        // curves.
                        Dictionary<object, double> dpt = traitement.GetActivePoints(nomPoint);
                        dateMinPoint = traitement.getDateMin(nomPoint);
                        DateTime dateMax = traitement.getDateMax(nomPoint);
                        // fin des mesures, en date ou en temps selon le mode (l'axe des temps la lit en nombre)
                        ptFinRecordon = options.isParDate() ? (object)dateMax : dpt.Keys.Max();
                        double max;
                        max = 0;
                        // Each displayed curve may move ptFinRecordon to its own last key, in this
                        // order: constant C, least squares, primary and secondary, secondary only,
                        // ValleLix. The last displayed curve therefore decides where the Asaoka
                        // line ends and the default X maximum. max tracks the largest plotted
                        // value for the Y axis.
                        if (traitement.getAffichRecordonCOZ(nomPoint))
                        {
                            Series series = chRecordon.Series.Add("Recordon avec C cst");
                            series.IsVisibleInLegend = true;
                            series.BorderWidth = 2;
                            series.ChartType = SeriesChartType.Line;
                            series.Color = Color.DarkOrange;
                            // indice de la dernière valeur retenue (-1 : aucune, la fin reste la dernière date)
                            int indiceDernierCOZ = -1;
                            int indiceCOZ = -1;
                            foreach (var paire in derecordonCOZ)
                            {
                                var valDeplRecordonCOZ = TraitementOptions.ConversionDeplacementInUnit(paire.Value);
                                indiceCOZ++;

                                // Converted values at or above long.MaxValue as a double (about
                                // 9.22e18) are neither plotted nor counted in max; the same bound
                                // filters the other Recordon fit curves.
                                if (valDeplRecordonCOZ < Convert.ToDouble(long.MaxValue))
                                {
                                    series.Points.AddXY(paire.Key, valDeplRecordonCOZ);
                                    if (valDeplRecordonCOZ > max)
                                        max = valDeplRecordonCOZ;
                                    indiceDernierCOZ = indiceCOZ;
                                }
                            }
                            // ElementAt walks the dictionary in the same order as the loop, so the
                            // end is the key of the last plotted value. Example: five pairs with
                            // the last two filtered out give index 2, which is the third key.
                            if (indiceDernierCOZ >= 0)
                                ptFinRecordon = derecordonCOZ.Keys.ElementAt(indiceDernierCOZ);
                        }

                        if (traitement.getAffichRecordonPrimaireMC(nomPoint))
                        {
                            Series series = chRecordon.Series.Add("Recordon moindre carré");
                            series.IsVisibleInLegend = true;
                            series.ChartType = SeriesChartType.Line;
                            series.BorderWidth = 2;
                            series.Color = Color.Firebrick;
                            {
                                foreach (var paire in derecordonMC)
                                {
                                    var valDeplRecordonMC = TraitementOptions.ConversionDeplacementInUnit(paire.Value);

                                    if (valDeplRecordonMC < Convert.ToDouble(long.MaxValue))
                                    {
                                        series.Points.AddXY(paire.Key, valDeplRecordonMC);
                                        if (valDeplRecordonMC > max)
                                            max = valDeplRecordonMC;
                                    }
                                }
                                // For this curve the end is the last key of derecordonMC, whether
                                // or not that value passed the filter.
                                ptFinRecordon = derecordonMC.Keys.Last();
                            }
                        }

                        // t0finalPrimSecondMC is read whether or not the primary and secondary
                        // curve is shown; only a positive value draws the start-of-secondary
                        // marker.
                        double t0finalPrimSecondMC = traitement.Recordont0finalPrimSecondMC(nomPoint);

                        if (traitement.getAffichRecordonPrimaireSecondaireMC(nomPoint))
                        {
                            // For the primary and secondary fit, the full least-squares curve is
                            // solid and its primary part is dotted in the same color; the end is
                            // taken from the primary part.
                            Series series = chRecordon.Series.Add("Recordon primaire et secondaire");
                            series.IsVisibleInLegend = true;
                            series.BorderWidth = 2;
                            series.ChartType = SeriesChartType.Line;
                            series.Color = Color.Teal;
                            {
                                foreach (var paire in derecordonSecondaireMC)
                                {
                                    double valDeplRecordonSecondaireMC = TraitementOptions.ConversionDeplacementInUnit(paire.Value);

                                    if (valDeplRecordonSecondaireMC < Convert.ToDouble(long.MaxValue))
                                    {
                                        series.Points.AddXY(paire.Key, valDeplRecordonSecondaireMC);
                                        if (valDeplRecordonSecondaireMC > max)
                                            max = valDeplRecordonSecondaireMC;
                                    }
                                }


                                Series serie = chRecordon.Series.Add("Recordon partie primaire");
                                foreach (var paire in derecordonSecondaireCOZ)
                                {
                                    double valDeplRecordonSecondaireCOZ = TraitementOptions.ConversionDeplacementInUnit(paire.Value);

                                    if (valDeplRecordonSecondaireCOZ < Convert.ToDouble(long.MaxValue))
                                        serie.Points.AddXY(paire.Key, valDeplRecordonSecondaireCOZ);
                                }
                                ptFinRecordon = derecordonSecondaireCOZ.Keys.Last();
                                serie.IsVisibleInLegend = true;
                                serie.ChartType = SeriesChartType.Line;
                                serie.BorderWidth = 2;
                                serie.Color = series.Color;
                                serie.MarkerStyle = MarkerStyle.None;
                                serie["LineTension"] = "0.0";
                                serie.BorderDashStyle = ChartDashStyle.Dot;
                                if (t0finalPrimSecondMC > 0)
                                {
                                    Series serieTassSecondaire = chRecordon.Series.Add("Debut tassement secondaire");
                                    serieTassSecondaire.IsVisibleInLegend = false;
                                    serieTassSecondaire.ChartType = SeriesChartType.Line;
                                    serieTassSecondaire.BorderWidth = 2;
                                    serieTassSecondaire.Color = series.Color;
                                    serieTassSecondaire.MarkerStyle = MarkerStyle.None;
                                    serieTassSecondaire.BorderDashStyle = ChartDashStyle.DashDot;
                                    // The marker is a vertical dash-dot line from 0 up to the
                                    // displacement at t0finalPrimSecondMC, converted to the
                                    // display unit. In date mode the time is added as days to
                                    // dateMinPoint. Its label sits on the first point, at zero.
                                    double valDebutSecondaire = TraitementOptions.ConversionDeplacementInUnit(traitement.getDeplSelonTemps(nomPoint, t0finalPrimSecondMC));
                                    if (t0finalPrimSecondMC >= 0 && options.isParDate())
                                    {
                                        serieTassSecondaire.Points.AddXY(dateMinPoint.AddDays(t0finalPrimSecondMC), 0);
                                        serieTassSecondaire.Points.AddXY(dateMinPoint.AddDays(t0finalPrimSecondMC), valDebutSecondaire);
                                    }
                                    else if (t0finalPrimSecondMC >= 0)
                                    {
                                        serieTassSecondaire.Points.AddXY(t0finalPrimSecondMC, 0);
                                        serieTassSecondaire.Points.AddXY(t0finalPrimSecondMC, valDebutSecondaire);
                                    }
                                    if (serieTassSecondaire.Points.Count > 0)
                                    {
                                        serieTassSecondaire.Points[0].Label = "début secondaire";
                                        serieTassSecondaire.Points[0].LabelForeColor = series.Color;
                                    }
                                }
                            }
                        }

                        if (traitement.getAffichRecordonSecondaireMC(nomPoint))
                        {
                            // The secondary-only curve is drawn in Peru and filtered by the same
                            // bound; its last key becomes the end.
                            Series series = chRecordon.Series.Add("Recordon secondaire uniquement");
                            series.IsVisibleInLegend = true;
                            series.ChartType = SeriesChartType.Line;
                            series.BorderWidth = 2;
                            series.Color = Color.Peru;
                            {
                                foreach (var paire in derecordonSecondaireSeule)
                                {
                                    double valDeplRecordonSecondaireSeule = TraitementOptions.ConversionDeplacementInUnit(paire.Value);

                                    if (valDeplRecordonSecondaireSeule < Convert.ToDouble(long.MaxValue))
                                    {
                                        series.Points.AddXY(paire.Key, valDeplRecordonSecondaireSeule);
                                        if (valDeplRecordonSecondaireSeule > max)
                                            max = valDeplRecordonSecondaireSeule;
                                    }
                                }
                                ptFinRecordon = derecordonSecondaireSeule.Keys.Last();
                            }
                        }
                       
                        // The Asaoka asymptote is a horizontal dash-dot line at dvalInterAsaoka,
                        // converted, running from the start of the measures to ptFinRecordon as
                        // left by the curves above. It is drawn only when both the display and
                        // print flags hold. In date mode with a non-negative value it starts at
                        // dateMinPoint; otherwise it starts at getTempsMin.
                        if (traitement.getAffichAsaoka(nomPoint) && traitement.isImprimeAsaoka(nomPoint))
                        {
                            Series series = chRecordon.Series.Add("Asaoka");
                            series.Color = Color.OliveDrab;
                            series.ChartType = SeriesChartType.Line;
                            series.BorderWidth = 2;
                            series.BorderDashStyle = ChartDashStyle.DashDot;

                            double mindepl = traitement.getTempsMin(nomPoint);
                            double asaAsymptote = TraitementOptions.ConversionDeplacementInUnit(dvalInterAsaoka);
                            if (asaAsymptote >= 0 && options.isParDate())
                            {
                                series.Points.AddXY(dateMinPoint, asaAsymptote);
                                series.Points.AddXY(ptFinRecordon, asaAsymptote);
                            }
                            else
                            {
                                series.Points.AddXY(mindepl, asaAsymptote);
                                series.Points.AddXY(ptFinRecordon, asaAsymptote);
                            }

                        }

                        // The ValleLix curve is shown when both its display and print flags hold.
                        // Infinite values are skipped, in place of the long.MaxValue bound used
                        // above, and its last key becomes the end.
                        if (traitement.getAffichValleLix(nomPoint) && traitement.isImprimeValleLix(nomPoint))
                        {
                            Series series = chRecordon.Series.Add("ValleLix");
                            series.Color = Color.LightSeaGreen;
                            series.ChartType = SeriesChartType.Line;
                            series.BorderWidth = 2;
                            foreach (var paire in derecordonValleLix)
                            {
                                double valDeplValleLix = TraitementOptions.ConversionDeplacementInUnit(paire.Value);

                                if (!double.IsInfinity(valDeplValleLix))
                                {
                                    series.Points.AddXY(paire.Key, valDeplValleLix);
                                    if (valDeplValleLix > max)
                                        max = valDeplValleLix;
                                }
                            }
                            ptFinRecordon = derecordonValleLix.Keys.Last();
                        }

                        if (traitement.getAffichFinRecordon(nomPoint) && traitement.isImprimeRecordon(nomPoint))
                        {
                            // Final primary settlements are drawn as green crosses at the pairs
                            // from XYPointsTassFinal; in date mode the keys are read as days after
                            // dateMinPoint.
                            Series serie = chRecordon.Series.Add("Tassements primaires finaux (asymptote Recordon)");
                            serie.ChartType = SeriesChartType.Point;
                            serie.Color = Color.ForestGreen;
                            serie.MarkerStyle = MarkerStyle.Cross;
                            serie.MarkerSize = 8;
                            serie.MarkerBorderWidth = 1;
                            {
                                foreach (var paire in traitement.XYPointsTassFinal(nomPoint))
                                {
                                    var valDeplfinprim = TraitementOptions.ConversionDeplacementInUnit(paire.Value);
                                    if (options.isParDate())
                                        serie.Points.AddXY(dateMinPoint.AddDays(paire.Key), valDeplfinprim);
                                    else
                                        serie.Points.AddXY(paire.Key, valDeplfinprim);
                                }
                            }
                        }

                        // The active measures from dpt are added last, as small dark-blue squares,
                        // with their keys used unchanged in both modes.
                        Series serieTemp = chRecordon.Series.Add("Mesures");
                        serieTemp.ChartType = SeriesChartType.Point;
                        serieTemp.Color = Color.DarkBlue;
                        serieTemp.MarkerStyle = MarkerStyle.Square;
                        serieTemp.MarkerSize = 4;
                        {
                            foreach (var paire in dpt)
                            {
                                double val = TraitementOptions.ConversionDeplacementInUnit(paire.Value);
                                serieTemp.Points.AddXY(paire.Key, val);
                            }
                        }

                        // X bounds for the Recordon chart are the imposed bounds when
                        // getImposeAbscissesRecordon is set, and otherwise run from the start to
                        // ptFinRecordon. In time mode, the start is carried as a DateTime built by
                        // FromOADate and read back later with ToOADate.
                        object min = dateMinPoint;
                        object maxAbscisse = null;
                        if (options.isParDate())
                        {
                            if (traitement.getImposeAbscissesRecordon(nomPoint))
                            {
                                min = traitement.getDateMinXRecordon(nomPoint);
                                maxAbscisse = traitement.getDateMaxXRecordon(nomPoint);
                            }
                            else
                                maxAbscisse = ptFinRecordon;
                        }
                        else
                        {
                            // en mode temps, l'axe part du temps 0 (les courbes aussi), non de la première date
                            min = DateTime.FromOADate(0);
                            if (traitement.getImposeAbscissesRecordon(nomPoint))
                            {
                                min = DateTime.FromOADate(traitement.getValMinXRecordon(nomPoint));
                                maxAbscisse = traitement.getValMaxXRecordon(nomPoint);
                            }
                            else
                                maxAbscisse = ptFinRecordon;
                        }



                        foreach (ChartArea area in chRecordon.ChartAreas)
                        {
                            // The Y maximum is the largest plotted curve value, raised to the
                            // ValleLix f0 and to the Asaoka asymptote when each is finite and
                            // displayed. When the result is 0 or below, no bound, interval or
                            // title is set for this chart, and its axes stay automatic.
                            double tailleAxeYmax = max;

                            if (!double.IsNaN(fValleLix) && !double.IsInfinity(fValleLix) && traitement.getAffichValleLix(nomPoint))
                            {
                                double deplValleLix = TraitementOptions.ConversionDeplacementInUnit(fValleLix);
                                if (deplValleLix > tailleAxeYmax)
                                    tailleAxeYmax = deplValleLix;
                            }
                            if (!double.IsNaN(dvalInterAsaoka) && !double.IsInfinity(dvalInterAsaoka) && traitement.getAffichAsaoka(nomPoint))
                            {
                                double deplAsaoka = TraitementOptions.ConversionDeplacementInUnit(dvalInterAsaoka);
                                if (deplAsaoka > tailleAxeYmax)
                                    tailleAxeYmax = deplAsaoka;
                            }

                            // Axe des ordonnées
                            if (tailleAxeYmax > 0)
                            {
                                area.AxisY.Minimum = 0;
                                // Axe des abscisses
                                if (options.isParDate())
                                {
                                    // In date mode, Convert.ToDateTime reads the two object
                                    // bounds, and the date-range overload of
                                    // getEchelleAdapteeDates chooses the interval type and count.
                                    DateTime debutAxe = Convert.ToDateTime(min);
                                    DateTime finAxe = Convert.ToDateTime(maxAbscisse);
                                    DateTimeIntervalType DTIT;
                                    int value1;
                                    getEchelleAdapteeDates(debutAxe, finAxe, out DTIT, out value1);
                                    area.AxisX.IntervalType = DTIT;
                                    area.AxisX.Interval = value1;
                                    area.AxisX.Title = ColumnNameTemps;
                                    area.AxisX.Minimum = debutAxe.ToOADate();
                                    area.AxisX.Maximum = finAxe.ToOADate();
                                }
                                else
                                {
                                    // In time mode, the start is turned back into a number by
                                    // ToOADate, and the axis is cut into about ten rounded steps.
                                    // Example: 0 to 137 with an interval rounded to 20 gives an
                                    // axis from 0 to 140.
                                    var temp = (DateTime)min;
                                    double debutAxe = temp.ToOADate();
                                    double finAxe = (double)maxAbscisse;

                                    area.AxisX.Interval = traitement.ArrondirPourGraph((finAxe - debutAxe) / 10);
                                    area.AxisX.Minimum = Math.Floor(debutAxe / area.AxisX.Interval) * area.AxisX.Interval;
                                    area.AxisX.Maximum = Math.Ceiling(finAxe / area.AxisX.Interval) * area.AxisX.Interval;

                                    area.AxisX.Title = "Temps " + sUnitTps;
                                }
                                // Axe des ordonnées
                                area.AxisY.Interval = traitement.ArrondirPourGraph(tailleAxeYmax / 5);
                                // Y runs from 0 to the ceiled maximum in about five steps.
                                // Example: 18.4 with an interval rounded to 5 gives an axis from 0
                                // to 20.
                                area.AxisY.Maximum = Math.Ceiling(tailleAxeYmax / area.AxisY.Interval) * area.AxisY.Interval;
                                area.AxisY.Title = "Déplacement " + sUnitU;

                                area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                                area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;

                                area.AxisY2.Enabled = AxisEnabled.True;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                                area.AxisY2.MajorGrid.Enabled = false;
                                area.AxisY2.LabelStyle.Enabled = false;
                            }
                        }

                        {
                            // Traçage des courbes de fiabilité
                            traitement.getDegreConsolidationRecordon(nomPoint, out dXYptsDegreRecordon);

                            // Consolidation degree lines are labelled starting at 100 minus ten
                            // per entry, going up by ten per entry, skipped entries included. With
                            // three entries the labels are 70%, 80% and 90%, in dictionary order.
                            int nbRes = 100 - dXYptsDegreRecordon.Count * 10;
                            // interval spans from dateMinPoint to DateTime.MaxValue. A key of that
                            // many days or more keeps dateTemp at dateMinPoint, because AddDays
                            // would throw ArgumentOutOfRangeException past the largest date.
                            TimeSpan interval = DateTime.MaxValue - dateMinPoint;

                            foreach (var paire in dXYptsDegreRecordon)
                            {
                                var deplDegre = TraitementOptions.ConversionDeplacementInUnit(paire.Value);

                                var resultat = nbRes + "%";
                                DateTime dateTemp = dateMinPoint; // si rien trouvé avalant, on se place à la fourchette de départ
                                if (paire.Key < interval.Days)
                                    dateTemp = dateMinPoint.AddDays(paire.Key);

                                double temp = paire.Key;

                                // An entry is drawn only when its time lies after the axis start:
                                // a date later than dateMinPoint in date mode, or a key above the
                                // numeric start in time mode. Each drawn entry is a dashed purple
                                // L from the Y axis at its converted displacement, across to its
                                // time and down to zero, labelled at its first point.
                                if (!((dateTemp > dateMinPoint && options.isParDate()) || (options.isParTemps() && temp > ((DateTime)min).ToOADate())))
                                {
                                    nbRes += 10;
                                    continue;
                                }

                                Series series = chRecordon.Series.Add(resultat);
                                series.Color = Color.Purple;
                                series.ChartType = SeriesChartType.Line;
                                series.BorderWidth = 1;
                                series.BorderDashStyle = ChartDashStyle.Dash;
                                if (options.isParDate())
                                {
                                    series.Points.AddXY(dateMinPoint, deplDegre);
                                    series.Points.AddXY(dateMinPoint.AddDays(paire.Key), deplDegre);
                                    series.Points.AddXY(dateMinPoint.AddDays(paire.Key), 0);
                                }
                                else
                                {
                                    series.Points.AddXY(min, deplDegre);
                                    series.Points.AddXY(paire.Key, deplDegre);
                                    series.Points.AddXY(paire.Key, 0);
                                }
                                series.IsVisibleInLegend = false;

                                if (series.Points.Count > 0)
                                {
                                    series.Points[0].Label = resultat;
                                    series.Points[0].LabelForeColor = series.Color;
                                    series.Points[0].SetCustomProperty("LabelStyle", "TopLeft");
                                    series.Points[0].SetCustomProperty("LabelsHorizontalLineSize", "100");
                                    series.Points[0].SetCustomProperty("LabelsRadialLineSize", "100");
                                }
                                nbRes += 10;
                            }

                            // Ligne indiquant le temps à partir du quel le remblai est considéré comme tout à fait fiable
                            traitement.getLigneFiabilite(nomPoint, out ptpsFiabilite);
                            // The reliability line is a vertical Teal line at ptpsFiabilite, which
                            // also goes back to the caller. It uses the same day guard and start
                            // test as the degree lines. Its top is the Recordon Y maximum, so it
                            // has to come after that axis is set; its label sits on the upper
                            // point.
                            string resultat1 = "Fiable --->";
                            DateTime dateTemp1 = dateMinPoint; // si rien trouvé avalant, on se place à la fourchette de départ
                            if (ptpsFiabilite < interval.Days)
                                dateTemp1 = dateMinPoint.AddDays(ptpsFiabilite);

                            if ((dateTemp1 > dateMinPoint && options.isParDate()) || (options.isParTemps() && ptpsFiabilite > ((DateTime)min).ToOADate()))
                            {
                                Series series1 = chRecordon.Series.Add(resultat1);
                                series1.Color = Color.Teal;
                                series1.ChartType = SeriesChartType.Line;
                                series1.BorderWidth = 2;
                                series1.BorderDashStyle = ChartDashStyle.DashDotDot;
                                if (options.isParDate())
                                {
                                    series1.Points.AddXY(dateMinPoint.AddDays(ptpsFiabilite), 0);
                                    series1.Points.AddXY(dateMinPoint.AddDays(ptpsFiabilite), chRecordon.ChartAreas[0].AxisY.Maximum);
                                }
                                else
                                {
                                    series1.Points.AddXY(ptpsFiabilite, 0);
                                    series1.Points.AddXY(ptpsFiabilite, chRecordon.ChartAreas[0].AxisY.Maximum);
                                }
                                series1.IsVisibleInLegend = false;
                                series1.Points[1].Label = resultat1;
                                series1.Points[1].LabelForeColor = series1.Color;
                                series1.Points[1].SetCustomProperty("LabelStyle", "TopLeft");
                                series1.Points[1].SetCustomProperty("LabelsHorizontalLineSize", "100");
                                series1.Points[1].SetCustomProperty("LabelsRadialLineSize", "100");
                            }
                        }

                        foreach (Legend legend in chRecordon.Legends)
                        {
                            legend.Docking = Docking.Bottom;
                        }


                        // TRAÇÉ ALPHA /////////////////////////////////////////////////////////////////////////

                        coucheCompressibleRenseignee = traitement.Alpha(nomPoint, out Dictionary<double, double> derecordon);

                        if (coucheCompressibleRenseignee)
                        {
                            Dictionary<string, Dictionary<double, double>> tousLesAlphas;
                            // The overload without a point name returns one curve per point name,
                            // drawn together in chAlphaTous.
                            traitement.Alpha(out tousLesAlphas);

                            // The value from getAlphaAsymptote is drawn as a dashed red horizontal
                            // line across this point's time range, from minX to maxX.
                            double asymptoteAsaokaAlpha = traitement.getAlphaAsymptote(nomPoint);
                            double alphaMax = 0;
                            double alphaMaxAll = 0;

                            Series seriesAlphaPtPC = chAlpha.Series.Add("Alpha pts");
                            Series seriesAlphaPC = chAlpha.Series.Add("Alpha");
                            Series seriesAlphaAsymptote = chAlpha.Series.Add("Valeur de α à U = 99%");
                            seriesAlphaPtPC.IsVisibleInLegend = false;
                            seriesAlphaPC.IsVisibleInLegend = false;

                            seriesAlphaPtPC.ChartType = SeriesChartType.Point;
                            seriesAlphaPC.ChartType = SeriesChartType.Line;
                            seriesAlphaAsymptote.ChartType = SeriesChartType.Line;
                            seriesAlphaAsymptote.BorderDashStyle = ChartDashStyle.Dash;

                            seriesAlphaPtPC.Color = colorLigneAlpha;
                            seriesAlphaPC.Color = colorLigneAlpha;
                            seriesAlphaAsymptote.Color = Color.Red;

                            dateMinPoint = traitement.getDateMin(nomPoint);

                            // minX and maxX are the first and last keys of derecordon, so it must
                            // hold at least one pair here, since First() throws on an empty
                            // sequence. alphaMax tracks its largest value for the Y axis.
                            double minX = derecordon.First().Key;
                            double maxX = derecordon.Last().Key;
                            foreach (KeyValuePair<double, double> paire in derecordon)
                            {
                                if (options.isParDate())
                                {
                                    seriesAlphaPtPC.Points.AddXY(dateMinPoint.AddDays(paire.Key), paire.Value);
                                    seriesAlphaPC.Points.AddXY(dateMinPoint.AddDays(paire.Key), paire.Value);
                                }
                                else
                                {
                                    seriesAlphaPtPC.Points.AddXY(paire.Key, paire.Value);
                                    seriesAlphaPC.Points.AddXY(paire.Key, paire.Value);
                                }

                                if (paire.Value > alphaMax)
                                    alphaMax = paire.Value;
                            }

                            if (options.isParDate())
                            {
                                seriesAlphaAsymptote.Points.AddXY(dateMinPoint.AddDays(minX), asymptoteAsaokaAlpha);
                                seriesAlphaAsymptote.Points.AddXY(dateMinPoint.AddDays(maxX), asymptoteAsaokaAlpha);
                            }
                            else
                            {
                                seriesAlphaAsymptote.Points.AddXY(minX, asymptoteAsaokaAlpha);
                                seriesAlphaAsymptote.Points.AddXY(maxX, asymptoteAsaokaAlpha);
                            }

                            // Each point gets a line. The selected point, found by
                            // vals.Key.Equals(nomPoint), also gets markers and colorLigneAlpha.
                            // alphaMaxAll covers every curve, while both alpha charts use the
                            // selected point's minX to maxX, so parts of other curves outside that
                            // range fall outside the axis bounds.
                            foreach (KeyValuePair<string, Dictionary<double, double>> vals in tousLesAlphas)
                            {
                                Dictionary<double, double> valTemp = vals.Value;
                                Series serieAlphaAll = chAlphaTous.Series.Add(vals.Key);
                                serieAlphaAll.IsVisibleInLegend = false;
                                serieAlphaAll.ChartType = SeriesChartType.Line;
                                if (vals.Key.Equals(nomPoint))
                                {
                                    serieAlphaAll.Color = colorLigneAlpha;

                                    Series seriesAlphaPtPCAll = chAlphaTous.Series.Add(vals.Key + " pts");
                                    seriesAlphaPtPCAll.IsVisibleInLegend = false;
                                    seriesAlphaPtPCAll.ChartType = SeriesChartType.Point;
                                    seriesAlphaPtPCAll.Color = colorLigneAlpha;

                                    foreach (KeyValuePair<double, double> paire in valTemp)
                                    {
                                        if (options.isParDate())
                                        {
                                            serieAlphaAll.Points.AddXY(dateMinPoint.AddDays(paire.Key), paire.Value);
                                            seriesAlphaPtPCAll.Points.AddXY(dateMinPoint.AddDays(paire.Key), paire.Value);
                                        }
                                        else
                                        {
                                            serieAlphaAll.Points.AddXY(paire.Key, paire.Value);
                                            seriesAlphaPtPCAll.Points.AddXY(paire.Key, paire.Value);
                                        }

                                        if (paire.Value > alphaMaxAll)
                                            alphaMaxAll = paire.Value;
                                    }
                                }
                                else
                                {
                                    foreach (KeyValuePair<double, double> paire in valTemp)
                                    {
                                        if (paire.Value > alphaMaxAll)
                                            alphaMaxAll = paire.Value;

                                        if (options.isParDate())
                                            serieAlphaAll.Points.AddXY(dateMinPoint.AddDays(paire.Key), paire.Value);
                                        else
                                            serieAlphaAll.Points.AddXY(paire.Key, paire.Value);
                                    }
                                }
                            }

                            // For X, date bounds are dateMinPoint plus minX and maxX days, and
                            // time bounds are floored and ceiled to about ten rounded steps. Y
                            // runs from 0 to alphaMax in about ten steps. Example: alphaMax 0.83
                            // with an interval rounded to 0.1 gives 0 to 0.9.
                            foreach (ChartArea area in chAlpha.ChartAreas)
                            {
                                area.AxisX.Title = "Temps " + sUnitTps + " (Ti)";
                                area.AxisY.Title = equationAlpha;

                                if (options.isParDate())
                                {
                                    DateTimeIntervalType DTIT;
                                    int value1;
                                    getEchelleAdapteeDates(nomPoint, out DTIT, out value1);
                                    area.AxisX.IntervalType = DTIT;
                                    area.AxisX.Interval = value1;
                                    area.AxisX.Minimum = dateMinPoint.AddDays(minX).ToOADate();
                                    area.AxisX.Maximum = dateMinPoint.AddDays(maxX).ToOADate();
                                }
                                else
                                {
                                    area.AxisX.Interval = traitement.ArrondirPourGraph((maxX - minX) / 10);
                                    area.AxisX.Minimum = Math.Floor(minX / area.AxisX.Interval) * area.AxisX.Interval;
                                    area.AxisX.Maximum = Math.Ceiling(maxX / area.AxisX.Interval) * area.AxisX.Interval;
                                }
                                area.AxisY.Interval = traitement.ArrondirPourGraph(alphaMax / 10);
                                area.AxisY.Minimum = 0;
                                area.AxisY.Maximum = Math.Ceiling(alphaMax / area.AxisY.Interval) * area.AxisY.Interval;



                                area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                                area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;

                                area.AxisY2.Enabled = AxisEnabled.True;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                                area.AxisY2.MajorGrid.Enabled = false;
                                area.AxisY2.LabelStyle.Enabled = false;
                            }

                            // The X bounds are the same as on chAlpha; only the Y maximum differs,
                            // taken from alphaMaxAll.
                            foreach (ChartArea area in chAlphaTous.ChartAreas)
                            {
                                area.AxisX.Title = "Temps " + sUnitTps + " (Ti)";
                                area.AxisY.Title = equationAlpha;

                                if (options.isParDate())
                                {
                                    DateTimeIntervalType DTIT;
                                    int value1;
                                    getEchelleAdapteeDates(nomPoint, out DTIT, out value1);
                                    area.AxisX.IntervalType = DTIT;
                                    area.AxisX.Interval = value1;
                                    area.AxisX.Minimum = dateMinPoint.AddDays(minX).ToOADate();
                                    area.AxisX.Maximum = dateMinPoint.AddDays(maxX).ToOADate();
                                }
                                else
                                {
                                    area.AxisX.Interval = traitement.ArrondirPourGraph((maxX - minX) / 10);
                                    area.AxisX.Minimum = Math.Floor(minX / area.AxisX.Interval) * area.AxisX.Interval;
                                    area.AxisX.Maximum = Math.Ceiling(maxX / area.AxisX.Interval) * area.AxisX.Interval;
                                }
                                area.AxisY.Interval = traitement.ArrondirPourGraph(alphaMaxAll / 10);
                                area.AxisY.Minimum = 0;
                                area.AxisY.Maximum = Math.Ceiling(alphaMaxAll / area.AxisY.Interval) * area.AxisY.Interval;

                                area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                                area.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;

                                area.AxisY2.Enabled = AxisEnabled.True;
                                area.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                                area.AxisY2.MajorGrid.Enabled = false;
                                area.AxisY2.LabelStyle.Enabled = false;
                            }

                            foreach (Legend legend in chAlpha.Legends)
                            {
                                legend.Docking = Docking.Bottom;
                            }

                            // The panel is hidden when the alpha charts are drawn and shown when
                            // the flag is false.
                            panEpaisseurInconnue.Visible = false;
                        }
                        else
                            panEpaisseurInconnue.Visible = true;
                    }
                    catch (NullReferenceException e)
                    {
                        // NullReferenceException and ArgumentException stop the drawing part-way.
                        // Charts already filled stay as they are, the warning names the point, and
                        // the cursor and flag are reset.
                        Console.WriteLine(e);
                        MessageBox.Show("Les graphiques du point " + nomPoint + " n'ont pas pu être tracés entièrement :\n" + e.Message,
                            "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        majGraphiquesEnCours = false;
                    }
                    catch (ArgumentException e)
                    {
                        Console.WriteLine(e);
                        MessageBox.Show("Les graphiques du point " + nomPoint + " n'ont pas pu être tracés entièrement :\n" + e.Message,
                            "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        majGraphiquesEnCours = false;
                    }
                    catch (OutOfMemoryException e)
                    {
                        // OutOfMemoryException is only written to the console, with no message
                        // box.
                        Console.WriteLine(e);
                        this.Cursor = Cursors.Default;
                        majGraphiquesEnCours = false;
                    }
                }
                // These resets run after the try block, whether or not a listed exception was
                // caught, and also when the point was skipped.
                majGraphiquesEnCours = false;
                this.Cursor = Cursors.Default;
            }
        }
    }
}
