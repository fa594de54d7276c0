/*
 * Shows, for each measurement point, which of four charts to print, and sends the choices back.
 * The grid is bound to the DataTable that GeoDepl.traitement.recupereDataTableImpression returns,
 * and every handler reaches cells by the column-name constants of CMetier.TraitementDonnees, so
 * that table must carry columns with those names. Valider copies the grid into a new table and
 * hands it to majDonneesApresModifOptionsImpression; Annuler disposes the form without that call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CVue
{
    public partial class FormOptionsImpression : Form
    {
        public FormOptionsImpression()
        {
            InitializeComponent();

            // The grid's rows and columns come from this table, one row per point.
            dgdvwOptionsImpression.DataSource = GeoDepl.traitement.recupereDataTableImpression();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Disposing here skips majDonneesApresModifOptionsImpression, so the choices are not
            // sent back.
            // Closed before being disposed: under Mono, a dialog disposed while shown leaves the
            // window that opened it disabled.
            Close();
            Dispose();
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            // The new table mirrors the five expected columns: the point name as a string and one
            // bool per chart, in the order name, Asaoka, Recordon, ValleLix, alpha.
            DataTable monTableAMajPourDgdvw = new DataTable("Options d'impression");
            DataColumn nomPt = new DataColumn(CMetier.TraitementDonnees.nomColonneNomPointImpression, typeof(string));
            DataColumn asaoka = new DataColumn(CMetier.TraitementDonnees.nomColonneAsaokaImpression, typeof(bool));
            DataColumn recordon = new DataColumn(CMetier.TraitementDonnees.nomColonneRecordonImpression, typeof(bool));
            DataColumn valleLix = new DataColumn(CMetier.TraitementDonnees.nomColonneValleLixImpression, typeof(bool));
            DataColumn alpha = new DataColumn(CMetier.TraitementDonnees.nomColonneAlphaImpression, typeof(bool));

            monTableAMajPourDgdvw.Columns.Add(nomPt);
            monTableAMajPourDgdvw.Columns.Add(asaoka);
            monTableAMajPourDgdvw.Columns.Add(recordon);
            monTableAMajPourDgdvw.Columns.Add(valleLix);
            monTableAMajPourDgdvw.Columns.Add(alpha);

            // AllowUserToAddRows is false in the designer, so Rows holds no empty new-row entry
            // and each row copied is a real point; with three points, the table passed on holds
            // three rows in the grid's row order.
            foreach (DataGridViewRow ligne in dgdvwOptionsImpression.Rows)
            {
                DataRow maLigneAAjouter = monTableAMajPourDgdvw.NewRow();
                maLigneAAjouter[CMetier.TraitementDonnees.nomColonneNomPointImpression] = ligne.Cells[CMetier.TraitementDonnees.nomColonneNomPointImpression].Value;
                maLigneAAjouter[CMetier.TraitementDonnees.nomColonneAsaokaImpression] = ligne.Cells[CMetier.TraitementDonnees.nomColonneAsaokaImpression].Value;
                maLigneAAjouter[CMetier.TraitementDonnees.nomColonneRecordonImpression] = ligne.Cells[CMetier.TraitementDonnees.nomColonneRecordonImpression].Value;
                maLigneAAjouter[CMetier.TraitementDonnees.nomColonneValleLixImpression] = ligne.Cells[CMetier.TraitementDonnees.nomColonneValleLixImpression].Value;
                maLigneAAjouter[CMetier.TraitementDonnees.nomColonneAlphaImpression] = ligne.Cells[CMetier.TraitementDonnees.nomColonneAlphaImpression].Value;

                monTableAMajPourDgdvw.Rows.Add(maLigneAAjouter);
            }

            // The update receives a separate table built from the grid's current cell values, not
            // the bound source itself.
            GeoDepl.traitement.majDonneesApresModifOptionsImpression(monTableAMajPourDgdvw);

            Close();
            Dispose();
        }

        private void btnReinitialisation_Click(object sender, EventArgs e)
        {
            // Réinitialiser ticks every chart for every point, giving the same result as Tout
            // cocher.
            foreach (DataGridViewRow ligne in dgdvwOptionsImpression.Rows)
            {
                ligne.Cells[CMetier.TraitementDonnees.nomColonneAsaokaImpression].Value = true;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneRecordonImpression].Value = true;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneValleLixImpression].Value = true;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneAlphaImpression].Value = true;
            }
        }

        private void btnToutCocher_Click(object sender, EventArgs e)
        {
            // Sets all four chart cells to true on each row; with no rows nothing changes.
            foreach (DataGridViewRow ligne in dgdvwOptionsImpression.Rows)
            {
                ligne.Cells[CMetier.TraitementDonnees.nomColonneAsaokaImpression].Value = true;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneRecordonImpression].Value = true;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneValleLixImpression].Value = true;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneAlphaImpression].Value = true;
            }
        }

        private void btnToutDecocher_Click(object sender, EventArgs e)
        {
            // Clears all four chart cells on each row, leaving the point names as they were.
            foreach (DataGridViewRow ligne in dgdvwOptionsImpression.Rows)
            {
                ligne.Cells[CMetier.TraitementDonnees.nomColonneAsaokaImpression].Value = false;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneRecordonImpression].Value = false;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneValleLixImpression].Value = false;
                ligne.Cells[CMetier.TraitementDonnees.nomColonneAlphaImpression].Value = false;
            }
        }
    }

}
