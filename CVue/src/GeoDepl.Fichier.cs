/*
 * Handles the form's file, point-list, data-grid and chart events. Save, open, new project, import
 * and quit all go through the object in traitement, then rebuild the grid and the point list from
 * it. The flag premierEnregistrement decides whether a save first asks for a file name. Because
 * enregistrer only clears that flag when the Save As dialog is not cancelled, callers test it
 * right after enregistrer to find out whether the user backed out. Grid edits are written straight
 * into the measurement values of traitement.Donnees, and each row's Tag holds the value's
 * identifier. The charts highlight the hovered point by colour, and that colour is what a later
 * click uses to find and select the matching grid row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using CDonnees;
using CMetier;
using System.Runtime.InteropServices;
namespace CVue
{
    public partial class GeoDepl : Form
    {
        #region checkListBox
        /// <summary>
        /// Deletes the selected point and all its values when Delete is pressed, after the user
        /// confirms. The grid and the point list are then rebuilt from the remaining data.
        /// </summary>
        private void chkPointsDisponibles_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // If nothing is selected, SelectedItem is null and the ToString call throws
                // NullReferenceException before any dialog is shown. The second catch handles it,
                // and nothing is deleted.
                if (e.KeyData.Equals(Keys.Delete) && MessageBox.Show("Le point suivant va être supprimé définitivement, ainsi que toutes ses valeurs :\n\nPoint de mesure : " + chkPointsDisponibles.SelectedItem.ToString()
                    +  "\n\nContinuer ?", "Confirmer la suppression", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    traitement.supprimePoint(chkPointsDisponibles.SelectedItem.ToString());
                    // The list box's data source is detached before its contents are rebuilt, so
                    // the deleted name cannot stay bound to it.
                    chkPointsDisponibles.DataSource = null;
                    // The selection is replaced by a new empty list rather than cleared, so no
                    // point is checked after the rebuild and anything still holding the old list
                    // keeps it unchanged.
                    pointsSelectionnes = new List<string>();
                    RemplirDataGridView();
                    // La liste des points est refaite, sans le point supprimé
                    remplirListBox();
                }
            }
            catch (ArgumentException exc)
            {
                Console.WriteLine("La méthode chkPointsDisponibles_KeyDown a généré : " + exc);
            }
            catch (NullReferenceException exc)
            {
                Console.WriteLine("Cette exception est normale si tous les points ont été supprimés :\n" + exc);
            }
        }
        /// <summary>
        /// Each right click attaches a new single-item context menu to the point list. Choosing its
        /// item runs supprimer_Click.
        /// </summary>
        private void chkPointsDisponibles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu mnu = new ContextMenu();

                // The menu item acts on the list's SelectedItem as it is when the item is chosen,
                // not on the item under the mouse.
                mnu.MenuItems.Add("Supprimer le point de mesure sélectionné", new EventHandler(supprimer_Click));

                chkPointsDisponibles.ContextMenu = mnu;
            }
        }
        /// <summary>
        /// Same confirmation and deletion as the Delete key. The screen is refreshed through
        /// Rafraichir instead of the separate grid and list rebuild calls.
        /// </summary>
        private void supprimer_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Le point suivant va être supprimé définitivement, ainsi que toutes ses valeurs :\n\nPoint de mesure : " + chkPointsDisponibles.SelectedItem.ToString()
                    + "\n\nContinuer ?", "Confirmer la suppression", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    traitement.supprimePoint(chkPointsDisponibles.SelectedItem.ToString());
                    chkPointsDisponibles.DataSource = null;
                    pointsSelectionnes = new List<string>();
                    Rafraichir();
                }
            }
            catch(NullReferenceException exc)
            {
                // With no selected item, SelectedItem.ToString throws before the confirmation
                // dialog. The user is told that no point is selected, and no data changes.
                MessageBox.Show("Aucun point de mesure sélectionné !", "Suppression impossible", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
                Console.WriteLine("Erreur déjà signalée à l'utilisateur : " + exc);
            }
        }
        #endregion
        #region Fichier
        /// <summary>
        /// Asks whether to save only when at least one point is loaded. Yes saves and then quits,
        /// unless the save was cancelled. No quits without saving. Cancel, or closing the dialog,
        /// keeps the application open.
        /// </summary>
        private void mnuFichierQuitter_Click(object sender, EventArgs e)
        {
            if (pointsDisponibles.Count > 0)
            {
                DialogResult res = MessageBox.Show("Souhaitez-vous enregistrer les modifications apportées à " + traitement.getTitreCartouche() + " ?", "Quitter", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // After enregistrer, premierEnregistrement is still true only when the Save As
                // dialog of a first save was cancelled. In that case the method returns and the
                // application stays open.
                if (res.Equals(DialogResult.Yes))
                {
                    this.enregistrer();
                    // Enregistrement annulé : on ne quitte pas
                    if (this.premierEnregistrement)
                    {
                        return;
                    }
                    // exit is set before Application.Exit so that the FormClosing handler this
                    // raises sees the flag and lets the close go ahead instead of asking again.
                    this.exit = true;
                    // Every quitting path calls the native cleanup just before Application.Exit.
                    // Keep that pairing when adding a new exit route.
                    NativeMethods.win_sparkle_cleanup();
                    Application.Exit();
                }
                else if (res == DialogResult.No)
                {
                    this.exit = true;
                    NativeMethods.win_sparkle_cleanup();
                    Application.Exit();
                }
            }
            else
            {
                this.exit = true;
                NativeMethods.win_sparkle_cleanup();
                Application.Exit();
            }
        }

        /// <summary>
        /// Catches closes that did not come from the Quit menu, such as the window's close button.
        /// While exit is false, the close is cancelled and the same save prompt as the Quit menu
        /// decides what happens.
        /// </summary>
        private void GeoDepl_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!(this.exit))
            {
                // The close is cancelled first. If the user then agrees to quit, Application.Exit
                // starts a new close that finds exit set and passes straight through this handler.
                e.Cancel = true;
                if (pointsDisponibles.Count > 0)
                {
                    DialogResult res = MessageBox.Show("Souhaitez-vous enregistrer les modifications apportées à " + traitement.getTitreCartouche() + " ?", "Quitter", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res.Equals(DialogResult.Yes))
                    {
                        this.enregistrer();
                        // Enregistrement annulé : on ne quitte pas
                        if (this.premierEnregistrement)
                        {
                            return;
                        }
                        this.exit = true;
                        NativeMethods.win_sparkle_cleanup();
                        Application.Exit();
                    }
                    else if (res == DialogResult.No)
                    {
                        this.exit = true;
                        NativeMethods.win_sparkle_cleanup();
                        Application.Exit();
                    }
                }
                else
                {
                    this.exit = true;
                    NativeMethods.win_sparkle_cleanup();
                    Application.Exit();
                }
            }
        }

        private void mnuFichierNouveau_Click(object sender, EventArgs e)
        {
            this.creeNouveau();
        }
        /// <summary>
        /// Starts an empty project, offering to save first when points are loaded. The lists are
        /// emptied and traitement is reset. premierEnregistrement is set again, so the next save
        /// asks for a file name. Finally nouveau(true) resets the form.
        /// </summary>
        private void creeNouveau()
        {
            if (pointsDisponibles.Count > 0)
            {
                DialogResult res = MessageBox.Show("Souhaitez-vous enregistrer les modifications apportées à " + traitement.getTitreCartouche() + " ?", "Nouveau", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // Same rule as on quit: a cancelled first save leaves premierEnregistrement
                    // true, and the current project is kept.
                    this.enregistrer();
                    // Enregistrement annulé : le projet reste
                    if (this.premierEnregistrement)
                    {
                        return;
                    }
                    // The form's point list and the list box are emptied before the model is
                    // reset, so they cannot show names from the old project.
                    pointsDisponibles.Clear();
                    chkPointsDisponibles.Items.Clear();
                    traitement.nouveauProjet();
                    this.premierEnregistrement = true;
                    this.nouveau(true);
                }
                else if (res == DialogResult.No)
                {
                    pointsDisponibles.Clear();
                    chkPointsDisponibles.Items.Clear();
                    traitement.nouveauProjet();
                    this.premierEnregistrement = true;
                    this.nouveau(true);
                }
            }
            else
            {
                // With no points loaded there is nothing to clear in the lists, so only the model
                // and the form are reset.
                traitement.nouveauProjet();
                this.premierEnregistrement = true;
                this.nouveau(true);
            }
        }
        #endregion
        #region Modifications des données
        //Suppression
        private void dgdvwDonnees_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right click, each selected row is stored in ligneAsupprimer and a delete menu
            // is shown at the mouse position. supprimerLigne_Click later reads that stored row.
            if (e.Button.Equals(MouseButtons.Right))
            {
                foreach (DataGridViewRow row in dgdvwDonnees.SelectedRows)
                {
                    this.ligneAsupprimer = row;

                    ContextMenu mnu = new ContextMenu();

                    mnu.MenuItems.Add("Supprimer la ligne de mesure sélectionnée", new EventHandler(supprimerLigne_Click));

                    mnu.Show(dgdvwDonnees, new Point(e.X, e.Y));
                }
            }
        }
        /// <summary>
        /// Deletes one measurement value, identified by the row's point name in column 1 and its
        /// identifier in the Tag. Column 3, the time, is used only for the confirmation text. If
        /// this leaves the point with no values, or removes the point entirely, its name is dropped
        /// from both point lists before the list and grid are refreshed.
        /// </summary>
        private void supprimerLigne_Click(object sender, EventArgs e)
        {
            // Vides pour la dernière ligne (ajout de données), signalée plus bas
            string tmpPoint = Convert.ToString(this.ligneAsupprimer.Cells[1].Value);
            string pDonneesTmp = Convert.ToString(ligneAsupprimer.Cells[3].Value);

            if (MessageBox.Show("La ligne suivante va être supprimée définitivement :\n\nPoint de mesure : " + tmpPoint + "   /   Temps : " + pDonneesTmp +
                "\n\nContinuer ?", "Confirmer la suppression", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    // The grid's new-data row has no Tag, so Tag.ToString throws
                    // NullReferenceException here. The last catch turns this into a message, and
                    // nothing is deleted.
                    traitement.SupprimeValeur(tmpPoint, this.ligneAsupprimer.Tag.ToString());
                    // The point may still exist with zero values, or it may no longer exist at
                    // all. The name leaves both lists in either case.
                    if (traitement.Donnees.Ensemble.Points.ContainsKey(tmpPoint))
                    {
                        if (traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs.Count == 0)
                        {
                            pointsSelectionnes.Remove(tmpPoint);
                            pointsDisponibles.Remove(tmpPoint);
                        }
                    }
                    else
                    {
                        pointsSelectionnes.Remove(tmpPoint);
                        pointsDisponibles.Remove(tmpPoint);
                    }
                    // The checked state of the list is updated before the grid is refilled, so the
                    // grid is rebuilt with the new point lists.
                    this.UpdateListChecked();
                    this.RemplirDataGridView();
                }

                catch (InvalidCastException exc)
                {
                    Console.WriteLine("La méthode supprimerLigne_Click a généré : " + exc);
                }
                catch (FormatException exc)
                {
                    Console.WriteLine("La méthode supprimerLigne_Click a généré : " + exc);
                }
                catch (NullReferenceException)
                {
                    MessageBox.Show("La dernière ligne sert à ajouter des données, elle ne peut pas être supprimée.");
                }
            }
        }

        //Mise à jours du datagridview
        private void dgdvwDonnees_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Before a cell is edited, stores the row's current point name (column 1) in pOldNom,
            // or an empty string for a row with no name. The name-change case of
            // dgdvwDonnees_CellValueChanged compares against it and uses it as the old name.
            if (dgdvwDonnees.Rows[e.RowIndex].Cells[1].Value == null)
            {
                this.pOldNom = "";
            }
            else { this.pOldNom = dgdvwDonnees.Rows[e.RowIndex].Cells[1].Value.ToString(); }
        }
        /// <summary>
        /// Writes a user edit from the grid into the model. A row with no Tag is a new row: its
        /// cells create a new value, and the returned identifier goes into the Tag. A row with a
        /// Tag updates the one field matching the edited column. Edits made by code are skipped
        /// through the two flags.
        /// </summary>
        private void dgdvwDonnees_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // automaticModifications is set while code changes cells itself, so those changes are
            // not written back into the model.
            if (automaticModifications)
            {
                return;
            }
            try
            {
                // While remplissageData is true, the grid is being filled from the data, and the
                // change is ignored in the same way.
                if (!remplissageData)
                {
                    string tmpPoint = "";
                    // A row with no point name is given the name "Empty", both in the cell and for
                    // the rest of this method.
                    if (dgdvwDonnees.Rows[e.RowIndex].Cells[1].Value == null)
                    {
                        tmpPoint = "Empty";
                        dgdvwDonnees.Rows[e.RowIndex].Cells[1].Value = tmpPoint;
                    }
                    else
                    {
                        tmpPoint = dgdvwDonnees.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    // La cellule a-t-elle été modifiée ou s'agit il d'un ajout de ligne en fin de grid ?
                    DataGridViewRow ligneGridTmp = dgdvwDonnees.Rows[e.RowIndex];
                    object value = dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    string idTmp = (string)ligneGridTmp.Tag;
                    // A null Tag means the row has not yet been stored in the model, which happens
                    // for the new row at the end of the grid.
                    if (idTmp == null)
                    {
                        #region pour ajout
                        // Ajout de ligne
                        bool isActive = Convert.ToBoolean(dgdvwDonnees.Rows[e.RowIndex].Cells[0].Value);
                        // Column layout used throughout this handler: 0 active, 1 point name, 2
                        // date, 3 elapsed time, 4 altitude, 5 displacement. Empty cells are
                        // converted to false, zero, or the minimum DateTime.
                        string pTmp = Convert.ToString(dgdvwDonnees.Rows[e.RowIndex].Cells[1].Value);
                        DateTime pDonnTmp = Convert.ToDateTime(dgdvwDonnees.Rows[e.RowIndex].Cells[2].Value);
                        double pZ = Convert.ToDouble(dgdvwDonnees.Rows[e.RowIndex].Cells[4].Value);
                        double pDepl = Convert.ToDouble(dgdvwDonnees.Rows[e.RowIndex].Cells[5].Value);

                        // The value is always added as active, whatever column 0 holds. The
                        // returned identifier is stored in the Tag, so later edits of this row go
                        // through the update branch below.
                        idTmp = traitement.AjouterValeur(true, pTmp, pDonnTmp, pZ, pDepl);
                        dgdvwDonnees.Rows[e.RowIndex].Tag = idTmp;
                        // Par temps écoulé, le temps est celui de la ligne (dans l'unité choisie), gardé en jours
                        if (Options.typeTemps == Options.type_temps.ParTemps)
                        {
                            // The cell value is divided by ConversionTempsInUnit(1). For example,
                            // with a factor of 7, a grid entry of 14 is stored as 2.
                            traitement.Donnees.Ensemble.Points[pTmp].Valeurs[idTmp].Temps = Convert.ToDouble(dgdvwDonnees.Rows[e.RowIndex].Cells[3].Value) / TraitementOptions.ConversionTempsInUnit(1);
                        }

                        // A point that is new to the project is added to the available list and to
                        // the selected list, so it appears checked.
                        if (!pointsDisponibles.Contains(pTmp))
                        {
                            pointsDisponibles.Add(pTmp);
                        }

                        if (!pointsSelectionnes.Contains(pTmp))
                        {
                            pointsSelectionnes.Add(pTmp);
                        }
                        this.UpdateListChecked();
                        #endregion
                    }
                    else
                    {
                        // Cases 2 to 5 leave the model unchanged when the value is inactive. Only
                        // column 0 can change an inactive value.
                        switch (e.ColumnIndex)
                        {
                            case 0: // is Active
                                traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].IsActive = Convert.ToBoolean(value);
                                break;
                            case 1:
                                // If the name is unchanged, for example when the edit was
                                // cancelled, nothing is moved.
                                if (pOldNom.Equals(tmpPoint))
                                {
                                    break;
                                }
                                else
                                {
                                    // Moves the value with this identifier from the point pOldNom
                                    // to the point tmpPoint. The new name is then added to both
                                    // lists if it is missing.
                                    traitement.ChangePointValeur(tmpPoint, pOldNom, idTmp);
                                    if (!pointsDisponibles.Contains(tmpPoint))
                                    {
                                        pointsDisponibles.Add(tmpPoint);
                                    }
                                    if (!pointsSelectionnes.Contains(tmpPoint))
                                    {
                                        pointsSelectionnes.Add(tmpPoint);

                                    }
                                    // The old point leaves both lists when it no longer exists, or
                                    // when it exists but has no values left after the move.
                                    if (traitement.Donnees.Ensemble.Points.ContainsKey(this.pOldNom))
                                    {
                                        if (traitement.Donnees.Ensemble.Points[this.pOldNom].Valeurs.Count == 0)
                                        {
                                            pointsSelectionnes.Remove(this.pOldNom);
                                            pointsDisponibles.Remove(this.pOldNom);
                                        }
                                    }
                                    else
                                    {
                                        pointsSelectionnes.Remove(this.pOldNom);
                                        pointsDisponibles.Remove(this.pOldNom);
                                    }
                                    this.UpdateListChecked();
                                }
                                break;
                            case 2:
                                if (!traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].IsActive)
                                {
                                    break;
                                }

                                traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].Date = Convert.ToDateTime(value);

                                break;
                            case 3:
                                if (!traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].IsActive)
                                {
                                    break;
                                }
                                // Time in the chosen unit is converted back using the same
                                // division as when a row is added.
                                traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].Temps = Convert.ToDouble(value) / TraitementOptions.ConversionTempsInUnit(1);
                                break;
                            case 4:
                                if (!traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].IsActive)
                                {
                                    break;
                                }
                                traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].Altitude = Convert.ToDouble(value);
                                break;
                            case 5:
                                if (!traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].IsActive)
                                {
                                    break;
                                }
                                // The displacement is converted to metres before it is stored.
                                traitement.Donnees.Ensemble.Points[tmpPoint].Valeurs[idTmp].Deplacement = TraitementOptions.ConversionDeplacementInMetre(Convert.ToDouble(value));
                                break;
                        }
                    }
                    // Runs after every edit that was handled, on both the add branch and the
                    // update branch.
                    RemplirDonneesList();
                }

            }
            catch (NullReferenceException exc)
            {
                Console.WriteLine(exc);
            }
        }
        #endregion
        #region Import de données
        /// <summary>
        /// Importing as new replaces the existing data, so the user must confirm first. Cancel
        /// leaves the project as it is.
        /// </summary>
        private void mnuFichierImporterNouveau_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("L'importation de nouvelles données supprimera les données existantes.\n\nContinuer ?", "Confirmer l'importation de nouvelles données", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.OK)
            {
                importerExcel(false);
            }
        }

        private void mnuFichierImporterAjouter_Click(object sender, EventArgs e)
        {
            // Adds imported data to the existing data, without a confirmation.
            importerExcel(true);
        }
        /// <summary>
        /// ajouter is passed through to the import dialog: true adds to the data, false replaces
        /// it. If the check fails, the error text is shown and the main form is hidden.
        /// </summary>
        private void importerExcel(bool ajouter)
        {
            string strError = "";
            if (CGlobalVar.GeodeplHl.Verify(out strError))
            {
                importerExcelApresVerification(ajouter);
            }
            else
            {
                MessageBox.Show(strError, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Visible = false;
            }
        }

        /// <summary>
        /// Suite d'importerExcel, la licence vérifiée
        /// </summary>
        private void importerExcelApresVerification(bool ajouter)
        {
            {
                // The import dialog does the actual reading. This method only refreshes the form
                // afterwards.
                FormImportExcel f = new FormImportExcel(ajouter);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // La liste des points est refaite sans coche (remplirListBox) : ils sont choisis à nouveau
                    pointsSelectionnes.Clear();
                }
                // The refresh runs whether the dialog returned OK or not. Only the clearing of the
                // point selection depends on OK.
                f.Dispose();
                InitialiserDonneesGrid();
                InitialiserLabelUnit();
                RemplirDataGridView();
                remplirListBox();
                RemplirDataGridView();
                this.tabEnsemble.SelectedTab = tabDonnees;
                // The time step is reset to 1 after every import.
                nudPasTemps.Value = 1;
                // Maximum is set before Value. Setting Value above the current Maximum would make
                // NumericUpDown throw ArgumentOutOfRangeException, while lowering Maximum first
                // clamps a larger Value down to it.
                nudNbPtsAsaoka.Maximum = 3;
                nudNbPtsAsaoka.Value = 3;
            }
        }
        #endregion
        #region critères d'analyse
        private void nudPasTemps_KeyDown(object sender, KeyEventArgs e)
        {
            gereNudDecimaux(sender, e);
        }
        /// <summary>
        /// Turns the numeric keypad's decimal key into a comma in numeric fields. The original key
        /// press is suppressed and a comma is sent to the focused control instead. The method is
        /// public static, so any control's KeyDown handler can call it.
        /// </summary>
        public static void gereNudDecimaux(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Decimal))
            {
                e.SuppressKeyPress = true;
                // SendWait blocks until the comma has been processed, so the typed character
                // arrives before the next key.
                SendKeys.SendWait(",");
            }
        }
        #endregion
        /**
         * Légendes tooltip des courbes de tassement, et sélection des données correspondante dans F1
         */
        #region Courbes
        /* Pour la vitesse / temps */
        private void graVitesseTps_MouseMove(object sender, MouseEventArgs e)
        {
            // On hovering over a data point, resets every series to its normal colour, then
            // colours the hovered point with colorSelecPoints and adds a text box next to it.
            // Moving over anything other than a data point leaves the current highlight in place.
            HitTestResult hitTest = graVitesseTps.HitTest(e.X, e.Y);
            try
            {
                // si on est bien sur un point de mesure
                if (hitTest.ChartElementType == ChartElementType.DataPoint)
                {
                    // Vider les anotations
                    graVitesseTps.Annotations.Clear();

                    // stocker la couleur de la série actuelle
                    Color defaultColor = Color.SkyBlue;

                    // vérifier la couleur des séries
                    foreach (Series serie in graVitesseTps.Series)
                    {
                        // si serie ne contient pas de données
                        if (serie.Points.Count == 0)
                        {
                            // Empty series are skipped, because reading Points[0] on them would
                            // fail.
                            continue;
                        }
                        // Si ce n'est pas le point en surbrillance, stocker la couleur
                        if (!serie.Points[0].Color.Equals(colorSelecPoints))
                        {
                            // The normal colour is taken from the first point unless that point is
                            // the highlighted one, in which case it comes from the second. For
                            // example, with a 3-point series whose first point is highlighted, all
                            // 3 points get the second point's colour. A highlighted series with a
                            // single point keeps the colour from the previous series, or SkyBlue
                            // if it is the first series.
                            defaultColor = serie.Points[0].Color;
                        }
                        else if (serie.Points.Count > 1)
                        {
                            defaultColor = serie.Points[1].Color;
                        }
                        // Réinitialiser les couleurs
                        foreach (DataPoint dataPoint in serie.Points)
                        {
                            dataPoint.Color = defaultColor;
                        }
                    }

                    //Selectionner le point concerné
                    Series sLast = hitTest.Series;
                    // The point index comes from the hit test, so the highlighted point is exactly
                    // the one under the mouse.
                    DataPoint pSelect = sLast.Points[hitTest.PointIndex];
                    // Changer sa couleur
                    pSelect.Color = colorSelecPoints;

                    // Afficher les infos du point
                    RectangleAnnotation rect = new RectangleAnnotation();
                    // The annotation follows the data point, and it is removed again at the next
                    // hover or when the mouse leaves the chart.
                    rect.AnchorDataPoint = pSelect;
                    double y = pSelect.YValues[0];
                    // The X value is shown as the raw chart number. The speed is formatted by
                    // TraitementDonnees.
                    rect.Text = "Repère : " + sLast.Name + "\n" + "Temps : " + pSelect.XValue.ToString() + "\n" + "Vitesse : " + TraitementDonnees.getStringVitesse(y);
                    graVitesseTps.Annotations.Add(rect);
                }
            }
            catch (InvalidOperationException exc)
            {
                Console.WriteLine(exc);
            }
        }
        /* Pour le déplacement / temps */
        private void graDeplTps_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hover logic as graVitesseTps_MouseMove, applied to the displacement chart.
            HitTestResult hitTest = graDeplTps.HitTest(e.X, e.Y);
            try
            {
                // si on est bien sur un point de mesure
                if (hitTest.ChartElementType == ChartElementType.DataPoint)
                {
                    // Vider les anotations
                    graDeplTps.Annotations.Clear();

                    // stocker la couleur de la série actuelle
                    Color defaultColor = Color.SkyBlue;

                    // vérifier la couleur des séries
                    foreach (Series serie in graDeplTps.Series)
                    {
                        // si serie ne contient pas de données
                        if (serie.Points.Count == 0)
                        {
                            continue;
                        }
                        // Si ce n'est pas le point en surbrillance, stocker la couleur
                        if (!serie.Points[0].Color.Equals(colorSelecPoints))
                        {
                            defaultColor = serie.Points[0].Color;
                        }
                        else if (serie.Points.Count > 1)
                        {
                            defaultColor = serie.Points[1].Color;
                        }
                        // Réinitialiser les couleurs
                        foreach (DataPoint dataPoint in serie.Points)
                        {
                            dataPoint.Color = defaultColor;
                        }
                    }

                    //Selectionner le point concerné
                    Series sLast = hitTest.Series;
                    DataPoint pSelect = sLast.Points[hitTest.PointIndex];
                    // Changer sa couleur
                    pSelect.Color = colorSelecPoints;

                    // Afficher les infos du point
                    RectangleAnnotation rect = new RectangleAnnotation();
                    rect.AnchorDataPoint = pSelect;
                    double y = pSelect.YValues[0];
                    // The Y value is formatted by TraitementDonnees.getStringDeplacement instead
                    // of the speed formatter.
                    rect.Text = "Repère : " + sLast.Name + "\n" + "Temps : " + pSelect.XValue.ToString() + "\n" + "Déplacement : " + TraitementDonnees.getStringDeplacement(y);
                    graDeplTps.Annotations.Add(rect);
                }
            }
            catch (InvalidOperationException exc)
            {
                Console.WriteLine(exc);
            }
        }
        /* Actualiser courbes quand on quitte les graphiques*/
        private void graVitesseTps_MouseLeave(object sender, EventArgs e)
        {
            //Retirer la lègende
            graVitesseTps.Annotations.Clear();

            // stocker la couleur de la série actuelle
            Color defaultColor = Color.SkyBlue;
            // vérifier la couleur des séries
            foreach (Series serie in graVitesseTps.Series)
            {
                // si serie contient des données
                if (serie.Points.Count > 0)
                {
                    // Si ce n'est pas le point en surbrillance, stocker la couleur
                    if (!serie.Points[0].Color.Equals(colorSelecPoints))
                    {
                        // When the mouse leaves the speed chart, its annotation is removed and
                        // every series goes back to its normal colour, using the same
                        // first-or-second-point rule as on hover. After this, no point has
                        // colorSelecPoints, so a click finds nothing to select.
                        defaultColor = serie.Points[0].Color;
                    }
                    else if (serie.Points.Count > 1)
                    {
                        defaultColor = serie.Points[1].Color;
                    }
                    // Réinitialiser les couleurs
                    foreach (DataPoint dataPoint in serie.Points)
                    {
                        dataPoint.Color = defaultColor;
                    }
                }
            }
        }
        /// <summary>
        /// Same reset as graVitesseTps_MouseLeave, for the displacement chart.
        /// </summary>
        private void graDeplTps_MouseLeave(object sender, EventArgs e)
        {
            //Retirer la lègende
            graDeplTps.Annotations.Clear();

            // stocker la couleur de la série actuelle
            Color defaultColor = Color.SkyBlue;
            // vérifier la couleur des séries
            foreach (Series serie in graDeplTps.Series)
            {
                // si serie contient des données
                if (serie.Points.Count > 0)
                {
                    // Si ce n'est pas le point en surbrillance, stocker la couleur
                    if (!serie.Points[0].Color.Equals(colorSelecPoints))
                    {
                        defaultColor = serie.Points[0].Color;
                    }
                    else if (serie.Points.Count > 1)
                    {
                        defaultColor = serie.Points[1].Color;
                    }
                    // Réinitialiser les couleurs
                    foreach (DataPoint dataPoint in serie.Points)
                    {
                        dataPoint.Color = defaultColor;
                    }
                }
            }
        }
        /**
         * GestionDes clicks, selection des points dans le grid
         */
        private void graVitesseTps_MouseDown(object sender, MouseEventArgs e)
        {
            // On a click, finds each point still drawn in colorSelecPoints, meaning the one
            // highlighted by the last hover, and selects the grid rows with the same point name
            // and the same date or time. All other rows are deselected. The grid scrolls to show
            // the selection.
            try
            {
                foreach (Series serie in graVitesseTps.Series)
                {
                    foreach (DataPoint dataPoint in serie.Points)
                    {
                        // Si point en surbrillance
                        if (dataPoint.Color.Equals(colorSelecPoints))
                        {
                            // The series name is the point name, and it is compared with column 1
                            // of each row.
                            string repere = serie.Name; // Numéro du point
                            Options.type_temps tmpType = Options.typeTemps; // Test du mode temps
                            double dateTest = dataPoint.XValue; //Date ou temps en string

                            //Parcourir les lignes pour trouver celle avec la date ou les données dispo
                            for (int i = 0; i < this.dgdvwDonnees.Rows.Count - 1; i++)
                            {
                                // The loop stops one row short of Rows.Count, which skips the
                                // grid's new-data row.
                                DataGridViewRow rowTmp = dgdvwDonnees.Rows[i];
                                switch (tmpType)
                                {
                                    // In date mode, the chart's X value is the OLE Automation form
                                    // of the date, so the date in column 2 is converted with
                                    // ToOADate before the exact comparison.
                                    case Options.type_temps.ParDate:
                                        // Si on a la bonne cellule et le bon numéro de point
                                        if ((Convert.ToDateTime(rowTmp.Cells[2].Value)).ToOADate() == dateTest &&
                                            (string)rowTmp.Cells[1].Value == repere)
                                        {
                                            rowTmp.Selected = true;
                                            dgdvwDonnees.FirstDisplayedScrollingRowIndex = this.dgdvwDonnees.SelectedRows[0].Index;
                                        }
                                        else // Sinon on désélectionne la ligne
                                        {
                                            rowTmp.Selected = false;
                                        }
                                        break;
                                    // In every other mode, column 3 is unboxed as a double and
                                    // compared exactly with the X value.
                                    default:
                                        if ((double)rowTmp.Cells[3].Value == dateTest &&
                                             (string)rowTmp.Cells[1].Value == repere)
                                        {
                                            rowTmp.Selected = true;
                                            dgdvwDonnees.FirstDisplayedScrollingRowIndex = this.dgdvwDonnees.SelectedRows[0].Index;
                                        }
                                        else // Sinon on désélectionne la ligne
                                        {
                                            rowTmp.Selected = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException exc)
            {
                Console.WriteLine(exc);
            }
            catch (FormatException exc) // Format du double
            {
                Console.WriteLine(exc);
            }
        }

        /// <summary>
        /// Same row selection as graVitesseTps_MouseDown, driven by the displacement chart's
        /// highlighted point.
        /// </summary>
        private void graDeplTps_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                foreach (Series serie in graDeplTps.Series)
                {
                    foreach (DataPoint dataPoint in serie.Points)
                    {
                        // Si point en surbrillance
                        if (dataPoint.Color.Equals(colorSelecPoints))
                        {
                            string repere = serie.Name; // Numéro du point
                            Options.type_temps tmpType = Options.typeTemps; // Test du mode temps
                            double dateTest = dataPoint.XValue; //Date ou temps en string

                            //Parcourir les lignes pour trouver celle avec la date ou les données dispo
                            for (int i = 0; i < this.dgdvwDonnees.Rows.Count - 1; i++)
                            {
                                DataGridViewRow rowTmp = dgdvwDonnees.Rows[i];
                                switch (tmpType)
                                {
                                    case Options.type_temps.ParDate:
                                        // Si on a la bonne cellule et le bon numéro de point
                                        if ((Convert.ToDateTime(rowTmp.Cells[2].Value)).ToOADate() == dateTest &&
                                            (string)rowTmp.Cells[1].Value == repere)
                                        {
                                            rowTmp.Selected = true;
                                            dgdvwDonnees.FirstDisplayedScrollingRowIndex = this.dgdvwDonnees.SelectedRows[0].Index;
                                        }
                                        else // Sinon on désélectionne la ligne
                                        {
                                            rowTmp.Selected = false;
                                        }
                                        break;
                                    default:
                                        if ((double)rowTmp.Cells[3].Value == dateTest &&
                                             (string)rowTmp.Cells[1].Value == repere)
                                        {
                                            rowTmp.Selected = true;
                                            dgdvwDonnees.FirstDisplayedScrollingRowIndex = this.dgdvwDonnees.SelectedRows[0].Index;
                                        }
                                        else // Sinon on désélectionne la ligne
                                        {
                                            rowTmp.Selected = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException exc)
            {
                Console.WriteLine(exc);
            }
            catch (FormatException exc) // Format du double
            {
                Console.WriteLine(exc);
            }
        }
        #endregion
        #region Projet cartouche fichier

        /// <summary>
        /// After the title-block dialog closes, the window title is rebuilt from the file name and
        /// the title-block title.
        /// </summary>
        private void mnuCartoucheModifier_Click(object sender, EventArgs e)
        {
            FormCartouche fc = new FormCartouche();
            fc.ShowDialog();
            // actualise le titre de la fenêtre
            string[] t = traitement.getFilename().Split('\\');
            // The file name is taken from the path after the last backslash, then cut at its first
            // dot. For example, "dossier\essai.gts" gives "essai".
            t = t[t.Length - 1].Split('.');
            this.Text = "GeoDepl - " + t[0] + " - " + traitement.getTitreCartouche();
        }
        private void mnuFichierEnregistrer_Click(object sender, EventArgs e)
        {
            enregistrer();
        }
        /// <summary>
        /// The first save of a project goes through Save As. premierEnregistrement is cleared only
        /// if that dialog was not cancelled. Later saves write to the file already known to
        /// traitement.
        /// </summary>
        private void enregistrer()
        {

            if (premierEnregistrement)
            {
                DialogResult frmRslt = this.enregistrerSous();
                if (!(frmRslt.Equals(DialogResult.Cancel)))
                {
                    this.premierEnregistrement = false;
                }
            }
            else
            {
                // A wait cursor is shown during the write and restored to the default afterwards.
                this.Cursor = Cursors.WaitCursor;
                //Ajoute les options de DGM à l'instance de l'objet TraitementDonnees qui s'occupera d'enregistrer
                enregistrerOptions();
                // enregistrerOptions must run before this call, so the current control values are
                // part of what is saved.
                traitement.enregistrerProjet(Application.ProductVersion);
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuFichierEnregistrerSous_Click(object sender, EventArgs e)
        {
            enregistrerSous();
        }
        /// <summary>
        /// Returns OK only when a file name was chosen and the project was written. Every other
        /// outcome returns Cancel, and enregistrer relies on this.
        /// </summary>
        private DialogResult enregistrerSous()
        {
            //Ouverture de la boîte de dialogue de sauvegarde de fichier
            SaveFileDialog fseDialog = new SaveFileDialog();
            fseDialog.Filter = "Fichier GeoTassement (*.gts)|*.gts";
            fseDialog.FilterIndex = 2;
            fseDialog.Title = "Enregistrer sous";
            // The proposed file name is the title-block title.
            fseDialog.FileName = traitement.getTitreCartouche();
            DialogResult frmRslt = fseDialog.ShowDialog();

            if (frmRslt == DialogResult.OK && fseDialog.FileName != "")
            {
                this.Cursor = Cursors.WaitCursor;
                //Ajoute les options de DGM à l'instance de l'objet TraitementDonnees qui s'occupera d'enregistrer
                enregistrerOptions();
                traitement.enregistrerProjet(fseDialog.FileName, Application.ProductVersion);
                this.Cursor = Cursors.Default;
                return frmRslt;
            }
            return DialogResult.Cancel;
        }
        /// <summary>
        /// Copies the ten summary options from their check boxes, numeric fields and date pickers
        /// into options. chargerOptions reads the same ten values back into the same controls.
        /// </summary>
        private void enregistrerOptions()
        {
            options.setCheckDateTpsResumeRecordon(chkDeplEstimeRecordon.Checked);
            options.setCheckDateTpsResumeGlobal(chkDeplEstimeGlobal.Checked);
            options.setCheckDegreResumeRecordon(chkConsolidationRecordon.Checked);
            options.setCheckDegreResumeGlobal(this.chkConsolidationGlobal.Checked);
            options.setDegreResumeRecordon((double)this.nudConsolidationRecordon.Value);
            options.setDegreResumeGlobal((double)this.nudConsolidationGlobal.Value);
            options.setTpsResumeRecordon((double)this.nudTpsDeplRecordon.Value);
            options.setTpsResumeGlobal((double)this.nudTpsDeplGlobal.Value);
            options.setDateResumeRecordon(this.dtpDateDeplacementRecordon.Value);
            options.setDateResumeGlobal(this.dtpDateDeplacementGlobal.Value);
        }
        private void mnuFichierOuvrir_Click(object sender, EventArgs e)
        {
            procedureOuverture();
        }
        /// <summary>
        /// Same save prompt as creeNouveau. A cancelled first save aborts the opening, and No opens
        /// without saving.
        /// </summary>
        private void procedureOuverture()
        {
            if (pointsDisponibles.Count > 0)
            {
                DialogResult res = MessageBox.Show("Souhaitez-vous enregistrer les modifications apportées à " + traitement.getTitreCartouche() + " ?", "Ouvrir", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    this.enregistrer();
                    // Enregistrement annulé : le projet reste
                    if (this.premierEnregistrement)
                    {
                        return;
                    }
                    this.ouvrir();
                }
                else if (res == DialogResult.No)
                {
                    this.ouvrir();
                }
            }
            else
            {
                this.ouvrir();
            }
        }
        /// <summary>
        /// After the check passes, the form is reset and premierEnregistrement is cleared before
        /// the file dialog is shown. A cancelled dialog therefore still leaves a reset form,
        /// followed by finOuverture.
        /// </summary>
        private void ouvrir()
        {
            string strError = "";
            if (CGlobalVar.GeodeplHl.Verify(out strError))
            {
                this.tabEnsemble.SelectedTab = tabDonnees;
                // nouveau(false) resets the form before the file is read.
                this.nouveau(false);
                this.premierEnregistrement = false;
                Stream myStream;
                OpenFileDialog fseDialog = new OpenFileDialog();
                fseDialog.Multiselect = false;
                fseDialog.Filter = "Fichier GeoTassement (*.gts)|*.gts";
                fseDialog.FilterIndex = 2;
                fseDialog.RestoreDirectory = true;
                string selectedFile;

                try
                {
                    if (fseDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The stream is opened only to check that the file can be read and is then
                        // closed at once. traitement.ouvrirProjet does the real reading from the
                        // path.
                        if ((myStream = fseDialog.OpenFile()) != null)
                        {
                            selectedFile = fseDialog.FileName;
                            myStream.Close();
                            traitement.ouvrirProjet(selectedFile, Application.ProductVersion);
                        }
                    }
                }
                catch (IOException exc)
                {
                    Console.WriteLine("Cette exception est normale si le fichier est déjà ouvert dans une autre application :\n" + exc + "\nCette exception est normale si le fichier est déjà ouvert dans une autre application !");
                    MessageBox.Show(this, "Impossible de lire le fichier : il est déjà ouvert dans une autre application", "Lecture impossible");
                }
                catch (FormatException exc)
                {
                    Console.WriteLine(exc);
                    MessageBox.Show(this, "Impossible de lire le fichier : il contient un nombre ou une date illisible", "Lecture impossible");
                }

                // finOuverture runs whatever the outcome: after a successful read, after a
                // cancelled dialog, and after either caught exception.
                this.finOuverture();
            }
            else
            {
                MessageBox.Show(strError, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Visible = false;
            }
        }
        /// <summary>
        /// Rebuilds the form from the data that was loaded. Options are loaded first, then the date
        /// filters, the filter mode, the grid, the unit labels, the point list and the window
        /// title.
        /// </summary>
        private void finOuverture()
        {
            chargerOptions();
            // The date filter pickers start at the smallest and largest dates reported by options.
            dtpApres.Value = options.getDateMin();
            dtpAvant.Value = options.getDateMax();
            dtpEntreDebut.Value = options.getDateMin();
            dtpEntreFin.Value = options.getDateMax();
            // Only one filter mode is checked, tested in the order Avant, Apres, Entre. Toutes is
            // the fallback when none of the three is set.
            if (options.isAvantChecked())
            {
                this.btnAvant.Checked = true;
            }
            else if (options.isApresChecked())
            {
                this.btnApres.Checked = true;
            }
            else if (options.isEntreChecked())
            {
                this.btnEntre.Checked = true;
            }
            else
            {
                this.btnToutes.Checked = true;
            }
            // The grid is set up and filled before the point list is rebuilt.
            InitialiserDonneesGrid();
            this.InitialiserLabelUnit();
            RemplirDataGridView();
            remplirListBox();
            // Met à jour le titre du formulaire
            string[] t = traitement.getFilename().Split('\\');
            t = t[t.Length - 1].Split('.');
            this.Text = "GeoDepl - " + t[0] + " - " + traitement.getTitreCartouche();
        }
        /// <summary>
        /// Writes the ten saved summary options back into their controls. A numeric value outside a
        /// NumericUpDown's Minimum and Maximum makes its Value setter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void chargerOptions()
        {
            chkDeplEstimeRecordon.Checked = options.isDateTpsResumeRecordonChecked();
            chkDeplEstimeGlobal.Checked = options.isDateTpsResumeGlobalChecked();
            chkConsolidationRecordon.Checked = options.isDegreResumeRecordonChecked();
            chkConsolidationGlobal.Checked = options.isDegreResumeGlobalChecked();
            // The stored doubles are cast to decimal, which is the type NumericUpDown uses.
            nudConsolidationRecordon.Value = (decimal)options.getDegreResumeRecordon();
            nudConsolidationGlobal.Value = (decimal)options.getDegreResumeGlobal();
            nudTpsDeplRecordon.Value = (decimal)options.getTpsResumeRecordon();
            nudTpsDeplGlobal.Value = (decimal)options.getTpsResumeGlobal();
            dtpDateDeplacementRecordon.Value = options.getDateResumeRecordon();
            dtpDateDeplacementGlobal.Value = options.getDateResumeGlobal();
        }
        #endregion
        #region Boutons ToolStrip
        private void btnNouveau_Click(object sender, EventArgs e)
        {
            this.creeNouveau();
        }
        private void btnOuvrir_Click(object sender, EventArgs e)
        {
            this.procedureOuverture();
        }

        /// <summary>
        /// The toolbar import always adds to the existing data, without the confirmation asked by
        /// the import-as-new menu.
        /// </summary>
        private void btnImporter_Click(object sender, EventArgs e)
        {
            importerExcel(true);
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            this.enregistrer();
        }

        private void btnImprimer_Click(object sender, EventArgs e)
        {
            imprimer();
        }
        #endregion
        #region Conditions attribution à un point de l'historique de la consolidation
        /*Ceci est une partie entre la page Analyse et la Page imprimer*/
        private void chkConsolidationRecordon_CheckedChanged(object sender, EventArgs e)
        {
            // The consolidation degree field is usable only while its check box is ticked, and the
            // summary is recomputed on each change.
            this.nudConsolidationRecordon.Enabled = chkConsolidationRecordon.Checked;
            this.majResumeRecordon();
        }

        private void chkDeplEstimeRecordon_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker, the time field and their panel follow the check box. Unlike the
            // consolidation check box, this one does not call majResumeRecordon.
            this.dtpDateDeplacementRecordon.Enabled = chkDeplEstimeRecordon.Checked;
            this.nudTpsDeplRecordon.Enabled = chkDeplEstimeRecordon.Checked;
            this.panDeplEstimeRecordon.Visible = chkDeplEstimeRecordon.Checked;

        }
        #endregion
    }
}
