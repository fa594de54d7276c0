/*
 * Fills the about box when it loads: the version label is rebuilt from the running product version
 * plus a date held by pub, and the licence labels come from two queries on CGlobalVar.GeodeplHl.
 * Both queries fill ref strings; on failure each falls back to "unknown", so the dialog always
 * opens with text. The OK button only closes the form.
 */
namespace CVue
{
    using CMetier;
    using ProtectionHLname;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormAproposDe : Form
    {
        private TraitementPublicite pub = new TraitementPublicite();

        public FormAproposDe()
        {
            this.InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void FormAproposDe_Load(object sender, EventArgs e)
        {
            string[] strArray = Application.ProductVersion.Split(new char[] { '.' });
            if (strArray.Length >= 3)
            {
                this.lblVersion.Text = "v" + strArray[0] + "." + strArray[1] + "." + strArray[2] + " du " + this.pub.introGeoDeplDate;
            }
            else if (strArray.Length >= 2)
            {
                this.lblVersion.Text = "v" + strArray[0] + "." + strArray[1] + " du " + this.pub.introGeoDeplDate;
            }
            else
            {
                this.lblVersion.Text = "version du " + this.pub.introGeoDeplDate;
            }
            // Locals start empty or as TRIAL_EVAL so that a failed query still leaves usable
            // values for the labels below.
            string infosDates = "";
            string infosNumSerie = "";
            TYPE_LICENCE infosTypeLicence = TYPE_LICENCE.TRIAL_EVAL;
            string infosCodesLicences = "";
            string infosNom = "";
            // Must run before GetNom, which receives the licence codes string this call fills. On
            // failure infosDates keeps whatever the call left in it, so an evaluation label may
            // end with an empty date.
            if (!CGlobalVar.GeodeplHl.GetKeyAndFeatureInfo(out infosNumSerie, out infosTypeLicence, out infosDates, out infosCodesLicences))
            {
                infosNumSerie = "unknown";
                infosTypeLicence = TYPE_LICENCE.TRIAL_EVAL;
            }
            if (!CGlobalVar.GeodeplHl.GetNom(out infosNom, out infosCodesLicences))
            {
                infosNom = "unknown";
            }
            this.lblSociete.Text = "Licence propriété de " + infosNom;
            // Only the two time-limited types append infosDates; a type with no case here leaves
            // the label with its designer text.
            switch (infosTypeLicence)
            {
                case TYPE_LICENCE.TRIAL_EVAL:
                    this.lblTypeLicence.Text = "Evaluation valable jusqu'au " + infosDates;
                    break;

                case TYPE_LICENCE.TRIAL:
                    this.lblTypeLicence.Text = "Licence temporaire valable jusqu'au " + infosDates;
                    break;

                case TYPE_LICENCE.PERPETUAL_SINGLE:
                    this.lblTypeLicence.Text = "Licence perpétuelle monoposte";
                    break;

                case TYPE_LICENCE.PERPETUAL_NET:
                    this.lblTypeLicence.Text = "Licence perpétuelle réseau";
                    break;

                case TYPE_LICENCE.EXECUTIONS:
                    this.lblTypeLicence.Text = "Licence limitée en nombre d'exécutions";
                    break;

                case TYPE_LICENCE.EXPIRATION_DATE:
                    this.lblTypeLicence.Text = "Licence limitée jusqu’à une date";
                    break;
            }
            this.LblNumSerieCle.Text = "Licence sous le numéro " + infosNumSerie;
        }
    }
}
