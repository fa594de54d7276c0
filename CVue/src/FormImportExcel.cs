/*
 * Imports measurements from an Excel workbook. Parcourir picks the workbook and lists its sheets
 * (ExcelReader.getNomsFeuilles); choosing a sheet reads it (ExcelReader.getDataTableExcel, every cell
 * as text) and offers its columns for the point name, the date or elapsed time, and the altitude or
 * displacement, as the data-format options ask. Importer empties the project first for a new import
 * (not when adding), then hands each row to GeoDepl.traitement.AjouterValeur as a row typed into the
 * grid is. Empty rows are passed over; rows with a value that cannot be read are skipped and their
 * numbers shown in a message. A file that cannot be read as a workbook is reported, and another can
 * be chosen. The main window refreshes its grid, lists and charts once the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CDonnees;
using CMetier;
using static CVue.GeoDepl;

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

        /// <summary>
        /// Cellules de la feuille choisie, une colonne par colonne Excel
        /// </summary>
        private DataTable table;

        private TextBox txtFichier;
        private Button btnParcourir;
        private ComboBox cmbFeuille;
        private CheckBox chkTitres;
        private ComboBox cmbColonnePoint;
        private ComboBox cmbColonneTemps;
        private ComboBox cmbColonneValeur;
        private Button btnImporter;
        private Button btnAnnuler;

        public FormImportExcel(bool ajouter)
        {
            this.ajouter = ajouter;
            this.InitializeComponent();
            this.Text = ajouter ? "Ajouter depuis Excel" : "Importer depuis Excel";
        }

        private void InitializeComponent()
        {
            this.txtFichier = new TextBox();
            this.btnParcourir = new Button();
            this.cmbFeuille = new ComboBox();
            this.chkTitres = new CheckBox();
            this.cmbColonnePoint = new ComboBox();
            this.cmbColonneTemps = new ComboBox();
            this.cmbColonneValeur = new ComboBox();
            this.btnImporter = new Button();
            this.btnAnnuler = new Button();
            this.SuspendLayout();

            this.txtFichier.Name = "txtFichier";
            this.txtFichier.ReadOnly = true;
            this.txtFichier.SetBounds(150, 12, 250, 20);
            this.btnParcourir.Name = "btnParcourir";
            this.btnParcourir.Text = "Parcourir...";
            this.btnParcourir.SetBounds(410, 10, 90, 23);
            this.btnParcourir.Click += new EventHandler(this.btnParcourir_Click);
            this.cmbFeuille.Name = "cmbFeuille";
            this.cmbFeuille.SelectedIndexChanged += new EventHandler(this.cmbFeuille_SelectedIndexChanged);
            this.chkTitres.Name = "chkTitres";
            this.chkTitres.Text = "La première ligne contient les titres des colonnes";
            this.chkTitres.Checked = true;
            this.chkTitres.SetBounds(150, 70, 350, 20);
            this.cmbColonnePoint.Name = "cmbColonnePoint";
            this.cmbColonneTemps.Name = "cmbColonneTemps";
            this.cmbColonneValeur.Name = "cmbColonneValeur";

            this.Controls.Add(this.txtFichier);
            this.Controls.Add(this.btnParcourir);
            this.Controls.Add(this.chkTitres);
            ajouteLigne("Classeur Excel :", null, 15);
            ajouteLigne("Feuille :", this.cmbFeuille, 42);
            ajouteLigne("Point de repère :", this.cmbColonnePoint, 100);
            ajouteLigne(Options.typeTemps == Options.type_temps.ParDate ? "Date de la mesure :" : "Temps écoulé " + TraitementOptions.UnitTempsstr() + " :",
                this.cmbColonneTemps, 127);
            ajouteLigne(Options.typeDonnee == Options.type_donnee.altitude ? "Altitude [m] :" : "Déplacement " + TraitementOptions.UnitDeplacementstr() + " :",
                this.cmbColonneValeur, 154);

            this.btnImporter.Name = "btnImporter";
            this.btnImporter.Text = "Importer";
            this.btnImporter.Enabled = false;
            this.btnImporter.SetBounds(320, 190, 85, 23);
            this.btnImporter.Click += new EventHandler(this.btnImporter_Click);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.DialogResult = DialogResult.Cancel;
            this.btnAnnuler.SetBounds(415, 190, 85, 23);
            this.Controls.Add(this.btnImporter);
            this.Controls.Add(this.btnAnnuler);

            this.AcceptButton = this.btnImporter;
            this.CancelButton = this.btnAnnuler;
            this.ClientSize = new Size(515, 225);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormImportExcel";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Place un libellé et sa liste de choix sur une ligne du formulaire
        /// </summary>
        private void ajouteLigne(string libelle, ComboBox liste, int y)
        {
            Label lbl = new Label();
            lbl.Text = libelle;
            lbl.SetBounds(12, y, 135, 20);
            this.Controls.Add(lbl);
            if (liste != null)
            {
                liste.DropDownStyle = ComboBoxStyle.DropDownList;
                liste.SetBounds(150, y - 3, 250, 21);
                this.Controls.Add(liste);
            }
        }

        /// <summary>
        /// Choix du classeur : ses feuilles sont proposées
        /// </summary>
        private void btnParcourir_Click(object sender, EventArgs e)
        {
            OpenFileDialog fseDialog = new OpenFileDialog();
            fseDialog.Filter = "Classeur Excel (*.xlsx;*.xls)|*.xlsx;*.xls";
            if (fseDialog.ShowDialog() == DialogResult.OK)
            {
                txtFichier.Text = fseDialog.FileName;
                cmbFeuille.Items.Clear();
                List<string> feuilles = null;
                try
                {
                    feuilles = new ExcelReader().getNomsFeuilles(txtFichier.Text);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                if (feuilles != null)
                {
                    cmbFeuille.Items.AddRange(feuilles.ToArray());
                }
                else
                {
                    btnImporter.Enabled = false;
                    signaleClasseurIllisible();
                }
                if (cmbFeuille.Items.Count > 0)
                {
                    cmbFeuille.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Choix de la feuille : ses colonnes sont proposées (numéro et texte de la première ligne)
        /// </summary>
        private void cmbFeuille_SelectedIndexChanged(object sender, EventArgs e)
        {
            table = new ExcelReader().getDataTableExcel(txtFichier.Text, cmbFeuille.SelectedItem.ToString());
            if (table == null)
            {
                signaleClasseurIllisible();
            }
            ComboBox[] listes = { cmbColonnePoint, cmbColonneTemps, cmbColonneValeur };
            for (int i = 0; i < listes.Length; i++)
            {
                listes[i].Items.Clear();
                if (table == null)
                {
                    continue;
                }
                foreach (DataColumn colonne in table.Columns)
                {
                    listes[i].Items.Add(colonne.ColumnName + (table.Rows.Count > 0 ? " : " + table.Rows[0][colonne] : ""));
                }
                listes[i].SelectedIndex = Math.Min(i, listes[i].Items.Count - 1);
            }
            btnImporter.Enabled = table != null && table.Rows.Count > 0;
        }

        /// <summary>
        /// Signale un fichier qui ne peut pas être lu comme un classeur : un autre peut être choisi
        /// </summary>
        private void signaleClasseurIllisible()
        {
            MessageBox.Show("Le fichier " + txtFichier.Text + " ne peut pas être lu comme un classeur Excel.", "Importation depuis Excel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Ajoute les lignes lisibles de la feuille aux données, et signale les autres
        /// </summary>
        private void btnImporter_Click(object sender, EventArgs e)
        {
            if (!ajouter)
            {
                traitement.nouveauProjet();
            }
            bool parDate = Options.typeTemps == Options.type_temps.ParDate;
            List<string> lignesIllisibles = new List<string>();
            for (int i = chkTitres.Checked ? 1 : 0; i < table.Rows.Count; i++)
            {
                string nomPoint = table.Rows[i][cmbColonnePoint.SelectedIndex].ToString().Trim();
                string texteTemps = table.Rows[i][cmbColonneTemps.SelectedIndex].ToString();
                string texteValeur = table.Rows[i][cmbColonneValeur.SelectedIndex].ToString();
                if (nomPoint.Length == 0 && texteTemps.Trim().Length == 0 && texteValeur.Trim().Length == 0)
                {
                    continue; // ligne vide
                }
                DateTime date = DateTime.MinValue;
                double temps = 0, valeur;
                if (nomPoint.Length == 0 || !double.TryParse(texteValeur, out valeur)
                    || !(parDate ? DateTime.TryParse(texteTemps, out date) : double.TryParse(texteTemps, out temps)))
                {
                    lignesIllisibles.Add((i + 1).ToString());
                    continue;
                }
                bool altitude = Options.typeDonnee == Options.type_donnee.altitude;
                string cle = traitement.AjouterValeur(true, nomPoint, date, altitude ? valeur : 0, altitude ? 0 : valeur);
                if (!parDate)
                {
                    // Temps saisi dans l'unité choisie, gardé en jours
                    traitement.Donnees.Ensemble.Points[nomPoint].Valeurs[cle].Temps = temps / TraitementOptions.ConversionTempsInUnit(1);
                }
            }
            if (lignesIllisibles.Count > 0)
            {
                MessageBox.Show("Les lignes suivantes de la feuille n'ont pas pu être lues et n'ont pas été importées :\n\n" + string.Join(", ", lignesIllisibles),
                    "Importation depuis Excel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
