using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CDonnees;
using Vue = CVue.GeoDepl;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Nouveau projet, grille des données (saisie, erreurs de temps, lignes inactives, suppressions), choix des
    /// points et filtre des dates, format des données, Actualiser et Quitter, dans la fenêtre principale.
    /// Sans clé, les mises à jour des onglets d'analyse s'arrêtent à la vérification de la licence (message,
    /// fenêtre masquée) : les messages de la clé sont mis de côté, la fenêtre remontrée.
    /// </summary>
    [Collection("GUI")]
    public class DonneesTests : IDisposable
    {
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly Vue f;
        private readonly DataGridView g;

        public DonneesTests()
        {
            // l'utilisateur est français : dates jj/mm/aaaa, virgule décimale
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            Format(Options.type_temps.ParDate, Options.type_donnee.altitude, Options.unite_temps.jours, Options.unite_deplacement.mm, 2);
            using (new Dialogues())
                f = Fenetre.Ouvrir();
            g = C<DataGridView>("dgdvwDonnees");
        }

        public void Dispose()
        {
            f.Dispose();
            Format(Options.type_temps.ParDate, Options.type_donnee.altitude, Options.unite_temps.jours, Options.unite_deplacement.m, 2);
            Options.filtreDate = Options.filtre_date.toutes;
            Thread.CurrentThread.CurrentCulture = culture;
        }

        static void Format(Options.type_temps temps, Options.type_donnee donnee, Options.unite_temps uniteTemps, Options.unite_deplacement uniteDepl, int decimales)
        {
            Options.typeTemps = temps;
            Options.typeDonnee = donnee;
            Options.uniteTemps = uniteTemps;
            Options.uniteDeplacement = uniteDepl;
            Options.nbDecimales = decimales;
        }

        T C<T>(string nom)
        {
            return (T)typeof(Vue).GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static object Proteger(object o, string methode, params object[] arguments)
        {
            return o.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance, null, arguments.Select(a => a.GetType()).ToArray(), null).Invoke(o, arguments);
        }

        /// <summary>
        /// Action de l'utilisateur ; les fenêtres qu'elle ouvre reçoivent les réponses dans l'ordre (OK ensuite), sauf les
        /// messages de la clé (OK). Rend les messages montrés et les erreurs signalées (message et détails).
        /// </summary>
        List<string> Faire(Action action, params Action<Form>[] reponses)
        {
            var suite = new Queue<Action<Form>>(reponses);
            var textes = new List<string>();
            Action<Form> repondre = fenetre =>
            {
                var erreur = fenetre as System.Windows.Forms.PropertyGridInternal.GridErrorDlg;
                if (erreur != null)
                    textes.Add(erreur.Message + "\r\n" + erreur.Details);
                bool cle = fenetre.GetType().Name == "MessageBoxForm" && fenetre.Controls.Cast<Control>().Any(c => c.Text.Contains("clé de protection"));
                (cle || suite.Count == 0 ? Dialogues.Bouton(DialogResult.OK) : suite.Dequeue())(fenetre);
            };
            using (var d = new Dialogues(Enumerable.Repeat(repondre, 100).ToArray()))
            {
                action();
                Application.DoEvents();
                if (!f.IsDisposed)
                    f.Visible = true;
                return d.Messages.Where(m => !m.Contains("clé de protection")).Concat(textes).ToList();
            }
        }

        /// <summary>Répond à une fenêtre en remplissant ses contrôles (nom, texte ou case cochée) puis en cliquant sur le bouton</summary>
        static Action<Form> Remplir(string bouton, params object[] nomsValeurs)
        {
            return fenetre =>
            {
                for (int i = 0; i < nomsValeurs.Length; i += 2)
                {
                    Control c = fenetre.Controls.Find((string)nomsValeurs[i], true).Single();
                    if (c is RadioButton)
                        ((RadioButton)c).Checked = true;
                    else if (c is NumericUpDown)
                        ((NumericUpDown)c).Value = (int)nomsValeurs[i + 1];
                    else
                        c.Text = (string)nomsValeurs[i + 1];
                }
                ((Button)fenetre.Controls.Find(bouton, true).Single()).PerformClick();
            };
        }

        // Texte d'une cellule saisi comme l'utilisateur : Mono ne la valide qu'à la fin de l'édition
        void Saisir(int ligne, int colonne, string texte)
        {
            g.CurrentCell = g.Rows[ligne].Cells[colonne];
            Assert.True(g.BeginEdit(true));
            g.EditingControl.Text = texte;
            g.EndEdit();
        }

        /// <summary>
        /// Une mesure tapée dans la dernière ligne. Le DataGridView de Mono ne sort pas la ligne saisie de la ligne
        /// des nouveaux enregistrements et ne lève pas DefaultValuesNeeded : la ligne est ajoutée et reçoit ses
        /// valeurs par défaut comme sous Windows, puis le point s'il n'est pas celui proposé, le temps (date ou temps écoulé)
        /// et la valeur sont tapés.
        /// </summary>
        List<string> Mesure(string point, string temps, string valeur)
        {
            return Faire(() =>
            {
                string[] avant = Cles();
                int i = g.Rows.Add();
                Proteger(g, "OnDefaultValuesNeeded", new DataGridViewRowEventArgs(g.Rows[i]));
                int colonneTemps = Options.typeTemps == Options.type_temps.ParDate ? 2 : 3;
                bool autrePoint = !point.Equals(g.Rows[i].Cells[1].Value);
                Saisir(i, autrePoint ? 1 : colonneTemps, autrePoint ? point : temps);
                string cle = Cles().Except(avant).Single();
                if (autrePoint)
                    Saisir(Ligne(cle), colonneTemps, temps);
                Saisir(Ligne(cle), Options.typeDonnee == Options.type_donnee.altitude ? 4 : 5, valeur);
                Entree();
            });
        }

        // Entrée dans la grille (hors édition) : elle est relue et les erreurs de temps signalées
        void Entree()
        {
            Proteger(g, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        string[] Cles()
        {
            return g.Rows.Cast<DataGridViewRow>().Where(r => r.Tag != null).Select(r => (string)r.Tag).ToArray();
        }

        int Ligne(string cle)
        {
            return g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Tag == cle).Index;
        }

        /// <summary>Textes d'une colonne de la grille, comme affichés</summary>
        string[] Colonne(int colonne)
        {
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[colonne].FormattedValue.ToString()).ToArray();
        }

        static string[] Serie(Chart graphique, string nom)
        {
            return graphique.Series[nom].Points.Select(p => p.XValue + ":" + Math.Round(p.YValues[0], 6)).ToArray();
        }

        /// <summary>
        /// Clic droit sur c puis clic sur l'élément du menu contextuel. Sous Mono, ContextMenu.Show tourne sa propre
        /// boucle (où les Timer de WinForms ne battent pas) jusqu'au choix : le choix y est posté depuis un autre fil.
        /// </summary>
        void ClicDroit(Control c, int x, int y, string element)
        {
            PropertyInfo suivi = typeof(Control).GetProperty("ActiveTracker", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<Menu> choisir = menu => menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == element).PerformClick();
            bool poste = false;
            using (new System.Threading.Timer(_ =>
            {
                object menuOuvert = suivi.GetValue(f, null);
                if (menuOuvert == null || poste)
                    return;
                poste = true;
                f.BeginInvoke((Action)(() =>
                {
                    menuOuvert.GetType().GetMethod("Deactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menuOuvert, null);
                    choisir((Menu)menuOuvert.GetType().GetField("TopMenu").GetValue(menuOuvert));
                }));
            }, null, 100, 100))
            {
                Proteger(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
                // menu posé sur le contrôle (liste des points), montré au relâchement du bouton
                if (!poste && c.ContextMenu != null)
                {
                    poste = true;
                    choisir(c.ContextMenu);
                }
            }
        }

        /// <summary>Survol d'un point du graphique, à sa position en pixels (l'inverse, linéaire, de PixelPositionToValue)</summary>
        static void Survoler(Chart c, DataPoint p)
        {
            Func<Axis, double, int> pixel = (a, v) => (int)Math.Round(1000 * (v - a.PixelPositionToValue(0)) / (a.PixelPositionToValue(1000) - a.PixelPositionToValue(0)));
            Proteger(c, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, pixel(c.ChartAreas[0].AxisX, p.XValue), pixel(c.ChartAreas[0].AxisY, p.YValues[0]), 0));
        }

        /// <summary>Cases de la liste des points, cliquées une à une</summary>
        void Cocher(params string[] points)
        {
            var liste = C<CheckedListBox>("chkPointsDisponibles");
            foreach (string point in points)
            {
                liste.SelectedItem = point;
                liste.SetItemChecked(liste.SelectedIndex, !liste.GetItemChecked(liste.SelectedIndex));
            }
        }

        [Fact]
        public void SaisieParDateAvecValeurInactiveEtDateAnterieure()
        {
            Mesure("A", "01/01/2024", "10");
            Mesure("A", "11/01/2024", "9,99");
            Mesure("A", "31/01/2024", "9,95");
            Mesure("B", "01/01/2024", "20");
            Mesure("B", "21/01/2024", "19,96");
            // temps (j), déplacement (mm) et vitesse (mm/j) calculés depuis la première mesure de chaque point
            Assert.Equal(new[] { "A", "A", "A", "B", "B" }, Colonne(1));
            Assert.Equal(new[] { "0", "10", "30", "0", "20" }, Colonne(3));
            Assert.Equal(new[] { "10,00", "9,99", "9,95", "20,00", "19,96" }, Colonne(4));
            Assert.Equal(new[] { "0,00", "10,00", "50,00", "0,00", "40,00" }, Colonne(5));
            Assert.Equal(new[] { "0,00", "1,00", "2,00", "0,00", "2,00" }, Colonne(6));
            Assert.Equal(new[] { "A", "B" }, C<CheckedListBox>("chkPointsDisponibles").CheckedItems.Cast<string>());
            // une altitude qui n'est pas un nombre
            Assert.Equal(new[] { "La donnée saisie ne correspond pas au format de la cellule correspondante. Veuillez recommencer votre saisie." },
                Faire(() => { Saisir(4, 4, "dix"); g.CancelEdit(); g.EndEdit(); }));
            Assert.Equal("19,96", Colonne(4)[4]);

            // la mesure du 11/01 de A rendue inactive : ses cases se vident, la suivante part de la première
            Faire(() => { g.CurrentCell = g.Rows[1].Cells[0]; g.BeginEdit(true); ((IDataGridViewEditingCell)g.CurrentCell).EditingCellFormattedValue = false; g.EndEdit(); });
            Assert.False(Vue.traitement.Donnees.Ensemble.Points["A"].Valeurs.Values.ElementAt(1).IsActive);
            Assert.Equal(new[] { "0", "", "30" }, Colonne(3).Take(3));
            Assert.Equal(new[] { "0,00", "", "1,67" }, Colonne(6).Take(3));

            // une date avant la première : signalée avec sa position
            List<string> messages = Mesure("B", "15/12/2023", "20,01");
            Assert.Equal(new[] { "L'un des temps est négatif.\r\nCeci signifie que l'une des dates entrées est antérieure à la première.\r\nPosition de l'erreur :\r\n\r\nPoint de repère B : 15/12/2023\r\n" }, messages);
            Assert.Equal(new[] { "0", "17", "37" }, Colonne(3).Skip(3));
        }

        [Fact]
        public void SaisieParTempsEcouleAvecTempsRepete()
        {
            Faire(() => C<ToolStripMenuItem>("mnuOptionsFormatDonnees").PerformClick(),
                Remplir("btnValider", "btnTemps", null, "btnDeplacementNegatif", null, "btnSemaines", null, "btnCm", null, "nudNbDecimales", 1));
            Mesure("T1", "0", "0");
            Mesure("T1", "2", "-3");
            Mesure("T1", "5", "-9");
            Mesure("T2", "0", "0");
            Mesure("T2", "4", "-2");
            // déplacements négatifs saisis en cm, temps en semaines
            Assert.Equal(new[] { "0", "2", "5", "0", "4" }, Colonne(3));
            Assert.Equal(new[] { "0,0", "3,0", "9,0", "0,0", "2,0" }, Colonne(5));
            Assert.Equal(new[] { "0,0", "1,5", "2,0", "0,0", "0,5" }, Colonne(6));
            Assert.Equal(35, Vue.traitement.Donnees.Ensemble.Points["T1"].Valeurs.Values.Last().Temps, 9);

            // un temps corrigé
            Faire(() => { Saisir(2, 3, "6"); Entree(); });
            Assert.Equal(new[] { "0", "2", "6" }, Colonne(3).Take(3));
            Assert.Equal("1,5", Colonne(6)[2]);

            // un temps déjà saisi pour ce point : signalé avec sa position
            List<string> messages = Mesure("T2", "4", "-2,5");
            Assert.Equal(new[] { "Deux temps au moins sont identiques.\r\nCeci signifie que l'une des dates entrées correspond au même temps qu'un des temps saisis (ne disposant pas de date).\r\nPosition de l'erreur :\r\n\r\nPoint de repère T2 : 4\r\n" }, messages);
        }

        [Fact]
        public void SuppressionDUneLignePuisDUnPointParLesMenus()
        {
            Mesure("A", "01/01/2024", "10");
            Mesure("A", "11/01/2024", "9,99");
            Mesure("A", "21/01/2024", "9,97");
            Mesure("B", "01/01/2024", "5");
            Mesure("B", "11/01/2024", "4,98");
            Mesure("C", "01/01/2024", "7");

            // la ligne du 11/01 de A : choisie par son en-tête, clic droit, confirmée
            g.ClearSelection();
            g.Rows[1].Selected = true;
            List<string> messages = Faire(() => ClicDroit(g, 5, g.GetRowDisplayRectangle(1, false).Top + 5, "Supprimer la ligne de mesure sélectionnée"));
            Assert.Equal(new[] { "La ligne suivante va être supprimée définitivement :\n\nPoint de mesure : A   /   Temps : 10\n\nContinuer ?" }, messages);
            Assert.Equal(new[] { "01/01/2024", "21/01/2024", "01/01/2024", "11/01/2024", "01/01/2024" }, Colonne(2));
            Assert.Equal(new[] { "0,00", "30,00", "0,00", "20,00", "0,00" }, Colonne(5));
            Assert.Equal(new[] { "0,00", "1,50", "0,00", "2,00", "0,00" }, Colonne(6));
            // la dernière ligne, vide, sert à l'ajout : elle n'est pas supprimée. Le SelectedRows de Mono omet cette ligne même
            // choisie : elle est gardée comme le fait le clic droit, puis l'élément du menu est choisi
            Fenetre.Champ(f, "ligneAsupprimer", g.Rows[5]);
            Assert.Equal("La dernière ligne sert à ajouter des données, elle ne peut pas être supprimée.",
                Faire(() => Fenetre.Appeler(f, "supprimerLigne_Click", null, EventArgs.Empty)).Last());
            Assert.Equal(5, Colonne(1).Length);

            // une mesure de plus pour A après la suppression
            Mesure("A", "31/01/2024", "9,96");
            Assert.Equal(new[] { "0", "20", "30" }, Colonne(3).Take(3));

            // la seule ligne de C, la dernière saisie étant de A : le point C disparaît
            g.ClearSelection();
            g.Rows[5].Selected = true;
            Assert.Single(Faire(() => ClicDroit(g, 5, g.GetRowDisplayRectangle(5, false).Top + 5, "Supprimer la ligne de mesure sélectionnée")));
            Assert.Equal(new[] { "A", "B" }, C<CheckedListBox>("chkPointsDisponibles").Items.Cast<string>());
            Assert.Equal(new[] { "A", "A", "A", "B", "B" }, Colonne(1));

            // le point B entier, depuis la liste des points ; annulé une fois
            var liste = C<CheckedListBox>("chkPointsDisponibles");
            liste.SelectedItem = "B";
            Assert.Single(Faire(() => ClicDroit(liste, 5, 20, "Supprimer le point de mesure sélectionné"), Dialogues.Bouton(DialogResult.Cancel)));
            Assert.Equal(5, Colonne(1).Length);
            liste.SelectedItem = "B";
            messages = Faire(() => ClicDroit(liste, 5, 20, "Supprimer le point de mesure sélectionné"));
            Assert.Equal(new[] { "Le point suivant va être supprimé définitivement, ainsi que toutes ses valeurs :\n\nPoint de mesure : B\n\nContinuer ?" }, messages);
            Assert.Equal(new[] { "A" }, Vue.traitement.Donnees.Ensemble.Points.Keys);
            Assert.Equal(new[] { "A" }, liste.Items.Cast<string>());
            Assert.Empty(Colonne(1));
            // le point A, par la touche Suppr : il quitte aussi la liste
            liste.SelectedItem = "A";
            Faire(() => Proteger(liste, "OnKeyDown", new KeyEventArgs(Keys.Delete)));
            Assert.Empty(Vue.traitement.Donnees.Ensemble.Points);
            Assert.Empty(liste.Items);
        }

        [Fact]
        public void ChoixDesPointsEtFiltreDesDates()
        {
            Mesure("A", "01/01/2024", "10");
            Mesure("A", "11/01/2024", "9,99");
            Mesure("A", "31/01/2024", "9,95");
            Mesure("B", "01/01/2024", "20");
            Mesure("B", "21/01/2024", "19,96");
            var graphique = C<Chart>("graDeplTps");
            Func<string> series = () => string.Join(" ", graphique.Series.OrderBy(x => x.Name).Select(x => x.Name + ":" + x.Points.Count));

            Faire(() => Cocher("A"));
            Assert.Equal(new[] { "B", "B" }, Colonne(1));
            Assert.Equal("B:2", series());
            Faire(() => Cocher("A"));
            Assert.Equal(new[] { "A", "A", "A", "B", "B" }, Colonne(1));
            Assert.Equal("A:3 B:2", series());
            Faire(() => C<Button>("btnToutDeselectionner").PerformClick());
            Assert.Empty(Colonne(1));
            Assert.Empty(C<CheckedListBox>("chkPointsDisponibles").CheckedItems);
            Assert.Equal("", series());
            Faire(() => C<Button>("btnToutSelectionner").PerformClick());
            Assert.Equal(new[] { "A", "B" }, C<CheckedListBox>("chkPointsDisponibles").CheckedItems.Cast<string>());
            Assert.Equal("A:3 B:2", series());

            // avant le 15/01 : les mesures suivantes sont décochées, vidées et hors des graphiques
            Faire(() => { C<DateTimePicker>("dtpAvant").Value = new DateTime(2024, 1, 15); C<RadioButton>("btnAvant").PerformClick(); });
            Assert.Equal(new[] { "True", "True", "False", "True", "False" }, Colonne(0));
            Assert.Equal(new[] { "0", "10", "", "0", "" }, Colonne(3));
            Assert.Equal("A:2 B:1", series());
            // après le 05/01 : chaque point part de sa première mesure gardée
            Faire(() => { C<DateTimePicker>("dtpApres").Value = new DateTime(2024, 1, 5); C<RadioButton>("btnApres").PerformClick(); });
            Assert.Equal(new[] { "False", "True", "True", "False", "True" }, Colonne(0));
            Assert.Equal(new[] { "", "0", "20", "", "0" }, Colonne(3));
            Assert.Equal(new[] { "", "0,00", "40,00", "", "0,00" }, Colonne(5));
            // après le 25/01, B n'a plus de mesure : le survol du point de A l'affiche tout de même
            Faire(() => C<DateTimePicker>("dtpApres").Value = new DateTime(2024, 1, 25));
            Assert.Equal("A:1 B:0", series());
            foreach (Chart c in new[] { graphique, C<Chart>("graVitesseTps") })
            {
                Survoler(c, c.Series["A"].Points[0]);
                Assert.StartsWith("Repère : A\nTemps : ", ((RectangleAnnotation)c.Annotations.Single()).Text);
            }
            // entre le 05/01 et le 25/01, bornes changées ensuite
            Faire(() => { C<DateTimePicker>("dtpEntreDebut").Value = new DateTime(2024, 1, 5); C<DateTimePicker>("dtpEntreFin").Value = new DateTime(2024, 1, 25); C<RadioButton>("btnEntre").PerformClick(); });
            Assert.Equal(new[] { "False", "True", "False", "False", "True" }, Colonne(0));
            Faire(() => C<DateTimePicker>("dtpEntreFin").Value = new DateTime(2024, 2, 1));
            Assert.Equal(new[] { "False", "True", "True", "False", "True" }, Colonne(0));
            Faire(() => C<RadioButton>("btnToutes").PerformClick());
            Assert.Equal(new[] { "True", "True", "True", "True", "True" }, Colonne(0));
            Assert.Equal("A:3 B:2", series());
        }

        void TroisEtDeux()
        {
            Mesure("A", "01/01/2024", "10");
            Mesure("A", "11/01/2024", "9,99");
            Mesure("A", "31/01/2024", "9,95");
            Mesure("B", "01/01/2024", "20");
            Mesure("B", "21/01/2024", "19,96");
        }

        [Fact]
        public void FormatDesDonneesChangeEnsuite()
        {
            TroisEtDeux();
            Faire(() => C<ToolStripMenuItem>("mnuOptionsFormatDonnees").PerformClick(), Remplir("btnAnnuler", "btnMois", null));
            Assert.Equal(Options.unite_temps.jours, Options.uniteTemps);
            Assert.Equal(new[] { "0,00", "10,00", "50,00", "0,00", "40,00" }, Colonne(5));

            Faire(() => C<ToolStripMenuItem>("mnuOptionsFormatDonnees").PerformClick(), Remplir("btnValider", "btnSemaines", null, "btnCm", null, "nudNbDecimales", 3));
            Assert.Equal(new[] { "Temps écoulé\n[sem]", "Altitude\n[m]", "Déplacement\n[cm]", "Vitesse de déplacement\n[cm/sem]" }, g.Columns.Cast<DataGridViewColumn>().Skip(3).Select(c => c.HeaderText));
            Assert.Equal(new[] { "0", "1,42857142857143", "4,28571428571429", "0", "2,85714285714286" }, Colonne(3));
            Assert.Equal(new[] { "10,000", "9,990", "9,950", "20,000", "19,960" }, Colonne(4));
            Assert.Equal(new[] { "0,000", "1,000", "5,000", "0,000", "4,000" }, Colonne(5));
            Assert.Equal(new[] { "0,000", "0,700", "1,400", "0,000", "1,400" }, Colonne(6));
            // les deux graphiques de l'onglet, par date, en cm et cm/semaine
            double jour1 = new DateTime(2024, 1, 1).ToOADate();
            Assert.Equal(new[] { jour1 + ":0", jour1 + 10 + ":1", jour1 + 30 + ":5" }, Serie(C<Chart>("graDeplTps"), "A"));
            Assert.Equal(new[] { jour1 + ":0", jour1 + 20 + ":1,4" }, Serie(C<Chart>("graVitesseTps"), "B"));
            Assert.Equal(new[] { "[cm]", "[sem/cm]", "semaines", "Pas de temps (en semaines) :" },
                new[] { C<Label>("lblInterDroitesUnit").Text, C<Label>("lblBValleLixUnit").Text, C<Label>("lblUniteTempsRecordon").Text, C<Label>("lblPasTemps").Text });
        }

        [Fact]
        public void ActualiserRecalculeEtRedessine()
        {
            TroisEtDeux();
            var choix = C<ComboBox>("cmbChoixPointDepl");
            Faire(() => choix.SelectedItem = "B");
            // la mesure du 11/01 de A rendue inactive : la grille suit, les graphiques attendent Actualiser
            Faire(() => { g.CurrentCell = g.Rows[1].Cells[0]; g.BeginEdit(true); ((IDataGridViewEditingCell)g.CurrentCell).EditingCellFormattedValue = false; g.EndEdit(); });
            Assert.Equal(3, C<Chart>("graDeplTps").Series["A"].Points.Count);

            Assert.Empty(Faire(() => C<ToolStripButton>("btnActualiser").PerformClick()));
            double jour1 = new DateTime(2024, 1, 1).ToOADate();
            Assert.Equal(new[] { jour1 + ":0", jour1 + 30 + ":50" }, Serie(C<Chart>("graDeplTps"), "A"));
            Assert.Equal(new[] { jour1 + ":0", jour1 + 30 + ":1,666667" }, Serie(C<Chart>("graVitesseTps"), "A"));
            Assert.Equal("B", choix.SelectedItem);
            Assert.Equal(new[] { "A", "B" }, C<CheckedListBox>("chkPointsDisponibles").CheckedItems.Cast<string>());
        }

        [Fact]
        public void OngletDeplacementDuPointChoisi()
        {
            TroisEtDeux();
            var choix = C<ComboBox>("cmbChoixPointDepl");
            C<TabControl>("tabEnsemble").SelectedTab = C<TabPage>("tabDeplacement");
            var deplacement = C<Chart>("graAltfTpsEtDeplfTps");
            var vitesse = C<Chart>("graVitessefTps");
            double jour1 = new DateTime(2024, 1, 1).ToOADate();
            foreach (string point in new[] { "B", "A" })
            {
                // sans clé, le tracé s'arrête à la vérification de la licence (message) : ce qui la suit est lancé pour le point
                Assert.Empty(Faire(() => choix.SelectedItem = point));
                Fenetre.Appeler(f, "dessineGraphiquesApresVerification", new object[] { point }.Concat(new[] { "graVitessefTps", "graAltfTpsEtDeplfTps", "graAsaoka",
                    "graZoomAsaoka", "graRecordon", "graValleLix", "gra2ValleLix", "graAlpha", "graAlphaTous" }.Select(n => (object)C<Chart>(n))).Concat(new object[] { 0.0, 0.0, 0.0, 0.0 }).ToArray());
            }
            Assert.Equal(new[] { jour1 + ":0", jour1 + 10 + ":10", jour1 + 30 + ":50" }, Serie(deplacement, "Déplacement"));
            Assert.Equal(new[] { jour1 + ":10", jour1 + 10 + ":9,99", jour1 + 30 + ":9,95" }, Serie(deplacement, "Altitude"));
            Assert.Equal(new[] { jour1 + 10 + ":1", jour1 + 30 + ":2", jour1 + 30 + ":2" }, Serie(vitesse, "Vitesse"));
            Assert.Equal(new[] { "Déplacement [mm]", "Vitesse [mm/j]", "Temps" },
                new[] { deplacement.ChartAreas[0].AxisY.Title, vitesse.ChartAreas[0].AxisY.Title, vitesse.ChartAreas[0].AxisX.Title });
            Assert.Equal(new[] { jour1, jour1 + 30 }, new[] { deplacement.ChartAreas[0].AxisX.Minimum, deplacement.ChartAreas[0].AxisX.Maximum });
        }

        [Fact]
        public void QuitterProposeDEnregistrer()
        {
            Mesure("A", "01/01/2024", "10");
            Mesure("A", "11/01/2024", "9,99");
            Assert.Equal(new[] { "Souhaitez-vous enregistrer les modifications apportées à Sans titre ?" },
                Faire(() => C<ToolStripMenuItem>("mnuFichierQuitter").PerformClick(), Dialogues.Bouton(DialogResult.Cancel)));
            Assert.True(f.Visible);
            // Oui puis Annuler dans la boîte d'enregistrement : rien n'est perdu, ni par le menu ni en fermant la fenêtre
            Faire(() => C<ToolStripMenuItem>("mnuFichierQuitter").PerformClick(), Dialogues.Bouton(DialogResult.Yes), Dialogues.Bouton(DialogResult.Cancel));
            Faire(() => f.Close(), Dialogues.Bouton(DialogResult.Yes), Dialogues.Bouton(DialogResult.Cancel));
            Assert.False(f.IsDisposed);

            // Oui : enregistré sous le nom choisi, puis le programme se termine
            string fichier = Path.Combine(Path.GetTempPath(), "quitter-" + Guid.NewGuid().ToString("N") + ".gts");
            try
            {
                Faire(() => C<ToolStripMenuItem>("mnuFichierQuitter").PerformClick(), Dialogues.Bouton(DialogResult.Yes), fenetre =>
                {
                    Dialogues.Tous(fenetre).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fichier;
                    ((Button)fenetre.AcceptButton).PerformClick();
                });
                Assert.True(f.IsDisposed);
                var relu = new CMetier.TraitementDonnees();
                relu.ouvrirProjet(fichier, Fenetre.Version);
                Assert.Equal(new[] { 10, 9.99 }, relu.Donnees.Ensemble.Points["A"].Valeurs.Values.Select(v => v.Altitude));
            }
            finally
            {
                File.Delete(fichier);
            }
        }

        [Fact]
        public void NouveauProjetParLeMenuPuisLaBarreDOutils()
        {
            Assert.Empty(Faire(() => C<ToolStripMenuItem>("mnuFichierNouveau").PerformClick(),
                Remplir("btnValider", "txtTitre", "Digue nord", "txtReference", "R-12", "txtCommentaires2", "tassements"),
                Remplir("btnValider", "btnTemps", null, "btnSemaines", null, "btnCm", null, "btnDeplacementPositif", null, "nudNbDecimales", 3)));

            Assert.Equal("GeoDepl - Non enregistré - Digue nord", f.Text);
            Assert.Equal("R-12", Vue.traitement.getReferenceCartouche());
            Assert.Equal(new[] { "", "tassements", "" }, Vue.traitement.getCommentairesCartouche());
            Assert.Equal(new object[] { Options.type_temps.ParTemps, Options.type_donnee.deplacement_positif, Options.unite_temps.semaines, Options.unite_deplacement.cm, 3 },
                new object[] { Options.typeTemps, Options.typeDonnee, Options.uniteTemps, Options.uniteDeplacement, Options.nbDecimales });
            // colonnes : date et altitude cachées, temps et déplacement saisis, vitesse calculée, dans les unités choisies
            Assert.Equal(new[] { "Lignes à considérées:True", "Point de repère:True", "Date de la mesure:False", "Temps écoulé\n[sem]:True", "Altitude\n[m]:False",
                "Déplacement\n[cm]:True", "Vitesse de déplacement\n[cm/sem]:True" },
                g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText + ":" + c.Visible));
            Assert.Equal(new[] { false, false, false, false, false, false, true }, g.Columns.Cast<DataGridViewColumn>().Select(c => c.ReadOnly));
            Assert.Equal(new[] { "[cm]", "[sem/cm]", "semaines" },
                new[] { C<Label>("lblValCalculeeAsaokaUnit").Text, C<Label>("lblAValleLixUnit").Text, C<Label>("lblUniteTempsRecordon").Text });

            Mesure("P1", "0", "0");
            Mesure("P1", "2", "1,5");
            Assert.Equal(new[] { "P1" }, C<CheckedListBox>("chkPointsDisponibles").Items.Cast<string>());
            // Oui puis Annuler dans la boîte d'enregistrement : ni nouveau projet ni ouverture
            Faire(() => C<ToolStripButton>("btnNouveau").PerformClick(), Dialogues.Bouton(DialogResult.Yes), Dialogues.Bouton(DialogResult.Cancel));
            using (var d = new Dialogues(Dialogues.Bouton(DialogResult.Yes), Dialogues.Bouton(DialogResult.Cancel)))
            {
                C<ToolStripButton>("btnOuvrir").PerformClick();
                Assert.Single(d.Messages);
            }
            Assert.Equal(new[] { "P1" }, C<CheckedListBox>("chkPointsDisponibles").Items.Cast<string>());

            // la barre d'outils : le projet en cours n'est pas enregistré (Non), cartouche laissé (Annuler), format par date
            List<string> messages = Faire(() => C<ToolStripButton>("btnNouveau").PerformClick(),
                Dialogues.Bouton(DialogResult.No), Remplir("btnAnnuler"),
                Remplir("btnValider", "btnDate", null, "btnAltitude", null, "btnJours", null, "btnM", null, "nudNbDecimales", 2));
            Assert.Equal(new[] { "Souhaitez-vous enregistrer les modifications apportées à Digue nord ?" }, messages);
            Assert.Equal("GeoDepl - Non enregistré - Sans titre", f.Text);
            Assert.Empty(Vue.traitement.Donnees.Ensemble.Points);
            Assert.Empty(C<CheckedListBox>("chkPointsDisponibles").Items);
            Assert.Equal(new[] { "Date de la mesure:True", "Altitude\n[m]:True", "Déplacement\n[m]:True" },
                new[] { 2, 4, 5 }.Select(i => g.Columns[i].HeaderText + ":" + g.Columns[i].Visible));
            Assert.Equal(1, g.Rows.Count);
        }
    }
}
