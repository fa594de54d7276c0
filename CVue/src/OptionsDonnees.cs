/*
 * Shows and edits the data-format options held by a TraitementOptions object. On load it copies
 * that object's current choices into the radio buttons and the decimal spinner. Valider writes the
 * selected controls back through the check and set methods, then closes the form. Annuler closes
 * the form without writing anything, and Réinitialiser only resets the controls.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CMetier;

namespace CVue
{
    public partial class OptionsDonnees : Form
    {
        /// <summary>
        /// Each form instance creates its own options object, which Load reads and btnValider_Click
        /// writes.
        /// </summary>
        TraitementOptions traitementOptions = new TraitementOptions();

        public OptionsDonnees()
        {
            InitializeComponent();
            // Focus starts on Valider rather than on the first radio button.
            btnValider.Select();
        }

        /// <summary>
        /// Each group is read with an else-if chain, so only the first checked button is reported.
        /// The designer pre-checks one button per group, so every group makes one call.
        /// </summary>
        private void btnValider_Click(object sender, EventArgs e)
        {
            // Format des données
            if ( btnAltitude.Checked )
            {
                traitementOptions.checkAltitude();
            }
            else if ( btnDeplacementPositif.Checked )
            {
                traitementOptions.checkDeplacementPositif();
            }
            else if ( btnDeplacementNegatif.Checked )
            {
                traitementOptions.checkDeplacementNegatif();
            }

            // Type des temps
            if ( btnDate.Checked )
            {
                traitementOptions.checkParDate();
            }
            else if ( btnTemps.Checked )
            {
                traitementOptions.checkParTemps();
            }

            // Format du Time Span
            if ( btnJours.Checked )
            {
                traitementOptions.checkJours();
            }
            else if ( btnSemaines.Checked )
            {
                traitementOptions.checkSemaines();
            }
            else if ( btnMois.Checked )
            {
                traitementOptions.checkMois();
            }
            else if ( btnAnnees.Checked )
            {
                traitementOptions.checkAnnees();
            }

            // Format du déplacement
            if ( btnM.Checked )
            {
                traitementOptions.checkM();
            }
            else if ( btnCm.Checked )
            {
                traitementOptions.checkCM();
            }
            else if ( btnMm.Checked )
            {
                traitementOptions.checkMM();
            }
            // The spinner's designer range of 0 to 12 bounds the stored count.
            traitementOptions.setNbDecimales( (int) nudNbDecimales.Value );
            // Closed before being disposed: under Mono, a dialog disposed while shown leaves the
            // window that opened it disabled.
            Close();
            Dispose();
        }

        /// <summary>
        /// This changes only the controls, and the options object keeps its values until Valider.
        /// Moving the spinner back to 2 fires nudNbDecimales_ValueChanged, which refreshes the
        /// preview.
        /// </summary>
        private void btnReinitialisation_Click(object sender, EventArgs e)
        {
            btnAltitude.Checked = true;
            btnJours.Checked = true;
            btnM.Checked = true;
            nudNbDecimales.Value = 2;
        }

        /// <summary>
        /// If no is…Checked call returns true for a group, the designer's pre-checked button stays.
        /// A stored decimal count outside 0 to 12 makes the spinner assignment throw.
        /// </summary>
        private void OptionsDonnees_Load(object sender, EventArgs e)
        {
            // Format des données
            if ( traitementOptions.isAltitudeChecked() )
            {
                btnAltitude.Checked = true;
            }
            else if ( traitementOptions.isDeplacementPositifChecked() )
            {
                btnDeplacementPositif.Checked = true;
            }
            else if ( traitementOptions.isDeplacementNegatifChecked() )
            {
                btnDeplacementNegatif.Checked = true;
            }

            // Type des temps
            if ( traitementOptions.isParDate() )
            {
                btnDate.Checked = true;
            }
            else if ( traitementOptions.isParTemps() )
            {
                btnTemps.Checked = true;
            }

            // Format du Time Span
            if ( traitementOptions.isJoursChecked() )
            {
                btnJours.Checked = true;
            }
            else if ( traitementOptions.isSemainesChecked() )
            {
                btnSemaines.Checked = true;
            }
            else if ( traitementOptions.isMoisChecked() )
            {
                btnMois.Checked = true;
            }
            else if ( traitementOptions.isAnneesChecked() )
            {
                btnAnnees.Checked = true;
            }

            // Format du Déplacement
            if ( traitementOptions.isMChecked() )
            {
                btnM.Checked = true;
            }
            else if ( traitementOptions.isCMChecked() )
            {
                btnCm.Checked = true;
            }
            else if ( traitementOptions.isMMChecked() )
            {
                btnMm.Checked = true;
            }

            // Nombre de décimales
            nudNbDecimales.Value = traitementOptions.getNbDecimales();
            // This is set directly because ValueChanged does not fire when the count already
            // equals 2. With 2 decimals the label shows 11.92, using the current culture's
            // separator.
            lblExNbDecimales.Text = "Ex. : " + Math.Round( Math.Sqrt( 142 ), traitementOptions.getNbDecimales() );
        }

        private void nudNbDecimales_ValueChanged(object sender, EventArgs e)
        {
            // With 0 decimals the label shows 12, and with 4 it shows 11.9164.
            lblExNbDecimales.Text = "Ex. : " + Math.Round( Math.Sqrt( 142 ), (int) nudNbDecimales.Value );
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Nothing is written to the options object.
            Close();
            Dispose();
        }
    }
}
