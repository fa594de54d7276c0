using System.Windows.Forms;

namespace CVue
{
    /// <summary>
    /// Import des données depuis un classeur Excel, en nouveau projet ou en ajout au projet ouvert
    /// </summary>
    public class FormImportExcel : Form
    {
        /// <summary>
        /// Vrai pour ajouter les données au projet ouvert, faux pour un nouveau projet
        /// </summary>
        private bool ajouter;

        public FormImportExcel(bool ajouter)
        {
            this.ajouter = ajouter;
            this.Text = ajouter ? "Ajouter depuis Excel" : "Importer depuis Excel";
        }
    }
}
