using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CDonnees;
using CFormatDonnees;
using CMetier;
using Vue = CVue.GeoDepl;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Aperçu et impression (GestionPrintPage, DessinImpression) sur l'imprimante par défaut, CUPS-PDF (voir .ci/run),
    /// qui écrit ses fichiers dans ~/PDF. Sans clé, imprimer() et chaque tracé des graphiques s'arrêtent à la vérification
    /// de la licence (message, fenêtre masquée) : le test lance ensuite ce qui la suit, comme Fenetre pour GeoDepl_Load.
    /// </summary>
    [Collection("GUI")]
    public class ImpressionTests
    {
        private const BindingFlags Prive = BindingFlags.NonPublic | BindingFlags.Instance;
        private static readonly string[] points = { "P1", "P2", "P3" };

        private static object Champ(object o, string nom)
        {
            return o.GetType().GetField(nom, Prive).GetValue(o);
        }

        private static List<Chart> Graphiques(Vue f, string liste)
        {
            return (List<Chart>)Champ(f, liste);
        }

        /// <summary>Projet de trois points mesurés tous les 10 j pendant 200 j, ouvert comme au démarrage, puis tous ses points choisis ou aucun</summary>
        private static Vue Ouvrir(bool tous)
        {
            Vue f;
            using (new Dialogues())
                f = Fenetre.Ouvrir();
            Options.nbDecimales = 3;
            Options.typeDonnee = Options.type_donnee.altitude;
            Options.typeTemps = Options.type_temps.ParDate;
            Options.uniteTemps = Options.unite_temps.jours;
            Options.uniteDeplacement = Options.unite_deplacement.mm;
            Donnees donnees = new Donnees();
            donnees.Cartouche = new Cartouche("Remblai RN7", "R-12", "JD", "FIGURE", "4", "Tassements sous le remblai\r\nsection nord", "");
            for (int i = 0; i < points.Length; i++)
            {
                Point p = new Point(points[i]);
                for (int t = 0; t <= 200; t += 10)
                    p.AddValeur(true, new DateTime(2024, 1, 1).AddDays(t), t, 0, 10 - 0.05 * (i + 1) * (1 - Math.Exp(-0.02 * t)));
                donnees.Ensemble.addPoint(p);
            }
            string fichier = Path.GetTempFileName();
            OuvrirSauvegarderFichier.enregistrerProjet(donnees, fichier, "2.4.0");
            Vue.traitement.ouvrirProjet(fichier, "2.4.0");
            File.Delete(fichier);
            using (new Dialogues())
            {
                Fenetre.Appeler(f, "finOuverture");
                f.Visible = true;
                if (tous)
                    Fenetre.Controle<Button>(f, "btnToutSelectionner").PerformClick();
                Fenetre.Appeler(f, "majResumeRecordonApresVerification");
                Fenetre.Appeler(f, "majResumeGlobalApresVerification");
            }
            f.Visible = true;
            return f;
        }

        [Fact]
        public void ApercuPuisImpressionDUnProjetDePlusieursPoints()
        {
            string dossierPdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime debut = DateTime.Now.AddSeconds(-1);
            int pagesApercu = 0;
            bool traces = false;
            using (Vue f = Ouvrir(true))
            {
                using (var d = new Dialogues())
                {
                    Fenetre.Controle<MenuStrip>(f, "menuStrip1").Items.OfType<ToolStripMenuItem>().First().DropDownItems
                        .OfType<ToolStripMenuItem>().Single(i => i.Text == "Imprimer").PerformClick();
                    Assert.Contains("aucune clé de protection", d.Messages.Single());
                }
                f.Visible = true;
                // Les graphiques de chaque point, avant que l'aperçu ne dessine ses pages : ce qui suit la vérification de dessineGraphiques
                var printDoc = (System.Drawing.Printing.PrintDocument)Champ(f, "printDoc");
                System.Drawing.Printing.PrintEventHandler tracer = (s, e) =>
                {
                    if (!traces)
                        for (int i = 0; i < points.Length; i++)
                            Fenetre.Appeler(f, "dessineGraphiquesApresVerification", points[i], Graphiques(f, "chartsVitesse")[i], Graphiques(f, "chartsDeplTps")[i],
                                Graphiques(f, "chartsAsaoka")[i], new Chart(), Graphiques(f, "chartsRecordon")[i], Graphiques(f, "chartsValleLix")[i],
                                Graphiques(f, "charts2ValleLix")[i], Graphiques(f, "chartsAlpha")[i], Graphiques(f, "chartsAlphaTous")[i], 0.0, 0.0, 0.0, 0.0);
                    traces = true;
                };
                printDoc.BeginPrint += tracer;
                Action<Form> ok = Dialogues.Bouton(DialogResult.OK);
                using (var d = new Dialogues(ok, ok, ok,
                    apercu =>
                    {
                        object gestion = Champ(f, "gestionPrintPage");
                        for (int i = 0; i < 100 && (int)Champ(gestion, "numPageTotal") == 0; i++, Thread.Sleep(50))
                            Application.DoEvents();
                        pagesApercu = (int)Champ(gestion, "numPageTotal");
                        ToolBar barre = Dialogues.Tous(apercu).OfType<ToolBar>().Single();
                        typeof(ToolBar).GetMethod("OnButtonClick", Prive).Invoke(barre, new object[] {
                            new ToolBarButtonClickEventArgs(barre.Buttons.Cast<ToolBarButton>().Single(b => b.ToolTipText == "Print")) });
                    },
                    impression => Dialogues.Tous(impression).OfType<Button>().Single(b => b.Text == "OK").PerformClick()))
                {
                    Fenetre.Appeler(f, "imprimerApresVerification");
                    // un refus par point (graphiques de l'impression), un pour le tracé qui suit
                    Assert.Equal(4, d.Messages.Count(m => m.Contains("aucune clé de protection")));
                    Assert.Equal(4, d.Messages.Count);
                }
            }
            // par point : déplacement et vitesse, Asaoka et Recordon, ValleLix, résumé de Recordon (pas d'alpha sans
            // couche compressible) ; puis le résumé global
            Assert.Equal(4 * points.Length + 1, pagesApercu);

            // Le fichier de CUPS-PDF, le plus récent de ~/PDF, une fois écrit en entier
            string pdf = null;
            for (int i = 0; i < 120 && pdf == null; i++, Thread.Sleep(500))
                pdf = !Directory.Exists(dossierPdf) ? null : new DirectoryInfo(dossierPdf).GetFiles("*.pdf").Where(p => p.CreationTime > debut).OrderBy(p => p.LastWriteTime)
                    .Select(p => p.FullName).LastOrDefault(p => File.ReadAllText(p).TrimEnd().EndsWith("%%EOF"));
            Assert.NotNull(pdf);
            string contenu = File.ReadAllText(pdf);
            File.Delete(pdf);
            Assert.Equal(pagesApercu, Regex.Matches(contenu, @"/Type\s*/Page\b").Count);
        }

        [Fact]
        public void ImpressionSansPointChoisi()
        {
            using (Vue f = Ouvrir(false))
            using (var d = new Dialogues())
            {
                Assert.Empty((List<string>)Champ(f, "pointsSelectionnes"));
                Fenetre.Appeler(f, "imprimerApresVerification");
                Assert.Contains("Veuillez cocher au moins un point", d.Messages[0]);
                Assert.Equal(0, (int)Champ(f, "iPrint"));
            }
        }
    }
}
