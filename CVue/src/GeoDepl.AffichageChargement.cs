/*
 * Routes the main form's control events into the traitement object, then redraws every chart
 * through RefreshCalculGraph. The checkboxes, date pickers and text boxes store display choices
 * and imposed x-axis bounds per point identifier, and most handlers then align the left point
 * combo with the Recordon combo and refresh the Recordon summary. Three shared flags keep handler
 * chains from looping: changementChoixPointEnCours, remplissageDgv and isInterneModif. On load the
 * form checks the licence, resets itself and reads the key details, then opens any project given
 * at startup. It then watermarks the charts for evaluation licences, starts the update check, and
 * builds the data grid and unit labels. After the form first appears, Shown displays the about
 * dialog and the licence end date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CDonnees;
using CMetier;
using ProtectionHLname;

namespace CVue
{
    public partial class GeoDepl : Form
    {
        /// <summary>
        /// Stores the Recordon primary/secondary display choice for the point chosen in the
        /// Recordon combo, but redraws even when no point is selected there.
        /// </summary>
        private void chkAffichRecordonPrimSeconMC_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointRecordon.SelectedValue != null)
            {
                // The point identifier is the combo's SelectedValue turned into a string, the same
                // key that traitement uses for all of its per-point settings.
                traitement.setAffichRecordonPrimaireSecondaireMC(cmbChoixPointRecordon.SelectedValue.ToString(), chkAffichRecordonPrimSeconMC.Checked);
            }
            RefreshCalculGraph();
        }

        private void chkAffichRecordonSecondaireMC_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointRecordon.SelectedValue != null)
            {
                traitement.setAffichRecordonSecondaireMC(cmbChoixPointRecordon.SelectedValue.ToString(), chkAffichRecordonSecondaireMC.Checked);
            }
            RefreshCalculGraph();
            if (cmbChoixPointDepl.SelectedValue != null)
            {
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    // The flag is set only while the index is assigned, so any handler raised by
                    // that assignment that tests it, like this guard, skips another round of
                    // syncing.
                    changementChoixPointEnCours = true;
                    // This copies the position, not the value, so both combos must list the points
                    // in the same order for the left menu to land on the same point.
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                // Runs after the sync so the Recordon summary is rebuilt for the point now
                // selected on both sides.
                majResumeRecordon();
            }
        }

        private void chkAffichValleLix_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointRecordon.SelectedValue != null)
            {
                // Same pattern as the Recordon toggles: the choice is saved under the point
                // identifier before the redraw reads it.
                traitement.setAffichValleLix(cmbChoixPointRecordon.SelectedValue.ToString(), chkAffichValleLix.Checked);
            }
            RefreshCalculGraph();
            if (cmbChoixPointDepl.SelectedValue != null)
            {
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    changementChoixPointEnCours = true;
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                majResumeRecordon();
            }
        }

        private void chkAffichAsaoka_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointRecordon.SelectedValue != null)
            {
                traitement.setAffichAsaoka(cmbChoixPointRecordon.SelectedValue.ToString(), chkAffichAsaoka.Checked);
            }
            RefreshCalculGraph();
            if (cmbChoixPointDepl.SelectedValue != null)
            {
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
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
        /// Toggles imposed abscissa bounds for the point on the left combo, then reloads the bound
        /// controls from traitement.
        /// </summary>
        private void chkImposerAbscisses_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointDepl.SelectedValue != null)
            {
                //La méthode est appelé lors de l'activation d'un checkbox Abscisses impose. box
                string identifiant = cmbChoixPointDepl.SelectedValue.ToString();
                traitement.setImposeXRecordon(identifiant, chkImposerAbscisses.Checked);
                // All four bound controls are enabled together; which pair the user actually sees
                // is decided further down by the time mode.
                dateMinX.Enabled = chkImposerAbscisses.Checked;
                dateMaxX.Enabled = chkImposerAbscisses.Checked;
                txtMinVal.Enabled = chkImposerAbscisses.Checked;
                txtMaxVal.Enabled = chkImposerAbscisses.Checked;
                // Redraws before the bounds are reloaded, so the charts already use the imposed or
                // automatic range that traitement now holds.
                RefreshCalculGraph();
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    changementChoixPointEnCours = true;
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                majResumeRecordon();

                // Mise à jour de l'affichage des dates
                isInterneModif = true;
                // The values come back from traitement after the toggle, so the controls show
                // whatever range it now holds for this point, whether imposed or computed.
                dateMinX.Value = traitement.getDateMinXRecordon(identifiant);
                dateMaxX.Value = traitement.getDateMaxXRecordon(identifiant);
                // getStringValeurAxe formats the numeric bounds for display; the handlers reading
                // these boxes parse them back with double.TryParse.
                txtMinVal.Text = TraitementDonnees.getStringValeurAxe(traitement.getValMinXRecordon(identifiant));
                txtMaxVal.Text = TraitementDonnees.getStringValeurAxe(traitement.getValMaxXRecordon(identifiant));

                // Only one pair is shown: the date pickers when the data is by date, the text
                // boxes when it is by elapsed time.
                dateMinX.Visible = options.isParDate();
                dateMaxX.Visible = options.isParDate();
                txtMinVal.Visible = options.isParTemps();
                txtMaxVal.Visible = options.isParTemps();


                isInterneModif = false;
            }
        }

        private void dateMinX_ValueChanged(object sender, EventArgs e)
        {
            // Each change to the picker immediately becomes the imposed minimum date and triggers
            // a full redraw.
            if (cmbChoixPointDepl.SelectedValue != null && !isInterneModif)
            {
                //La méthode est appelé lors de l'activation d'un checkbox Recordon%Imposeabscisse box
                string identifiant = cmbChoixPointDepl.SelectedValue.ToString();
                traitement.setDateMinXImpose(identifiant, dateMinX.Value);
                RefreshCalculGraph();
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    changementChoixPointEnCours = true;
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                majResumeRecordon();
            }
        }

        private void dateMaxX_ValueChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointDepl.SelectedValue != null && !isInterneModif)
            {
                //La méthode est appelé lors de l'activation d'un checkbox Recordon%Imposeabscisse box
                string identifiant = cmbChoixPointDepl.SelectedValue.ToString();
                // Mirrors dateMinX_ValueChanged for the upper bound; no check is made here that
                // the maximum stays after the minimum.
                traitement.setDateMaxXImpose(identifiant, dateMaxX.Value);
                RefreshCalculGraph();
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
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
        /// Runs on every keystroke, so each partly typed value is parsed and drawn at once.
        /// </summary>
        private void txtMinVal_TextChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointDepl.SelectedValue != null && !isInterneModif)
            {
                //La méthode est appelé lors de l'activation d'un checkbox Recordon%Imposeabscisse box
                string identifiant = cmbChoixPointDepl.SelectedValue.ToString();
                double nouvelleValeur;
                // double.TryParse follows the current culture, so under French settings "1,5"
                // parses and "1.5" does not. Text that fails to parse, such as an empty box or
                // "-", keeps the current imposed minimum, so the call below leaves it unchanged.
                if (!double.TryParse(txtMinVal.Text, out nouvelleValeur))
                {
                    nouvelleValeur = traitement.getValMinXImpose(identifiant);
                }

                traitement.setValMinXImpose(identifiant, nouvelleValeur);
                RefreshCalculGraph();
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    changementChoixPointEnCours = true;
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                majResumeRecordon();
            }

        }

        private void txtMaxVal_TextChanged(object sender, EventArgs e)
        {
            if (cmbChoixPointDepl.SelectedValue != null && !isInterneModif)
            {
                //La méthode est appelé lors de l'activation d'un checkbox Recordon%Imposeabscisse box
                string identifiant = cmbChoixPointDepl.SelectedValue.ToString();
                double nouvelleValeur;
                // Same fallback as the minimum: text that fails to parse, such as "12a", re-stores
                // the current imposed maximum.
                if (!double.TryParse(txtMaxVal.Text, out nouvelleValeur))
                {
                    nouvelleValeur = traitement.getValMaxXImpose(identifiant);
                }

                traitement.setValMaxXImpose(identifiant, nouvelleValeur);
                RefreshCalculGraph();
                //Ces deux lignes ont pour objectif : Le Labelle alhpa, s'il est mis à jour depuis les menus de droite doit aussi mettre à jour le menu de gauche : Cad mettre la bonne origine.
                if (!changementChoixPointEnCours && !remplissageDgv)
                {
                    changementChoixPointEnCours = true;
                    cmbChoixPointDepl.SelectedIndex = cmbChoixPointRecordon.SelectedIndex;
                    changementChoixPointEnCours = false;
                }
                majResumeRecordon();
            }

        }

        private void aProposDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal: the main form waits until the dialog is closed.
            FormAproposDe formApropobox = new FormAproposDe();
            formApropobox.ShowDialog();
        }


        /// <summary>
        /// Writes the unit strings that TraitementOptions returns into the result labels. The
        /// ValleLix A and B coefficients take the inverse-speed unit, and every settlement value
        /// takes the displacement unit.
        /// </summary>
        private void InitialiserLabelUnit()
        {

            String UniteDeplacement = TraitementOptions.UnitDeplacementstr();
            String UniteVitesse = TraitementOptions.UnitVitessestr();
            String UniteInvVitesse = TraitementOptions.UnitInvVitessestr();
            String UniteTemps = TraitementOptions.UnitTempsstr();

            lblValCalculeeAsaokaUnit.Text = UniteDeplacement;
            lblInterDroitesUnit.Text = UniteDeplacement;
            lblAValleLixUnit.Text = UniteInvVitesse;
            lblBValleLixUnit.Text = UniteInvVitesse;
            lblFValleLixUnit.Text = UniteDeplacement;
            lblPValleLixUnit.Text = UniteDeplacement;
            lblSValleLixUnit.Text = UniteDeplacement;
 
        }

        /// <summary>
        /// Cette méthode définit la first grid pour recevoir de des données comme toutes les cellules en float.
        /// </summary>
        private void InitialiserDonneesGrid()
        {
            // Columns are cleared first so a repeated call rebuilds the grid instead of appending
            // to it; the indexes below assume the grid starts empty.
            dgdvwDonnees.Columns.Clear();

            String UniteDeplacement = TraitementOptions.UnitDeplacementstr();
            String UniteVitesse = TraitementOptions.UnitVitessestr();
            String UniteTemps = TraitementOptions.UnitTempsstr();

            //Toutes les colonnes sont en double ou dateTime sauf :
            int f = 0;
            //Indépendamment du fait que les valeurs soient bonnes ou non on interdit le passage du remplissage des données vers la structure grTraite
            remplissageData = true;

            dgdvwDonnees.Columns.Add(new DataGridViewCheckBoxColumn());
            dgdvwDonnees.Columns[f].Name = ColumnNameActive;
            dgdvwDonnees.Columns[f].HeaderText = "Lignes à considérées";
            dgdvwDonnees.Columns[f].ValueType = typeof(bool);
            f++;
            dgdvwDonnees.Columns.Add(new DataGridViewTextBoxColumn());
            dgdvwDonnees.Columns[f].Name = ColumnNameRepere;
            dgdvwDonnees.Columns[f].HeaderText = "Point de repère";
            dgdvwDonnees.Columns[f].ValueType = typeof(string);
            f++;
            dgdvwDonnees.Columns.Add(new DataGridViewTextBoxColumn());
            dgdvwDonnees.Columns[f].Name = ColumnNameDate;
            dgdvwDonnees.Columns[f].HeaderText = "Date de la mesure";
            dgdvwDonnees.Columns[f].ValueType = typeof(DateTime);
            dgdvwDonnees.Columns[f].DefaultCellStyle.Format = "d";
            // The date column is visible only in date mode; otherwise elapsed time is entered
            // directly.
            if (Options.typeTemps == Options.type_temps.ParDate)
            {
                dgdvwDonnees.Columns[f].Visible = true;
            }
            else
            {
                dgdvwDonnees.Columns[f].Visible = false;
            }
            f++;
            dgdvwDonnees.Columns.Add(new DataGridViewTextBoxColumn());
            dgdvwDonnees.Columns[f].Name = ColumnNameTemps;
            dgdvwDonnees.Columns[f].HeaderText = "Temps écoulé\n" + UniteTemps;
            dgdvwDonnees.Columns[f].ValueType = typeof(double);
            dgdvwDonnees.Columns[f].DefaultCellStyle.Format = "G";
            // In date mode the elapsed time is derived from the dates, so the column is read-only
            // and greyed.
            if (Options.typeTemps == Options.type_temps.ParDate)
            {
                dgdvwDonnees.Columns[f].ReadOnly = true;
                dgdvwDonnees.Columns[f].DefaultCellStyle.BackColor = Color.LightGray;
            }
            f++;
            dgdvwDonnees.Columns.Add(new DataGridViewTextBoxColumn());
            dgdvwDonnees.Columns[f].Name = ColumnNameAltitude;
            dgdvwDonnees.Columns[f].HeaderText = "Altitude\n[m]";
            dgdvwDonnees.Columns[f].ValueType = typeof(double);
            dgdvwDonnees.Columns[f].DefaultCellStyle.Format = "F" + options.getNbDecimales();
            if (Options.typeDonnee == Options.type_donnee.altitude)
            {
                dgdvwDonnees.Columns[f].Visible = true;
            }
            else
            {
                dgdvwDonnees.Columns[f].Visible = false;
            }
            f++;
            dgdvwDonnees.Columns.Add(new DataGridViewTextBoxColumn());
            dgdvwDonnees.Columns[f].Name = ColumnNameDeplacement;
            dgdvwDonnees.Columns[f].HeaderText = "Déplacement\n" + UniteDeplacement;
            dgdvwDonnees.Columns[f].ValueType = typeof(double);
            dgdvwDonnees.Columns[f].DefaultCellStyle.Format = "F" + options.getNbDecimales();
            // When altitudes are entered, displacement is derived from them and locked.
            if (Options.typeDonnee == Options.type_donnee.altitude)
            {
                dgdvwDonnees.Columns[f].ReadOnly = true;
                dgdvwDonnees.Columns[f].DefaultCellStyle.BackColor = Color.LightGray;
            }
            f++;
            dgdvwDonnees.Columns.Add(new DataGridViewTextBoxColumn());
            dgdvwDonnees.Columns[f].Name = ColumnNameVitesse;
            dgdvwDonnees.Columns[f].HeaderText = "Vitesse de déplacement\n" + UniteVitesse;
            dgdvwDonnees.Columns[f].ValueType = typeof(double);
            dgdvwDonnees.Columns[f].DefaultCellStyle.Format = "F" + options.getNbDecimales();
            // Speed is always computed, so it is always read-only.
            dgdvwDonnees.Columns[f].ReadOnly = true;
            dgdvwDonnees.Columns[f].DefaultCellStyle.BackColor = Color.LightGray;
            f++;
            remplissageData = false;
        }

        /// <summary>
        /// Shown fires once, after Load has finished. By then Type and DateFin have been filled by
        /// GetKeyAndFeatureInfo.
        /// </summary>
        private void GeoDepl_Shown(object sender, EventArgs e)
        {
            // Mono still raises Shown after GeoDepl_Load has asked the application to exit.
            if (exit)
                return;

            // Afficher la message box pour la durée de la licence ...
            FormAproposDe formApropobox = new FormAproposDe();
            formApropobox.ShowDialog();

            // Only evaluation and user licences get an end-date message; any other licence type
            // sees the about dialog alone.
            if (Type == TYPE_LICENCE.TRIAL_EVAL)
            {
                MessageBox.Show(
                   "La version d'évaluation de GEODEPL prendra fin le " + DateFin + ".\nSi vous souhaitez étendre la période d'évaluation, veuillez contacter Editeur Exemple (logiciels@editeur.example)",
                   "Geodepl",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
            }
            else if (Type == TYPE_LICENCE.TRIAL)
            {
                MessageBox.Show(
                  "La période d'utilisation de GEODEPL prendra fin le  " + DateFin + ".\nSi vous souhaitez augmenter cette période, veuillez contacter Editeur Exemple (logiciels@editeur.example)",
                  "Geodepl",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Asterisk);
            }
        }

        private void GeoDepl_Load(object sender, EventArgs e)
        {
            // Vérification de la licence
            CGlobalVar.GeodeplHl = new ProtectionHLname.ProtectionHL();
            string error;
            // On failure the error is shown, the exit flag is set, an application exit is
            // requested and nothing else is loaded.
            if (CGlobalVar.GeodeplHl.Login(out error) == false)
            {
                MessageBox.Show(error, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                exit = true;
                Application.Exit();
                return;
            }

            // reinitialiser le logiciel
            this.nouveau(false);
            this.Visible = false;

            // Check if usb dongles is plugged
            if (CGlobalVar.GeodeplHl.GetKeyAndFeatureInfo(out keyID, out Type, out DateFin, out error) == false)
            {
                MessageBox.Show(error, "Geodepl", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                exit = true;
                Application.Exit();
            }

            // filenameOpen is non-empty when the program was started with a project file, for
            // example by double-clicking one.
            if (filenameOpen.Length > 0)
            {
                this.Visible = true;

                // Pour l'ouverture du fichier lors du démarage car double clic sur le ficher
                try
                {
                    traitement.ouvrirProjet(this.filenameOpen, Application.ProductVersion);
                    finOuverture();
                    // Cleared because the project already came from a file on disk.
                    premierEnregistrement = false;
                    lblUniteTempsRecordon.Text = options.getUniteTemps();
                }
                catch (FormatException exc)
                {
                    // Fichier illisible : le logiciel démarre sans projet
                    Console.WriteLine(exc);
                    MessageBox.Show(this, "Impossible de lire le fichier : il contient un nombre ou une date illisible", "Lecture impossible");
                }
            }

            if (Type == TYPE_LICENCE.TRIAL_EVAL)
            {
                // Each watermark gets its own font size to suit the control it covers.
                AddLabelEvaluation(graAsaoka, 80f);
                AddLabelEvaluation(graZoomAsaoka, 45f);
                AddLabelEvaluation(graRecordon, 80f);
                AddLabelEvaluation(graVitessefTps, 65f);
                AddLabelEvaluation(graAltfTpsEtDeplfTps, 65f);
                AddLabelEvaluation(graValleLix, 65f);
                AddLabelEvaluation(gra2ValleLix, 65f);
                AddLabelEvaluation(graAlpha, 65f);
                AddLabelEvaluation(graAlphaTous, 65f);
                AddLabelEvaluation(dgdvwResumeRecordon, 90f);
                AddLabelEvaluation(dgdvwResumeGlobal, 100f);
            }

            //Auto update via winSparkle
            NativeMethods.win_sparkle_cleanup();
            NativeMethods.win_sparkle_set_appcast_url("https://www.editeur.example/files/gdl/GEODEPL%202015.xml");
            NativeMethods.win_sparkle_init();
            NativeMethods.win_sparkle_check_update_without_ui();


            //Affichage dans les dataGridview
            InitialiserDonneesGrid();
            InitialiserLabelUnit();
        }

        /// <summary>
        /// Covers the parent's client area with an DraneMex child, sized once from the current
        /// ClientSize, that shows a rotated, semi-transparent "EVALUATION".
        /// </summary>
        private void AddLabelEvaluation(Control ParentControl, float fontsize)
        {
            DraneMex labEvaluation = new DraneMex();
            labEvaluation.Top = 0;
            labEvaluation.Left = 0;
            labEvaluation.Width = ParentControl.ClientSize.Width;
            labEvaluation.Height = ParentControl.ClientSize.Height;
            labEvaluation.TextAlign = ContentAlignment.MiddleCenter;
            labEvaluation.BackColor = Color.Transparent;

            // The angle of the client area's diagonal, in degrees. For example, a 400×300 area
            // gives atan2(300, 400) ≈ 36.87°, so the text runs corner to corner.
            double angle = Math.Atan2(labEvaluation.Height, labEvaluation.Width) * 180 / Math.PI; ;
            labEvaluation.Rotation = (float)angle;

            labEvaluation.Text = "EVALUATION";
            labEvaluation.Font = new Font("Microsoft Sans Serif", fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // Setting Parent adds the overlay to the control's child collection, which places it
            // on top of the control's surface.
            labEvaluation.Parent = ParentControl;
            // Alpha 100 out of 255 keeps the text faint enough for the chart or grid to show
            // through.
            labEvaluation.ForeColor = Color.FromArgb(100, 180, 180, 255);
        }

        void dgdvwResumeGlobal_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces a full repaint on each scroll instead of repainting only the newly exposed
            // rows.
            dgdvwResumeGlobal.Refresh();
        }

        void dgdvwResumeRecordon_Scroll(object sender, ScrollEventArgs e)
        {
            dgdvwResumeRecordon.Refresh();
        }

        /// <summary>
        /// dessineGraphiques draws all nine charts for the left-selected point. Through out
        /// parameters it also fills the fields valInterAsaoka, tpsFiabilite, tFinRecordon and
        /// dXYptsDegreRecordon, which keep the latest results for the rest of the form.
        /// </summary>
        private void RefreshCalculGraph()
        {
            // appel début dessin
            double valCalculeeAsaoka;
            bool b;
            if (cmbChoixPointDepl.SelectedValue != null)
            {
                this.dessineGraphiques(this.cmbChoixPointDepl.SelectedValue.ToString(),
                  graVitessefTps,
                  graAltfTpsEtDeplfTps,
                  graAsaoka,
                  graZoomAsaoka,
                  graRecordon,
                  graValleLix,
                  gra2ValleLix,
                  graAlpha,
                  graAlphaTous,
                  out valInterAsaoka,
                  out b,
                  out valCalculeeAsaoka,
                  out tpsFiabilite,
                  out tFinRecordon,
                  out dXYptsDegreRecordon);
                
                // b is false when the Asaoka line never meets the first bisector, so it has no
                // intersection value.
                if (b == false)
                {
                    MessageBox.Show("La droite d'Asaoka et la première bissectrice ne se croiseront jamais !");
                    txtInterDroites.Text = " - ";
                }
                else
                {
                    txtInterDroites.Text = valInterAsaoka.ToString();
                }
                // Both results arrive in the internal displacement unit and are converted to the
                // display unit before they are formatted with the configured number of decimals.
                double ConvDeplacementA = TraitementOptions.ConversionDeplacementInUnit(valCalculeeAsaoka);
                double ConvDroitesTemp = TraitementOptions.ConversionDeplacementInUnit(valInterAsaoka);
                txtValCalculeeAsaoka.Text = ConvDeplacementA.ToString("F" + options.getNbDecimales());
                if (b)
                    txtInterDroites.Text = ConvDroitesTemp.ToString("F" + options.getNbDecimales());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; they are disposed only on an
            // explicit dispose, not from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
