/*
 * Drives the Excel import through the windows, as a user would, and reads the result back from the
 * main window. Options sets the static CDonnees.Options that the import and display depend on. A
 * workbook from ExcelTests.CreeClasseur is fed through the import window by Dialogues, which
 * answers the forms in the order they open: the import window, then the file dialog it opens, then
 * any extra answers. Results are read from the data grid, the point checklist and the charts. Each
 * test deletes its file in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CDonnees;
using CVue;
using Xunit;

namespace GeoDepl.Tests
{
    // Import depuis Excel : ce qui suit la vérification de licence dans GeoDepl.importerExcel (la fenêtre
    // d'import, puis le rafraîchissement de la fenêtre principale).
    [Collection("GUI")]
    public class ImportExcelTests
    {
        /// <summary>
        /// Header row shared by every sheet, in the column order Point, Date, Measure.
        /// </summary>
        private static readonly string[] titres = { "Point", "Date", "Mesure" };

        /// <summary>
        /// Sets all four unit and type options together, with 3 decimals and no date filter, so a
        /// previous test's settings cannot change the rows shown.
        /// </summary>
        private static void Options(Options.type_temps temps, Options.unite_temps uniteTemps, Options.type_donnee donnee, Options.unite_deplacement uniteDepl)
        {
            CDonnees.Options.typeTemps = temps;
            CDonnees.Options.uniteTemps = uniteTemps;
            CDonnees.Options.typeDonnee = donnee;
            CDonnees.Options.uniteDeplacement = uniteDepl;
            CDonnees.Options.nbDecimales = 3;
            CDonnees.Options.filtreDate = CDonnees.Options.filtre_date.toutes;
        }

        // Répond au dialogue de fichier de Mono : nom du fichier tapé, puis Ouvrir
        private static Action<Form> Fichier(string chemin)
        {
            // The returned answer runs when the file dialog appears: it types the path and presses
            // Open.
            return f =>
            {
                // The exact-type check and the DropDown style pick the editable file-name box
                // rather than other combo boxes in the dialog.
                Dialogues.Tous(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = chemin;
                // The "&" mnemonic marker is stripped so the caption compares equal to "Open".
                Dialogues.Tous(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            };
        }

        // Importe la feuille du classeur par la fenêtre d'import, comme l'utilisateur, puis la fenêtre principale
        // se rafraîchit (les vérifications de licence qui y sont faites refusent : leurs messages sont fermés, et
        // la fenêtre qu'elles masquent est réaffichée) ; renvoie les messages de la fenêtre d'import
        private static string[] Importer(CVue.GeoDepl fenetre, bool ajouter, string fichier, string feuille, params Action<Form>[] suite)
        {
            // Both locals are captured by the import lambda; dialogues is assigned in the using
            // statement before the window opens, so the lambda sees it when it runs.
            string[] messages = null;
            Dialogues dialogues = null;
            Action<Form> import = f =>
            {
                Fenetre.Controle<Button>(f, "btnParcourir").PerformClick();
                Fenetre.Controle<ComboBox>(f, "cmbFeuille").SelectedItem = feuille;
                Fenetre.Controle<Button>(f, "btnImporter").PerformClick();
                // Messages are copied inside the import window's answer, so only those shown while
                // browsing and importing are returned, not the licence messages from the refresh
                // that follows.
                messages = dialogues.Messages.ToArray();
            };
            // Answer order: the import window, the file dialog opened by btnParcourir, then the
            // extra answers in suite (for example OK on a warning).
            using (dialogues = new Dialogues(new[] { import, Fichier(fichier) }.Concat(suite).ToArray()))
                Fenetre.Appeler(fenetre, "importerExcelApresVerification", ajouter);
            // The refused licence checks hide the main window, so it is shown again for the checks
            // that follow.
            fenetre.Visible = true;
            return messages;
        }

        /// <summary>
        /// Returns one string per data row, joining the chosen columns with spaces; the grid's
        /// empty new-row placeholder is skipped.
        /// </summary>
        private static string[] Lignes(CVue.GeoDepl fenetre, params int[] colonnes)
        {
            // Doubles are rounded to 6 decimals before formatting, so a difference such as 10.5 -
            // 10.49 shows as 10 mm and not with floating-point noise.
            return Fenetre.Controle<DataGridView>(fenetre, "dgdvwDonnees").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join(" ", colonnes.Select(c => r.Cells[c].Value is double d ? Math.Round(d, 6).ToString() : r.Cells[c].Value.ToString()))).ToArray();
        }

        // Coche tous les points de la liste (avec les vérifications de licence qui suivent, comme dans Importer)
        private static void ToutSelectionner(CVue.GeoDepl fenetre)
        {
            // An empty Dialogues still closes the licence messages raised after the click.
            using (new Dialogues())
                Fenetre.Controle<Button>(fenetre, "btnToutSelectionner").PerformClick();
            fenetre.Visible = true;
        }

        private static double[] Serie(CVue.GeoDepl fenetre, string graphique, string point)
        {
            // First Y value of each point in the series named after the point, in plotting order.
            return Fenetre.Controle<System.Windows.Forms.DataVisualization.Charting.Chart>(fenetre, graphique).Series[point].Points.Select(p => p.YValues[0]).ToArray();
        }

        [Fact]
        public void ImporteEnNouveauPuisAjoute()
        {
            Options(CDonnees.Options.type_temps.ParDate, CDonnees.Options.unite_temps.jours, CDonnees.Options.type_donnee.altitude, CDonnees.Options.unite_deplacement.mm);
            // Dates are written as Excel serial numbers 10 and 20 days apart; the null row is a
            // blank line in the sheet and must be passed over.
            string fichier = ExcelTests.CreeClasseur(
                ("Premières", new[] { titres, new[] { "P1", "=43831", "10.5" }, new[] { "P2", "=43831", "20" }, new[] { "P1", "=43841", "10.49" }, null, new[] { "P2", "=43851", "19.95" } }),
                ("Suivantes", new[] { titres, new[] { "P1", "=43851", "10.47" }, new[] { "P3", "=43861", "5" } }));
            try
            {
                using (var fenetre = Fenetre.Ouvrir())
                {
                    Assert.Empty(Importer(fenetre, false, fichier, "Premières"));
                    ToutSelectionner(fenetre);
                    // Columns 1, 3, 4 and 5 are point, time, value and displacement: P1 goes from
                    // 10.5 to 10.49 in 10 days, giving 0.01 m = 10 mm; P2 goes from 20 to 19.95 in
                    // 20 days, giving 50 mm.
                    Assert.Equal(new[] { "P1 0 10.5 0", "P1 10 10.49 10", "P2 0 20 0", "P2 20 19.95 50" }, Lignes(fenetre, 1, 3, 4, 5));

                    // With ajouter true, the second sheet is appended: P1 gains a third value and
                    // P3 appears.
                    Assert.Empty(Importer(fenetre, true, fichier, "Suivantes"));
                    ToutSelectionner(fenetre);
                    // P1 at day 20 is 10.47, giving 10.5 - 10.47 = 0.03 m = 30 mm; P3 has one
                    // value, so its time and displacement are 0.
                    Assert.Equal(new[] { "P1 0 10.5 0", "P1 10 10.49 10", "P1 20 10.47 30", "P2 0 20 0", "P2 20 19.95 50", "P3 0 5 0" }, Lignes(fenetre, 1, 3, 4, 5));
                    Assert.Equal(new[] { 0, 10, 30.0 }, Serie(fenetre, "graDeplTps", "P1").Select(v => Math.Round(v, 6)));
                    // P2's velocity is 50 mm over 20 days = 2.5 mm per day, after a first point of
                    // 0.
                    Assert.Equal(new[] { 0, 2.5 }, Serie(fenetre, "graVitesseTps", "P2").Select(v => Math.Round(v, 6)));

                    // Un nouvel import remplace les données
                    Assert.Empty(Importer(fenetre, false, fichier, "Suivantes"));
                    // The replacing import keeps only the points of "Suivantes", and P1's first
                    // value is now 10.47, which becomes its origin.
                    Assert.Equal(new[] { "P1", "P3" }, CVue.GeoDepl.traitement.recuperePointsExistants().OrderBy(p => p).ToArray());
                    Assert.Equal(new[] { "P1", "P3" }, Fenetre.Controle<CheckedListBox>(fenetre, "chkPointsDisponibles").Items.Cast<string>());
                    ToutSelectionner(fenetre);
                    Assert.Equal(new[] { "P1 0 10.47 0", "P3 0 5 0" }, Lignes(fenetre, 1, 3, 4, 5));
                }
            }
            finally
            {
                // The workbook is deleted even when an assertion fails.
                File.Delete(fichier);
            }
        }

        // Un fichier qui n'est pas un classeur est signalé ; la fenêtre d'import reste ouverte, sans feuille, et le projet est inchangé
        [Fact]
        public void FichierQuiNEstPasUnClasseurSignale()
        {
            Options(CDonnees.Options.type_temps.ParDate, CDonnees.Options.unite_temps.jours, CDonnees.Options.type_donnee.altitude, CDonnees.Options.unite_deplacement.mm);
            // A plain text file with the .xlsx extension, so the file dialog accepts it but it
            // cannot be read as a workbook.
            string fichier = Path.Combine(Path.GetTempPath(), "releves.xlsx");
            File.WriteAllText(fichier, "P1;01/01/2020;10,5");
            try
            {
                using (var fenetre = Fenetre.Ouvrir())
                {
                    // One existing value for P1 lets the test prove afterwards that the project
                    // was left untouched.
                    CVue.GeoDepl.traitement.AjouterValeur(true, "P1", new DateTime(2020, 1, 1), 10, 0);
                    string[] messages = null;
                    bool ouverte = false;
                    // -1 shows that the sheet list was never read if the import window's answer
                    // fails before reaching it.
                    int feuilles = -1;
                    Dialogues dialogues = null;
                    Action<Form> import = f =>
                    {
                        try
                        {
                            Fenetre.Controle<Button>(f, "btnParcourir").PerformClick();
                            messages = dialogues.Messages.ToArray();
                            ouverte = f.Visible;
                            feuilles = Fenetre.Controle<ComboBox>(f, "cmbFeuille").Items.Count;
                        }
                        finally
                        {
                            // Cancel is clicked in finally so the import window closes even if
                            // reading its state throws; otherwise the test would wait on the open
                            // window.
                            Fenetre.Controle<Button>(f, "btnAnnuler").PerformClick();
                        }
                    };
                    // The third answer closes the error message box that browsing shows.
                    using (dialogues = new Dialogues(import, Fichier(fichier), Dialogues.Bouton(DialogResult.OK)))
                        Fenetre.Appeler(fenetre, "importerExcelApresVerification", false);
                    // Assert.Single also checks that exactly one message was shown.
                    Assert.Equal("Le fichier " + fichier + " ne peut pas être lu comme un classeur Excel.", Assert.Single(messages));
                    Assert.True(ouverte);
                    Assert.Equal(0, feuilles);
                    Assert.False(fenetre.IsDisposed);
                    Assert.Equal(new[] { "P1" }, CVue.GeoDepl.traitement.recuperePointsExistants());
                    // The existing point still has exactly one value, so nothing was added.
                    Assert.Equal(1, CVue.GeoDepl.traitement.Donnees.Ensemble.Points["P1"].nbValeurs);
                }
            }
            finally
            {
                File.Delete(fichier);
            }
        }

        // Par temps (semaines) et déplacements (cm) : une ligne vide est passée, celles qu'on ne peut lire sont signalées
        [Fact]
        public void ParTempsEtDeplacementsLignesIllisiblesSignalees()
        {
            Options(CDonnees.Options.type_temps.ParTemps, CDonnees.Options.unite_temps.semaines, CDonnees.Options.type_donnee.deplacement_positif, CDonnees.Options.unite_deplacement.cm);
            // Sheet rows 4 (empty time) and 6 (the text "beaucoup" as measure) cannot be read; row
            // 5 has only an extra cell in a fourth column and is passed over as blank.
            string fichier = ExcelTests.CreeClasseur(("Mesures", new[] { titres, new[] { "A", "0", "0" }, new[] { "A", "2", "1.5" }, new[] { "A", "", "2" },
                new[] { "", "", "" , "note" }, new[] { "B", "1", "beaucoup" }, new[] { "B", "3", "4" } }));
            try
            {
                using (var fenetre = Fenetre.Ouvrir())
                {
                    // The extra OK closes the warning listing the unreadable rows.
                    string[] messages = Importer(fenetre, false, fichier, "Mesures", Dialogues.Bouton(DialogResult.OK));
                    // 4 and 6 are the sheet row numbers, counting the header as row 1.
                    Assert.Contains("4, 6", Assert.Single(messages));
                    ToutSelectionner(fenetre);
                    // Columns 1, 3 and 5 are point, time and displacement.
                    Assert.Equal(new[] { "A 0 0", "A 2 1.5", "B 3 4" }, Lignes(fenetre, 1, 3, 5));
                    // 2 weeks is stored as 14 days.
                    Assert.Equal(14, CVue.GeoDepl.traitement.Donnees.Ensemble.Points["A"].Valeurs.Values.Last().Temps);
                    // 1.5 cm is stored as 0.015 m; the comparison uses 9 decimals.
                    Assert.Equal(0.015, CVue.GeoDepl.traitement.Donnees.Ensemble.Points["A"].Valeurs.Values.Last().Deplacement, 9);
                }
            }
            finally
            {
                File.Delete(fichier);
            }
        }
    }
}
