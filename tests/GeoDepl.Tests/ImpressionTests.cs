using System;
using System.Collections.Generic;
using System.Data;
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
using Gdi = System.Drawing;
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

        /// <summary>Valeur d'une cellule, qui note sa ligne quand le tableau l'écrit</summary>
        private class Cellule
        {
            public int ligne;
            public HashSet<int> ecrites;
            public override string ToString() { ecrites.Add(ligne); return ""; }
        }

        [Fact]
        public void ResumeGlobalSurPlusieursPages()
        {
            var ecrites = new HashSet<int>();
            var table = new DataTable();
            for (int c = 0; c < 10; c++)
                table.Columns.Add(new string(' ', c + 1), typeof(object));
            for (int i = 0; i < 80; i++)
                table.Rows.Add(new Cellule { ligne = i, ecrites = ecrites });
            var dessin = new CVue.DessinImpression(new Gdi.Font(Gdi.FontFamily.GenericSansSerif, 8), true, new TraitementOptions(), false);
            using (var image = new Gdi.Bitmap(210, 297))
            using (var g = Gdi.Graphics.FromImage(image))
            {
                g.PageUnit = Gdi.GraphicsUnit.Millimeter;
                int pages = 1;
                while (!dessin.dessineResumeGlobal(g, new CVue.DecimalPoint(5, 16), table))
                    pages++;
                Assert.Equal(3, pages);
            }
            Assert.Equal(80, ecrites.Count);
        }

        /// <summary>Pixels (x, y) de l'image, en mm, où la couleur voulue est dessinée</summary>
        private static List<Gdi.PointF> Pixels(Gdi.Bitmap image, Func<Gdi.Color, bool> voulue)
        {
            var liste = new List<Gdi.PointF>();
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    if (voulue(image.GetPixel(x, y)))
                        liste.Add(new Gdi.PointF(x * 25.4f / image.HorizontalResolution, y * 25.4f / image.VerticalResolution));
            return liste;
        }

        /// <summary>Image blanche de w sur h mm, à 4 pixels par mm, où dessiner en mm</summary>
        private static Gdi.Bitmap Page(int w, int h, Action<Gdi.Graphics> dessiner)
        {
            var image = new Gdi.Bitmap(w * 4, h * 4);
            image.SetResolution(101.6f, 101.6f);
            using (var g = Gdi.Graphics.FromImage(image))
            {
                g.Clear(Gdi.Color.White);
                g.PageUnit = Gdi.GraphicsUnit.Millimeter;
                dessiner(g);
            }
            return image;
        }

        [Fact]
        public void GraphiqueAPointsEnLosange()
        {
            var graphique = new Chart();
            var zone = new ChartArea();
            zone.AxisX.Minimum = zone.AxisY.Minimum = 0;
            zone.AxisX.Maximum = zone.AxisY.Maximum = 10;
            zone.AxisX.Interval = zone.AxisY.Interval = 5;
            graphique.ChartAreas.Add(zone);
            var serie = new Series { ChartType = SeriesChartType.Point, MarkerStyle = MarkerStyle.Diamond, MarkerSize = 40, Color = Gdi.Color.Red, IsVisibleInLegend = false };
            serie.Points.AddXY(5.0, 5.0);
            graphique.Series.Add(serie);
            var dessin = new CVue.DessinImpression(new Gdi.Font(Gdi.FontFamily.GenericSansSerif, 8), true, new TraitementOptions(), false);
            // losange de 1 cm au milieu des axes
            using (var image = Page(200, 160, g => dessin.dessineGraphique(g, graphique, new CVue.DecimalPoint(0, 0), CVue.DessinImpression.Palette.BrightPastel, true)))
            {
                var rouges = Pixels(image, c => c.R > 200 && c.G < 40 && c.B < 40);
                Assert.NotEmpty(rouges);
                Assert.InRange(rouges.Max(p => p.Y) - rouges.Min(p => p.Y), 8, 11);
            }
        }

        [Fact]
        public void ResumeRecordonEnDeplacementNegatif()
        {
            Options.type_donnee avant = Options.typeDonnee;
            Options.typeDonnee = Options.type_donnee.deplacement_negatif;
            var table = new DataTable();
            for (int c = 0; c < 9; c++)
                table.Columns.Add(new string(' ', c + 1));
            var dessin = new CVue.DessinImpression(new Gdi.Font(Gdi.FontFamily.GenericSansSerif, 8), true, new TraitementOptions(), false);
            // sans altitude, le cadre s'arrête avec la ligne des titres, une colonne avant la fin de la largeur de 19 cm
            using (var image = Page(200, 60, g => dessin.dessineResumeRecordon(g, new CVue.DecimalPoint(5, 16), table, false, DateTime.Today, 0, 0, double.NaN)))
            {
                var traits = Pixels(image, c => c.R < 200);
                Options.typeDonnee = avant;
                Assert.InRange(traits.Max(p => p.X), 172, 176);
            }
        }
    }
}
