/*
 * Handles the point choice lists, the "select all" and "select none" buttons, the embankment menus
 * and the date-axis scale of the charts. The displacement point list is the master list: when its
 * selection changes, the same index is copied to the four other point lists and the panel controls
 * are reloaded from the per-point settings that `traitement` keeps. The flags
 * `majGraphiquesEnCours`, `remplissageDgv` and `changementChoixPointEnCours` are shared with the
 * grid-filling code in the other part of `GeoDepl`. They decide whether a selection change is
 * handled at all and whether it is passed on to the other lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CMetier;
using CFormatDonnees;

namespace CVue
{
    public partial class GeoDepl : Form
    {
        /// <summary>
        /// Does nothing while `majGraphiquesEnCours` is raised, so a selection change caused by a
        /// chart refresh does not start another refresh. A null selection resets the panel to
        /// defaults. A real point loads that point's Asaoka count, Valle-Lix parameters, display
        /// switches and Recordon axis bounds, and then redraws the charts and both summaries.
        /// </summary>
        private void cmbChoixPointDepl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!majGraphiquesEnCours)
            {
                this.Cursor = Cursors.WaitCursor;
                // While the grid is being filled, each point list gets its own data source, so the
                // index is copied to the other lists only when a user changes the selection.
                if (!remplissageDgv)
                {
                    changementChoixPointEnCours = true;

                    cmbChoixPointAsaoka.SelectedIndex = cmbChoixPointDepl.SelectedIndex;
                    cmbChoixPointRecordon.SelectedIndex = cmbChoixPointDepl.SelectedIndex;
                    cmbChoixPointValleLix.SelectedIndex = cmbChoixPointDepl.SelectedIndex;
                    cmbChoixPointAlpha.SelectedIndex = cmbChoixPointDepl.SelectedIndex;

                    changementChoixPointEnCours = false;
                }

                // Clearing the data source during a grid fill reaches this branch with a null
                // value, which puts every display switch back to checked and t0 back to 0.
                if (cmbChoixPointDepl.SelectedValue == null)
                {
                    majGraphiques();
                    majVisibiliteGraphiques();

                    chkConsolidationRecordon.Enabled = false;
                    chkDeplEstimeRecordon.Enabled = false;
                    grpConsolidationRecordon.Enabled = false;
                    grpDeplEstimeRecordon.Enabled = false;
                    panDeplEstimeRecordon.Visible = false;
                    nudPasTemps.Value = 1;
                    lblPointConsidere.Text = "Point de repère considéré : ";
                    chkAffichValleLix.Checked = true;
                    chkAffichAsaoka.Checked = true;
                    chkAffichRecordonCOZ.Checked = true;
                    chkAffichRecordonMC.Checked = true;
                    chkAffichRecordonPrimSeconMC.Checked = true;
                    chkAffichRecordonSecondaireMC.Checked = true;
                    chkAffichFinRecordon.Checked = true;
                    txtt0.Text = (0.0).ToString();
                }
                else
                {
                    changementChoixPointEnCours = true;

                    string point = cmbChoixPointDepl.SelectedValue.ToString();
                    int nbValsAsaoka = traitement.getNbValsAsaoka(point);
                    int nbmesures = traitement.getNbValsActives(point);
                    // The number of Asaoka points is capped at one less than the number of active
                    // measures. For example, with 10 active measures and 12 stored, the maximum
                    // becomes 9 and the control shows 9.
                    nudNbPtsAsaoka.Maximum = nbmesures - 1;
                    nudNbPtsAsaoka.Value = Math.Min(nbValsAsaoka, nudNbPtsAsaoka.Maximum);
                    traitement.setNbValsAsaoka(point, nbValsAsaoka);

                    if (nudNbPtsAsaoka.Value > nudNbPtsAsaoka.Maximum)
                    {
                        nudNbPtsAsaoka.Maximum = nudNbPtsAsaoka.Maximum;
                        nudNbPtsAsaoka.Value = nudNbPtsAsaoka.Maximum;
                        traitement.setNbValsAsaoka(point, (int)nudNbPtsAsaoka.Value);
                    }

                    // The Valle-Lix values are read as doubles and cast to decimal, because the
                    // numeric controls hold decimals.
                    nudT0ValleLix.Value = (decimal)traitement.getT0ValleLix(point);
                    nudPropTassPrim.Value = (decimal)traitement.getPropTassPrimValleLix(point);
                    majVisibiliteGraphiques();

                    chkConsolidationRecordon.Enabled = true;
                    chkDeplEstimeRecordon.Enabled = true;
                    grpConsolidationRecordon.Enabled = true;
                    grpDeplEstimeRecordon.Enabled = true;
                    panDeplEstimeRecordon.Visible = chkDeplEstimeRecordon.Checked;
                    chkAffichValleLix.Checked = traitement.getAffichValleLix(point);
                    chkAffichAsaoka.Checked = traitement.getAffichAsaoka(point);
                    chkAffichRecordonCOZ.Checked = traitement.getAffichRecordonCOZ(point);
                    chkAffichRecordonMC.Checked = traitement.getAffichRecordonPrimaireMC(point);
                    chkAffichRecordonPrimSeconMC.Checked = traitement.getAffichRecordonPrimaireSecondaireMC(point);
                    chkAffichRecordonSecondaireMC.Checked = traitement.getAffichRecordonSecondaireMC(point);
                    chkAffichFinRecordon.Checked = traitement.getAffichFinRecordon(point);
                    chkImposerAbscisses.Checked = traitement.getImposeAbscissesRecordon(point);
                    dateMaxX.Value = traitement.getDateMaxXRecordon(point);
                    dateMinX.Value = traitement.getDateMinXRecordon(point);
                    txtMinVal.Text = TraitementDonnees.getStringValeurAxe(traitement.getValMinXRecordon(point));
                    txtMaxVal.Text = TraitementDonnees.getStringValeurAxe(traitement.getValMaxXRecordon(point));

                    // Only one pair of bound controls is visible: the date pickers when the axis
                    // is by date, the text boxes when it is by time. Both pairs are editable only
                    // while "impose abscissas" is checked.
                    dateMinX.Visible = options.isParDate();
                    dateMaxX.Visible = options.isParDate();
                    txtMinVal.Visible = options.isParTemps();
                    txtMaxVal.Visible = options.isParTemps();

                    dateMinX.Enabled = chkImposerAbscisses.Checked;
                    dateMaxX.Enabled = chkImposerAbscisses.Checked;
                    txtMinVal.Enabled = chkImposerAbscisses.Checked;
                    txtMaxVal.Enabled = chkImposerAbscisses.Checked;

                    txtt0.Text = (0.0).ToString();
                    // The flag is lowered before the redraw so that the refresh below runs as a
                    // normal update.
                    changementChoixPointEnCours = false;

                    majGraphiques();
                    majResumeGlobal();
                    majResumeRecordon();

                }



                this.Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Turns off `gereEvenementCheckedListBox` while every box is checked, so
        /// `chkPointsDisponibles_ItemCheck` does not add each point a second time or refill the
        /// grid once per item. Recordon is computed for each point, and the grid is refilled only
        /// once, at the end.
        /// </summary>
        private void btnToutSelectionner_Click(object sender, EventArgs e)
        {
            reinitialiseListBox();
            gereEvenementCheckedListBox = false;
            foreach (string point in pointsDisponibles)
            {
                pointsSelectionnes.Add(point);
                traitement.Recordon(point);
            }
            for (int i = 0; i < chkPointsDisponibles.Items.Count; i++)
            {
                chkPointsDisponibles.SetItemCheckState(i, CheckState.Checked);
            }
            gereEvenementCheckedListBox = true;
            RemplirDataGridView();
        }



        private void btnToutDeselectionner_Click(object sender, EventArgs e)
        {
            reinitialiseListBox();
            RemplirDataGridView();
        }


        /// <summary>
        /// Opens the embankment dialog in creation mode (`true`) and updates the embankment display
        /// after it closes.
        /// </summary>
        private void mnuOptionsRemblaiCreer_Click(object sender, EventArgs e)
        {
            FormRemblai form = new FormRemblai(true);
            form.ShowDialog();
            form.Dispose();
            majRemblai();
        }

        private void mnuOptionsRemblaiAfficherModifier_Click(object sender, EventArgs e)
        {
            FormRemblai form = new FormRemblai(false);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// After confirmation, the embankment is deleted through its fixed point name "Remblai",
        /// together with its measures.
        /// </summary>
        private void mnuOptionsRemblaiSupprimer_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Le remblai et toutes les mesures qui lui sont associées vont être supprimés définitivement.\n\nContinuer ?",
                "Confirmer la suppression", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                traitement.supprimePoint("Remblai");
                majRemblai();
            }
        }

        private void btnRemblai_Click(object sender, EventArgs e)
        {
            // The dialog opens in creation mode when no embankment exists yet, and in edit mode
            // otherwise.
            FormRemblai form = new FormRemblai(!traitement.isRemblai());
            form.ShowDialog();
            form.Dispose();
            majRemblai();
        }

        /// <summary>
        /// Turns the stored unit "annees" into its accented display form for the t0 label, then
        /// recomputes the charts.
        /// </summary>
        private void majGraphiques()
        {
            string unite = options.getUniteTemps();
            if (unite.Equals("annees"))
                unite = "années";
            lblT0ValleLix.Text = "t0 (en " + unite + ") :";
            RefreshCalculGraph();
        }


        /// <summary>
        /// Picks a tick unit from the span so that there are about 17 labels at most: fewer than 17
        /// days gives daily ticks, fewer than 119 days (17 weeks) weekly ticks, and fewer than
        /// 518.5 days (about 17 months) monthly ticks. Beyond that the ticks are in years, with a
        /// step of rounded(days / 365.25 / 17) + 1. For example, 2000 days gives 0.32, which rounds
        /// to 0, so the step is 1 year. 7000 days gives 1.13, which rounds to 1, so the step is 2
        /// years.
        /// </summary>
        private void getEchelleAdapteeDates(DateTime dateMin, DateTime dateMax, out System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType Interval, out int nInter)
        {
            TimeSpan diff = dateMax - dateMin;
            if (diff.Days < 17)
            {
                Interval = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                nInter = 1;
            }
            else if (diff.Days < 119)
            {
                Interval = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Weeks;
                nInter = 1;
            }
            else if (diff.Days < 518.5)
            {
                Interval = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Months;
                nInter = 1;
            }
            else
            {
                Interval = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Years;
                nInter = Convert.ToInt32(diff.Days / 365.25 / 17) + 1;
            }
        }

        /// <summary>
        /// Uses the earliest and latest dates of the named point as the span.
        /// </summary>
        private void getEchelleAdapteeDates(String nomPoint, out System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType Interval, out int nInter)
        {
            CFormatDonnees.Point pt = traitement.Donnees.Ensemble.Points[nomPoint];
            getEchelleAdapteeDates(pt.getDateMin(), pt.getDateMax(), out Interval, out nInter);
        }
    }
}
