/*
 * These xUnit tests drive the main window through its menus and toolbar to check Save, Save As,
 * Open, a project passed at startup, and files written by older versions. A test opens a window
 * through Ouvrir, fills it with a fixed two-point project through Projet, then clicks items while
 * a Dialogues scope answers any modal box. Results are checked in the written XML via XElement or
 * in the window's list, grid and chart. Options is static state shared by every window, so
 * Demarrage resets it before a file is opened. Fichier hands out temporary paths and Dispose
 * deletes them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CDonnees;
using CVue;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Fichiers projet : Enregistrer, Enregistrer sous, Ouvrir, projet donné au démarrage, anciennes versions
    /// </summary>
    [Collection("GUI")]
    public class ProjetTests : IDisposable
    {
        /// <summary>
        /// Expected grid dates are offsets from this one: 28 days gives 2021-03-29, 35 gives
        /// 2021-04-05, 63 gives 2021-05-03 and 70 gives 2021-05-10.
        /// </summary>
        private static readonly DateTime debut = new DateTime(2021, 3, 1);
        /// <summary>
        /// xUnit builds a new instance for each test, so this list holds only the current test's
        /// paths.
        /// </summary>
        private readonly List<string> fichiers = new List<string>();

        public void Dispose()
        {
            // File.Delete does not throw for a missing file, so paths never written (for example
            // after a cancelled save) are fine here.
            fichiers.ForEach(File.Delete);
        }

        /// <summary>
        /// Each call returns a new path in the temp folder and records it for deletion.
        /// </summary>
        private string Fichier(string extension)
        {
            // The GUID in "N" format (32 hex digits) makes the name unique, so tests never share a
            // file.
            string fichier = Path.Combine(Path.GetTempPath(), "projet-" + Guid.NewGuid().ToString("N") + extension);
            fichiers.Add(fichier);
            return fichier;
        }

        // Un projet de deux points, saisis comme le fait la grille (altitudes par date, en cm et semaines)
        private static void Projet(CVue.GeoDepl fenetre)
        {
            // With altitudes, centimetres and weeks, T1's 12.5 to 12.46 m over 28 days shows as 4
            // weeks and 4 cm, and 12.4 m at 70 days as 10 weeks and 10 cm.
            Options.typeDonnee = Options.type_donnee.altitude;
            Options.typeTemps = Options.type_temps.ParDate;
            Options.uniteTemps = Options.unite_temps.semaines;
            Options.uniteDeplacement = Options.unite_deplacement.cm;
            Options.nbDecimales = 3;
            // The title "Remblai RN7" later appears in the window text, the Save prompt and the
            // suggested file name.
            CVue.GeoDepl.traitement.remplirCartouche("Remblai RN7", "R-12", "JD", "FIGURE", "4", "ligne 1\r\nligne 2\r\n", "");
            CVue.GeoDepl.traitement.AjouterValeur(true, "T1", debut, 12.5, 0);
            CVue.GeoDepl.traitement.AjouterValeur(true, "T1", debut.AddDays(28), 12.46, 0);
            CVue.GeoDepl.traitement.AjouterValeur(true, "T1", debut.AddDays(70), 12.4, 0);
            CVue.GeoDepl.traitement.AjouterValeur(true, "T2", debut, 8, 0);
            // The false flag makes T2's second measure inactive; its grid row then shows no time
            // and no displacement, and its saved Valeur carries Active="False".
            CVue.GeoDepl.traitement.AjouterValeur(false, "T2", debut.AddDays(35), 7.97, 0);
            CVue.GeoDepl.traitement.AjouterValeur(true, "T2", debut.AddDays(63), 7.9, 0);
            // These private methods are called by name to refresh the grid, the unit labels and
            // the point list, as entry in the grid would.
            Fenetre.Appeler(fenetre, "InitialiserDonneesGrid");
            Fenetre.Appeler(fenetre, "InitialiserLabelUnit");
            Fenetre.Appeler(fenetre, "remplirListBox");
            // The check and the value 90 are saved as CheckDegreResumeGlobal and
            // DegreResumeGlobal.
            Fenetre.Controle<CheckBox>(fenetre, "chkConsolidationGlobal").Checked = true;
            Fenetre.Controle<NumericUpDown>(fenetre, "nudConsolidationGlobal").Value = 90;
        }

        // Options d'un programme qui démarre
        private static void Demarrage()
        {
            // Each option goes back to its default, so after an open any non-default value can
            // only come from the file.
            Options.typeDonnee = default(Options.type_donnee);
            Options.typeTemps = default(Options.type_temps);
            Options.uniteTemps = default(Options.unite_temps);
            Options.uniteDeplacement = default(Options.unite_deplacement);
            Options.nbDecimales = 0;
        }

        // La fenêtre, ouverte comme Fenetre l'ouvre ; les vérifications de licence qu'elle rencontre (sans clé : message) sont fermées
        private static CVue.GeoDepl Ouvrir(string fichier = "")
        {
            using (new Dialogues())
                return Fenetre.Ouvrir(fichier);
        }

        /// <summary>
        /// PerformClick runs the item's Click handlers as a user click does.
        /// </summary>
        private static void Cliquer(CVue.GeoDepl fenetre, string nom)
        {
            ((ToolStripItem)Fenetre.Champ(fenetre, nom)).PerformClick();
        }

        // Répond à la boîte de fichier (sous Mono, une fenêtre) : nom de fichier tapé, puis Enregistrer / Ouvrir
        private static Action<Form> Choisir(string fichier, List<string> propose = null)
        {
            return f =>
            {
                // The file name field is taken as the first editable ComboBox among the dialog's
                // controls.
                ComboBox nom = Dialogues.Tous(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                // The name offered by the dialog is recorded before being overwritten, so a test
                // can check what was proposed.
                if (propose != null)
                    propose.Add(nom.Text);
                nom.Text = fichier;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        private static string[] Points(CVue.GeoDepl fenetre)
        {
            // Item texts in list order, which is the order the tests compare against.
            return Fenetre.Controle<CheckedListBox>(fenetre, "chkPointsDisponibles").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        // Coche chaque point de la liste comme l'utilisateur, puis lit la grille : point, date, temps, altitude, déplacement, active
        private static string[] Grille(CVue.GeoDepl fenetre)
        {
            // Each point is selected and then checked, so the grid shows the rows of every point.
            var liste = Fenetre.Controle<CheckedListBox>(fenetre, "chkPointsDisponibles");
            using (new Dialogues())
                for (int i = 0; i < liste.Items.Count; i++)
                {
                    liste.SelectedIndex = i;
                    liste.SetItemChecked(i, true);
                }
            // The new-entry row is skipped. The string uses cells in the order point, date, time,
            // altitude, displacement, active; "0.###" keeps at most three decimals, and an empty
            // cell formats as nothing, hence the double spaces in "T2 2021-04-05  7.97  False".
            return Fenetre.Controle<DataGridView>(fenetre, "dgdvwDonnees").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Format(CultureInfo.InvariantCulture, "{0} {1:yyyy-MM-dd} {2:0.###} {3:0.###} {4:0.###} {5}",
                    r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value, r.Cells[4].Value, r.Cells[5].Value, r.Cells[0].Value)).ToArray();
        }

        /// <summary>
        /// The grid expected from Projet: T2's displacement at 63 days is 8 − 7.9 = 0.1 m, shown as
        /// 10 cm, at 9 weeks.
        /// </summary>
        private static readonly string[] grilleProjet =
        {
            "T1 2021-03-01 0 12.5 0 True", "T1 2021-03-29 4 12.46 4 True", "T1 2021-05-10 10 12.4 10 True",
            "T2 2021-03-01 0 8 0 True", "T2 2021-04-05  7.97  False", "T2 2021-05-03 9 7.9 10 True"
        };

        [Fact]
        public void EnregistrerEtEnregistrerSous()
        {
            // Two distinct paths: one for the first save, one for Save As.
            string fichier = Fichier(".gts"), autre = Fichier(".gts");
            using (var fenetre = Ouvrir())
            {
                Projet(fenetre);

                // Première fois : Enregistrer demande le fichier ; Annuler n'écrit rien et la question revient
                using (new Dialogues(Dialogues.Bouton(DialogResult.Cancel)))
                    Cliquer(fenetre, "mnuFichierEnregistrer");
                // Cancelling the file dialog must leave no file behind.
                Assert.False(File.Exists(fichier));
                var propose = new List<string>();
                using (new Dialogues(Choisir(fichier, propose)))
                    Cliquer(fenetre, "mnuFichierEnregistrer");
                // On the second try the dialog proposed the project title as the file name.
                Assert.Equal(new[] { "Remblai RN7" }, propose);

                XElement projet = XElement.Load(fichier);
                // The saved file is stamped with the version the format reader expects.
                Assert.Equal("2.4.0", (string)projet.Element("Version"));
                Assert.Equal("R-12", (string)projet.Element("Cartouche").Element("Reference"));
                Assert.Equal("cm", (string)projet.Element("Options").Element("UniteDeplacement"));
                Assert.Equal("semaines", (string)projet.Element("Options").Element("UniteTemps"));
                Assert.Equal("True", (string)projet.Element("Options").Element("CheckDegreResumeGlobal"));
                Assert.Equal("90", (string)projet.Element("Options").Element("DegreResumeGlobal"));
                // Points are saved in order, each with its three measures.
                Assert.Equal(new[] { "T1 3", "T2 3" }, projet.Descendants("Point").Select(p => (string)p.Attribute("Nom") + " " + p.Elements("Valeur").Count()));
                // T1's values take indices 0 to 2, so index 4 is T2's second, inactive, measure.
                Assert.Equal("False", (string)projet.Descendants("Valeur").ElementAt(4).Attribute("Active"));

                // Ensuite Enregistrer (barre d'outils) réécrit le même fichier sans rien demander
                Fenetre.Controle<NumericUpDown>(fenetre, "nudConsolidationGlobal").Value = 75;
                // A measure added after the first save; the rewrite must include it, giving T2
                // four values.
                CVue.GeoDepl.traitement.AjouterValeur(true, "T2", debut.AddDays(91), 7.88, 0);
                // No file name answer is given here, so the save has to happen without a dialog.
                using (new Dialogues())
                    ((ToolStripButton)Fenetre.Champ(fenetre, "btnEnregistrer")).PerformClick();
                projet = XElement.Load(fichier);
                Assert.Equal("75", (string)projet.Element("Options").Element("DegreResumeGlobal"));
                Assert.Equal(4, projet.Descendants("Point").Last().Elements("Valeur").Count());

                // Enregistrer sous : un autre fichier, qui devient celui du projet
                using (new Dialogues(Choisir(autre)))
                    Cliquer(fenetre, "mnuFichierEnregistrerSous");
                // Save As writes the same content as the project file just rewritten.
                Assert.Equal(File.ReadAllText(fichier), File.ReadAllText(autre));
                // The new path becomes the project's file name for later saves.
                Assert.Equal(autre, CVue.GeoDepl.traitement.getFilename());
            }
        }

        [Fact]
        public void OuvrirRemetLeProjetEnregistre()
        {
            string fichier = Fichier(".gts");
            using (var fenetre = Ouvrir())
            {
                Projet(fenetre);
                using (new Dialogues(Choisir(fichier)))
                    Cliquer(fenetre, "mnuFichierEnregistrer");
                // L'utilisateur continue : un point de plus, d'autres options
                CVue.GeoDepl.traitement.AjouterValeur(true, "T3", debut, 3, 0);
                // Options are changed after saving so that the open must restore the saved ones.
                Fenetre.Appeler(fenetre, "remplirListBox");
                Fenetre.Controle<NumericUpDown>(fenetre, "nudConsolidationGlobal").Value = 50;
                Options.uniteDeplacement = Options.unite_deplacement.mm;

                // Ouvrir propose d'abord d'enregistrer ; Annuler n'ouvre rien
                using (var d = new Dialogues(Dialogues.Bouton(DialogResult.Cancel)))
                {
                    ((ToolStripButton)Fenetre.Champ(fenetre, "btnOuvrir")).PerformClick();
                    // The first message is the save prompt, naming the project by its title.
                    Assert.Equal("Souhaitez-vous enregistrer les modifications apportées à Remblai RN7 ?", d.Messages[0]);
                }
                // After Cancel the unsaved point T3 is still listed.
                Assert.Equal(new[] { "T1", "T2", "T3" }, Points(fenetre));
                // Non : la vérification de la licence vient ensuite ; sans clé, elle l'arrête là
                using (var d = new Dialogues(Dialogues.Bouton(DialogResult.No)))
                {
                    Cliquer(fenetre, "mnuFichierOuvrir");
                    // The save prompt, answered No, is message 0; the licence message follows as
                    // message 1.
                    Assert.Contains("aucune clé de protection", d.Messages[1]);
                }
                // The licence message stops the open, so the project is unchanged.
                Assert.Equal(new[] { "T1", "T2", "T3" }, Points(fenetre));

                // Derrière la vérification, ce que fait ouvrir() du fichier choisi dans la boîte Ouvrir
                using (new Dialogues())
                {
                    // The steps of an open are called directly: a new project without asking,
                    // reading the file with the program's version, then finishing the open.
                    Fenetre.Appeler(fenetre, "nouveau", false);
                    CVue.GeoDepl.traitement.ouvrirProjet(fichier, Fenetre.Version);
                    Fenetre.Appeler(fenetre, "finOuverture");
                }

                // The window title ends with the file's base name, then the title.
                Assert.EndsWith(Path.GetFileNameWithoutExtension(fichier) + " - Remblai RN7", fenetre.Text);
                // T3, never saved, is gone, and the saved 90 has replaced 50.
                Assert.Equal(new[] { "T1", "T2" }, Points(fenetre));
                Assert.Equal(90, Fenetre.Controle<NumericUpDown>(fenetre, "nudConsolidationGlobal").Value);
                Assert.Equal(grilleProjet, Grille(fenetre));
            }
        }

        [Fact]
        public void ProjetDonneAuDemarrage()
        {
            string fichier = Fichier(".gts");
            using (var fenetre = Ouvrir())
            {
                Projet(fenetre);
                // The project is saved and the first window is disposed before a second one is
                // opened on the file.
                using (new Dialogues(Choisir(fichier)))
                    Cliquer(fenetre, "mnuFichierEnregistrerSous");
            }
            // Options are reset so the second window must take them from the file.
            Demarrage();
            using (var fenetre = Ouvrir(fichier))
            {
                Assert.StartsWith("GeoDepl - ", fenetre.Text);
                Assert.EndsWith(Path.GetFileNameWithoutExtension(fichier) + " - Remblai RN7", fenetre.Text);
                // The time unit label shows the saved unit, weeks.
                Assert.Equal("semaines", Fenetre.Controle<Label>(fenetre, "lblUniteTempsRecordon").Text);
                Assert.True(Fenetre.Controle<CheckBox>(fenetre, "chkConsolidationGlobal").Checked);
                Assert.Equal(new[] { "T1", "T2" }, Points(fenetre));
                Assert.Equal(grilleProjet, Grille(fenetre));
                var graphe = (System.Windows.Forms.DataVisualization.Charting.Chart)Fenetre.Champ(fenetre, "graDeplTps");
                Assert.Equal(new[] { "T1", "T2" }, graphe.Series.Select(s => s.Name));
                // T1's chart values are 0, 4 and 10 cm; rounding to three decimals absorbs
                // floating point error.
                Assert.Equal(new double[] { 0, 4, 10 }, graphe.Series[0].Points.Select(p => Math.Round(p.YValues[0], 3)));

                // Le projet a son fichier : Enregistrer l'écrit sans rien demander
                Fenetre.Controle<NumericUpDown>(fenetre, "nudConsolidationGlobal").Value = 60;
                using (new Dialogues())
                    Cliquer(fenetre, "mnuFichierEnregistrer");
                // Saving needs no dialog because the project was opened from this file.
                Assert.Equal("60", (string)XElement.Load(fichier).Element("Options").Element("DegreResumeGlobal"));
            }
        }

        [Fact]
        public void ProjetsDesAnciennesVersions()
        {
            // Version 1 : un seul repère, tassements en dm, temps en jours depuis la date
            string v1 = Fichier(".xml");
            // Settlements 10, 35 and 42 dm read as 1, 3.5 and 4.2 m, with dates 20 and 50 days
            // after debut: 2021-03-21 and 2021-04-20.
            File.WriteAllText(v1, "<Root><Version>1.4</Version><Titre>Ancien</Titre><Ref>A-1</Ref><Option2>1</Option2><Option_Unite_Dpl>dm</Option_Unite_Dpl>"
                + "<Option_donnee_date>True</Option_donnee_date><Date>" + debut.ToString() + "</Date><Repere>R3</Repere>"
                + "<Donnee Temps=\"0\" Tassement=\"10\" Actif=\"True\"/><Donnee Temps=\"20\" Tassement=\"35\" Actif=\"False\"/><Donnee Temps=\"50\" Tassement=\"42\" Actif=\"True\"/></Root>");
            // Versions 2.0 à 2.3 : une valeur « Tassement » par mesure, dans les unités du projet
            string v23 = Fichier(".gts");
            // Times are given without dates, so the grid shows DateTime's default 0001-01-01, and
            // displacements are first minus current altitude: 20 − 19.9 = 0.1 and 15 − 14.7 = 0.3
            // m.
            File.WriteAllText(v23, "<Root><Version>2.3.1</Version><Cartouche><Titre>Deux points</Titre></Cartouche><Options><TypeDonnee>altitude</TypeDonnee>"
                + "<TypeTemps>ParTemps</TypeTemps><UniteTemps>jours</UniteTemps><UniteDeplacement>m</UniteDeplacement></Options><Ensemble>"
                + "<Point Nom=\"A\"><Valeur Key=\"a1\" Tassement=\"20\" Temps=\"0\" Active=\"True\"/><Valeur Key=\"a2\" Tassement=\"19.9\" Temps=\"12\" Active=\"True\"/></Point>"
                + "<Point Nom=\"B\"><Valeur Key=\"b1\" Tassement=\"15\" Temps=\"0\" Active=\"True\"/><Valeur Key=\"b2\" Tassement=\"14.7\" Temps=\"30\" Active=\"True\"/></Point>"
                + "</Ensemble></Root>");

            // Options are reset before each older file so nothing carries over from the previous
            // one.
            Demarrage();
            using (var fenetre = Ouvrir(v1))
            {
                Assert.EndsWith(" - Ancien", fenetre.Text);
                Assert.Equal(Options.type_donnee.deplacement_positif, Options.typeDonnee);
                // The dm settlements of the first file are shown in metres.
                Assert.Equal(Options.unite_deplacement.m, Options.uniteDeplacement);
                Assert.Equal(new[] { "R3 2021-03-01 0 1 1 True", "R3 2021-03-21  3.5 3.5 False", "R3 2021-04-20 50 4.2 4.2 True" }, Grille(fenetre));
            }
            // Reset again so the second file's options start from the defaults.
            Demarrage();
            using (var fenetre = Ouvrir(v23))
            {
                Assert.EndsWith(" - Deux points", fenetre.Text);
                Assert.Equal(Options.type_temps.ParTemps, Options.typeTemps);
                Assert.Equal(new[] { "A", "B" }, Points(fenetre));
                Assert.Equal(new[] { "A 0001-01-01 0 20 0 True", "A 0001-01-01 12 19.9 0.1 True", "B 0001-01-01 0 15 0 True", "B 0001-01-01 30 14.7 0.3 True" }, Grille(fenetre));
            }
        }
    }
}
