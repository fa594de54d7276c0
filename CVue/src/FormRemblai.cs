/*
 * Lets the user keep a list of backfill height measurements in a grid bound to a DataTable from
 * GeoDepl.traitement, and plots them as a point chart of height against time. Construction asks
 * the model to create or complete the measurements. remplirDataGridView then rebinds the grid,
 * pushes each row's active flag to the model, reports any time errors the model has flagged and
 * redraws the chart. Edits go through grid events: RowEnter snapshots the grid into
 * sauvegardeTable, CellValueChanged turns numbers into comma strings, and RowValidated or
 * CellEndEdit send the edited row and its snapshot to the model. Deletions go to the model first
 * and the grid is rebuilt from it; a click on the chart uses the point the hover handler
 * highlighted to select the matching row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CMetier;

/*
 *                   NE PAS MODIFIER -
 * Ce fichier a été mis à jour via Umbrello-UML.
 * toute modification faîte à la main risque de passer à la trappe,
 * lors de prochaines mises à jour. Les portions de code écrite à la main
 * sont elles aussi perdues. Sauvegardez donc vos modification avant toute
 * mise à jour de ce fichier. Toutes les portions de code non gérée par
 * Umbrello commencent à la ligne "//##nomFonction" et enfin toutes les
 * portions de code non gérée par Umbrello se termine à la ligne "//##".
 */

/// <summary>
/// Description résumée de FormRemblai.
/// </summary>

namespace CVue
{
    /// <summary>
    /// Window holding the grid, the chart and the flags that coordinate their event handlers; the
    /// measurements themselves live in GeoDepl.traitement, and the grid is refilled from it after
    /// each refresh or deletion.
    /// </summary>
    public class FormRemblai : Form
    {
        //##attributs

        private System.Windows.Forms.DataVisualization.Charting.Chart graHauteurTps;
        private Label lblTitre;
        private Button btnValider;
        private DataGridView dgdvwDonnees;
        /// <summary>
        /// True while remplirDataGridView rebinds, so RowValidated ignores the events the rebinding
        /// raises instead of saving half-loaded rows.
        /// </summary>
        private bool remplissageDgv;
        private Button btnActualiser;
        /// <summary>
        /// Copy of every grid cell, taken on RowEnter and after each save; sauvegardeLigne passes
        /// the row with the same index to the model as the row's values before the edit.
        /// </summary>
        private DataTable sauvegardeTable;
        /// <summary>
        /// Set by UserAddedRow and cleared after a successful save attempt, telling the model
        /// whether the saved row is new or an edit.
        /// </summary>
        private bool ajout;
        /// <summary>
        /// Row last targeted by the right-click menu, read by supprimerLigne_Click when the menu
        /// item is chosen.
        /// </summary>
        private DataGridViewRow ligneAsupprimer;
        /// <summary>
        /// Right-click menu last shown, disposed when the next one is built or with the form.
        /// </summary>
        private ContextMenu menuContextuel;
        private Panel panChoixPourTous;
        private Button btnToutDecocher;
        private Button btnToutCocher;
        /// <summary>
        /// True once a hover annotation has been added, so the next hover knows there are
        /// annotations to clear.
        /// </summary>
        private bool isAnnote;

        // Required designer variable.
        private System.ComponentModel.IContainer components;

        //##

        //##FormRemblai

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="creer">True si la fenêtre doit créer les remblais à partir de ceux déjà saisis</param>
        public FormRemblai(bool creer)
        {
            // Controls must exist before the model is prepared and the grid filled.
            InitializeComponent();
            // Mono's grid never raises RowValidated; there a row's edit is committed before the row
            // is left, so it is saved then.
            if (Type.GetType("Mono.Runtime") != null)
            {
                dgdvwDonnees.RowLeave += new DataGridViewCellEventHandler(dgdvwDonnees_RowValidated);
            }
            // Either branch prepares the model before the first fill, so the grid and chart show
            // its result.
            if (creer)
            {
                GeoDepl.traitement.creerRemblai();
            }
            else
            {
                GeoDepl.traitement.completeRemblai();
            }
            remplirDataGridView();
            // Queues an Enter keystroke for the active window; if it reaches the grid,
            // dgdvwDonnees_KeyDown refills the grid once the form is shown.
            SendKeys.Send("{Enter}");
        }

        //##

        //##remplirDataGridView

        /// <summary>
        /// Met à jour le DataGridView contenant les mesures de remplais
        /// </summary>
        public void remplirDataGridView()
        {
            // The wait cursor and the remplissageDgv flag are both reset at the end, after the
            // chart is rebuilt.
            this.Cursor = Cursors.WaitCursor;
            remplissageDgv = true;

            try
            {
                // Clearing DataSource first makes the grid rebind even when the model returns the
                // same DataTable object, so columns and rows are regenerated.
                dgdvwDonnees.DataSource = null;
                dgdvwDonnees.DataSource = GeoDepl.traitement.recupereDataTableRemblai();
                // Redimension des colonnes en fonction de leur contenu
                for (int i = 0; i < dgdvwDonnees.Columns.Count; i++)
                {
                    // Columns are resized one by one after binding, since the bound columns only
                    // exist from this point.
                    dgdvwDonnees.AutoResizeColumn(i);
                }

                // Runs before the error checks so the model's active flags match the freshly bound
                // rows.
                gereActivationLignes();

                // Each of the three checks reads an error flag and a position text held by the
                // model, shows a dialog, then clears that flag and the position so the same error
                // is not shown again on the next refresh.
                if (GeoDepl.traitement.isTempsNegatif())
                {
                    // The dialog is the framework's own grid error dialog, looked up by name in
                    // the Windows Forms assembly (or its stand-in in Stubs where that assembly has
                    // none, as under Mono) and built around a new PropertyGrid; its Details
                    // and Message properties are set through reflection because the type is not
                    // public.
                    string className = "System.Windows.Forms.PropertyGridInternal.GridErrorDlg";
                    Type type = typeof(Form).Assembly.GetType(className) ?? typeof(System.Windows.Forms.PropertyGridInternal.GridErrorDlg);
                    PropertyGrid grille = new PropertyGrid();
                    Form gridErrorDlg = (Form)Activator.CreateInstance(type, grille);

                    gridErrorDlg.Text = "Temps invalide";
                    type.GetProperty("Details").SetValue(gridErrorDlg, "Position de l'erreur :\r\n\r\n" + GeoDepl.traitement.getPositionErreur(), null);
                    type.GetProperty("Message").SetValue(gridErrorDlg, "L'un des temps est négatif.\r\nCeci signifie que l'une des dates entrées est antérieure à la première.", null);

                    gridErrorDlg.ShowDialog();
                    gridErrorDlg.Dispose();
                    grille.Dispose();

                    // Remise à zéro du booléen si il n'y à pas d'erreur
                    GeoDepl.traitement.setTempsNegatif(false);
                    GeoDepl.traitement.setPositionErreur("");
                }

                // Duplicate check: two rows resolve to the same time value, for example a dated
                // row whose computed time equals a time typed without a date.
                if (GeoDepl.traitement.isTempsDejaExistant())
                {
                    string className = "System.Windows.Forms.PropertyGridInternal.GridErrorDlg";
                    Type type = typeof(Form).Assembly.GetType(className) ?? typeof(System.Windows.Forms.PropertyGridInternal.GridErrorDlg);
                    PropertyGrid grille = new PropertyGrid();
                    Form gridErrorDlg = (Form)Activator.CreateInstance(type, grille);

                    gridErrorDlg.Text = "Temps invalide";
                    type.GetProperty("Details").SetValue(gridErrorDlg, "Position de l'erreur :\r\n\r\n" + GeoDepl.traitement.getPositionErreur(), null);
                    type.GetProperty("Message").SetValue(gridErrorDlg, "Deux temps au moins sont identiques.\r\nCeci signifie que l'une des dates entrées correspond au même temps qu'un des temps saisis (ne disposant pas de date).", null);

                    gridErrorDlg.ShowDialog();
                    gridErrorDlg.Dispose();
                    grille.Dispose();

                    // Remise à zéro du booléen si il n'y à pas d'erreur
                    GeoDepl.traitement.setTempsDejaExistant(false);
                    GeoDepl.traitement.setPositionErreur("");
                }

                // Ordering check: a time smaller than one listed before it.
                if (GeoDepl.traitement.isTempsAnterieur())
                {
                    string className = "System.Windows.Forms.PropertyGridInternal.GridErrorDlg";
                    Type type = typeof(Form).Assembly.GetType(className) ?? typeof(System.Windows.Forms.PropertyGridInternal.GridErrorDlg);
                    PropertyGrid grille = new PropertyGrid();
                    Form gridErrorDlg = (Form)Activator.CreateInstance(type, grille);

                    gridErrorDlg.Text = "Temps invalide";
                    type.GetProperty("Details").SetValue(gridErrorDlg, "Position de l'erreur :\r\n\r\n" + GeoDepl.traitement.getPositionErreur(), null);
                    type.GetProperty("Message").SetValue(gridErrorDlg, "L'un des temps est antérieur à un autre qui le précède dans la liste.\r\nCeci peut être dû à un changement de temps ou de date.", null);

                    gridErrorDlg.ShowDialog();
                    gridErrorDlg.Dispose();
                    grille.Dispose();

                    // Remise à zéro du booléen si il n'y à pas d'erreur
                    GeoDepl.traitement.setTempsAnterieur(false);
                    GeoDepl.traitement.setPositionErreur("");
                }
            }
            catch (InvalidOperationException except)
            {
                Console.WriteLine("La méthode remplirDataGridView a généré : " + except);
            }

            // The series is recreated on every refresh, which also removes the designer's Series1;
            // the single series is kept out of the legend.
            graHauteurTps.Series.Clear();
            Series seriesRemblai = graHauteurTps.Series.Add("Remblai");
            seriesRemblai.IsVisibleInLegend = false;

            seriesRemblai.ChartType = SeriesChartType.Point;
            // Each pair gives a time as X and a height as Y, the same reading the hover annotation
            // uses.
            foreach (KeyValuePair<double, double> pair in GeoDepl.traitement.getHauteurRemblaiTps())
            {
                seriesRemblai.Points.AddXY(pair.Key, pair.Value);
            }

            foreach (ChartArea chartArea in graHauteurTps.ChartAreas)
            {
                // Times are counted from the first date, so the X axis is pinned to start at zero;
                // for example, points at 0, 12 and 30 plot from the left edge.
                chartArea.AxisX.Minimum = 0;
            }
            // Cleared only here, after the chart is rebuilt, so every grid event raised during the
            // refill is ignored by RowValidated.
            remplissageDgv = false;

            this.Cursor = Cursors.Default;
        }

        //##

        //##gereActivations

        /// <summary>
        /// Si la valeur edit de la ligne est égale à false, change l'affichage de la ligne en gris; sinon, repasse la ligne en blanc et active les valeurs dans le modele
        /// </summary>
        private void gereActivationLignes()
        {
            // Rows.Count - 1 skips the grid's trailing new-row line, so 5 data rows give i from 0
            // to 4.
            for (int i = 0; i < dgdvwDonnees.Rows.Count - 1; i++) // On ne prend pas la dernière ligne où rien n'est renseigné
            {
                // Each row has its own try, so one bad row is logged and the remaining rows are
                // still processed.
                try
                {
                    // The active cell is compared through its text, so a bool false and the text
                    // "False" both disable the row; a null cell throws NullReferenceException,
                    // which is caught below.
                    if (dgdvwDonnees.Rows[i].Cells[TraitementDonnees.nomColonneValeurActiveRemblai].Value.ToString().Equals( "False"))
                    {
                        GeoDepl.traitement.changeEtatValeur("Remblai", (DateTime)dgdvwDonnees.Rows[i].Cells[TraitementDonnees.nomColonneDateRemblai].Value, Convert.ToDouble((string)dgdvwDonnees.Rows[i].Cells[TraitementDonnees.nomColonneTempsRemblai].Value), false);
                        // Grey marks a disabled row and white an active one.
                        dgdvwDonnees.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                    else
                    {
                        GeoDepl.traitement.changeEtatValeur("Remblai", (DateTime)dgdvwDonnees.Rows[i].Cells[TraitementDonnees.nomColonneDateRemblai].Value, Convert.ToDouble((string)dgdvwDonnees.Rows[i].Cells[TraitementDonnees.nomColonneTempsRemblai].Value), true);
                        dgdvwDonnees.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }

                catch (NullReferenceException except)
                {
                    Console.WriteLine("Attention : si le DataGridView ne présente aucune valeur, cette exception est normale !\n" + except);
                }
                catch (InvalidCastException except)
                {
                    Console.WriteLine("La méthode gereActivationLignes a généré : " + except);
                }
                catch (FormatException except)
                {
                    Console.WriteLine("La méthode gereActivationLignes a généré : " + except);
                }
            }
        }

        //##

        //##btnActualiser_Click

        /// <summary>
        /// Appelle la méthode remplirDataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnActualiser_Click(object sender, EventArgs e)
        {
            remplirDataGridView();
        }

        //##

        //##btnValider_click

        /// <summary>
        /// Ferme la fenêtre 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnValider_Click(object sender, EventArgs e)
        {
            // Disposing the form closes its window; the model keeps whatever was already saved.
            // Closed before being disposed: under Mono, a dialog disposed while shown leaves the
            // window that opened it disabled.
            this.Close();
            this.Dispose();
        }

        //##

        //##dgdvwDonnees_RowValidated

        /// <summary>
        /// Appelle la sauvegarde de la ligne validée dans le DataGridView, et appelle la fonction pour mettre à jour l'affichage des lignes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Rows validated during a refill are not saved.
            if (!remplissageDgv)
            {
                DataGridViewRow newDataRow = dgdvwDonnees.Rows[e.RowIndex];
                // A row is saved only when all four cells hold a value; afterwards
                // gereActivationLignes re-applies the active flags to the model and recolours the
                // rows.
                if (newDataRow.Cells[TraitementDonnees.nomColonneValeurActiveRemblai].Value != null && newDataRow.Cells[TraitementDonnees.nomColonneDateRemblai].Value != null && newDataRow.Cells[TraitementDonnees.nomColonneTempsRemblai].Value != null && newDataRow.Cells[TraitementDonnees.nomColonneValeurRemblai].Value != null)
                {
                    sauvegardeLigne(e);
                    gereActivationLignes();
                }
            }
        }

        //##

        //##sauvegardeLigne

        /// <summary>
        /// Récupère les valeurs d'une ligne, puis vérifie si leur format permet de les archiver dans le modèle
        /// </summary>
        /// <param name="e"></param>
        public void sauvegardeLigne(DataGridViewCellEventArgs e)
        {
            DataGridViewRow newDataRow = dgdvwDonnees.Rows[e.RowIndex];

            try
            {
                // The model receives whether the row is new, the snapshot row with the same index
                // holding the values before the edit, the edited column and the four current
                // values; a false return is reported as a duplicate of point and time or date. The
                // active cell must be a bool, the date a DateTime, and the time and height
                // strings; any other content throws, the exception is logged and nothing is saved.
                if (!GeoDepl.traitement.sauvegardeValeurRemblai(ajout, sauvegardeTable.Rows[e.RowIndex], e.ColumnIndex, (bool)newDataRow.Cells[TraitementDonnees.nomColonneValeurActiveRemblai].Value, (DateTime)newDataRow.Cells[TraitementDonnees.nomColonneDateRemblai].Value, Convert.ToDouble((string)newDataRow.Cells[TraitementDonnees.nomColonneTempsRemblai].Value), Convert.ToDouble((string)newDataRow.Cells[TraitementDonnees.nomColonneValeurRemblai].Value)))
                {
                    // On affiche la modification à l'utilisateur
                    MessageBox.Show("L'ajout/modification de valeur n'a pu s'effectué.\n" +
                        "Raison :\n" +
                        "	La nouvelle valeur concerne le même point de repère et le même temps (ou la même date) qu'une autre.\n\n", "Ajout/modification impossible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The snapshot is refreshed so the next save compares against the values just
                // stored, and ajout is cleared so later saves of the same row count as edits; if a
                // cast fails, both stay unchanged.
                majSauvegardeTable();
                ajout = false;
            }
            catch (NullReferenceException except)
            {
                Console.WriteLine("Attention : si le DataGridView ne présente aucune valeur, cette exception est normale !\n" + except);
            }
            catch (InvalidCastException except)
            {
                Console.WriteLine("La méthode sauvegardeLigne a généré : " + except);
            }
            catch (IndexOutOfRangeException except)
            {
                Console.WriteLine("La méthode sauvegardeLigne a généré : " + except);
            }
            catch (FormatException except)
            {
                Console.WriteLine("La méthode sauvegardeLigne a généré : " + except);
            }
        }

        //##

        //##majSauvegardeTable

        /// <summary>
        /// Met à jour la table de sauvegarde qui représente la ligne originale de chaque ligne du tableau
        /// </summary>
        private void majSauvegardeTable()
        {
            try
            {
                // Rebuilt from scratch: one unnamed column per visible grid column, then one row
                // per grid row including the trailing new-row line, so row indexes match the
                // grid's.
                sauvegardeTable = null;

                sauvegardeTable = new DataTable();
                foreach (DataGridViewColumn column in dgdvwDonnees.Columns)
                {
                    if (column.Visible)
                    {
                        sauvegardeTable.Columns.Add();
                    }
                }

                // The same array is reused for every row; Rows.Add copies its values into a new
                // DataRow, so earlier rows keep their values. Values are copied by cell position.
                Object[] lignePleine = new Object[dgdvwDonnees.Columns.Count];

                foreach (DataGridViewRow row in dgdvwDonnees.Rows)
                {
                    for (int i = 0; i < row.Cells.Count; i++)
                    {
                        lignePleine[i] = row.Cells[i].Value;
                    }
                    sauvegardeTable.Rows.Add(lignePleine);
                }
            }
            catch (InvalidCastException except)
            {
                Console.WriteLine("La méthode dgdvwDonnees_RowEnter a généré : " + except);
            }
        }

        //##

        //##dgdvwDonnees_UserAddedRow

        private void dgdvwDonnees_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The next save will be treated as an addition.
            ajout = true;
        }

        //##

        //##dgdvwDonnees_RowEnter

        private void dgdvwDonnees_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a row takes the snapshot before the user edits it, and sauvegardeLigne
            // later hands that snapshot to the model as the original values.
            majSauvegardeTable();
        }

        //##

        //##dgdvwDonnees_KeyDown

        /// <summary>
        /// Si la touche entrée est appuyé, raffraîchit le DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter triggers the refill;
            // Shift+Enter does not.
            if (e.KeyData.Equals(Keys.Return))
            {
                remplirDataGridView();
            }
        }

        //##

        //##Remblai_KeyDown

        /// <summary>
        /// Permet de caster un Enter supplémentaire pour le premier appui sur F5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Remblai_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 queues two Enter keystrokes; an Enter that reaches the grid triggers the refill
            // in dgdvwDonnees_KeyDown.
            if (e.KeyData.Equals(Keys.F5))
            {
                SendKeys.Send("{Enter}");
                SendKeys.Send("{Enter}");
            }
        }

        //##

        //##dgdvwDonnees_DataError

        /// <summary>
        /// Intercepte les exceptions du DataGridView, afin d'éviter de faire crasher le logiciel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog for values that cannot
            // be converted to the cell's type; this message is the user's only feedback.
            MessageBox.Show("La donnée saisie ne correspond pas au format de la cellule correspondante. Veuillez recommencer votre saisie.", "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //##

        //##dgdvwDonnees_UserDeletingRow

        /// <summary>
        /// Appelle la fonction de suppression d'une mesure dans le modèle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The time shown in the confirmation is read from the row's time cell.
            if (MessageBox.Show("La ligne suivante va être supprimée définitivement :\n\nTemps : " + e.Row.Cells[TraitementDonnees.nomColonneTempsRemblai].Value.ToString() + "\n\nContinuer ?", "Confirmer la suppression", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    // The measurement is removed from the model by its time and date. The grid's
                    // own removal is then cancelled and the grid is rebuilt from the model, so the
                    // grid shows what the model holds.
                    GeoDepl.traitement.supprimeValeur("Remblai", Convert.ToDouble((string)e.Row.Cells[TraitementDonnees.nomColonneTempsRemblai].Value), (DateTime)e.Row.Cells[TraitementDonnees.nomColonneDateRemblai].Value);
                    e.Cancel = true;
                    remplirDataGridView();
                }
                catch (InvalidCastException except)
                {
                    Console.WriteLine("La méthode dgdvwDonnees_UserDeletingRow a généré : " + except);
                    e.Cancel = true;
                }
                catch (FormatException except)
                {
                    Console.WriteLine("La méthode dgdvwDonnees_UserDeletingRow a généré : " + except);
                    e.Cancel = true;
                }
            }
            else
            {
                // Declining the confirmation cancels the removal and leaves both grid and model
                // unchanged.
                e.Cancel = true;
            }
        }

        //##

        //##dgdvwDonnees_DefaultValuesNeeded

        /// <summary>
        /// Initialise les valeurs vides pour la saisie d'une nouvelle mesure
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // A new row starts active, with DateTime.MinValue as its date and 0 as its time
                // and height; an unknown column name makes the indexer throw ArgumentException,
                // which is logged.
                e.Row.Cells[TraitementDonnees.nomColonneValeurActiveRemblai].Value = true;
                e.Row.Cells[TraitementDonnees.nomColonneDateRemblai].Value = DateTime.MinValue;
                e.Row.Cells[TraitementDonnees.nomColonneTempsRemblai].Value = 0;
                e.Row.Cells[TraitementDonnees.nomColonneValeurRemblai].Value = 0;
            }
            catch (ArgumentException except)
            {
                Console.WriteLine(except);
            }
        }

        //##

        //##dgdvwDonnees_CellEndEdit

        /// <summary>
        /// Remplit les valeurs manquantes des cellules du DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only a cell left empty is refilled; a null Value throws NullReferenceException,
                // which is logged below.
                if (dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Equals(""))
                {
                    // Column index 1 is treated as the date column and gets DateTime.MinValue; any
                    // other column gets 0, so clearing a height gives 0. The row is then saved at
                    // once rather than waiting for RowValidated.
                    if (e.ColumnIndex == 1)
                    {
                        dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = DateTime.MinValue;
                    }
                    else
                    {
                        dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                    }
                    sauvegardeLigne(e);
                }
            }
            catch (NullReferenceException except)
            {
                Console.WriteLine(except);
            }
        }

        //##

        //##dgdvwDonnees_MouseDown

        /// <summary>
        /// Affiche un menu contextuel avec les actions possibles sur le DataGridView lorsque le clic droit est actionné
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click opens the menu, and when no row is selected nothing is shown.
            if (e.Button.Equals(MouseButtons.Right))
            {
                foreach (DataGridViewRow row in dgdvwDonnees.SelectedRows)
                {
                    // The row is kept in a field because the menu's click handler receives only
                    // the menu item.
                    ligneAsupprimer = row;

                    // A new menu is built for each selected row, with one item wired to
                    // supprimerLigne_Click, and shown at the mouse position in grid coordinates.
                    if (menuContextuel != null)
                    {
                        menuContextuel.Dispose();
                    }
                    menuContextuel = new ContextMenu()
                    {
                        MenuItems =
                        {
                             {"Supprimer la ligne de mesure sélectionnée", supprimerLigne_Click}
                        }
                    };
                    menuContextuel.Show(dgdvwDonnees, new Point(e.X, e.Y));
                }
            }
        }

        //##

        //##supprimerLigne_Click

        /// <summary>
        /// Supprimer une ligne dans le modèle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supprimerLigne_Click(object sender, EventArgs e)
        {
            // Uses the same confirmation and model deletion as the Delete-key path, but there is
            // no grid removal to cancel, so the refill alone updates the grid.
            if (MessageBox.Show("La ligne suivante va être supprimée définitivement :\n\nTemps : " + ligneAsupprimer.Cells[TraitementDonnees.nomColonneTempsRemblai].Value.ToString() + "\n\nContinuer ?", "Confirmer la suppression", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    GeoDepl.traitement.supprimeValeur("Remblai", Convert.ToDouble((string)ligneAsupprimer.Cells[TraitementDonnees.nomColonneTempsRemblai].Value), (DateTime)ligneAsupprimer.Cells[TraitementDonnees.nomColonneDateRemblai].Value);
                    remplirDataGridView();
                }
                catch (InvalidCastException except)
                {
                    Console.WriteLine("La méthode supprimerLigne_Click a généré : " + except);
                }
                catch (FormatException except)
                {
                    Console.WriteLine("La méthode supprimerLigne_Click a généré : " + except);
                }
            }
        }

        //##

        //##dgdvwDonnees_CellValueChanged

        /// <summary>
        /// Remet les virgules dans les cellules où des points sont saisis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdvwDonnees_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the height and time columns are normalised; other columns are left as typed.
            if (e.ColumnIndex == dgdvwDonnees.Columns[TraitementDonnees.nomColonneValeurRemblai].Index || e.ColumnIndex == dgdvwDonnees.Columns[TraitementDonnees.nomColonneTempsRemblai].Index)
            {
                try
                {
                    if (dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        string str = dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        // A dot typed as a decimal separator becomes a comma, so "2.5" becomes
                        // "2,5"; the text is then test-parsed with the current culture.
                        if (str.Contains("."))
                        {
                            str = str.Replace(".", ",");
                        }

                        try
                        {
                            Convert.ToDouble(str);
                            // The value is written back as a string, which is the form the
                            // (string) casts in gereActivationLignes and sauvegardeLigne expect;
                            // writing it raises this event again, and that second pass finds no
                            // dot.
                            dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;
                        }
                        catch (FormatException except)
                        {
                            MessageBox.Show("La donnée saisie ne correspond pas au format de la cellule correspondante. Veuillez recommencer votre saisie.", "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Console.WriteLine("Erreur déjà signalée à l'utilisateur : " + except);
                            // An entry that cannot be parsed, such as "abc", is replaced by "0"
                            // after the warning.
                            dgdvwDonnees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                        }
                        catch (NullReferenceException except)
                        {
                            Console.WriteLine(except);
                        }
                    }
                }
                catch (Exception except)
                {
                    Console.WriteLine(except);
                }
            }
        }

        //##

        //##graHauteurTps_MouseMove

        /// <summary>
        /// Survole les points du graphique
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graHauteurTps_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test runs on every mouse move; nothing changes unless the pointer is over a
            // data point.
            HitTestResult result = graHauteurTps.HitTest(e.X, e.Y);
            try
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    if (isAnnote)
                    {
                        // Annotations are removed while looping over a copy of the collection,
                        // because a collection cannot be changed while it is being enumerated.
                        foreach (Annotation annotation in new List<Annotation>(graHauteurTps.Annotations))
                        {
                            graHauteurTps.Annotations.Remove(annotation);
                        }
                    }

                    // Each series is reset to its normal colour: the colour of point 0, or of
                    // point 1 when point 0 is the highlighted one. A single-point series whose
                    // only point is highlighted keeps the colour found for the previous series, or
                    // SkyBlue if it is the first series.
                    Color lastColor = Color.SkyBlue;

                    foreach (Series serie in graHauteurTps.Series)
                    {
                        if (!serie.Points[0].Color.Equals(GeoDepl.colorSelecPoints))
                        {
                            lastColor = serie.Points[0].Color;
                        }
                        else
                        {
                            if (serie.Points.Count > 1)
                            {
                                lastColor = serie.Points[1].Color;
                            }
                        }
                        foreach (DataPoint point in serie.Points)
                        {
                            point.Color = lastColor;
                        }
                    }

                    // The hovered point takes the selection colour, which graHauteurTps_MouseDown
                    // later looks for to find the row to select.
                    DataPoint dataPoint = result.Series.Points[result.PointIndex];
                    dataPoint.Color = GeoDepl.colorSelecPoints;

                    RectangleAnnotation annote = new RectangleAnnotation();
                    annote.AnchorDataPoint = dataPoint;
                    double valeur = dataPoint.YValues[0];

                    // The annotation is anchored to the point and shows its X as the time and its
                    // Y formatted by TraitementDonnees.getStringHauteurRemblai.
                    annote.Text = "Temps : " + dataPoint.XValue + "\n" + "Hauteur : " + TraitementDonnees.getStringHauteurRemblai(valeur);
                    graHauteurTps.Annotations.Add(annote);
                    isAnnote = true;
                }
            }
            catch (InvalidOperationException except)
            {
                Console.WriteLine(except);
            }
        }

        //##

        //##graHauteurTps_MouseDown

        /// <summary>
        /// Détermine quel points est choisi dans le graphique et mets à jour sa couleur, puis s'il correspond à des données du DataGridView, sélectionne cette ligne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graHauteurTps_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click does not hit-test; it uses the point the hover handler last highlighted.
                foreach (Series serie in graHauteurTps.Series)
                {
                    foreach (DataPoint point in serie.Points)
                    {
                        if (point.Color.Equals(GeoDepl.colorSelecPoints))
                        {
                            double valueX = point.XValue;

                            for (int i = 0; i < dgdvwDonnees.Rows.Count - 1; i++)
                            {
                                DataGridViewRow row = dgdvwDonnees.Rows[i];
                                // A row is selected when its time, parsed with the current
                                // culture, exactly equals the point's X, and every other row is
                                // deselected, so two rows with the same time would both be
                                // selected; the trailing new-row line is skipped.
                                if (Convert.ToDouble(row.Cells[TraitementDonnees.nomColonneTempsRemblai].Value).Equals(valueX))
                                {
                                    row.Selected = true;
                                }
                                else
                                {
                                    row.Selected = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException except)
            {
                Console.WriteLine(except);
            }
            catch (FormatException except)
            {
                Console.WriteLine(except);
            }
        }

        //##

        //##btnToutCocher_Click

        /// <summary>
        /// Cocher toutes les cases actives du DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToutCocher_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgdvwDonnees.Rows)
            {
                // Column 0 is treated as the active column. Every row, including the trailing
                // new-row line, is set, then gereActivationLignes pushes the flags to the model
                // and recolours the rows.
                row.Cells[0].Value = true;
            }
            gereActivationLignes();
        }

        //##

        //##btnToutDecocher_Click

        private void btnToutDecocher_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgdvwDonnees.Rows)
            {
                // Same as btnToutCocher_Click but with false, which disables every row in the
                // model.
                row.Cells[0].Value = false;
            }
            gereActivationLignes();
        }

        //##

        //##Dispose

        /// <summary>
        /// Destructeur
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; the child controls are disposed by
            // the base Form.
            if (disposing && (menuContextuel != null))
            {
                menuContextuel.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //##

        //##InitializeComponent

        /// <summary>
        /// Méthode générée automatiquement par l'éditeur
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRemblai));
            this.graHauteurTps = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblTitre = new System.Windows.Forms.Label();
            this.btnValider = new System.Windows.Forms.Button();
            this.dgdvwDonnees = new System.Windows.Forms.DataGridView();
            this.btnActualiser = new System.Windows.Forms.Button();
            this.panChoixPourTous = new System.Windows.Forms.Panel();
            this.btnToutDecocher = new System.Windows.Forms.Button();
            this.btnToutCocher = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.graHauteurTps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwDonnees)).BeginInit();
            this.panChoixPourTous.SuspendLayout();
            this.SuspendLayout();
            // 
            // graHauteurTps
            // 
            chartArea1.Name = "ChartArea1";
            this.graHauteurTps.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.graHauteurTps.Legends.Add(legend1);
            this.graHauteurTps.Location = new System.Drawing.Point(539, 169);
            this.graHauteurTps.Name = "graHauteurTps";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.graHauteurTps.Series.Add(series1);
            this.graHauteurTps.Size = new System.Drawing.Size(384, 346);
            this.graHauteurTps.TabIndex = 1;
            this.graHauteurTps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graHauteurTps_MouseDown);
            this.graHauteurTps.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graHauteurTps_MouseMove);
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblTitre.Location = new System.Drawing.Point(12, 33);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(768, 20);
            this.lblTitre.TabIndex = 9;
            this.lblTitre.Text = "Entrez les hauteurs de remblai dans le tableau suivant ou importez-les depuis la " +
    "fenêtre principale du logiciel";
            // 
            // btnValider
            // 
            this.btnValider.Location = new System.Drawing.Point(198, 574);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(132, 36);
            this.btnValider.TabIndex = 3;
            this.btnValider.Text = "Retour à la fenêtre principale du logiciel";
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // dgdvwDonnees
            // 
            // Columns are sized by remplirDataGridView after each binding, not by the grid: Mono's
            // grid fails to bind while sizing columns to their cells with the new-row line shown.
            this.dgdvwDonnees.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dgdvwDonnees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdvwDonnees.Location = new System.Drawing.Point(15, 79);
            this.dgdvwDonnees.Name = "dgdvwDonnees";
            this.dgdvwDonnees.Size = new System.Drawing.Size(498, 489);
            this.dgdvwDonnees.TabIndex = 0;
            this.dgdvwDonnees.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_CellEndEdit);
            this.dgdvwDonnees.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_CellValueChanged);
            this.dgdvwDonnees.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgdvwDonnees_DataError);
            this.dgdvwDonnees.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgdvwDonnees_DefaultValuesNeeded);
            this.dgdvwDonnees.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_RowEnter);
            this.dgdvwDonnees.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_RowValidated);
            this.dgdvwDonnees.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgdvwDonnees_UserAddedRow);
            this.dgdvwDonnees.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgdvwDonnees_UserDeletingRow);
            this.dgdvwDonnees.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdvwDonnees_KeyDown);
            this.dgdvwDonnees.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgdvwDonnees_MouseDown);
            // 
            // btnActualiser
            // 
            this.btnActualiser.Location = new System.Drawing.Point(670, 521);
            this.btnActualiser.Name = "btnActualiser";
            this.btnActualiser.Size = new System.Drawing.Size(122, 22);
            this.btnActualiser.TabIndex = 2;
            this.btnActualiser.Text = "Actualiser le graphique";
            this.btnActualiser.UseVisualStyleBackColor = true;
            this.btnActualiser.Click += new System.EventHandler(this.btnActualiser_Click);
            // 
            // panChoixPourTous
            // 
            this.panChoixPourTous.Controls.Add(this.btnToutDecocher);
            this.panChoixPourTous.Controls.Add(this.btnToutCocher);
            this.panChoixPourTous.Location = new System.Drawing.Point(530, 79);
            this.panChoixPourTous.Name = "panChoixPourTous";
            this.panChoixPourTous.Size = new System.Drawing.Size(133, 75);
            this.panChoixPourTous.TabIndex = 10;
            // 
            // btnToutDecocher
            // 
            this.btnToutDecocher.Location = new System.Drawing.Point(18, 46);
            this.btnToutDecocher.Name = "btnToutDecocher";
            this.btnToutDecocher.Size = new System.Drawing.Size(96, 20);
            this.btnToutDecocher.TabIndex = 1;
            this.btnToutDecocher.Text = "Tout décocher";
            this.btnToutDecocher.UseVisualStyleBackColor = true;
            this.btnToutDecocher.Click += new System.EventHandler(this.btnToutDecocher_Click);
            // 
            // btnToutCocher
            // 
            this.btnToutCocher.Location = new System.Drawing.Point(27, 3);
            this.btnToutCocher.Name = "btnToutCocher";
            this.btnToutCocher.Size = new System.Drawing.Size(76, 21);
            this.btnToutCocher.TabIndex = 0;
            this.btnToutCocher.Text = "Tout cocher";
            this.btnToutCocher.UseVisualStyleBackColor = true;
            this.btnToutCocher.Click += new System.EventHandler(this.btnToutCocher_Click);
            // 
            // FormRemblai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 622);
            this.Controls.Add(this.panChoixPourTous);
            this.Controls.Add(this.btnActualiser);
            this.Controls.Add(this.dgdvwDonnees);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.lblTitre);
            this.Controls.Add(this.graHauteurTps);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormRemblai";
            this.Text = "Remblai";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Remblai_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.graHauteurTps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwDonnees)).EndInit();
            this.panChoixPourTous.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //##
    }
}
//##
