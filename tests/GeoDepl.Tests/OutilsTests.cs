/*
 * Exercises the main window's tools on a two-point project: embankment, compressible layer, title
 * block and default logo, print options, About and the update check. Each test gets a new
 * instance; its constructor switches the thread to fr-FR and sets the static Options, and Dispose
 * puts back the values the field initialisers captured before that. Projet builds the project, and
 * Faire runs one user action while Dialogues answers each window it opens, in opening order.
 * Because the licence check stops chart drawing, Faire then replays the drawing for the selected
 * point and the global summary, and returns the messages shown.
 */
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
using CMetier;
using CVue;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Outils de la fenêtre principale : remblai, couche compressible, cartouche et logo par défaut,
    /// options d'impression, A propos, mises à jour. Le programme est français : les saisies se font
    /// en culture fr-FR (virgule décimale), comme chez ses utilisateurs.
    /// </summary>
    [Collection("GUI")]
    public class OutilsTests : IDisposable
    {
        /// <summary>
        /// First measurement date; each point is measured at d0 plus each entry of jours.
        /// </summary>
        private static readonly DateTime d0 = new DateTime(2020, 1, 6);
        private static readonly int[] jours = { 0, 10, 20, 40, 80, 160 };
        /// <summary>
        /// Field initialisers run before the constructor body, so these hold the values in force
        /// before the test; Dispose writes them back.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly Options.type_temps typeTemps = Options.typeTemps;
        private readonly Options.type_donnee typeDonnee = Options.typeDonnee;
        private readonly Options.unite_temps uniteTemps = Options.uniteTemps;
        private readonly Options.unite_deplacement uniteDepl = Options.uniteDeplacement;

        public OutilsTests()
        {
            // fr-FR makes the grids show a decimal comma, which is why expected values read "1,5"
            // or "2,5".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            Options.typeTemps = Options.type_temps.ParDate;
            Options.typeDonnee = Options.type_donnee.altitude;
            Options.uniteTemps = Options.unite_temps.jours;
            // Displacements are in metres unless a test changes the unit first, as
            // RemblaiCreeSaisiPuisSupprime does with cm.
            Options.uniteDeplacement = Options.unite_deplacement.m;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Options.typeTemps = typeTemps;
            Options.typeDonnee = typeDonnee;
            Options.uniteTemps = uniteTemps;
            Options.uniteDeplacement = uniteDepl;
        }

        /// <summary>Fenêtre avec les points A et B (même tassement de consolidation), tous deux choisis.</summary>
        private static CVue.GeoDepl Projet()
        {
            CVue.GeoDepl f;
            using (new Dialogues())
                f = Fenetre.Ouvrir();
            // A and B get identical altitudes 10 - 0.2(1 - e^(-j/50)): 10 at day 0 and about 9.808
            // at day 160.
            foreach (string p in new[] { "A", "B" })
                foreach (int j in jours)
                    CVue.GeoDepl.traitement.AjouterValeur(true, p, d0.AddDays(j), 10 - 0.2 * (1 - Math.Exp(-j / 50.0)), 0);
            // Filling the point list and checking every point goes through Faire, so the licence
            // messages are closed and the charts are drawn.
            Faire(f, () =>
            {
                Fenetre.Appeler(f, "remplirListBox");
                Cliquer(f, "btnToutSelectionner");
            });
            return f;
        }

        /// <summary>
        /// Action de l'utilisateur, les fenêtres qu'elle ouvre recevant les réponses ; sans clé, la mise à jour des
        /// graphiques s'arrête à la vérification de la licence (message, fenêtre masquée) : ce qui la suit est lancé
        /// ensuite pour le point choisi, comme Fenetre le fait pour GeoDepl_Load. Rend les messages montrés.
        /// </summary>
        private static List<string> Faire(CVue.GeoDepl f, Action action, params Action<Form>[] reponses)
        {
            // Une réponse qui échoue ferme sa fenêtre (sinon le test attendrait), son erreur est rendue ensuite.
            Exception erreur = null;
            // Each answer is wrapped: if it throws, the first error is kept with the window's type
            // and title, and the window is disposed so that the action returns instead of waiting
            // on it.
            using (Dialogues d = new Dialogues(reponses.Select(r => (Action<Form>)(o =>
            {
                try { r(o); }
                catch (Exception e) { erreur = erreur ?? new Exception(o.GetType().Name + " « " + o.Text + " »", e); o.Dispose(); }
            })).ToArray()))
            {
                action();
                // The answer's error is raised only after the action returns, once every window it
                // opened is gone.
                if (erreur != null)
                    throw new InvalidOperationException("Réponse en échec", erreur);
                // With no point selected in the displacement combo, chart drawing is skipped.
                object point = Fenetre.Controle<ComboBox>(f, "cmbChoixPointDepl").SelectedValue;
                if (point != null)
                    Fenetre.Appeler(f, "dessineGraphiquesApresVerification", new[] { point }.Concat(new[] { "graVitessefTps", "graAltfTpsEtDeplfTps",
                        "graAsaoka", "graZoomAsaoka", "graRecordon", "graValleLix", "gra2ValleLix", "graAlpha", "graAlphaTous" }.Select(n => Fenetre.Controle<Chart>(f, n)))
                        .Concat(new object[] { 0.0, 0.0, 0.0, 0.0 }).ToArray());
                Fenetre.Appeler(f, "majResumeGlobalApresVerification");
                // The refused licence checks hide the window, so it is shown again.
                f.Visible = true;
                return d.Messages;
            }
        }

        /// <summary>
        /// Reads a private ToolStripItem field of the main window by name, for menu entries and
        /// toolbar buttons alike; f must be a CVue.GeoDepl for GetValue to succeed.
        /// </summary>
        private static ToolStripItem Item(Form f, string nom)
        {
            return (ToolStripItem)typeof(CVue.GeoDepl).GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        private static string[] Colonne(DataGridView g, string colonne)
        {
            // Convert.ToString formats with the current culture, so numbers come back with a
            // comma, and an empty cell becomes "".
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[colonne].Value)).ToArray();
        }

        /// <summary>Saisie au clavier d'une cellule, puis passage à une autre ligne (la ligne est validée).</summary>
        private static void Saisir(DataGridView g, int ligne, string colonne, object valeur)
        {
            g.CurrentCell = g[colonne, ligne];
            // A boolean goes straight into a check-box cell, which has no text editor.
            if (valeur is bool)
                g.CurrentCell.Value = valeur;
            else
            {
                // Begins editing with the text selected, so the typed value replaces it; EndEdit
                // commits it.
                g.BeginEdit(true);
                g.EditingControl.Text = (string)valeur;
                g.EndEdit();
            }
            // Moving to another row (row 1, or row 0 when row 0 was edited) makes the grid
            // validate the edited row.
            g.CurrentCell = g[colonne, ligne == 0 ? 1 : 0];
        }

        private static void Cliquer(Form f, string bouton)
        {
            Fenetre.Controle<Button>(f, bouton).PerformClick();
        }

        [Fact]
        public void RemblaiCreeSaisiPuisSupprime()
        {
            Options.uniteDeplacement = Options.unite_deplacement.cm;
            using (CVue.GeoDepl f = Projet())
            {
                string[] hauteurs = null, temps = null;
                double[][] graphe = new double[2][];
                // The answer reads the embankment window before and after entering values, then
                // confirms.
                Faire(f, () => Item(f, "mnuOptionsRemblaiCreer").PerformClick(), r =>
                {
                    DataGridView g = Fenetre.Controle<DataGridView>(r, "dgdvwDonnees");
                    Chart c = Fenetre.Controle<Chart>(r, "graHauteurTps");
                    temps = Colonne(g, TraitementDonnees.nomColonneTempsRemblai);
                    // Heights all start at zero, one per measurement time.
                    graphe[0] = c.Series[0].Points.Select(p => p.YValues[0]).ToArray();
                    Saisir(g, 1, TraitementDonnees.nomColonneValeurRemblai, "1.5");
                    Saisir(g, 3, TraitementDonnees.nomColonneValeurRemblai, "3");
                    // Row 5 is time 160; making it inactive removes it from the chart.
                    Saisir(g, 5, TraitementDonnees.nomColonneValeurActiveRemblai, false);
                    Cliquer(r, "btnActualiser");
                    hauteurs = Colonne(g, TraitementDonnees.nomColonneValeurRemblai);
                    // Each chart point is encoded as time × 100 + height, so one array holds both:
                    // time 10 with 1.5 gives 1001.5.
                    graphe[1] = c.Series[0].Points.Select(p => p.XValue * 100 + p.YValues[0]).ToArray();
                    Cliquer(r, "btnValider");
                });
                Assert.Equal(new[] { "0", "10", "20", "40", "80", "160" }, temps);
                Assert.Equal(new double[6], graphe[0]);
                Assert.Equal(new[] { "0", "1,5", "0", "3", "0", "0" }, hauteurs);
                // Five points remain, because the inactive time 160 is left out.
                Assert.Equal(new[] { 0, 1001.5, 2000, 4003, 8000 }, graphe[1]);
                Assert.False(Item(f, "mnuOptionsRemblaiCreer").Enabled);
                Assert.True(Item(f, "mnuOptionsRemblaiAfficherModifier").Enabled);
                Assert.Equal("Affichier/modifier le remblai", Item(f, "btnRemblai").Text);

                // Actualiser : le graphique des déplacements porte la hauteur de remblai (axe secondaire).
                Faire(f, () => Item(f, "btnActualiser").PerformClick());
                Series remblai = Fenetre.Controle<Chart>(f, "graAltfTpsEtDeplfTps").Series["Hauteur de remblai"];
                // X values are the OLE Automation dates of the first five times, again without the
                // inactive one.
                Assert.Equal(jours.Take(5).Select(j => d0.AddDays(j).ToOADate()), remblai.Points.Select(p => p.XValue));
                Assert.Equal(new[] { 0, 1.5, 0, 3, 0 }, remblai.Points.Select(p => p.YValues[0]));
                Assert.Equal(AxisType.Secondary, remblai.YAxisType);
                // l'axe des déplacements est gradué dans l'unité choisie (cm), comme la courbe
                Chart depl = Fenetre.Controle<Chart>(f, "graAltfTpsEtDeplfTps");
                // The largest displacement is 0.2(1 - e^(-3.2)) ≈ 0.192 m ≈ 19.2 cm, so a value
                // above 19 shows that the curve and the axis maximum are both in cm.
                Assert.InRange(depl.Series["Déplacement"].Points.Max(p => p.YValues[0]), 19, depl.ChartAreas[0].AxisY.Maximum);

                // une mesure de B au 30e jour : le remblai rouvert la reçoit à sa place, sans erreur de temps
                CVue.GeoDepl.traitement.AjouterValeur(true, "B", d0.AddDays(30), 9.9, 0);
                Faire(f, () => Item(f, "btnRemblai").PerformClick(), r =>
                {
                    temps = Colonne(Fenetre.Controle<DataGridView>(r, "dgdvwDonnees"), TraitementDonnees.nomColonneTempsRemblai);
                    Cliquer(r, "btnValider");
                });
                // Time 30 is inserted in order among the embankment rows.
                Assert.Equal(new[] { "0", "10", "20", "30", "40", "80", "160" }, temps);

                // OK answers the confirmation; messages[0] is its text.
                List<string> messages = Faire(f, () => Item(f, "mnuOptionsRemblaiSupprimer").PerformClick(), Dialogues.Bouton(DialogResult.OK));
                Assert.StartsWith("Le remblai et toutes les mesures", messages[0]);
                Assert.False(CVue.GeoDepl.traitement.isRemblai());
                Assert.True(Item(f, "mnuOptionsRemblaiCreer").Enabled);
                Assert.Equal("Créer un remblai", Item(f, "btnRemblai").Text);
                // Deleting the embankment also removes its series from the displacement chart.
                Assert.DoesNotContain("Hauteur de remblai", Fenetre.Controle<Chart>(f, "graAltfTpsEtDeplfTps").Series.Select(x => x.Name));
            }
        }
    
        [Fact]
        public void RemblaiEnTempsSignaleLesErreursEtSupprimeUneLigne()
        {
            // In time mode the embankment grid takes times directly, so a negative time can be
            // entered.
            Options.typeTemps = Options.type_temps.ParTemps;
            using (CVue.GeoDepl f = Projet())
            {
                const string active = TraitementDonnees.nomColonneValeurActiveRemblai, temps = TraitementDonnees.nomColonneTempsRemblai,
                    hauteur = TraitementDonnees.nomColonneValeurRemblai;
                string[][] grille = new string[2][];
                string[] erreur = null;
                double[] graphe = null;
                // Answers in opening order: the embankment window, OK on the refused-time message,
                // the "Temps invalide" window, then OK on the line-deletion confirmation.
                List<string> messages = Faire(f, () => Item(f, "btnRemblai").PerformClick(), r =>
                {
                    DataGridView g = Fenetre.Controle<DataGridView>(r, "dgdvwDonnees");
                    // 2 m au temps 160, inactive au temps 40 ; un temps déjà pris est refusé ; un temps négatif
                    // est enregistré, puis signalé à l'actualisation
                    Saisir(g, 5, hauteur, "2");
                    Saisir(g, 3, active, false);
                    // Time 10 already exists, so changing row 2 (time 20) to it is refused and the
                    // first message is shown.
                    Saisir(g, 2, temps, "10");
                    // Row 4 (time 80) becomes -5; the grid then re-sorts to -5, 0, 10, 20, 40,
                    // 160.
                    Saisir(g, 4, temps, "-5");
                    Cliquer(r, "btnActualiser");
                    grille[0] = Colonne(g, temps);
                    // Menu contextuel de la ligne du temps 20 : « Supprimer la ligne de mesure sélectionnée »
                    typeof(FormRemblai).GetField("ligneAsupprimer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(r, g.Rows[3]);
                    Fenetre.Appeler(r, "supprimerLigne_Click", null, EventArgs.Empty);
                    grille[1] = Colonne(g, temps);
                    // With the time × 100 + height encoding: -500, 0 and 1000, time 20 deleted,
                    // time 40 inactive, and 16002 for time 160 with 2.
                    graphe = Fenetre.Controle<Chart>(r, "graHauteurTps").Series[0].Points.Select(p => p.XValue * 100 + p.YValues[0]).ToArray();
                    Cliquer(r, "btnValider");
                }, Dialogues.Bouton(DialogResult.OK), e =>
                {
                    // Title, message and details are read by reflection from the error window
                    // before it is closed with OK.
                    erreur = new[] { e.Text, (string)e.GetType().GetProperty("Message").GetValue(e), (string)e.GetType().GetProperty("Details").GetValue(e) };
                    Dialogues.Bouton(DialogResult.OK)(e);
                }, Dialogues.Bouton(DialogResult.OK));
                Assert.StartsWith("L'ajout/modification de valeur n'a pu s'effectué.", messages[0]);
                Assert.Equal(new[] { "Temps invalide", "L'un des temps est négatif.\r\nCeci signifie que l'une des dates entrées est antérieure à la première.",
                    "Position de l'erreur :\r\n\r\nPoint de repère Remblai : -5\r\n" }, erreur);
                Assert.Equal(new[] { "-5", "0", "10", "20", "40", "160" }, grille[0]);
                Assert.Contains("Temps : 20", messages[1]);
                Assert.Equal(new[] { "-5", "0", "10", "40", "160" }, grille[1]);
                Assert.Equal(new double[] { -500, 0, 1000, 16002 }, graphe);
            }
        }

        [Fact]
        public void CoucheCompressibleATousPuisAUnPoint()
        {
            using (CVue.GeoDepl f = Projet())
            {
                TraitementDonnees t = CVue.GeoDepl.traitement;
                TabControl onglets = Fenetre.Controle<TabControl>(f, "tabEnsemble");
                // The Alpha tab shows panEpaisseurInconnue while no layer thickness is set.
                onglets.SelectedTab = onglets.TabPages.Cast<TabPage>().Single(p => p.Text == "Alpha");
                Assert.True(Fenetre.Controle<Panel>(f, "panEpaisseurInconnue").Visible);
                string[] avant = null, apres = null;
                Faire(f, () => Cliquer(f, "btnRenseignerEpCouche"), c =>
                {
                    DataGridView g = Fenetre.Controle<DataGridView>(c, "dgdvwCouche");
                    avant = Colonne(g, TraitementDonnees.nomColonneEpaisseurCouche);
                    // The global value 5 is applied to every row, then B (row 1) is set to 2.5.
                    Fenetre.Controle<NumericUpDown>(c, "nudHGlobale").Value = 5;
                    Cliquer(c, "btnAppliquer");
                    Saisir(g, 1, TraitementDonnees.nomColonneEpaisseurCouche, "2.5");
                    apres = Colonne(g, TraitementDonnees.nomColonneEpaisseurCouche);
                    Cliquer(c, "btnValider");
                });
                Assert.Equal(new[] { "0", "0" }, avant);
                Assert.Equal(new[] { "5", "2,5" }, apres);
                Assert.False(Fenetre.Controle<Panel>(f, "panEpaisseurInconnue").Visible);
                Assert.True(Fenetre.Controle<Chart>(f, "graAlpha").Visible);

                // A et B ont les mêmes mesures, A une couche deux fois plus épaisse : Cv (Recordon, au résumé global,
                // et Asaoka) en H², alpha en 1/H
                DataGridView resume = Fenetre.Controle<DataGridView>(f, "dgdvwResumeGlobal");
                double[] cv = resume.Rows.Cast<DataGridViewRow>().Select(r => (double)r.Cells["Cv [m²/j]"].Value).ToArray();
                // Cv goes with H²: (5 / 2.5)² = 4, shown in the global summary row for A against
                // B.
                Assert.Equal(4, cv[0] / cv[1], 9);
                foreach (string p in new[] { "A", "B" })
                {
                    // Asaoka is given 5 values and a time step of 10 per point before being
                    // computed for all points.
                    t.setNbValsAsaoka(p, 5);
                    t.setPasTpsAsaoka(p, 10);
                }
                CalculAsaoka.calculeAsaokaPourTous(t.Donnees.Ensemble, out _, out _, out List<double> cvAsaoka);
                Assert.Equal(4, cvAsaoka[0] / cvAsaoka[1], 9);
                Chart tous = Fenetre.Controle<Chart>(f, "graAlphaTous");
                // Alpha goes with 1/H, so B, with half A's thickness, has each value twice A's.
                Assert.Equal(tous.Series["A"].Points.Select(p => 2 * p.YValues[0]), tous.Series["B"].Points.Select(p => p.YValues[0]));

                // Une épaisseur illisible est signalée et remise à zéro ; puis l'option est désactivée pour tous.
                List<string> messages = Faire(f, () => Item(f, "mnuOptionsCoucheModifier").PerformClick(), c =>
                {
                    DataGridView g = Fenetre.Controle<DataGridView>(c, "dgdvwCouche");
                    // An unreadable thickness is reported and put back to 0, as the column read
                    // next shows.
                    Saisir(g, 0, TraitementDonnees.nomColonneEpaisseurCouche, "abc");
                    avant = Colonne(g, TraitementDonnees.nomColonneEpaisseurCouche);
                    // Deactivating the option clears the active flag of every row.
                    Cliquer(c, "btnDesactiverOption");
                    apres = Colonne(g, TraitementDonnees.nomColonneValeurActiveCouche);
                    Cliquer(c, "btnValider");
                });
                Assert.StartsWith("La donnée saisie ne correspond pas", messages[0]);
                Assert.Equal(new[] { "0", "2,5" }, avant);
                Assert.Equal(new[] { "False", "False" }, apres);
                Assert.False(t.isCoucheRenseignee());
                Assert.True(Fenetre.Controle<Panel>(f, "panEpaisseurInconnue").Visible);
            }
        }

        [Fact]
        public void CartoucheEtLogoParDefautGardeDUnLancementALAutre()
        {
            // Path of the file that stores the default logo; its directory and content are
            // recorded first so the finally block can restore them.
            string fichier = CVue.GeoDepl.cheminEnregistrement + CVue.GeoDepl.nomFichier;
            bool dossier = Directory.Exists(CVue.GeoDepl.cheminEnregistrement);
            string ancien = File.Exists(fichier) ? File.ReadAllText(fichier) : null;
            // A unique temporary name keeps runs from using the same logo file.
            string logo = Path.Combine(Path.GetTempPath(), "geodepl-logo-" + Guid.NewGuid() + ".png");
            try
            {
                using (var image = new System.Drawing.Bitmap(40, 12))
                    image.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
                using (CVue.GeoDepl f = Projet())
                {
                    // dossier d'enregistrement présent, fichier du logo pas encore écrit : la fenêtre et le cartouche s'ouvrent
                    Directory.CreateDirectory(CVue.GeoDepl.cheminEnregistrement);
                    // Deleting the file checks that a window, and then the title block dialog,
                    // still open when the directory exists but the file does not.
                    File.Delete(fichier);
                    new CVue.GeoDepl("").Dispose();
                    string titre = null;
                    // The title block dialog shows the current title; Cancel leaves it unchanged.
                    Faire(f, () => Item(f, "mnuCartoucheModifier").PerformClick(), c => { titre = Fenetre.Controle<TextBox>(c, "txtTitre").Text; Cliquer(c, "btnAnnuler"); });
                    Assert.Equal(CVue.GeoDepl.traitement.getTitreCartouche(), titre);
                    // Browse opens the file dialog, which the second answer fills with the logo
                    // path and confirms.
                    Faire(f, () => Item(f, "mnuCartoucheChoixLogo").PerformClick(), c =>
                    {
                        Cliquer(c, "btnParcourir");
                        Cliquer(c, "btnValider");
                    }, choix =>
                    {
                        // The file-name box is found as the first combo box with empty text.
                        Dialogues.Tous(choix).OfType<ComboBox>().First(b => b.Text == "").Text = logo;
                        Dialogues.Tous(choix).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    });
                    Assert.Equal(logo, CVue.GeoDepl.traitement.getCheminLogoCartouche());
                }

                // Au lancement suivant, le logo par défaut revient dans le cartouche, qui se modifie.
                using (CVue.GeoDepl f = Projet())
                {
                    string apercu = null;
                    Faire(f, () => Item(f, "mnuCartoucheModifier").PerformClick(), c =>
                    {
                        apercu = Fenetre.Controle<PictureBox>(c, "ptbApercu").ImageLocation;
                        string[] noms = { "txtTitre", "txtReference", "txtSignature", "txtTypeFigure", "txtNumFigure", "txtCommentaires1", "txtCommentaires2", "txtCommentaires3" };
                        string[] textes = { "Remblai RN7", "R-12", "J. Martin", "PLANCHE", "3", "Ligne 1", "", "Ligne 3" };
                        for (int i = 0; i < noms.Length; i++)
                            Fenetre.Controle<TextBox>(c, noms[i]).Text = textes[i];
                        Cliquer(c, "btnValider");
                    });
                    TraitementDonnees t = CVue.GeoDepl.traitement;
                    Assert.Equal(logo, apercu);
                    Assert.Equal(logo, t.getCheminLogoCartouche());
                    // The window title is built from the title block's title, after the project
                    // name ("Non enregistré" for an unsaved project).
                    Assert.Equal("GeoDepl - Non enregistré - Remblai RN7", f.Text);
                    Assert.Equal(new[] { "R-12", "J. Martin", "PLANCHE", "3" },
                        new[] { t.getReferenceCartouche(), t.getSignatureCartouche(), t.getTypeFigureCartouche(), t.getNumFigureCartouche() });
                    // The three comment lines are kept separately, the empty middle one included.
                    Assert.Equal(new[] { "Ligne 1", "", "Ligne 3" }, t.getCommentairesCartouche());
                }
            }
            finally
            {
                File.Delete(logo);
                // Puts back the previous file if there was one; otherwise removes the whole
                // directory if the test created it, or only the file.
                if (ancien != null)
                    File.WriteAllText(fichier, ancien);
                else if (!dossier)
                    Directory.Delete(CVue.GeoDepl.cheminEnregistrement, true);
                else
                    File.Delete(fichier);
            }
        }

        [Fact]
        public void OptionsDImpressionParPoint()
        {
            using (CVue.GeoDepl f = Projet())
            {
                TraitementDonnees t = CVue.GeoDepl.traitement;
                string[] points = null;
                TabControl onglets = Fenetre.Controle<TabControl>(f, "tabEnsemble");
                // The Asaoka tab is selected so the test can see it switch to the print-options
                // panel.
                onglets.SelectedTab = onglets.TabPages.Cast<TabPage>().Single(p => p.Text == "Asaoka");
                Faire(f, () => Item(f, "mnuOptionsImpression").PerformClick(), o =>
                {
                    DataGridView g = Fenetre.Controle<DataGridView>(o, "dgdvwOptionsImpression");
                    points = Colonne(g, TraitementDonnees.nomColonneNomPointImpression);
                    Cliquer(o, "btnToutDecocher");
                    // After unchecking everything, only Recordon is checked, for B (row 1).
                    g[TraitementDonnees.nomColonneRecordonImpression, 1].Value = true;
                    Cliquer(o, "btnValider");
                });
                Assert.Equal(new[] { "A", "B" }, points);
                // Flags go per point in the order Asaoka, Recordon, ValleLix, Alpha, so only index
                // 5 (B's Recordon) is true.
                Assert.Equal(new[] { false, false, false, false, false, true, false, false }, new[] { "A", "B" }.SelectMany(p =>
                    new[] { t.isImprimeAsaoka(p), t.isImprimeRecordon(p), t.isImprimeValleLix(p), t.isImprimeAlpha(p) }));
                // Le point affiché (A) n'a plus de graphique d'Asaoka : l'onglet propose les options d'impression.
                Assert.True(Fenetre.Controle<Panel>(f, "panGraphNAAsaoka").Visible);
                Assert.False(Fenetre.Controle<Chart>(f, "graAsaoka").Visible);

                // Depuis l'onglet : Réinitialiser puis Annuler ne change rien ; Tout cocher et Valider rétablit tout.
                Faire(f, () => Cliquer(f, "btnOptionsImpressionAsaoka"), o => { Cliquer(o, "btnReinitialisation"); Cliquer(o, "btnAnnuler"); });
                Assert.False(t.isImprimeAsaoka("A"));
                Faire(f, () => Cliquer(f, "btnOptionsImpressionAsaoka"), o => { Cliquer(o, "btnToutCocher"); Cliquer(o, "btnValider"); });
                Assert.True(new[] { "A", "B" }.All(p => t.isImprimeAsaoka(p) && t.isImprimeRecordon(p) && t.isImprimeValleLix(p) && t.isImprimeAlpha(p)));
                Assert.True(Fenetre.Controle<Chart>(f, "graAsaoka").Visible);
            }
        }

        [Fact]
        public void AProposDeDonneLaVersionEtLaLicence()
        {
            using (CVue.GeoDepl f = Projet())
            {
                string[] textes = null;
                Faire(f, () => Item(f, "aProposDeToolStripMenuItem").PerformClick(), a =>
                {
                    textes = new[] { "lblVersion", "lblSociete", "LblNumSerieCle", "lblTypeLicence" }.Select(n => Fenetre.Controle<Label>(a, n).Text).ToArray();
                    Cliquer(a, "btnOk");
                });
                // Sans clé, ProtectionHL ne donne ni nom, ni numéro, ni date : la fenêtre le dit.
                Assert.Equal(new[] { "v" + typeof(CVue.GeoDepl).Assembly.GetName().Version.ToString(3) + " du " + Publicite.introGeoDeplDate,
                    "Licence propriété de unknown", "Licence sous le numéro unknown", "Evaluation valable jusqu'au XXX" }, textes);
            }
        }

        [Fact]
        public void VerifierLesMisesAJourPasseParWinSparkle()
        {
            using (CVue.GeoDepl f = Projet())
            {
                // The update check must show no message box of its own.
                Assert.Empty(Faire(f, () => Item(f, "verifierMiseJourToolStripMenuItem").PerformClick()));
            }
        }
    }
}
