/*
 * Edits, for each reference point, whether the compressible layer is considered and its thickness,
 * in a grid bound to a table from GeoDepl.traitement. When a thickness cell is edited, its text
 * has "." turned into "," and is parsed; when a row loses focus, every row is reshaded and the
 * option panel is switched through gereActivationLignes. The apply and disable buttons rewrite
 * every row, then send Tab keystrokes so focus leaves the grid and it commits and revalidates.
 * Valider copies the grid into a new table and hands it back before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using CMetier;

namespace CVue
{
    public partial class CoucheCompressible : Form
    {
        #region constructeur - destructeur

        public CoucheCompressible()
        {
            InitializeComponent();
            // Mono's grid never raises RowValidated; there a row's edit is committed before the row
            // is left, so the rows are reshaded then.
            if (Type.GetType("Mono.Runtime") != null)
            {
                dgdvwCouche.RowLeave += new DataGridViewCellEventHandler(dgdvwCouche_RowValidated);
            }

            // The stored state sets the option controls first, but gereActivationLignes below can
            // override it from the grid contents.
            if (GeoDepl.traitement.isCoucheRenseignee())
            {
                activerOption();
            }
            else
            {
                desactiverOption();
            }

            dgdvwCouche.DataSource = GeoDepl.traitement.recupereDataTableCouche();

            // Must follow the binding, because it reads each row's active flag and thickness.
            gereActivationLignes();

            // Queues an Enter keystroke for whichever control has focus once the form is
            // processing input.
            SendKeys.Send("{Enter}");
        }

        #endregion

        #region methodes evenementielles

        private void btnDesactiverOption_Click(object sender, EventArgs e)
        {
            desactiverOption();

            // Every row ends unchecked with thickness "0", so gereActivationLignes will shade them
            // all light grey and keep the option off.
            foreach (DataGridViewRow ligne in dgdvwCouche.Rows)
            {
                ligne.Cells[TraitementDonnees.nomColonneValeurActiveCouche].Value = false;
                ligne.Cells[TraitementDonnees.nomColonneEpaisseurCouche].Value = "0";
            }

            // The keystrokes move focus away from the edited cell, so the grid commits the new
            // values and raises RowValidated, which reshades the rows.
            SendKeys.Send("{TAB}"); //bug magouille : nécessaire pour actualiser 
            SendKeys.Send("{TAB}");

            SendKeys.Send("{Enter}");

        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Closed before being disposed: under Mono, a dialog disposed while shown leaves the
            // window that opened it disabled.
            Close();
            Dispose();
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            // Columns are added in a fixed order, so row[0], row[1] and row[2] below map to
            // considered flag, point name and thickness.
            DataTable dtCouche = new DataTable("Epaisseur couche compressible");
            string nomColonneConsid = "Lignes considérées";
            string nomColonnePointRepere = "Point de repère";
            string nomColonneEpaisseur = "Epaisseur couche compressible\n[m]";
            DataColumn colConsid = new DataColumn(nomColonneConsid, typeof(bool));
            DataColumn colNom = new DataColumn(nomColonnePointRepere, typeof(string));
            DataColumn colEpaisseur = new DataColumn(nomColonneEpaisseur, typeof(string));
            dtCouche.Columns.Add(colConsid);
            dtCouche.Columns.Add(colNom);
            dtCouche.Columns.Add(colEpaisseur);

            foreach (DataGridViewRow ligne in dgdvwCouche.Rows)
            {
                DataRow row = dtCouche.NewRow();
                row[0] = ligne.Cells[TraitementDonnees.nomColonneValeurActiveCouche].Value;
                row[1] = ligne.Cells[TraitementDonnees.nomColonneNomPointCouche].Value;
                // The thickness is copied as the grid's string, with the separator chosen during
                // editing.
                row[2] = ligne.Cells[TraitementDonnees.nomColonneEpaisseurCouche].Value;
                dtCouche.Rows.Add(row);
            }
            GeoDepl.traitement.majDonneesApresModifCouche(dtCouche);

            // Dispose closes the form right after the data is handed back, with no further check
            // of the values.
            Close();
            Dispose();
        }

        private void dgdvwCouche_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the thickness column is checked; edits to other columns pass through untouched.
            if (e.ColumnIndex == dgdvwCouche.Columns[TraitementDonnees.nomColonneEpaisseurCouche].Index)
            {
                try
                {
                    if (dgdvwCouche.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        string valeurBrute = dgdvwCouche.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        if (valeurBrute.Contains("."))
                        {
                            valeurBrute = valeurBrute.Replace(".", ",");
                        }
                        try
                        {
                            Convert.ToDouble(valeurBrute);
                            // The normalised text is written back, which raises this event again
                            // for the same cell.
                            dgdvwCouche.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = valeurBrute;
                        }
                        catch (FormatException exception)
                        {
                            MessageBox.Show("La donnée saisie ne correspond pas au format de la cellule correspondante. Veuillez recommencer votre saisie.",
                                        "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Console.WriteLine("Erreur déjà signalée à l'utilisateur : " + exception);
                            // Bad input such as "abc" resets the cell to "0" and unchecks the row,
                            // so gereActivationLignes will shade it light grey.
                            dgdvwCouche.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                            dgdvwCouche.Rows[e.RowIndex].Cells[TraitementDonnees.nomColonneValeurActiveCouche].Value = false;
                        }
                        catch (NullReferenceException exception)
                        {
                            Console.WriteLine(exception);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
            }
        }

        private void btnAppliquer_Click(object sender, EventArgs e)
        {
            // A non-zero global value checks every row; zero unchecks them all, so the option ends
            // off.
            if (nudHGlobale.Value != 0)
            {
                activerOption();
                foreach (DataGridViewRow ligne in dgdvwCouche.Rows)
                {
                    ligne.Cells[TraitementDonnees.nomColonneValeurActiveCouche].Value = true;
                    // The value is converted with the current culture, so 2.5 may be stored as
                    // "2,5" and then pass through the CellValueChanged check.
                    ligne.Cells[TraitementDonnees.nomColonneEpaisseurCouche].Value = nudHGlobale.Value.ToString();
                }
            }
            else
            {
                desactiverOption();
                foreach (DataGridViewRow ligne in dgdvwCouche.Rows)
                {
                    ligne.Cells[TraitementDonnees.nomColonneValeurActiveCouche].Value = false;
                    ligne.Cells[TraitementDonnees.nomColonneEpaisseurCouche].Value = nudHGlobale.Value.ToString();
                }
            }

            // Same focus-moving keystrokes as the disable button; more Tab presses are sent here
            // because focus starts in the group box.
            SendKeys.Send("{TAB}"); //bug magouille : nécessaire pour actualiser 
            SendKeys.Send("{TAB}");
            SendKeys.Send("{TAB}"); //antiBug;
            SendKeys.Send("{TAB}"); //antiBug;

            SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// The info panel and the disable button always change together: panel hidden when the
        /// option is on, shown when it is off.
        /// </summary>
        private void activerOption()
        {
            panCoucheNonRenseignee.Visible = false;
            btnDesactiverOption.Enabled = true;
        }

        private void desactiverOption()
        {
            panCoucheNonRenseignee.Visible = true;
            btnDesactiverOption.Enabled = false;
        }

        private void gereActivationLignes()
        {
            try
            {
                //On indique à l'utilisateurla valeur actuelle de la datagridview, i.e si il a ou non entrée une valeurs acceptable pour chaque ligne
                bool coucheRenseignee = false;

                foreach (DataGridViewRow ligne in dgdvwCouche.Rows)
                {
                    // The active flag is a bool, whose ToString gives "False", so this matches
                    // unchecked rows.
                    if (ligne.Cells[TraitementDonnees.nomColonneValeurActiveCouche].Value.ToString().Equals("False"))
                    {
                        ligne.DefaultCellStyle.BackColor = Color.LightGray;
                    }
                    else if (Convert.ToDouble(ligne.Cells[TraitementDonnees.nomColonneEpaisseurCouche].Value.ToString()) == 0.0)
                    {
                        ligne.DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    }
                    else
                    {
                        ligne.DefaultCellStyle.BackColor = Color.White;
                        coucheRenseignee = true;
                    }
                }

                //l'option est active des qu'au moins une ligne a une epaisseur de couche superieure a 0
                if (coucheRenseignee)
                {
                    activerOption();
                }
                else
                {
                    desactiverOption();
                }
            }
            catch (FormatException exception)
            {
                // A thickness that does not parse stops the loop, leaving later rows unshaded and
                // the option state unchanged.
                Console.WriteLine(exception);
            }
        }

        private void dgdvwCouche_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event replaces the grid's default error dialog when a typed value
            // cannot be converted to the column's type.
            MessageBox.Show("La donnée saisie ne correspond pas au format de la cellule correspondante. Veuillez recommencer votre saisie.", 
                "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void dgdvwCouche_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            gereActivationLignes();
        }

        private void nudHGlobale_KeyDown(object sender, KeyEventArgs e)
        {
            // Keystrokes in the global value box go to the shared GeoDepl handler.
            GeoDepl.gereNudDecimaux(sender, e);
        }

        #endregion
    }
}
