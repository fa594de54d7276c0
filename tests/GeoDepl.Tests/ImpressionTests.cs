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

        /// <summary>Projet de trois points (ou nb) mesurés tous les 10 j pendant 200 j, ouvert comme au démarrage, puis tous ses points choisis ou aucun</summary>
        private static Vue Ouvrir(bool tous, int nb = 3)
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
            for (int i = 0; i < nb; i++)
            {
                Point p = new Point("P" + (i + 1));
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

        /// <summary>
        /// Aperçu, dont le bouton Print est cliqué, puis impression sur CUPS-PDF des pages que choix coche dans la boîte d'impression
        /// (toutes sans choix) ; rend le nombre de pages du PDF (0 si la boîte d'impression ne s'ouvre pas), celles de l'aperçu et les messages
        /// </summary>
        private static int Imprimer(Vue f, Action<PrintDialog> choix, out int pagesApercu, out List<string> messages)
        {
            string dossierPdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime debut = DateTime.Now.AddSeconds(-1);
            int apercuVu = 0;
            bool traces = false, imprime = false;
            var choisis = (List<string>)Champ(f, "pointsSelectionnes");
            // Les graphiques de chaque point, avant que l'aperçu ne dessine ses pages : ce qui suit la vérification de dessineGraphiques
            var printDoc = (System.Drawing.Printing.PrintDocument)Champ(f, "printDoc");
            System.Drawing.Printing.PrintEventHandler tracer = (s, e) =>
            {
                if (!traces && choisis.Count == 1)
                    Fenetre.Appeler(f, "dessineGraphiquesApresVerification", choisis[0], Champ(f, "graVitessefTps"), Champ(f, "graAltfTpsEtDeplfTps"), Champ(f, "graAsaoka"),
                        Champ(f, "graZoomAsaoka"), Champ(f, "graRecordon"), Champ(f, "graValleLix"), Champ(f, "gra2ValleLix"), Champ(f, "graAlpha"), Champ(f, "graAlphaTous"), 0.0, 0.0, 0.0, 0.0);
                else if (!traces)
                    for (int i = 0; i < choisis.Count; i++)
                        Fenetre.Appeler(f, "dessineGraphiquesApresVerification", choisis[i], Graphiques(f, "chartsVitesse")[i], Graphiques(f, "chartsDeplTps")[i],
                            Graphiques(f, "chartsAsaoka")[i], new Chart(), Graphiques(f, "chartsRecordon")[i], Graphiques(f, "chartsValleLix")[i],
                            Graphiques(f, "charts2ValleLix")[i], Graphiques(f, "chartsAlpha")[i], Graphiques(f, "chartsAlphaTous")[i], 0.0, 0.0, 0.0, 0.0);
                traces = true;
            };
            printDoc.BeginPrint += tracer;
            Action<Form> ok = Dialogues.Bouton(DialogResult.OK);
            Action<Form> apercu = fenetre =>
            {
                object gestion = Champ(f, "gestionPrintPage");
                for (int i = 0; i < 100 && (int)Champ(gestion, "numPageTotal") == 0; i++, Thread.Sleep(50))
                    Application.DoEvents();
                apercuVu = (int)Champ(gestion, "numPageTotal");
                ToolBar barre = Dialogues.Tous(fenetre).OfType<ToolBar>().Single();
                typeof(ToolBar).GetMethod("OnButtonClick", Prive).Invoke(barre, new object[] {
                    new ToolBarButtonClickEventArgs(barre.Buttons.Cast<ToolBarButton>().Single(b => b.ToolTipText == "Print")) });
            };
            Action<Form> impression = fenetre =>
            {
                imprime = true;
                choix?.Invoke((PrintDialog)Champ(f, "print"));
                Dialogues.Tous(fenetre).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            // un refus de la licence par point (graphiques de l'impression) s'il y en a plusieurs
            var reponses = new List<Action<Form>>(choisis.Count > 1 ? choisis.Select(p => ok) : new Action<Form>[0]) { apercu, impression };
            using (var d = new Dialogues(reponses.ToArray()))
            {
                Fenetre.Appeler(f, "imprimerApresVerification");
                messages = d.Messages;
            }
            printDoc.BeginPrint -= tracer;
            pagesApercu = apercuVu;
            if (!imprime)
                return 0;

            // Le fichier de CUPS-PDF, le plus récent de ~/PDF, une fois écrit en entier
            string pdf = null;
            for (int i = 0; i < 120 && pdf == null; i++, Thread.Sleep(500))
                pdf = !Directory.Exists(dossierPdf) ? null : new DirectoryInfo(dossierPdf).GetFiles("*.pdf").Where(p => p.CreationTime > debut).OrderBy(p => p.LastWriteTime)
                    .Select(p => p.FullName).LastOrDefault(p => File.ReadAllText(p).TrimEnd().EndsWith("%%EOF"));
            Assert.NotNull(pdf);
            string contenu = File.ReadAllText(pdf);
            File.Delete(pdf);
            return Regex.Matches(contenu, @"/Type\s*/Page\b").Count;
        }

        [Fact]
        public void ApercuPuisImpressionDUnProjetDePlusieursPoints()
        {
            int pagesApercu, pagesPdf;
            List<string> messages;
            using (Vue f = Ouvrir(true))
            {
                using (var d = new Dialogues())
                {
                    Fenetre.Controle<MenuStrip>(f, "menuStrip1").Items.OfType<ToolStripMenuItem>().First().DropDownItems
                        .OfType<ToolStripMenuItem>().Single(i => i.Text == "Imprimer").PerformClick();
                    Assert.Contains("aucune clé de protection", d.Messages.Single());
                }
                f.Visible = true;
                pagesPdf = Imprimer(f, null, out pagesApercu, out messages);
            }
            // un refus par point (graphiques de l'impression), un pour le tracé qui suit
            Assert.Equal(4, messages.Count(m => m.Contains("aucune clé de protection")));
            Assert.Equal(4, messages.Count);
            // par point : déplacement et vitesse, Asaoka et Recordon, ValleLix, résumé de Recordon (pas d'alpha sans
            // couche compressible) ; puis le résumé global
            Assert.Equal(4 * points.Length + 1, pagesApercu);
            Assert.Equal(pagesApercu, pagesPdf);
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

        [Fact]
        public void ImpressionDesPagesChoisies()
        {
            int pagesApercu;
            List<string> messages;
            using (Vue f = Ouvrir(true))
                // pages 5 et 6 (cinq par point) : résumé de Recordon du premier point, première page du deuxième
                Assert.Equal(2, Imprimer(f, print =>
                {
                    ((RadioButton)Champ(print, "radio_pages")).Checked = true;
                    ((TextBox)Champ(print, "txtFrom")).Text = "5";
                    ((TextBox)Champ(print, "txtTo")).Text = "6";
                }, out pagesApercu, out messages));
        }

        [Fact]
        public void ImpressionDUnPointAuResumeGlobalDeDeuxPages()
        {
            int pagesApercu, pagesPdf;
            List<string> messages;
            // 40 points choisis : 40 lignes au résumé global, qui les garde quand on décoche tous les points sauf un
            using (Vue f = Ouvrir(true, 40))
            {
                var liste = Fenetre.Controle<CheckedListBox>(f, "chkPointsDisponibles");
                using (new Dialogues())
                    for (int i = 1; i < 40; i++)
                    {
                        liste.SelectedIndex = i;
                        liste.SetItemChecked(i, false);
                    }
                pagesPdf = Imprimer(f, null, out pagesApercu, out messages);
            }
            // déplacement et vitesse, Asaoka, ValleLix, Recordon et alpha, résumé de Recordon, deux pages de résumé global
            Assert.Equal(7, pagesApercu);
            Assert.Equal(pagesApercu, pagesPdf);
        }
    }
}
