/*
 * Handles the GeoDepl form's global summary, chart hover feedback, point selection, per-point
 * Valle/Lix and Recordon settings, and printing. Control events store settings in traitement and
 * then redraw through majGraphiques, majResumeRecordon, majResumeGlobal or RefreshCalculGraph.
 * Printing starts in imprimer with a licence check. It then copies the summary grids into tables,
 * builds per-point chart lists, shows a preview, asks for a page range and prints;
 * printDoc_PrintPage draws each page through the shared gestionPrintPage, and numPage, numPoint
 * and iPrint carry paging state between these steps. The changementChoixPointEnCours and
 * remplissageDgv flags stop the point combo boxes from re-triggering each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using CVue.Properties;

namespace CVue
{
    public partial class GeoDepl : Form
    {
        #region  METHODES
        /// <summary>
        /// Rebuilds the global summary only when CGlobalVar.GeodeplHl.Verify succeeds. On failure
        /// nothing is shown and the grid keeps its previous content, unlike imprimer, which warns
        /// and hides the form.
        /// </summary>
        private void majResumeGlobal()
        {
            string error = "";
            if (CGlobalVar.GeodeplHl.Verify(out error))
            {
                majResumeGlobalApresVerification();
            }
        }

        /// <summary>
        /// Suite de majResumeGlobal, la licence vérifiée
        /// </summary>
        private void majResumeGlobalApresVerification()
        {
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // traitement's active points are set from pointsSelectionnes before the summary is
                // computed, the same step modifierOptionsImpression takes before opening its
                // dialog.
                traitement.actualisePointsActifs(pointsSelectionnes);
                panDateDeplEstimeGlobal.Visible = options.isParDate();
                panTpsDeplEstimeGlobal.Visible = options.isParTemps();

                // The checkbox caption follows the same date or time mode that chose the visible
                // panel just above.
                if (options.isParDate())
                {
                    chkDeplEstimeGlobal.Text = "Obtenir le déplacement estimé à la date...";
                }
                else
                {
                    chkDeplEstimeGlobal.Text = "Obtenir le déplacement estimé au temps...";
                }

                // The consolidation degree defaults to 0.99 when the box is unchecked. Otherwise
                // the percentage in nudConsolidationGlobal is scaled to a fraction, e.g. 95 gives
                // 0.95.
                double degreConsoRecordon = 0.99;
                if (chkConsolidationGlobal.Checked)
                {
                    degreConsoRecordon = (double)nudConsolidationGlobal.Value / 100;
                }

                // The third argument to getResumeGlobal is the target of the estimated
                // displacement: a short date string in date mode, the decimal time value as text
                // in time mode, or string.Empty when no estimate is requested.
                if (chkDeplEstimeGlobal.Checked)
                {
                    if (options.isParDate())
                    {
                        dgdvwResumeGlobal.DataSource = traitement.getResumeGlobal(options.isParDate(), degreConsoRecordon, dtpDateDeplacementGlobal.Value.ToShortDateString());
                    }
                    else
                    {
                        dgdvwResumeGlobal.DataSource = traitement.getResumeGlobal(options.isParDate(), degreConsoRecordon, nudTpsDeplGlobal.Value.ToString());
                    }
                }
                else
                {
                    dgdvwResumeGlobal.DataSource = traitement.getResumeGlobal(options.isParDate(), degreConsoRecordon, string.Empty);
                    // Without an estimate the tenth grid column (index 9) is hidden, so the
                    // returned table must have at least ten columns.
                    dgdvwResumeGlobal.Columns[9].Visible = false;
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// After the compressible-layer dialog closes, the charts, their visibility and the global
        /// summary are redrawn to show whatever the dialog changed; the dialog result is not
        /// checked.
        /// </summary>
        private void btnRenseignerEpCouche_Click(object sender, EventArgs e)
        {
            CoucheCompressible Couche = new CoucheCompressible();
            Couche.ShowDialog();

            majGraphiques();
            majVisibiliteGraphiques();
            majResumeGlobal();
        }

        /// <summary>
        /// Same sequence as the button handler above, reached from the menu.
        /// </summary>
        private void mnuOptionsCoucheModifier_Click(object sender, EventArgs e)
        {
            CoucheCompressible Couche = new CoucheCompressible();
            Couche.ShowDialog();

            majGraphiques();
            majVisibiliteGraphiques();
            majResumeGlobal();
        }

        /// <summary>
        /// When the pointer is over a data point of a point-type series, every series is first
        /// given back its own colour. The hovered point then takes colorSelecPoints and gets a
        /// rectangle annotation showing its time and alpha.
        /// </summary>
        private void graAlpha_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                HitTestResult Hit_test = graAlpha.HitTest(e.X, e.Y);

                if ((Hit_test.ChartElementType == ChartElementType.DataPoint) && (Hit_test.Series.ChartType == SeriesChartType.Point))
                {
                    graAlpha.Annotations.Clear();
                    Color color = colorLigneAlpha;
                    // To restore a series colour, its first point's colour is used unless that is
                    // the highlight colour, in which case the second point's colour is used. A
                    // highlighted one-point series keeps the colour carried over from the previous
                    // series, or colorLigneAlpha if it is the first series.
                    foreach (Series serie in graAlpha.Series)
                    {
                        if (!serie.Points[0].Color.Equals(colorSelecPoints))
                        {
                            color = serie.Points[0].Color;
                        }
                        else if (serie.Points.Count > 1)
                        {
                            color = serie.Points[1].Color;
                        }

                        foreach (DataPoint point in serie.Points)
                        {
                            point.Color = color;
                        }

                    }

                    DataPoint selectedDataPoint = Hit_test.Series.Points[Hit_test.PointIndex];
                    selectedDataPoint.Color = colorSelecPoints;

                    // Add annotation label to the selected data point
                    RectangleAnnotation annotation = new RectangleAnnotation();
                    annotation.AnchorDataPoint = selectedDataPoint;

                    double alpha = selectedDataPoint.YValues[0];

                    if (options.isParDate())
                    {
                        // In date mode an X value is a day count added to DateTime.MinValue. In
                        // time mode the label shows X minus 1, e.g. an X of 11 is shown as "Temps
                        // : 10".
                        annotation.Text = "Temps : " + DateTime.MinValue.AddDays(selectedDataPoint.XValue).ToShortDateString()
                            + "\nAlpha : " + alpha.ToString();
                    }
                    else
                    {
                        annotation.Text = "Temps : " + (selectedDataPoint.XValue - 1).ToString()
                            + "\nAlpha : " + alpha.ToString();
                    }

                    graAlpha.Annotations.Add(annotation);

                }
            }
            catch (InvalidOperationException err)
            {
                // Only InvalidOperationException from the hit test or point access is caught; it
                // is written to the console and the hover is ignored.
                Console.WriteLine(err);
            }



        }

        /// <summary>
        /// Highlights a whole series by widening its border by 2 and labels it with the point name.
        /// The series highlighted last, kept in exSerieSelectAlphaTous, is first narrowed back by
        /// 2, but only while its width is at least 3, so a width of 1 or 2 is left alone.
        /// </summary>
        private void graAlphaTous_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                HitTestResult Hit_test = graAlphaTous.HitTest(e.X, e.Y);

                if (Hit_test.ChartElementType == ChartElementType.DataPoint)
                {

                    graAlphaTous.Annotations.Clear();
                    if ((exSerieSelectAlphaTous != null) && (exSerieSelectAlphaTous.BorderWidth >= 3))
                    {
                        graAlphaTous.Series[exSerieSelectAlphaTous.Name].BorderWidth -= 2;
                    }

                    Series serie = Hit_test.Series;

                    DataPoint selectedDataPoint = serie.Points[Hit_test.PointIndex];

                    // Add annotation label to the selected data point
                    RectangleAnnotation annotation = new RectangleAnnotation();
                    annotation.AnchorDataPoint = selectedDataPoint;

                    // Hovering a point-type series highlights the series named after the point
                    // chosen in cmbChoixPointDepl rather than the hovered series; any other series
                    // highlights itself.
                    if (serie.ChartType == SeriesChartType.Point)
                    {
                        string nomRepere = cmbChoixPointDepl.SelectedValue.ToString();
                        exSerieSelectAlphaTous = graAlphaTous.Series[nomRepere];
                        exSerieSelectAlphaTous.BorderWidth += 2;

                        annotation.Text = "Repère : " + nomRepere;

                    }
                    else
                    {
                        exSerieSelectAlphaTous = serie;
                        serie.BorderWidth += 2;
                        annotation.Text = "Repère : " + serie.Name;
                    }


                    graAlphaTous.Annotations.Add(annotation);
                }
            }
            catch (InvalidOperationException err)
            {
                Console.WriteLine(err);
            }

        }

        /// <summary>
        /// Clears the annotation and restores colours by the same rule as graAlpha_MouseMove, so no
        /// point stays in colorSelecPoints after the pointer leaves.
        /// </summary>
        private void graAlpha_MouseLeave(object sender, EventArgs e)
        {
            graAlpha.Annotations.Clear();
            Color color = colorLigneAlpha;
            foreach (Series serie in graAlpha.Series)
            {
                if (!serie.Points[0].Color.Equals(colorSelecPoints))
                {
                    color = serie.Points[0].Color;
                }
                else if (serie.Points.Count > 1)
                {
                    color = serie.Points[1].Color;
                }

                foreach (DataPoint point in serie.Points)
                {
                    point.Color = color;
                }
            }
        }

        /// <summary>
        /// Removes the label and narrows the last highlighted series back. exSerieSelectAlphaTous
        /// is kept, and the width test stops a second leave from narrowing it again.
        /// </summary>
        private void graAlphaTous_MouseLeave(object sender, EventArgs e)
        {
            graAlphaTous.Annotations.Clear();
            if ((exSerieSelectAlphaTous != null) && (exSerieSelectAlphaTous.BorderWidth >= 3))
            {
                graAlphaTous.Series[exSerieSelectAlphaTous.Name].BorderWidth -= 2;
            }
        }

        /// <summary>
        /// Any change to the Recordon target date, target time or consolidation degree recomputes
        /// the Recordon summary.
        /// </summary>
        private void dtpDateDeplacementRecordon_ValueChanged(object sender, EventArgs e)
        {
            majResumeRecordon();
        }

        private void nudTpsDeplRecordon_ValueChanged(object sender, EventArgs e)
        {
            majResumeRecordon();
        }

        private void nudDegreConsolidationRecordon_ValueChanged(object sender, EventArgs e)
        {
            majResumeRecordon();
        }

        /// <summary>
        /// The percentage box is enabled only while consolidation is ticked; when it is unticked,
        /// majResumeGlobal falls back to 0.99.
        /// </summary>
        private void chkConsolidationGlobal_CheckedChanged(object sender, EventArgs e)
        {
            nudConsolidationGlobal.Enabled = chkConsolidationGlobal.Checked;
            majResumeGlobal();
        }

        /// <summary>
        /// Both the date and time pickers follow the estimate checkbox, though only the one on the
        /// panel visible for the current mode is seen.
        /// </summary>
        private void chkDeplEstimeGlobal_CheckedChanged(object sender, EventArgs e)
        {
            dtpDateDeplacementGlobal.Enabled = chkDeplEstimeGlobal.Checked;
            nudTpsDeplGlobal.Enabled = chkDeplEstimeGlobal.Checked;
            majResumeGlobal();
        }

        /// <summary>
        /// Every change to a global-summary input reruns majResumeGlobal, licence check included.
        /// </summary>
        private void nudConsolidationGlobal_ValueChanged(object sender, EventArgs e)
        {
            majResumeGlobal();
        }

        private void nudTpsDeplGlobal_ValueChanged(object sender, EventArgs e)
        {
            majResumeGlobal();
        }

        private void dtpDateDeplacementGlobal_ValueChanged(object sender, EventArgs e)
        {
            majResumeGlobal();
        }

        /// <summary>
        /// maxNbValAsaokaDeb holds a pending maximum for the Asaoka point count. It is applied the
        /// first time the Asaoka tab is selected and then set to -1, so later tab changes leave the
        /// maximum alone.
        /// </summary>
        private void tabEnsemble_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabEnsemble.SelectedTab.Text.Equals("Asaoka") && (maxNbValAsaokaDeb > 0))
            {
                nudNbPtsAsaoka.Maximum = maxNbValAsaokaDeb;
                maxNbValAsaokaDeb = -1;
            }
        }


        /// <summary>
        /// With a valid licence, printing goes on to preview and print. Otherwise the error text is
        /// shown in a warning box and the form is hidden.
        /// </summary>
        public void imprimer()
        {
            String error = "";
            if (CGlobalVar.GeodeplHl.Verify(out error))
            {
                imprimerApresVerification();
            }
            else
            {
                MessageBox.Show(error, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Visible = false;
            }
        }

        /// <summary>
        /// Suite d'imprimer, la licence vérifiée : aperçu des pages, puis impression
        /// </summary>
        private void imprimerApresVerification()
        {
            {
                // Paging starts again at page 1 of point 1, and iPrint restarts at 0 because it
                // sums the values returned by each drawn page. print is reset so no page range
                // from an earlier run carries over.
                tabEnsemble.SelectedIndex = 0;
                numPage = 1;
                numPoint = 1;
                iPrint = 0;
                nbPoints = pointsSelectionnes.Count;
                print.Reset();

                // With no ticked point nothing is printed and a warning is shown; the OK/Cancel
                // answer is not used.
                if (nbPoints > 0)
                {
                    // Both summary tables are copied from their grids before any page is drawn.
                    tableRecordon = getTableRecordon();
                    tableGlobal = getTableGlobale();
                    // With one point, the form's own Recordon chart and current values are wrapped
                    // in one-element lists. With several points, getTousCharts draws off-screen
                    // charts for each point and getTousResumeRecordon builds one Recordon table
                    // per point, all in pointsSelectionnes order.
                    if (nbPoints == 1)
                    {
                        numPoint = 1;
                        chartsRecordon = new List<Chart>();
                        chartsRecordon.Add(graRecordon);
                        degresRecordonTous = new List<Dictionary<double, double>>();
                        degresRecordonTous.Add(dXYptsDegreRecordon);
                        tpsFiabiliteTous = new List<double>();
                        tpsFiabiliteTous.Add(tpsFiabilite);
                        tFinRecordonTous = new List<Object>();
                        tFinRecordonTous.Add(tFinRecordon);
                        valInterAsaokaTous = new List<double>();
                        valInterAsaokaTous.Add(valInterAsaoka);
                    }
                    else
                    {
                        getTousCharts();
                        getTousResumeRecordon();
                    }

                    printDoc.DocumentName = traitement.getTitreCartouche();
                    printDoc.OriginAtMargins = false;
                    preview.Document = printDoc;
                    // apercu is 1 while the preview renders and 0 for the real print. Each run
                    // gets a new GestionPrintPage built with that flag and with the starting point
                    // and page.
                    apercu = 1;
                    gestionPrintPage = new GestionPrintPage(options.isParDate(), apercu, nbPoints, numPoint, numPage, Font, options, print, preview, chkDeplEstimeGlobal.Checked);
                    // l'aperçu de Mono laisse son contrôleur d'aperçu sur le document : on remet le sien
                    PrintController controleur = printDoc.PrintController;
                    preview.ShowDialog();
                    printDoc.PrintController = controleur;
                    apercu = 0;

                    // The print dialog is offered only if the values returned while the preview
                    // drew its pages add up to at least 2 in iPrint.
                    if (iPrint >= 2)
                    {
                        print.AllowSomePages = true;
                        DialogResult result = print.ShowDialog();
                        // Turns the chosen first page into a starting point and page. With N =
                        // GestionPrintPage.nPageResumeGlobal, each point takes N - 1 pages and one
                        // page follows them all, giving nbPoints*(N-1)+1 pages. Example with N = 4
                        // and 3 points (10 pages): FromPage 0 starts at point 1, page 1, with
                        // ToPage set to 10; FromPage 10 gives point 3, page 4; FromPage 5 gives
                        // point 2, page 5 % 3 = 2; FromPage 6 gives point 2, page 0, which becomes
                        // page 3.
                        numPageDep = print.PrinterSettings.FromPage;
                        if (numPageDep == 0)
                        {
                            numPage = 1;
                            numPoint = 1;
                            print.PrinterSettings.ToPage = (GestionPrintPage.nPageResumeGlobal - 1) * nbPoints + 1;
                        }
                        else if (numPageDep == (nbPoints * (GestionPrintPage.nPageResumeGlobal - 1) + 1))
                        {
                            numPoint = nbPoints;
                            numPage = GestionPrintPage.nPageResumeGlobal;
                        }
                        else
                        {
                            numPoint = (numPageDep - 1) / (GestionPrintPage.nPageResumeGlobal - 1) + 1;
                            numPage = numPageDep % (GestionPrintPage.nPageResumeGlobal - 1);
                            if (numPage == 0)
                            {
                                numPage = GestionPrintPage.nPageResumeGlobal - 1;
                            }
                        }

                        // Only an OK answer prints; after a cancel, numPage and numPoint are
                        // updated but nothing is drawn.
                        if (result.Equals(DialogResult.OK))
                        {
                            // The dialog's settings are cloned into printDoc and all margins are
                            // zeroed. gestionPrintPage is then rebuilt for the real print,
                            // starting from the computed point and page.
                            printDoc.PrinterSettings = (PrinterSettings)print.PrinterSettings.Clone();
                            printDoc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                            printDoc.PrinterSettings.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                            gestionPrintPage = new GestionPrintPage(options.isParDate(), apercu, nbPoints, numPoint, numPage, Font, options, print, preview, chkDeplEstimeGlobal.Checked);
                            printDoc.Print();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Veuillez cocher au moins un point de repère dont vous souhaitez imprimer les informations.", "Page d'impression vierge", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                }

                // The charts are redrawn whether or not anything was printed.
                majGraphiques();
            }
        }

        /// <summary>
        /// printDoc calls this for each page. The Graphics is switched to millimetres with
        /// high-quality pixel offset and no clip, so genererPrintPage draws in mm. Its return value
        /// is added to iPrint, which imprimerApresVerification reads after the preview.
        /// </summary>
        private void printDoc_PrintPage(Object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            e.Graphics.ResetClip();

            Int32 retour = gestionPrintPage.genererPrintPage(e, chartsDeplTps, chartsVitesse, chartsAsaoka,
                chartsValleLix, charts2ValleLix, chartsRecordon, chartsAlpha, chartsAlphaTous,
                tpsFiabiliteTous, tFinRecordonTous, valInterAsaokaTous, degresRecordonTous,
                pointsSelectionnes, graAltfTpsEtDeplfTps, graVitessefTps, graAsaoka, graZoomAsaoka,
                graValleLix, gra2ValleLix, graRecordon, graAlpha, cmbChoixPointDepl, dXYptsDegreRecordon,
                tFinRecordon, tpsFiabilite, valInterAsaoka, tableRecordon, tableGlobal, tablesRecordon);
            iPrint += retour;
        }

        /// <summary>
        /// Copies the nine columns of dgdvwResumeRecordon, by name, into a new string-typed
        /// DataTable, one row per grid row. An ArgumentException, including an out-of-range column
        /// index, is logged, and the table is returned as far as it was built, possibly with no
        /// columns.
        /// </summary>
        private DataTable getTableRecordon()
        {
            DataTable tableRecordon = new DataTable("Resume Recordon");

            try
            {
                int i = 0;

                DataColumn col1 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col2 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col3 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col4 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col5 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col6 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col7 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col8 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));
                i++;
                DataColumn col9 = new DataColumn(dgdvwResumeRecordon.Columns[i].Name, typeof(System.String));

                tableRecordon.Columns.Add(col1);
                tableRecordon.Columns.Add(col2);
                tableRecordon.Columns.Add(col3);
                tableRecordon.Columns.Add(col4);
                tableRecordon.Columns.Add(col5);
                tableRecordon.Columns.Add(col6);
                tableRecordon.Columns.Add(col7);
                tableRecordon.Columns.Add(col8);
                tableRecordon.Columns.Add(col9);

                foreach (DataGridViewRow ligne in dgdvwResumeRecordon.Rows)
                {
                    DataRow dr = tableRecordon.NewRow();
                    i = 0;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    i++;
                    dr[dgdvwResumeRecordon.Columns[i].Name] = ligne.Cells[dgdvwResumeRecordon.Columns[i].Name].Value;
                    tableRecordon.Rows.Add(dr);
                }
            }
            catch (ArgumentException err)
            {
                Console.WriteLine("Cette exception est normale si le graphique de Recordon est décoché dans les options d'impression :\n" + err);
            }

            return tableRecordon;
        }

        /// <summary>
        /// Copies dgdvwResumeGlobal into a string-typed table with ten columns, plus an eleventh
        /// when the estimated displacement is shown. The tenth grid column is placed after the
        /// seventh, so the order is 1-7, 10, 8, 9, then 11, while values are still matched by
        /// column name. Nothing is caught here, so the grid must have at least 10 columns, or 11
        /// with the estimate.
        /// </summary>
        private DataTable getTableGlobale()
        {
            DataTable tableGlobal = new DataTable("Résumé Global");

            int i = 0;

            Boolean afficheDeplEstime = chkDeplEstimeGlobal.Checked;

            DataColumn col1 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col2 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col3 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col4 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col5 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col6 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col7 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col8 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col9 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            i++;
            DataColumn col10 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));

            // When no estimate is shown, col11 stays an unnamed placeholder and is never added to
            // the table.
            DataColumn col11 = new DataColumn();
            if (afficheDeplEstime)
            {
                i++;
                col11 = new DataColumn(dgdvwResumeGlobal.Columns[i].Name, typeof(System.String));
            }

            tableGlobal.Columns.Add(col1);
            tableGlobal.Columns.Add(col2);
            tableGlobal.Columns.Add(col3);
            tableGlobal.Columns.Add(col4);
            tableGlobal.Columns.Add(col5);
            tableGlobal.Columns.Add(col6);
            tableGlobal.Columns.Add(col7);
            tableGlobal.Columns.Add(col10);
            tableGlobal.Columns.Add(col8);
            tableGlobal.Columns.Add(col9);
            if (afficheDeplEstime)
            {
                tableGlobal.Columns.Add(col11);
            }

            foreach (DataGridViewRow ligne in dgdvwResumeGlobal.Rows)
            {
                DataRow dr = tableGlobal.NewRow();
                // The limit is 10, or 11 with the estimate, matching the columns added above.
                int iColMaxi = 10;
                if (afficheDeplEstime)
                {
                    iColMaxi++;
                }
                for (i = 0; i < iColMaxi; i++)
                {
                    dr[dgdvwResumeGlobal.Columns[i].Name] = ligne.Cells[dgdvwResumeGlobal.Columns[i].Name].Value;
                }
                tableGlobal.Rows.Add(dr);
            }

            return tableGlobal;
        }

        /// <summary>
        /// Builds one Recordon summary table per ticked point, in pointsSelectionnes order, for
        /// printDoc_PrintPage. The consolidation degree uses the same 0.99 default and percentage
        /// rule as the global summary but reads the Recordon controls.
        /// </summary>
        private void getTousResumeRecordon()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            tablesRecordon = new List<DataTable>();

            double degreConsoRecordon = 0.99;
            if (chkConsolidationRecordon.Checked)
            {
                degreConsoRecordon = (double)nudConsolidationRecordon.Value / 100;
            }

            foreach (String nomPoint in pointsSelectionnes)
            {
                DataTable table = traitement.getResumeRecordon(nomPoint, options.isParDate(), degreConsoRecordon);
                tablesRecordon.Add(table);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Draws every chart of each ticked point into new off-screen Chart objects. It collects
        /// them, with the per-point values, into parallel lists indexed like pointsSelectionnes.
        /// Nothing is built when cmbChoixPointDepl has no selection, and a caught exception leaves
        /// the lists filled only up to the failing point.
        /// </summary>
        private void getTousCharts()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (cmbChoixPointDepl.SelectedItem != null)
            {
                try
                {
                    traitement.isRemblai();
                    chartsDeplTps = new List<Chart>();
                    chartsVitesse = new List<Chart>();
                    chartsAsaoka = new List<Chart>();
                    chartsValleLix = new List<Chart>();
                    charts2ValleLix = new List<Chart>();
                    chartsRecordon = new List<Chart>();
                    chartsAlpha = new List<Chart>();
                    chartsAlphaTous = new List<Chart>();

                    degresRecordonTous = new List<Dictionary<double, double>>();
                    tpsFiabiliteTous = new List<double>();
                    tFinRecordonTous = new List<Object>();
                    valInterAsaokaTous = new List<double>();

                    numPointImpression = 0;

                    foreach (String nomPoint in pointsSelectionnes)
                    {
                        numPointImpression++;

                        Chart graPoint = new Chart();
                        Chart graVitesse = new Chart();
                        Chart graAsaoka = new Chart();
                        Chart graZoomAsaoka = new Chart();
                        Chart graValleLix = new Chart(), gra2ValleLix = new Chart(), graRecordon = new Chart(), graAlpha = new Chart(), graAlphaTous = new Chart();

                        // Each chart that is kept gets a legend before drawing; graZoomAsaoka gets
                        // none and is not stored.
                        graPoint.Legends.Add(new Legend());
                        graVitesse.Legends.Add(new Legend());
                        graAsaoka.Legends.Add(new Legend());
                        graValleLix.Legends.Add(new Legend());
                        gra2ValleLix.Legends.Add(new Legend());
                        graRecordon.Legends.Add(new Legend());
                        graAlpha.Legends.Add(new Legend());
                        graAlphaTous.Legends.Add(new Legend());

                        Boolean asaokaOk;
                        Double valCalculeeAsaoka = 0, valInterAsaoka = 0;

                        // dessineGraphiques writes into the form's own tpsFiabilite, tFinRecordon
                        // and dXYptsDegreRecordon fields, so after the loop they hold the last
                        // point's values.
                        dessineGraphiques(nomPoint, graVitesse, graPoint, graAsaoka, graZoomAsaoka,
                            graRecordon, graValleLix, gra2ValleLix, graAlpha, graAlphaTous, out valInterAsaoka, out asaokaOk,
                            out valCalculeeAsaoka, out tpsFiabilite, out tFinRecordon, out dXYptsDegreRecordon);

                        tpsFiabiliteTous.Add(tpsFiabilite);
                        tFinRecordonTous.Add(tFinRecordon);
                        valInterAsaokaTous.Add(valInterAsaoka);
                        degresRecordonTous.Add(dXYptsDegreRecordon);
                        chartsDeplTps.Add(graPoint);
                        chartsVitesse.Add(graVitesse);
                        chartsAsaoka.Add(graAsaoka);
                        chartsValleLix.Add(graValleLix);
                        charts2ValleLix.Add(gra2ValleLix);
                        chartsRecordon.Add(graRecordon);
                        chartsAlpha.Add(graAlpha);
                        chartsAlphaTous.Add(graAlphaTous);
                    }
                }
                catch (NullReferenceException e)
                {
                    Console.WriteLine(e);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                catch (ArgumentException e)
                {
                    Console.WriteLine(e);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                catch (OutOfMemoryException e)
                {
                    Console.WriteLine(e);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Mirrors the Asaoka selection into cmbChoixPointDepl, with changementChoixPointEnCours
        /// stopping the resulting selection events from echoing back; nothing happens while
        /// remplissageDgv is set. It then loads the chosen point's Asaoka time step into
        /// nudPasTemps, with majGraphiquesEnCours true only during that assignment.
        /// </summary>
        private void cmbChoixPointAsaoka_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!changementChoixPointEnCours && !remplissageDgv)
            {
                changementChoixPointEnCours = true;
                cmbChoixPointDepl.SelectedIndex = cmbChoixPointAsaoka.SelectedIndex;
                changementChoixPointEnCours = false;

                String nomPointAsaoka = cmbChoixPointAsaoka.SelectedValue.ToString();
                majGraphiquesEnCours = true;

                double pasTpsAsaoka = traitement.getPasTpsAsaoka(nomPointAsaoka);
                nudPasTemps.Value = (decimal)pasTpsAsaoka;

                majGraphiquesEnCours = false;
            }
        }

        /// <summary>
        /// The index is copied, not the value, so every point combo must list points in the same
        /// order as cmbChoixPointDepl; the Valle/Lix and Alpha handlers below do the same.
        /// </summary>
        private void cmbChoixPointRecordon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!changementChoixPointEnCours && !remplissageDgv)
            {
                changementChoixPointEnCours = true;
                cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                changementChoixPointEnCours = false;
            }
        }

        private void cmbChoixPointValleLix_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!changementChoixPointEnCours && !remplissageDgv)
            {
                changementChoixPointEnCours = true;
                cmbChoixPointDepl.SelectedIndex = cmbChoixPointValleLix.SelectedIndex;
                changementChoixPointEnCours = false;
            }
        }

        private void cmbChoixPointAlpha_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!changementChoixPointEnCours && !remplissageDgv)
            {
                changementChoixPointEnCours = true;
                cmbChoixPointDepl.SelectedIndex = cmbChoixPointAlpha.SelectedIndex;
                changementChoixPointEnCours = false;
            }
        }

        /// <summary>
        /// Ouverture de la boite de dialogue des options d'impression
        /// </summary>
        private void mnuOptionsImpression_Click(object sender, EventArgs e)
        {
            modifierOptionsImpression();
        }

        /// <summary>
        /// Ouverture de la boite de dialogue des options d'impression
        /// </summary>
        private void btnOptionsImpressionAsaoka_Click(object sender, EventArgs e)
        {
            modifierOptionsImpression();
        }

        /// <summary>
        /// Ouverture de la boite de dialogue des options d'impression
        /// </summary>
        private void btnOptionsImpressionRecordon_Click(object sender, EventArgs e)
        {
            modifierOptionsImpression();
        }

        /// <summary>
        /// Ouverture de la boite de dialogue des options d'impression
        /// </summary>
        private void btnOptionsImpressionValleLix_Click(object sender, EventArgs e)
        {
            modifierOptionsImpression();
        }

        /// <summary>
        /// Ouverture de la boite de dialogue des options d'impression
        /// </summary>
        private void btnOptionsImpressionAlpha_Click(object sender, EventArgs e)
        {
            modifierOptionsImpression();
        }

        /// <summary>
        /// Annotation point affichage fin Recordon
        /// </summary>
        private void chkAffichFinRecordon_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the end-of-Recordon display flag for the chosen point. Then, if a
            // displacement point is selected, it realigns cmbChoixPointDepl with the Recordon
            // combo and recomputes the Recordon summary.
            string nomRepere;

            if (cmbChoixPointRecordon.SelectedValue != null)
            {
                nomRepere = cmbChoixPointRecordon.SelectedValue.ToString();
                traitement.setAffichFinRecordon(nomRepere, chkAffichFinRecordon.Checked);
            }

            if (cmbChoixPointDepl.SelectedValue != null)
            {
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    changementChoixPointEnCours = true;
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                majResumeRecordon();
            }
        }

        /// <summary>
        /// verification de la mise à jour disponible
        /// </summary>
        private void verifierMiseJourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cleans up any earlier updater session, sets the feed address before init, then runs
            // a check with the library's own window.
            NativeMethods.win_sparkle_cleanup();
            NativeMethods.win_sparkle_set_appcast_url("https://updates.example/files/gdl/GeoDepl_version.xml");
            NativeMethods.win_sparkle_init();
            NativeMethods.win_sparkle_check_update_with_ui();
        }

        private void btnOptionsImpressionResumeRecordon_Click(object sender, EventArgs e)
        {
            modifierOptionsImpression();
        }

        private void dgdvwDonnees_UserDeletedRow(Object sender, DataGridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// Every print-option button and menu item leads here. Active points are refreshed before
        /// the dialog opens, and afterwards the charts, their visibility and both summaries are
        /// redrawn whatever the dialog returned.
        /// </summary>
        private void modifierOptionsImpression()
        {
            traitement.actualisePointsActifs(pointsSelectionnes);
            FormOptionsImpression optionsDialog = new FormOptionsImpression();
            optionsDialog.ShowDialog();

            majGraphiques();
            majVisibiliteGraphiques();
            majResumeRecordon();
            majResumeGlobal();
        }

        private void nudT0ValleLix_ValueChanged(object sender, EventArgs e)
        {
            // Stores T0 for the chosen Valle/Lix point as an int, so the decimal value is
            // truncated toward zero. With no point selected, only the recompute runs.
            if (cmbChoixPointValleLix.SelectedValue != null)
            {
                string nomRepere = cmbChoixPointValleLix.SelectedValue.ToString();
                traitement.setT0ValleLix(nomRepere, (int)nudT0ValleLix.Value);
            }

            RefreshCalculGraph();
        }

        private void nudPropTassPrim_ValueChanged(object sender, EventArgs e)
        {
            // The primary settlement proportion is stored as a double for the chosen point before
            // the recompute.
            if (cmbChoixPointValleLix.SelectedValue != null)
            {
                String nomRepere = cmbChoixPointValleLix.SelectedValue.ToString();

                traitement.setPropTassPrimValleLix(nomRepere, (double)nudPropTassPrim.Value);
            }
            RefreshCalculGraph();
        }
        
        private void nudPropTassPrim_KeyDown(Object sender, KeyEventArgs e)
        {
            gereNudDecimaux(sender, e);
        }

        private void btnAnnuleSelecValleLix_Click(object sender, EventArgs e)
        {
            // Passes true to setTousPtsValleLix for the chosen point, then recomputes.
            if (cmbChoixPointValleLix.SelectedValue != null)
            {
                traitement.setTousPtsValleLix(cmbChoixPointValleLix.SelectedValue.ToString(), true);
            }

            RefreshCalculGraph();
        }

        private void btnAppliquerT0Tous_Click(object sender, EventArgs e)
        {
            // Applies the current T0 to every point at once, whatever point is selected.
            traitement.setT0TousValleLix((int)nudT0ValleLix.Value);
            RefreshCalculGraph();
        }

        private void mnuCartoucheChoixLogo_Click(object sender, EventArgs e)
        {
            FormChoixLogoParDefaut formChxLogoParDefaut = new FormChoixLogoParDefaut();
            formChxLogoParDefaut.ShowDialog();
        }

        private void chkAffichRecordonCOZ_CheckedChanged(object sender, EventArgs e)
        {
            string nomRepere;

            // Stores the COZ display flag for the chosen Recordon point and recomputes. Unlike the
            // MC handler below, it leaves cmbChoixPointDepl and the Recordon summary as they are.
            if (cmbChoixPointRecordon.SelectedValue != null)
            {
                nomRepere = cmbChoixPointRecordon.SelectedValue.ToString();
                traitement.setAffichRecordonCOZ(nomRepere, chkAffichRecordonCOZ.Checked);
            }

            RefreshCalculGraph();
        }

        private void chkAffichRecordonMC_CheckedChanged(object sender, EventArgs e)
        {
            string nomRepere;

            // Stores the MC display flag and recomputes. Then, like
            // chkAffichFinRecordon_CheckedChanged, it realigns cmbChoixPointDepl and refreshes the
            // Recordon summary.
            if (cmbChoixPointRecordon.SelectedValue != null)
            {
                nomRepere = cmbChoixPointRecordon.SelectedValue.ToString();
                traitement.setAffichRecordonPrimaireMC(nomRepere, chkAffichRecordonMC.Checked);
            }

            RefreshCalculGraph();

            if (cmbChoixPointDepl.SelectedValue != null)
            {
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    changementChoixPointEnCours = true;
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                majResumeRecordon();
            }
        }
        #endregion
    }
}
