/*
 * Fills the data grid and rebuilds everything that depends on it: the error dialogs for bad times,
 * the two point-per-name charts, and the five point choice lists. Almost every handler here ends
 * by calling `RemplirDataGridView`, including checking a point in the list, the four date-filter
 * modes with their pickers, the data-format options, the Enter key and `Rafraichir`. The date
 * filters mark each stored value active or inactive according to the chosen range, tick the first
 * grid column to match, and then refill the grid. Shared form flags hold the reentrancy rules:
 * `remplissageDgv` while the grid is filled, `gereEvenementCheckedListBox` while the check list is
 * changed from code, and `changementChoixPointEnCours` and `majGraphiquesEnCours` around
 * programmatic list and spinner changes. `automaticModifications` and `remplissageData` surround
 * cell writes made by code. The grid columns used by index are: 0 active, 1 point name, 2 date, 3
 * time, 4 altitude, 5 displacement, 6 velocity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;

using CMetier;
using CFormatDonnees;
using CDonnees;


namespace CVue
{
    /// <summary>
    /// La classe GeoDepl correspond à la gestion de l'interface graphique de l'application GeoDepl récupéré par la classe mère.
    /// </summary>
    public partial class GeoDepl : Form
    {
        #region Attributs et procédures

        /// <summary>
        /// Remplit le DataGridView, signale les erreurs de temps et met à jour les graphiques et les listes de choix
        /// </summary>
        private void RemplirDataGridView()
        {
            // Raised for the whole fill, so that selection changes caused by resetting the data
            // sources below do not copy their index to the other point lists.
            remplissageDgv = true;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                RemplirDonneesList();
                gereActivationLignes();

                // Un des temps est négatif
                if (traitement.isTempsNegatif())
                {
                    // Builds the WinForms property-grid error dialog through reflection, so the
                    // message can come with an expandable "Details" section that shows where the
                    // error is.
                    System.Type typeDialogue = typeof(Form).Assembly.GetType("System.Windows.Forms.PropertyGridInternal.GridErrorDlg") ?? typeof(System.Windows.Forms.PropertyGridInternal.GridErrorDlg);
                    Form dialogue = (Form)Activator.CreateInstance(typeDialogue, new object[] { new PropertyGrid() });
                    dialogue.Text = "Temps invalide";
                    typeDialogue.GetProperty("Details").SetValue(dialogue, "Position de l'erreur :\r\n\r\n" + traitement.getPositionErreur(), null);
                    typeDialogue.GetProperty("Message").SetValue(dialogue, "L'un des temps est négatif.\r\nCeci signifie que l'une des dates entrées est antérieure à la première.", null);
                    dialogue.ShowDialog();
                    dialogue.Dispose();
                    // The error flag and position are cleared after the dialog is shown, so the
                    // same error is not reported again on the next fill.
                    traitement.setTempsNegatif(false);
                    traitement.setPositionErreur("");
                }

                // Deux temps sont identiques
                if (traitement.isTempsDejaExistant())
                {
                    System.Type typeDialogue = typeof(Form).Assembly.GetType("System.Windows.Forms.PropertyGridInternal.GridErrorDlg") ?? typeof(System.Windows.Forms.PropertyGridInternal.GridErrorDlg);
                    Form dialogue = (Form)Activator.CreateInstance(typeDialogue, new object[] { new PropertyGrid() });
                    dialogue.Text = "Temps invalide";
                    typeDialogue.GetProperty("Details").SetValue(dialogue, "Position de l'erreur :\r\n\r\n" + traitement.getPositionErreur(), null);
                    typeDialogue.GetProperty("Message").SetValue(dialogue, "Deux temps au moins sont identiques.\r\nCeci signifie que l'une des dates entrées correspond au même temps qu'un des temps saisis (ne disposant pas de date).", null);
                    dialogue.ShowDialog();
                    dialogue.Dispose();
                    traitement.setTempsDejaExistant(false);
                    traitement.setPositionErreur("");
                }

                // Un des temps est antérieur à celui qui le précède
                if (traitement.isTempsAnterieur())
                {
                    System.Type typeDialogue = typeof(Form).Assembly.GetType("System.Windows.Forms.PropertyGridInternal.GridErrorDlg") ?? typeof(System.Windows.Forms.PropertyGridInternal.GridErrorDlg);
                    Form dialogue = (Form)Activator.CreateInstance(typeDialogue, new object[] { new PropertyGrid() });
                    dialogue.Text = "Temps invalide";
                    typeDialogue.GetProperty("Details").SetValue(dialogue, "Position de l'erreur :\r\n\r\n" + traitement.getPositionErreur(), null);
                    typeDialogue.GetProperty("Message").SetValue(dialogue, "L'un des temps est antérieur à un autre qui le précède dans la liste.\r\nCeci peut être dû à un changement de temps ou de date.", null);
                    dialogue.ShowDialog();
                    dialogue.Dispose();
                    traitement.setTempsAnterieur(false);
                    traitement.setPositionErreur("");
                }
            }
            catch (InvalidOperationException ex)
            {
                // An `InvalidOperationException` during the fill or the checks is only written to
                // the console, and the charts and lists below are still rebuilt.
                Console.WriteLine("La méthode remplirDataGridView a généré : " + ex);
            }

            majRemblai();

            // Graphique de la vitesse en fonction du temps
            graVitesseTps.Series.Clear();
            // Adds one scatter series per selected point, with velocity converted to the display
            // unit. The embankment point is included here.
            foreach (string nomPoint in pointsSelectionnes)
            {
                Series serie = graVitesseTps.Series.Add(nomPoint);
                serie.ChartType = SeriesChartType.Point;
                foreach (KeyValuePair<object, double> valeur in traitement.getVitesse(nomPoint))
                {
                    serie.Points.AddXY(valeur.Key, TraitementOptions.ConversionVitesseInUnit(valeur.Value));
                }
            }
            foreach (Legend legende in graVitesseTps.Legends)
            {
                legende.Docking = Docking.Bottom;
            }
            foreach (ChartArea zone in graVitesseTps.ChartAreas)
            {
                zone.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                zone.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                // Turns on the secondary Y axis without ticks, grid or labels, so the plot area
                // gets a plain right-hand edge.
                zone.AxisY2.Enabled = AxisEnabled.True;
                zone.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                zone.AxisY2.MajorGrid.Enabled = false;
                zone.AxisY2.LabelStyle.Enabled = false;
            }

            // Graphique du déplacement en fonction du temps
            graDeplTps.Series.Clear();
            foreach (string nomPoint in pointsSelectionnes)
            {
                Series serie = graDeplTps.Series.Add(nomPoint);
                serie.ChartType = SeriesChartType.Point;
                foreach (KeyValuePair<object, double> valeur in traitement.getDeplacement(nomPoint))
                {
                    serie.Points.AddXY(valeur.Key, TraitementOptions.ConversionDeplacementInUnit(valeur.Value));
                }
            }
            foreach (Legend legende in graDeplTps.Legends)
            {
                legende.Docking = Docking.Bottom;
            }
            foreach (ChartArea zone in graDeplTps.ChartAreas)
            {
                zone.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                zone.AxisY.MajorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
                zone.AxisY2.Enabled = AxisEnabled.True;
                zone.AxisY2.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
                zone.AxisY2.MajorGrid.Enabled = false;
                zone.AxisY2.LabelStyle.Enabled = false;
            }

            // On vide les listes de choix des points
            changementChoixPointEnCours = true;
            // Each data source is set to null before it is bound again. Doing this under the flag
            // can raise the selection-change handler, which then takes its null-value branch.
            cmbChoixPointValleLix.DataSource = null;
            cmbChoixPointValleLix.SelectedItem = null;
            cmbChoixPointAsaoka.DataSource = null;
            cmbChoixPointAsaoka.SelectedItem = null;
            cmbChoixPointRecordon.DataSource = null;
            cmbChoixPointRecordon.SelectedItem = null;
            cmbChoixPointAlpha.DataSource = null;
            cmbChoixPointAlpha.SelectedItem = null;
            cmbChoixPointDepl.DataSource = null;
            cmbChoixPointDepl.SelectedItem = null;
            changementChoixPointEnCours = false;

            // Les points sélectionnés hors remblai
            List<string> pointsHorsRemblai = new List<string>();
            // The embankment is left out of the analysis point lists, but it still appears in the
            // two charts above.
            foreach (string nomPoint in pointsSelectionnes)
            {
                if (!nomPoint.Equals("Remblai"))
                {
                    pointsHorsRemblai.Add(nomPoint);
                }
            }

            graVitessefTps.Series.Clear();
            graAltfTpsEtDeplfTps.Series.Clear();
            graAsaoka.Series.Clear();
            graZoomAsaoka.Series.Clear();

            string uniteTemps = options.getUniteTemps();
            if (uniteTemps.Equals("annees"))
            {
                uniteTemps = "années";
            }
            lblPasTemps.Text = "Pas de temps (en " + uniteTemps + ") :";
            // Because the label text changes length with the unit, the label is moved so that its
            // right edge stays 6 pixels to the left of the time-step spinner.
            lblPasTemps.SetBounds(nudPasTemps.Location.X - 6 - lblPasTemps.Size.Width, lblPasTemps.Location.Y, lblPasTemps.Size.Width, lblPasTemps.Size.Height);

            cmbChoixPointAsaoka.DataSource = pointsHorsRemblai;
            // Binding a non-empty list selects its first item, so `SelectedItem` is not null
            // inside this test. The spinner is set with `majGraphiquesEnCours` raised, so its
            // change does not start a chart refresh.
            if (pointsHorsRemblai.Count > 0)
            {
                string pointAsaoka = cmbChoixPointAsaoka.SelectedItem.ToString();
                traitement.setPasTpsAsaoka(pointAsaoka, traitement.Donnees.Ensemble.Points[pointAsaoka].PasTpsAsaoka);
                majGraphiquesEnCours = true;
                nudPasTemps.Value = (decimal)traitement.getPasTpsAsaoka(cmbChoixPointAsaoka.SelectedItem.ToString());
                majGraphiquesEnCours = false;
            }
            cmbChoixPointRecordon.DataSource = pointsHorsRemblai;
            cmbChoixPointValleLix.DataSource = pointsHorsRemblai;
            cmbChoixPointAlpha.DataSource = pointsHorsRemblai;
            // The displacement list is bound last. Since it is the master list, its selection
            // change reloads the panel from the first point once the other lists are ready.
            cmbChoixPointDepl.DataSource = pointsHorsRemblai;

            majResumeGlobal();

            this.Cursor = Cursors.Default;
            remplissageDgv = false;
        }

        /// <summary>
        /// Informe l'utilisateur que la donnée saisie ne correspond pas au format de la cellule correspondante
        /// </summary>
        private void dgdvwDonnees_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("La donnée saisie ne correspond pas au format de la cellule correspondante." +
                " Veuillez recommencer votre saisie.", "Erreur de saisie",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Demande confirmation à l'utilisateur avant la suppression d'une ligne
        /// </summary>
        private void dgdvwDonnees_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The message names the point and the time of the row. Any answer other than OK
            // cancels the deletion.
            if (MessageBox.Show("La ligne suivante va être supprimée définitivement :\n\nPoint de mesure : " +
                e.Row.Cells[TraitementDonnees.nomColonneNomPoint].Value.ToString() +
                "   /   Temps : " + e.Row.Cells[TraitementDonnees.nomColonneTemps].Value.ToString() +
                "\n\nContinuer ?", "Confirmer la suppression",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Evènement se produisant après la validation d'une cellule
        /// </summary>
        private void dgdvwDonnees_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Met à jour l'affichage de la liste des points disponibles
        /// </summary>
        private void UpdateListChecked()
        {
            // The list is sorted before it is rebuilt. Every selected point is then checked again
            // with the ItemCheck handling off, and names that are no longer available are skipped
            // (index -1).
            pointsDisponibles.Sort();
            string[] tab = pointsDisponibles.Select(x => x.ToString()).ToArray();
            chkPointsDisponibles.Items.Clear();
            chkPointsDisponibles.Items.AddRange(tab);
            gereEvenementCheckedListBox = false;
            foreach (string nomPoint in pointsSelectionnes)
            {
                int index = chkPointsDisponibles.FindStringExact(nomPoint);
                if (index != -1)
                {
                    chkPointsDisponibles.SetItemCheckState(index, CheckState.Checked);
                }
            }
            gereEvenementCheckedListBox = true;
            chkPointsDisponibles.Refresh();
        }

        /// <summary>
        /// Initialise la valeur cellule par cellule pour la création d'un nouveau point
        /// </summary>
        private void dgdvwDonnees_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // These defaults are used when the selection is empty or the point has no values: date
            // 1 January 2000 and zero for every number.
            System.DateTime newDate = new System.DateTime(2000, 01, 01);
            double tps = 0;
            double depl = 0;
            double vitesse = 0;
            double altitude = 0;
            string nomPoint;
            if (pointsSelectionnes.Count > 0)
            {
                // Si le nom du nouveau point existe déjà on prend le dernier
                nomPoint = pointsSelectionnes.Last();
                if (!traitement.Donnees.Ensemble.Points.ContainsKey(nomPoint))
                {
                    nomPoint = pointsSelectionnes[pointsSelectionnes.Count - 1];
                }

                // Déclarations de variables pour éviter les appels répétés de la méthode getActiveValue
                CFormatDonnees.Point point = traitement.Donnees.Ensemble.Points[nomPoint];
                // Proposes the next measurement for the last selected point: the date is 10 days
                // after its last active value, the time runs from its first active value in the
                // user's unit, the altitude repeats the last one, and the displacement is the last
                // altitude minus the first. For example, with the first value on 1 January and the
                // last on 21 January, the proposed date is 31 January and the time is 30 days
                // converted to the unit.
                if (point.nbValeurs > 0)
                {
                    Valeur firstVal = point.FirstActiveValue();
                    Valeur lastVal = point.LastActiveValue();
                    newDate = lastVal.Date.AddDays(10);
                    tps = TraitementOptions.ConversionTempsInUnit((newDate - firstVal.Date).TotalDays);
                    altitude = lastVal.Altitude;

                    depl = TraitementOptions.ConversionDeplacementInUnit(altitude - firstVal.Altitude);
                    vitesse = depl / tps;   // Pour lui, la base de temps est la même que pour l'utilisateur
                }
            }
            else
            {
                nomPoint = "Nouveau";
            }

            // The default cells are written with `remplissageData` raised, to mark them as filled
            // by code.
            remplissageData = true;

            e.Row.Cells[0].Value = true;
            e.Row.Cells[1].Value = nomPoint;
            e.Row.Cells[2].Value = newDate;
            e.Row.Cells[3].Value = tps;
            e.Row.Cells[4].Value = altitude;
            e.Row.Cells[5].Value = depl;
            e.Row.Cells[6].Value = vitesse;

            remplissageData = false;
        }

        private void dgdvwDonnees_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// Cette procédure correspond à l'option de rafraîchissement.
        /// Elle permet de recalculer les données et de rafraîchir le texte et la liste.
        /// </summary>
        private void Rafraichir()
        {
            // On met a jour les resultats
            traitement.RefreshRecordonResult();
            // On se souvient du point que l'utilisateur a selectionné
            int cmbChoixPointDeplSelectedIndex = cmbChoixPointDepl.SelectedIndex;

            // Only a `NullReferenceException` is caught, and it ends the refresh silently at
            // whatever step threw it.
            try
            {
                // `remplissageDgv` is lowered while the open edit is committed, then raised again.
                // `RemplirDataGridView` lowers it once more when it finishes.
                if (dgdvwDonnees.CurrentCell != null && dgdvwDonnees.CurrentCell.IsInEditMode) // Si on a encore une ligne ouverte en édition
                {
                    remplissageDgv = false;
                    dgdvwDonnees.EndEdit();       // On ferme cette ligne
                    remplissageDgv = true;        // mais on ne prend pas en compte les modifications
                }

                // On met recalcul les temps, vitesses et déplacements pour tous les points selectionnés
                foreach (string nomPoint in pointsSelectionnes)
                {
                    traitement.Recordon(nomPoint);
                }

                // On met à jour le dataGridView avec les nouvelles données
                RemplirDataGridView();
                // On met à jour la listbox
                remplirListBox();
                // On met le point en selectionné du combobox celui selectionné avant le rafraichissement
                if (cmbChoixPointDepl.Items.Count > 0)
                {
                    // Puts back the index selected before the refresh. This goes through the
                    // selection handler again, which reloads that point's settings.
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointDeplSelectedIndex;
                }


                // On met à jour les graphiques
                majGraphiques();
                // On met à jour le résumé de la vitesse Recordon
                majResumeRecordon();
                // On met à jour le résumé global
                majResumeGlobal();

            }
            catch (NullReferenceException e)
            {
            }
        }

        /// <summary>
        /// Active une ligne
        /// </summary>
        /// <param name="Activate"></param>
        /// <param name="Rowindex"></param>
        /// <param name="Altitude"></param>
        /// <param name="depl"></param>
        /// <param name="vitesse"></param>
        /// <param name="tps"></param>
        private void ActivateLigne(bool Activate, int Rowindex, double Altitude, double depl, double vitesse, double tps)
        {
            // The "active" cell always stays editable, so a deactivated row can be reactivated.
            dgdvwDonnees.Rows[Rowindex].Cells[0].ReadOnly = false;
            if (Activate)
            {
                dgdvwDonnees.Rows[Rowindex].Cells[3].Value = tps;
                dgdvwDonnees.Rows[Rowindex].Cells[4].Value = Altitude;
                dgdvwDonnees.Rows[Rowindex].Cells[5].Value = depl;
                // Very small non-zero velocities switch to scientific notation. For example, with
                // 3 decimals, 0.0004 is below 0.001 and is shown in "E3" format as 4.000E-004.
                if (Math.Abs(vitesse) < Math.Pow(0.1, options.getNbDecimales()) && vitesse != 0)
                {
                    dgdvwDonnees.Rows[Rowindex].Cells[6].Style.Format = "E" + options.getNbDecimales();
                }
                // Negative velocities are shown in dark red italics. Other values go back to black
                // text in the grid font.
                if (vitesse < 0)
                {
                    dgdvwDonnees.Rows[Rowindex].Cells[6].Style.ForeColor = Color.DarkRed;
                    dgdvwDonnees.Rows[Rowindex].Cells[6].Style.Font = new Font(dgdvwDonnees.Font, FontStyle.Italic);
                }
                else
                {
                    dgdvwDonnees.Rows[Rowindex].Cells[6].Style.ForeColor = Color.Black;
                    dgdvwDonnees.Rows[Rowindex].Cells[6].Style.Font = dgdvwDonnees.Font;
                }
                dgdvwDonnees.Rows[Rowindex].Cells[6].Value = vitesse;
                // On retire le ReadOnly de certaines cellules
                dgdvwDonnees.Rows[Rowindex].Cells[1].ReadOnly = false;
                dgdvwDonnees.Rows[Rowindex].Cells[2].ReadOnly = false;
                dgdvwDonnees.Rows[Rowindex].Cells[4].ReadOnly = false;
                // On change les couleurs de certaines cellules
                dgdvwDonnees.Rows[Rowindex].Cells[0].Style.BackColor = Color.White;
                dgdvwDonnees.Rows[Rowindex].Cells[1].Style.BackColor = Color.White;
                dgdvwDonnees.Rows[Rowindex].Cells[2].Style.BackColor = Color.White;
                dgdvwDonnees.Rows[Rowindex].Cells[4].Style.BackColor = Color.White;
            }
            else
            {
                // An inactive row hides its time, altitude and velocity and is greyed out and
                // locked. Its displacement stays visible only when the data is not entered as
                // altitudes.
                dgdvwDonnees.Rows[Rowindex].Cells[3].Value = "";
                dgdvwDonnees.Rows[Rowindex].Cells[4].Value = "";
                // On affiche la valeur de l'altitude soit calculée soit nulle pour le point 0
                if (options.isAltitudeChecked())
                {
                    dgdvwDonnees.Rows[Rowindex].Cells[5].Value = "";
                }
                else
                {
                    dgdvwDonnees.Rows[Rowindex].Cells[5].Value = depl;
                }

                dgdvwDonnees.Rows[Rowindex].Cells[6].Value = "";
                // On met ReadOnly sur certaines cellules
                dgdvwDonnees.Rows[Rowindex].Cells[1].ReadOnly = true;
                dgdvwDonnees.Rows[Rowindex].Cells[2].ReadOnly = true;
                dgdvwDonnees.Rows[Rowindex].Cells[4].ReadOnly = true;
                dgdvwDonnees.Rows[Rowindex].Cells[5].ReadOnly = true;
                // On change les couleurs de certaines cellules
                dgdvwDonnees.Rows[Rowindex].Cells[0].Style.BackColor = Color.LightGray;
                dgdvwDonnees.Rows[Rowindex].Cells[1].Style.BackColor = Color.LightGray;
                dgdvwDonnees.Rows[Rowindex].Cells[2].Style.BackColor = Color.LightGray;
                dgdvwDonnees.Rows[Rowindex].Cells[4].Style.BackColor = Color.LightGray;
                dgdvwDonnees.Rows[Rowindex].Cells[5].Style.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Calcule les données des valeurs à afficher en tenant compte des désactivations
        /// </summary>
        private void RefreshDeplTempsVitesse()
        {
            foreach (DataGridViewRow row in dgdvwDonnees.Rows)
            {
                // Rows are matched to stored values through the point name in column 1 and the
                // value key kept in `row.Tag`. The new-row line has an empty name and is skipped.
                string nomPoint = Convert.ToString(row.Cells[1].Value); // vide pour la ligne d'ajout
                string valDate = (string)row.Tag;

                if (traitement.Donnees.Ensemble.Points.ContainsKey(nomPoint) && traitement.Donnees.Ensemble.Points[nomPoint].Valeurs.ContainsKey(valDate))
                {
                    double tps = TraitementOptions.ConversionTempsInUnit(traitement.Donnees.Ensemble.Points[nomPoint].getTempsDays(valDate));
                    double depl = TraitementOptions.ConversionDeplacementInUnit(traitement.Donnees.Ensemble.Points[nomPoint].getDeplacement(valDate));
                    double vitesse = TraitementOptions.ConversionVitesseInUnit(traitement.Donnees.Ensemble.Points[nomPoint].getVitesseDeplacementDays(valDate));

                    // Only active values get their time, displacement and velocity rewritten,
                    // rounded to `Options.nbDecimales`. Inactive rows keep what is already shown.
                    if (traitement.Donnees.Ensemble.Points[nomPoint].Valeurs[valDate].IsActive)
                    {
                        row.Cells[3].Value = Math.Round(tps, Options.nbDecimales);
                        row.Cells[5].Value = Math.Round(depl, Options.nbDecimales);
                        row.Cells[6].Value = Math.Round(vitesse, Options.nbDecimales);
                    }
                }
            }
        }

        /// <summary>
        /// Sauvegarde le contenu du DataGridView dans une table
        /// </summary>
        private void majSauvegardeTable()
        {
            try
            {
                // Takes an untyped snapshot of the visible grid columns only, one table row per
                // grid row, with values in column order.
                sauvegardeTable = null;
                sauvegardeTable = new DataTable();

                foreach (var colonneDataTable in dgdvwDonnees.Columns)
                {
                    if (((DataGridViewColumn)colonneDataTable).Visible)
                    {
                        sauvegardeTable.Columns.Add();
                    }
                }

                // Une valeur par colonne visible, dans l'ordre des colonnes de la table
                object[] colonne = new object[sauvegardeTable.Columns.Count];
                // The same buffer is reused for every row. `Rows.Add` copies the values into a new
                // row, so a later row does not overwrite an earlier one.
                foreach (DataGridViewRow rowDataGridView in dgdvwDonnees.Rows)
                {
                    int j = 0;
                    for (int i = 0; i < rowDataGridView.Cells.Count; i++)
                    {
                        if (dgdvwDonnees.Columns[i].Visible)
                        {
                            colonne[j++] = rowDataGridView.Cells[i].Value;
                        }
                    }
                    sauvegardeTable.Rows.Add(colonne);
                }
            }
            catch (InvalidCastException e)
            {
                Console.WriteLine("La méthode dgdvwDonnees_RowEnter a généré : " + e);
            }
        }

        private void gereActivationLignes()
        {
        }

        /// <summary>
        /// Sauvegarde le tableau lors de la modification d'une ligne
        /// </summary>
        public void sauvegardeLigne(DataGridViewCellEventArgs e)
        {
            DataGridViewRow ligne = dgdvwDonnees.Rows[e.RowIndex];

            try
            {
                // Rebuilds the whole snapshot, not just the edited row. Each listed exception type
                // is written to the console and is not passed on.
                majSauvegardeTable();
            }
            catch (NullReferenceException ex)
            {
                Console.WriteLine("Attention : si le DataGridView ne présente aucune valeur, cette exception est normale !\n" + ex);
            }
            catch (InvalidCastException ex)
            {
                Console.WriteLine("La méthode sauvegardeLigne a généré : " + ex);
            }
            catch (IndexOutOfRangeException ex)
            {
                Console.WriteLine("La méthode sauvegardeLigne a généré : " + ex);
            }
            catch (FormatException ex)
            {
                Console.WriteLine("La méthode sauvegardeLigne a généré : " + ex);
            }
        }

        #endregion

        #region Evenements

        /// <summary>
        /// Evènement se produisant lorsqu'un élément du CheckedListBox est coché ou décoché
        /// </summary>
        private void chkPointsDisponibles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The handler runs only when `gereEvenementCheckedListBox` is on, that is, when a user
            // clicks a box. The point name is taken from the list's selected item.
            if (gereEvenementCheckedListBox)
            {
                // `CurrentValue` is the state before the click, so `Unchecked` means the point is
                // being checked. It is added, the grid is refilled, and then its Recordon
                // analysis, the summaries and the charts are updated.
                if (e.CurrentValue == CheckState.Unchecked)
                {
                    // On enregistre l'élément séléctionné
                    string nomPointSelectionne = chkPointsDisponibles.SelectedItem.ToString();
                    // On ajoute cet élément dans la liste enregistrant des points selectionnés
                    pointsSelectionnes.Add(nomPointSelectionne);
                    // On rafraichit le datagridview
                    RemplirDataGridView();
                    traitement.Recordon(nomPointSelectionne);
                    majResumeRecordon();
                    majResumeGlobal();
                    majGraphiques();
                }
                else
                {
                    // On retire l'élement de la liste des points sélectionnés
                    pointsSelectionnes.Remove(chkPointsDisponibles.SelectedItem.ToString());
                    // On refraichit le datagridview
                    RemplirDataGridView();
                }
            }
        }

        /// <summary>
        /// Evènement se produisant lorsqu'une option dans le menu est cliquée
        /// </summary>
        private void mnuOptionsFormatDonnees_Click(object sender, EventArgs e)
        {
            OptionsDonnees formatDonnees = new OptionsDonnees();
            formatDonnees.ShowDialog();
            formatDonnees.Dispose();
            // Reads the units again after the modal options dialog closes. The grid columns and
            // unit labels are rebuilt before the data is filled back in.
            lblUniteTempsRecordon.Text = options.getUniteTemps();
            InitialiserDonneesGrid();
            InitialiserLabelUnit();
            RemplirDataGridView();
        }

        /// <summary>
        /// Lorsque l'utilisateur coche le bouton d'affichage en fonction des dates
        /// </summary>
        private void btnAvant_CheckedChanged(object sender, EventArgs e)
        {
            // Before-date filter: values dated after `dateMax` become inactive, and those on or
            // before it become active. The grid is rewritten inside the value loop, so each pass
            // over the rows gives the same result.
            if (btnAvant.Checked)
            {
                options.checkAvant();
                options.setDateMax(dtpAvant.Value);
                traitement.triChronologique();

                automaticModifications = true;
                foreach (var point in traitement.Donnees.Ensemble.Points)
                {
                    foreach (var val in point.Value.Valeurs)
                    {
                        if (val.Value.Date > CDonnees.Options.dateMax)
                        {
                            val.Value.IsActive = false;
                        }
                        else
                        {
                            val.Value.IsActive = true;
                        }

                        // Column 0 follows the same date test. The first row with no date, the
                        // new-row line, is unchecked and ends the pass.
                        for (int i = 0; i < dgdvwDonnees.Rows.Count; i++)
                        {
                            if (dgdvwDonnees.Rows[i].Cells[2].Value == null)
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = false;
                                break;
                            }

                            if ((DateTime)dgdvwDonnees.Rows[i].Cells[2].Value > CDonnees.Options.dateMax)
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = false;
                            }
                            else
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = true;
                            }
                        }
                    }
                }
                automaticModifications = false;

                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque l'utilisateur coche le bouton d'affichage en fonction des dates
        /// </summary>
        private void btnApres_CheckedChanged(object sender, EventArgs e)
        {
            // After-date filter. The bound is excluded: with `dateMin` on 1 March, a value on 1
            // March becomes inactive and one on 2 March becomes active.
            if (btnApres.Checked)
            {
                options.checkApres();
                options.setDateMin(dtpApres.Value);
                traitement.triChronologique();

                automaticModifications = true;

                foreach (var point in traitement.Donnees.Ensemble.Points)
                {
                    foreach (var val in point.Value.Valeurs)
                    {
                        if (val.Value.Date <= CDonnees.Options.dateMin)
                        {
                            val.Value.IsActive = false;
                        }
                        else
                        {
                            val.Value.IsActive = true;
                        }

                        for (int i = 0; i < dgdvwDonnees.Rows.Count; i++)
                        {
                            if (dgdvwDonnees.Rows[i].Cells[2].Value == null)
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = false;
                                break;
                            }

                            if ((DateTime)dgdvwDonnees.Rows[i].Cells[2].Value <= CDonnees.Options.dateMin)
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = false;
                            }
                            else
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = true;
                            }
                        }
                    }
                }

                automaticModifications = false;

                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque l'utilisateur coche le bouton d'affichage en fonction des dates
        /// </summary>
        private void btnEntre_CheckedChanged(object sender, EventArgs e)
        {
            // Between filter: a value is active only if `dateMin` < date ≤ `dateMax`, the same
            // half-open rule as the two single-bound filters.
            if (btnEntre.Checked)
            {
                options.checkEntre();
                options.setDateMin(dtpEntreDebut.Value);
                options.setDateMax(dtpEntreFin.Value);
                traitement.triChronologique();

                automaticModifications = true;

                foreach (var point in traitement.Donnees.Ensemble.Points)
                {
                    foreach (var val in point.Value.Valeurs)
                    {
                        DateTime date = val.Value.Date;
                        if (date <= CDonnees.Options.dateMin || date > CDonnees.Options.dateMax)
                        {
                            val.Value.IsActive = false;
                        }
                        else
                        {
                            val.Value.IsActive = true;
                        }

                        for (int i = 0; i < dgdvwDonnees.Rows.Count; i++)
                        {
                            if (dgdvwDonnees.Rows[i].Cells[2].Value == null)
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = false; 
                                break;
                            }

                            if ((DateTime)dgdvwDonnees.Rows[i].Cells[2].Value <= CDonnees.Options.dateMin || (DateTime)dgdvwDonnees.Rows[i].Cells[2].Value > CDonnees.Options.dateMax)
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = false;
                            }
                            else
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = true;
                            }
                        }
                    }
                }

                automaticModifications = false;
                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque l'utilisateur coche le bouton d'affichage en fonction des dates
        /// </summary>
        private void btnToutes_CheckedChanged(object sender, EventArgs e)
        {
            // Every value becomes active. This mode does not sort the data chronologically first,
            // unlike the three other filters.
            if (btnToutes.Checked)
            {
                automaticModifications = true;

                options.checkToutes();

                foreach (var point in traitement.Donnees.Ensemble.Points)
                {
                    foreach (var val in point.Value.Valeurs)
                    {
                        val.Value.IsActive = true;

                        for (int i = 0; i < dgdvwDonnees.Rows.Count; i++)
                        {
                            if (dgdvwDonnees.Rows[i].Cells[2].Value == null) 
                            {
                                dgdvwDonnees.Rows[i].Cells[0].Value = false; 
                                break;
                            }

                            dgdvwDonnees.Rows[i].Cells[0].Value = true;
                        }
                    }
                }

                automaticModifications = false;

                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque la valeur du sélecteur de date avant est modifié
        /// </summary>
        private void dtpAvant_ValueChanged(object sender, EventArgs e)
        {
            // The new bound is always stored. The filter runs again only while the "before" mode
            // is chosen, and the grid is then filled a second time.
            options.setDateMax(dtpAvant.Value);

            if (options.isAvantChecked())
            {
                btnAvant_CheckedChanged(sender, e);
                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque la valeur du sélecteur de date après est modifié
        /// </summary>
        private void dtpApres_ValueChanged(object sender, EventArgs e)
        {
            options.setDateMin(dtpApres.Value);

            if (options.isApresChecked())
            {
                btnApres_CheckedChanged(sender, e);
                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque la valeur du sélecteur de date début est modifié
        /// </summary>
        private void dtpEntreDebut_ValueChanged(object sender, EventArgs e)
        {
            options.setDateMin(dtpEntreDebut.Value);

            if (options.isEntreChecked())
            {
                btnEntre_CheckedChanged(sender, e);
                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque la valeur du sélecteur de date fin est modifié
        /// </summary>
        private void dtpEntreFin_ValueChanged(object sender, EventArgs e)
        {
            options.setDateMax(dtpEntreFin.Value);

            // The filter handler does nothing unless the "between" button is checked, but the grid
            // is refilled in every case.
            btnEntre_CheckedChanged(sender, e);
            RemplirDataGridView();
        }

        /// <summary>
        /// Evènement se produisant à la fin de l'édition
        /// </summary>
        private void dgdvwDonnees_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Lorsqu'on clique sur d'autres touches (raccourcis)
        /// </summary>
        private void GeoDepl_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 queues two Enter keystrokes for the focused control, which refill the grid when
            // that control is the grid. It then redraws the charts and both summaries, except
            // while a chart update is already running.
            if (e.KeyData == Keys.F5 && !majGraphiquesEnCours)
            {
                SendKeys.Send("{Enter}");
                SendKeys.Send("{Enter}");
                majGraphiques();
                majResumeRecordon();
                majResumeGlobal();
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                // The Ctrl and Shift states are tracked by hand, through this handler and
                // `GeoDepl_KeyUp`. The Ctrl+Shift+Tab test comes before the Ctrl+Tab test, so
                // Ctrl+Shift+Tab moves to the previous tab and Ctrl+Tab to the next one.
                keyCtrlActive = true;
            }
            else if (e.KeyCode == Keys.ShiftKey)
            {
                keyMajActive = true;
            }
            else if (e.KeyCode == Keys.Tab && keyCtrlActive == true && keyMajActive == true)
            {
                tabEnsemble.SelectedIndex--;
            }
            else if (e.KeyCode == Keys.Tab && keyCtrlActive == true)
            {
                tabEnsemble.SelectedIndex++;
            }
        }

        /// <summary>
        /// Lorsqu'on relâche les touches (raccourcis)
        /// </summary>
        private void GeoDepl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                keyCtrlActive = false;
            }
            else if (e.KeyCode == Keys.ShiftKey)
            {
                keyMajActive = false;
            }
        }

        /// <summary>
        /// Lorsqu'on appuie sur Entrée dans le tableau, on le rafraîchit
        /// </summary>
        private void dgdvwDonnees_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter, with no modifier, refills the grid.
            if (e.KeyData == Keys.Return)
            {
                RemplirDataGridView();
            }
        }

        /// <summary>
        /// Lorsque l'utilisateur clique sur le bouton d'actualisation
        /// </summary>
        private void btnActualiser_Click(object sender, EventArgs e)
        {
            Rafraichir();
        }

        /// <summary>
        /// Currently empty
        /// </summary>
        private void dgdvwDonnees_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

    }
}
