/*
 * The tests write a small project to a temporary file, reopen it the way the window does at
 * startup, then drive the Asaoka, ValleLix, Recordon, Alpha and summary tabs by reading private
 * controls through reflection. Every user action goes through Faire, which answers the dialogs it
 * opens and then runs Suite, since without a key the real update stops after the licence check.
 * The expected values come from the closed-form laws Primaire, Secondaire and Hyperbole, sampled
 * every 10 days. Options is static and shared by all tests: Ouvrir sets it before each project is
 * loaded, and Dispose puts back the time settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CDonnees;
using CFormatDonnees;
using CMetier;
using CVue;
using Vue = CVue.GeoDepl;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Onglets d'analyse (Asaoka, ValleLix, Recordon, Alpha, résumés) d'un projet ouvert comme au démarrage.
    /// Sans clé, chaque mise à jour des graphiques et des résumés s'arrête à la vérification de la licence
    /// (message, fenêtre masquée) : le test lance ensuite ce qui la suit (Suite), comme Fenetre pour GeoDepl_Load.
    /// </summary>
    [Collection("GUI")]
    public class AnalysesTests : IDisposable
    {
        /// <summary>
        /// Base date of every measure; in tests by date the chart abscissas are OLE dates, turned
        /// back into days by subtracting debut.ToOADate().
        /// </summary>
        static readonly DateTime debut = new DateTime(2024, 1, 1);
        // Tassements (m) en fonction du temps (j) : consolidation primaire, puis secondaire après 100 j, hyperbole
        static double Primaire(double t) { return 0.1 * (1 - Math.Exp(-0.02 * t)); }
        /// <summary>
        /// From 100 days a log term is added: at 200 days, 0.1 (1 - e^-4) + 0.01 log10 2 = 0.09817
        /// + 0.00301 = 0.10118 m, or 101.1787 mm.
        /// </summary>
        static double Secondaire(double t) { return Primaire(t) + (t > 100 ? 0.01 * Math.Log10(t / 100) : 0); }
        /// <summary>
        /// Chosen so that t/s = 10 t + 500 is a straight line, which is what ValleLix fits; s tends
        /// to 0.1 m and is 0 at t = 0.
        /// </summary>
        static double Hyperbole(double t) { return t / (10 * t + 500); }

        /// <summary>
        /// GetField gives null for a name that is not a private instance field, so a misspelt name
        /// throws NullReferenceException here, and a wrong T throws InvalidCastException.
        /// </summary>
        static T C<T>(Vue f, string nom)
        {
            return (T)typeof(Vue).GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>
        /// Counts are compared first, then each pair in order against an absolute tolerance, with
        /// both values in the failure message.
        /// </summary>
        static void Proches(IEnumerable<double> attendu, IEnumerable<double> obtenu, double ecart = 1e-9)
        {
            Assert.Equal(attendu.Count(), obtenu.Count());
            foreach (var p in attendu.Zip(obtenu, (a, o) => new { a, o }))
                Assert.True(Math.Abs(p.a - p.o) <= ecart, p.a + " attendu, " + p.o + " obtenu");
        }

        static double[] X(Chart g, string serie) { return g.Series[serie].Points.Select(p => p.XValue).ToArray(); }
        static double[] Y(Chart g, string serie) { return g.Series[serie].Points.Select(p => p.YValues[0]).ToArray(); }

        /// <summary>
        /// Projet écrit ici (A, B, R mesurés tous les 10 j de 0 à 200 j, X deux fois seulement, un remblai monté
        /// à 2 m en 50 j), ouvert comme GeoDepl_Load ouvre un fichier donné au démarrage, tous ses points choisis
        /// </summary>
        static Vue Ouvrir(bool parDate, Options.unite_temps unite = Options.unite_temps.jours)
        {
            // The window is opened inside a Dialogues scope with no answers, so what it shows at
            // startup does not block the test.
            Vue f;
            using (new Dialogues())
                f = Fenetre.Ouvrir();
            // These static options are set before the project is loaded so they apply to it; the
            // text assertions such as "0.0014" are written for four decimals.
            Options.nbDecimales = 4;
            Options.typeDonnee = Options.type_donnee.altitude;
            Options.typeTemps = parDate ? Options.type_temps.ParDate : Options.type_temps.ParTemps;
            Options.uniteTemps = unite;
            Options.uniteDeplacement = Options.unite_deplacement.mm;
            Donnees donnees = new Donnees();
            // Each value stored is 10 minus the law: the points A, B, R and X sink from 10 m,
            // while Remblai gives 10 - (10 - min(2, t/25)), rising to 2 m at 50 days.
            foreach (var loi in new Dictionary<string, Func<double, double>> { { "A", Primaire }, { "B", Hyperbole }, { "R", Secondaire }, { "X", Primaire }, { "Remblai", t => 10 - Math.Min(2, t / 25) } })
            {
                // The second argument is true only for Remblai.
                Point p = new Point(loi.Key, loi.Key == "Remblai");
                // X gets measures at 0 and 10 days only; every other point gets 21 measures, from
                // 0 to 200 days.
                for (int t = 0; t <= (loi.Key == "X" ? 10 : 200); t += 10)
                    p.AddValeur(true, debut.AddDays(t), t, 0, 10 - loi.Value(t));
                donnees.Ensemble.addPoint(p);
            }
            // The file is deleted right after ouvrirProjet, so every later step works from what
            // that call loaded.
            string fichier = Path.GetTempFileName();
            OuvrirSauvegarderFichier.enregistrerProjet(donnees, fichier, "2.4.0");
            Vue.traitement.ouvrirProjet(fichier, "2.4.0");
            File.Delete(fichier);
            // finOuverture runs through Faire so that its dialogs are answered and the charts are
            // drawn for the points.
            Faire(f, () => Fenetre.Appeler(f, "finOuverture"));
            Faire(f, () => C<Button>(f, "btnToutSelectionner").PerformClick());
            return f;
        }

        /// <summary>Action de l'utilisateur (les fenêtres qu'elle ouvre reçoivent les réponses), puis Suite ; rend les messages montrés</summary>
        static List<string> Faire(Vue f, Action action, params Action<Form>[] reponses)
        {
            // Suite runs inside the same scope, so messages raised while it redraws are collected
            // as well.
            using (var d = new Dialogues(reponses))
            {
                action();
                Suite(f);
                return d.Messages;
            }
        }

        /// <summary>
        /// Only the two time options are put back; the other options are set again by each Ouvrir.
        /// </summary>
        public void Dispose()
        {
            Options.typeTemps = Options.type_temps.ParDate;
            Options.uniteTemps = Options.unite_temps.jours;
        }

        /// <summary>
        /// Ce qui suit la vérification de la licence quand les graphiques (RefreshCalculGraph) et les deux résumés
        /// sont mis à jour, pour le point choisi. Rend les arguments de dessineGraphiques, dont les valeurs d'Asaoka.
        /// </summary>
        static object[] Suite(Vue f)
        {
            // The point chosen on the displacement tab; when none is chosen the charts are not
            // drawn, but both summaries are still updated.
            object point = C<ComboBox>(f, "cmbChoixPointDepl").SelectedValue;
            // Index 0 is the point, 1 to 9 the nine charts, and 10 to 13 four doubles the call
            // fills: Asaoka reads index 10 as the final settlement and 11 as the top of the
            // parabola.
            object[] a = new[] { point }.Concat(new[] { "graVitessefTps", "graAltfTpsEtDeplfTps", "graAsaoka", "graZoomAsaoka", "graRecordon", "graValleLix", "gra2ValleLix", "graAlpha", "graAlphaTous" }
                .Select(n => C<Chart>(f, n))).Concat(new object[] { 0.0, 0.0, 0.0, 0.0 }).ToArray();
            if (point != null)
                Fenetre.Appeler(f, "dessineGraphiquesApresVerification", a);
            Fenetre.Appeler(f, "majResumeRecordonApresVerification");
            Fenetre.Appeler(f, "majResumeGlobalApresVerification");
            f.Visible = true;
            return a;
        }

        // Pixel d'une valeur sur l'axe : l'inverse de PixelPositionToValue, linéaire
        static double Pixel(Axis a, double v)
        {
            // Two pixel positions, 0 and 1000, fix the linear map; if they give 0 and 0.2, the
            // value 0.05 is at pixel 250.
            double v0 = a.PixelPositionToValue(0), v1 = a.PixelPositionToValue(1000);
            return 1000 * (v - v0) / (v1 - v0);
        }

        static void Souris(Chart g, string evenement, double x, double y)
        {
            // Control's protected OnMouseDown, OnMouseMove or OnMouseUp is called, so the chart's
            // own handlers run as for a real left click; coordinates are rounded to whole pixels.
            typeof(Control).GetMethod("On" + evenement, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] {
                new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(Pixel(g.ChartAreas[0].AxisX, x)), (int)Math.Round(Pixel(g.ChartAreas[0].AxisY, y)), 0) });
        }

        static void Choisir(Vue f, string onglet, string combo, string point)
        {
            // The tab is selected before the point, so the combo change updates that tab.
            C<TabControl>(f, "tabEnsemble").SelectedTab = C<TabPage>(f, onglet);
            C<ComboBox>(f, combo).SelectedItem = point;
        }

        [Fact]
        public void Asaoka()
        {
            using (Vue f = Ouvrir(true))
            {
                Faire(f, () => Choisir(f, "tabAsaoka", "cmbChoixPointAsaoka", "A"));
                // The first change after the point is chosen reports the missing protection key as
                // its first message.
                Assert.Contains("aucune clé de protection", Faire(f, () => C<NumericUpDown>(f, "nudPasTemps").Value = 10)[0]);
                Faire(f, () => C<NumericUpDown>(f, "nudNbPtsAsaoka").Value = 10);
                // Suite is run once more to get the argument array, whose indexes 10 and 11 were
                // filled by the drawing.
                object[] r = Suite(f);
                Chart g = C<Chart>(f, "graAsaoka");
                // Tassements successifs depuis le 10e point avant la fin : sur la droite s(i) = e^-0,2 s(i-1) + 0,1 (1 - e^-0,2)
                Proches(Enumerable.Range(11, 9).Select(i => Primaire(10 * i)), X(g, "Mesures"));
                // With 10 points the last ten measures, 110 to 200 days, give nine pairs: each
                // measure from 110 to 190 days as abscissa and the next one as ordinate.
                Proches(Enumerable.Range(12, 9).Select(i => Primaire(10 * i)), Y(g, "Mesures"));
                // Sampled every 10 days, 0.1 (1 - e^-0.02 (t + 10)) = e^-0.2 s(t) + 0.1 (1 -
                // e^-0.2), a line whose fixed point s = 0.1 m is the final settlement.
                double a = Math.Exp(-0.2);
                Proches(X(g, "Droite d'Asaoka").Select(x => a * x + 0.1 * (1 - a)), Y(g, "Droite d'Asaoka"));
                Assert.Equal(0.1, (double)r[10], 9); // tassement final : la droite coupe la première bissectrice
                Assert.Equal(Primaire(200), (double)r[11], 3); // sommet de la parabole des 11 dernières mesures
                // The Recordon chart shows the same 0.1 m final settlement in mm.
                Assert.Equal(100, Y(C<Chart>(f, "graRecordon"), "Asaoka")[0], 6);

                Faire(f, () => C<NumericUpDown>(f, "nudPasTemps").Value = 20);
                // With a 20-day step the same last ten measures are taken every other one, 110 to
                // 190, giving four pairs with abscissas 110, 130, 150 and 170.
                Proches(new double[] { 110, 130, 150, 170 }.Select(Primaire), X(g, "Mesures"));
                Faire(f, () => C<Button>(f, "btnMaxNbPtsAsaoka").PerformClick());
                // The maximum is 20 measures, 10 to 200 days; with the 20-day step that gives 10,
                // 30 up to 190, so nine pairs starting at 10 days.
                Assert.Equal(20, C<NumericUpDown>(f, "nudNbPtsAsaoka").Value);
                Assert.Equal(20, Vue.traitement.getNbValsAsaoka("A"));
                Proches(Enumerable.Range(0, 9).Select(i => Primaire(10 + 20 * i)), X(g, "Mesures"));

                // Zone choisie à la souris : le zoom la montre, Zoom + la resserre, Zoom - et Annuler la rendent
                Chart z = C<Chart>(f, "graZoomAsaoka");
                using (new Dialogues())
                {
                    // The frame is drawn from (0.05, 0.09) to (0.09, 0.05); pixel rounding is why
                    // the zoom limits are checked within 0.0015.
                    Souris(g, "MouseDown", 0.05, 0.09);
                    Souris(g, "MouseMove", 0.07, 0.07);
                    Souris(g, "MouseUp", 0.09, 0.05);
                }
                Axis zx = z.ChartAreas[0].AxisX, zy = z.ChartAreas[0].AxisY;
                Proches(new[] { 0.05, 0.09, 0.05, 0.09 }, new[] { zx.Minimum, zx.Maximum, zy.Minimum, zy.Maximum }, 0.0015);
                // The zoom chart holds the same measures as the main chart, only its axes are
                // narrowed.
                Assert.Equal(g.Series["Mesures"].Points.Count, z.Series["Mesures"].Points.Count);
                // Étendue montrée, lue aux bords du tracé
                double[] bx = { Pixel(zx, zx.Minimum), Pixel(zx, zx.Maximum) }, by = { Pixel(zy, zy.Minimum), Pixel(zy, zy.Maximum) };
                Func<double[]> vue = () => bx.Select(zx.PixelPositionToValue).Concat(by.Select(zy.PixelPositionToValue)).ToArray();
                C<ToolStripButton>(f, "btnZoomIn").PerformClick();
                // Zoom + takes one axis interval off each side; Zoom - and Annuler show the whole
                // axis range again.
                Proches(new[] { zx.Minimum + zx.Interval, zx.Maximum - zx.Interval, zy.Minimum + zy.Interval, zy.Maximum - zy.Interval }, vue(), 1e-9);
                C<ToolStripButton>(f, "btnZoomOut").PerformClick();
                Proches(new[] { zx.Minimum, zx.Maximum, zy.Minimum, zy.Maximum }, vue(), 1e-9);
                C<ToolStripButton>(f, "btnZoomIn").PerformClick();
                C<ToolStripButton>(f, "btnStopZoom").PerformClick();
                Proches(new[] { zx.Minimum, zx.Maximum, zy.Minimum, zy.Maximum }, vue(), 1e-9);
                // Le zoom déplacé hors du graphique : aucun message à chaque mouvement
                using (var d = new Dialogues())
                {
                    Souris(z, "MouseDown", 0.07, 0.07);
                    // The drag on the zoom chart goes past its right edge, to 1 on x.
                    Souris(z, "MouseMove", 1, 0.07);
                    Assert.Empty(d.Messages);
                }
                // Un cadre qui sort du graphique est refusé
                using (var d = new Dialogues())
                {
                    // The frame starts at x = -0.01, left of the axis, so it is refused with a
                    // single message.
                    Souris(g, "MouseDown", -0.01, 0.05);
                    Souris(g, "MouseUp", 0.05, 0.01);
                    Assert.Equal(new[] { "Le cadre du zoom ne doit pas sortir de la zone graphique !" }, d.Messages);
                }

                // X n'a que deux mesures : pas de graphique d'Asaoka
                Faire(f, () => Choisir(f, "tabAsaoka", "cmbChoixPointAsaoka", "X"));
                Assert.Empty(g.Series["Mesures"].Points);
                // With two measures the maximum number of points is 1.
                Assert.Equal(1, C<NumericUpDown>(f, "nudNbPtsAsaoka").Maximum);
                // chaque point garde son nombre de points : X le sien, A ses 20 quand on y revient
                Assert.Equal(3, Vue.traitement.getNbValsAsaoka("X"));
                Faire(f, () => Choisir(f, "tabAsaoka", "cmbChoixPointAsaoka", "A"));
                Assert.Equal(20, C<NumericUpDown>(f, "nudNbPtsAsaoka").Value);
                Assert.Equal(20, Vue.traitement.getNbValsAsaoka("A"));
            }
        }

        [Fact]
        public void ValleLixEnSemaines()
        {
            using (Vue f = Ouvrir(false, Options.unite_temps.semaines))
            {
                Faire(f, () => Choisir(f, "tabValleLix", "cmbChoixPointValleLix", "B"));
                Chart g = C<Chart>(f, "graValleLix"), rec = C<Chart>(f, "graRecordon");
                Assert.Equal(21, g.Series["Mesures"].Points.Count);
                // Points de 70 à 190 j (10 à 27 semaines) choisis à la souris ; la courbe de ValleLix sur le graphique
                // de Recordon suit la droite : s = (t - 10 + t0) / (A t + B), en semaines
                double y = g.ChartAreas[0].AxisY.Maximum / 2;
                Faire(f, () =>
                {
                    // The drag runs from 65 to 195 days, so the measures from 70 to 190 days, 13
                    // of them, are kept.
                    Souris(g, "MouseDown", 65 / 7.0, y);
                    Souris(g, "MouseMove", 100 / 7.0, y);
                    Souris(g, "MouseUp", 195 / 7.0, y);
                });
                Proches(Enumerable.Range(7, 13).Select(i => 10 * i / 7.0), X(g, "Mesures"));
                Dictionary<double, double> droite = g.Series["Droite d'interpolation"].Points.ToDictionary(p => p.XValue, p => p.YValues[0]);
                // Only the Recordon ValleLix points that share an abscissa with the interpolation
                // line are compared; there are six.
                DataPoint[] communs = rec.Series["ValleLix"].Points.Where(p => droite.ContainsKey(p.XValue)).ToArray();
                Assert.Equal(6, communs.Length);
                Proches(communs.Select(p => (p.XValue - 10) / droite[p.XValue]), communs.Select(p => p.YValues[0]));

                // t0 = 10 semaines : les points sont alignés, A = 10 /m, B = 500 j/m, tassement final 100 mm
                Faire(f, () => C<NumericUpDown>(f, "nudT0ValleLix").Value = 10);
                // With t0 = 10 weeks, t/s = (10 t + 500) / 7 per m in weeks; in mm, at t = 10 i
                // days, that is (100 i + 500) / 7000.
                Proches(Enumerable.Range(7, 13).Select(i => (100 * i + 500) / 7000.0), Y(g, "Mesures"));
                // A = 10 / 7000 = 0.0014, B = 500 / 7000 = 0.0714, the fit is exact so R² = 1, and
                // the final settlement 1 / A in mm is 100.
                Assert.Equal(new[] { "0.0014", "0.0714", "1", "100", "82.4", "17.6" }, new[] { "txtAValleLix", "txtBValleLix", "txtRCarreValleLix", "txtFValleLix", "txtPValleLix", "txtSValleLix" }.Select(n => C<TextBox>(f, n).Text));
                // The ValleLix curve on Recordon equals the hyperbola in mm once weeks are turned
                // back into days.
                Proches(X(rec, "ValleLix").Select(x => 1000 * Hyperbole(7 * x)), Y(rec, "ValleLix"));
                Assert.Equal(100, Y(C<Chart>(f, "gra2ValleLix"), "Evolution de δf en fonction du nombre de valeurs considérées").Last(), 6);
                Faire(f, () => C<NumericUpDown>(f, "nudPropTassPrim").Value = 0.8m);
                // At 0.8 the 100 mm final settlement splits into 80 mm primary and 20 mm
                // secondary.
                Assert.Equal(new[] { "80", "20" }, new[] { C<TextBox>(f, "txtPValleLix").Text, C<TextBox>(f, "txtSValleLix").Text });

                Faire(f, () => C<Button>(f, "btnAppliquerT0Tous").PerformClick());
                // The t0 of 10 weeks is copied to every measured point, X included.
                Assert.Equal(new[] { 10, 10, 10, 10 }, new[] { "A", "B", "R", "X" }.Select(Vue.traitement.getT0ValleLix));
                Faire(f, () => C<Button>(f, "btnAnnuleSelecValleLix").PerformClick());
                // Cancelling the selection brings back all 21 measures.
                Assert.Equal(21, g.Series["Mesures"].Points.Count);
            }
        }

        [Fact]
        public void RecordonParDate()
        {
            using (Vue f = Ouvrir(true))
            {
                Faire(f, () => Choisir(f, "tabRecordon", "cmbChoixPointRecordon", "R"));
                Chart g = C<Chart>(f, "graRecordon");
                Assert.Equal(new[] { "Recordon avec C cst", "Recordon moindre carré", "Recordon primaire et secondaire", "Recordon partie primaire", "Debut tassement secondaire",
                    "Recordon secondaire uniquement", "Asaoka", "ValleLix", "Tassements primaires finaux (asymptote Recordon)", "Mesures", "50%", "60%", "70%", "80%", "90%", "Fiable --->" },
                    g.Series.Select(s => s.Name));
                Func<double, double> jours = x => x - debut.ToOADate();
                // Measures are drawn in mm, 1000 times the settlement at that day.
                Proches(X(g, "Mesures").Select(x => 1000 * Secondaire(jours(x))), Y(g, "Mesures"));
                // Primaire puis secondaire dès t0 = 100 j, D = 0,01 m : les courbes retrouvent la loi des mesures
                Proches(X(g, "Recordon primaire et secondaire").Select(x => 1000 * Secondaire(jours(x))), Y(g, "Recordon primaire et secondaire"), 1e-6);
                Proches(X(g, "Recordon partie primaire").Select(x => 1000 * Primaire(jours(x))), Y(g, "Recordon partie primaire"), 1e-6);
                // The secondary start is a vertical segment at 100 days, from 0 up to the primary
                // settlement there, 0.1 (1 - e^-2) m, about 86.47 mm.
                Proches(new[] { 100.0, 100 }, X(g, "Debut tassement secondaire").Select(jours), 1e-6);
                Proches(new[] { 0, 1000 * Primaire(100) }, Y(g, "Debut tassement secondaire"), 1e-6);
                Assert.Equal(debut.AddDays(100), C<DateTimePicker>(f, "dtDatet0").Value.Date);
                Assert.Equal("0.01", C<TextBox>(f, "txtDResume").Text);
                Assert.Equal(50, jours(X(g, "Fiable --->")[0]), 9); // le remblai est à sa hauteur finale
                // Tassement primaire final (C constant) calculé à chaque mesure, le dernier pour les degrés de consolidation
                double[] finaux = Y(g, "Tassements primaires finaux (asymptote Recordon)");
                // One final primary settlement per measure, 21 in all.
                Assert.Equal(21, finaux.Length);
                // Each consolidation line sits at its share of the last final settlement.
                Proches(new[] { 0.5, 0.6, 0.7, 0.8, 0.9 }.Select(u => u * finaux.Last()), new[] { "50%", "60%", "70%", "80%", "90%" }.Select(n => Y(g, n)[0]), 1e-6);

                // Déplacement estimé à une date
                Faire(f, () => C<CheckBox>(f, "chkDeplEstimeRecordon").Checked = true);
                Faire(f, () => C<DateTimePicker>(f, "dtpDateDeplacementRecordon").Value = debut.AddDays(300));
                // At 300 days, 0.1 (1 - e^-6) + 0.01 log10 3 = 0.10452 m, shown as "104.5 mm".
                Assert.Equal((1000 * Secondaire(300)).ToString("G4") + " mm", C<Label>(f, "lblDeplEstime").Text);

                // Abscisses imposées : d'abord l'étendue des mesures, puis la date choisie
                Func<Axis> x = () => g.ChartAreas[0].AxisX;
                Faire(f, () => C<CheckBox>(f, "chkImposerAbscisses").Checked = true);
                // Once abscissas are imposed, the axis starts at the first measure and ends at the
                // last, 200 days later.
                Assert.Equal(debut, C<DateTimePicker>(f, "dateMinX").Value);
                Proches(new[] { debut.ToOADate(), debut.AddDays(200).ToOADate() }, new[] { x().Minimum, x().Maximum });
                Faire(f, () => C<DateTimePicker>(f, "dateMinX").Value = debut.AddDays(50));
                Assert.Equal(debut.AddDays(50).ToOADate(), x().Minimum);

                // Chaque case « Afficher » retire sa courbe au tracé suivant
                foreach (var c in new Dictionary<string, string> { { "chkAffichRecordonCOZ", "Recordon avec C cst" }, { "chkAffichRecordonMC", "Recordon moindre carré" },
                    { "chkAffichRecordonPrimSeconMC", "Recordon partie primaire" }, { "chkAffichRecordonSecondaireMC", "Recordon secondaire uniquement" },
                    { "chkAffichAsaoka", "Asaoka" }, { "chkAffichValleLix", "ValleLix" }, { "chkAffichFinRecordon", "Tassements primaires finaux (asymptote Recordon)" } })
                {
                    // Each box is turned off then on again, and each time the next redraw must
                    // drop or bring back its series.
                    Faire(f, () => C<CheckBox>(f, c.Key).Checked = false);
                    Assert.DoesNotContain(c.Value, g.Series.Select(s => s.Name));
                    Faire(f, () => C<CheckBox>(f, c.Key).Checked = true);
                    Assert.Contains(c.Value, g.Series.Select(s => s.Name));
                }
            }
        }

        [Fact]
        public void RecordonParTempsEnSemaines()
        {
            using (Vue f = Ouvrir(false, Options.unite_temps.semaines))
            {
                Faire(f, () => Choisir(f, "tabRecordon", "cmbChoixPointRecordon", "R"));
                Chart g = C<Chart>(f, "graRecordon");
                Proches(Enumerable.Range(0, 21).Select(i => 10 * i / 7.0), X(g, "Mesures"));
                Proches(new[] { 100 / 7.0, 100 / 7.0 }, X(g, "Debut tassement secondaire"), 1e-6);
                // The secondary start, 100 days, is shown as 100 / 7 weeks in four significant
                // digits.
                Assert.Equal((100 / 7.0).ToString("G4"), C<TextBox>(f, "txtt0").Text);
                Assert.Equal(50 / 7.0, X(g, "Fiable --->")[0], 9);
                Proches(Enumerable.Range(0, 21).Select(i => 10 * i / 7.0), X(g, "Tassements primaires finaux (asymptote Recordon)"));

                // Déplacement estimé au bout de 30 semaines
                Faire(f, () => C<CheckBox>(f, "chkDeplEstimeRecordon").Checked = true);
                Faire(f, () => C<NumericUpDown>(f, "nudTpsDeplRecordon").Value = 30);
                // 30 weeks is 210 days: 0.1 (1 - e^-4.2) + 0.01 log10 2.1 = 0.10172 m, shown as
                // "101.7 mm".
                Assert.Equal((1000 * Secondaire(210)).ToString("G4") + " mm", C<Label>(f, "lblDeplEstime").Text);

                // Sans courbe de Recordon ni de ValleLix, l'asymptote d'Asaoka va jusqu'à la dernière mesure
                Faire(f, () => { foreach (string c in new[] { "chkAffichRecordonCOZ", "chkAffichRecordonMC", "chkAffichRecordonPrimSeconMC", "chkAffichRecordonSecondaireMC", "chkAffichValleLix" }) C<CheckBox>(f, c).Checked = false; });
                // The second point of the Asaoka asymptote is at the last measure, 200 days or 200
                // / 7 weeks.
                Assert.Equal(200 / 7.0, X(g, "Asaoka")[1], 9);

                // Abscisses imposées en semaines
                Faire(f, () => C<CheckBox>(f, "chkImposerAbscisses").Checked = true);
                // The maximum box is filled from the last measure with the same formatting as the
                // axis.
                Assert.Equal(TraitementDonnees.getStringValeurAxe(200 / 7.0), C<TextBox>(f, "txtMaxVal").Text);
                Faire(f, () => C<TextBox>(f, "txtMinVal").Text = "5");
                Faire(f, () => C<TextBox>(f, "txtMaxVal").Text = "20");
                // Values typed in weeks become the axis limits as they are.
                Proches(new double[] { 5, 20 }, new[] { g.ChartAreas[0].AxisX.Minimum, g.ChartAreas[0].AxisX.Maximum });
            }
        }

        [Fact]
        public void Alpha()
        {
            using (Vue f = Ouvrir(true))
            {
                Faire(f, () => Choisir(f, "tabAlpha", "cmbChoixPointAlpha", "A"));
                // Until a layer thickness is given, the panel asking for it shows and the Alpha
                // chart has no series.
                Assert.True(C<Panel>(f, "panEpaisseurInconnue").Visible);
                Assert.Empty(C<Chart>(f, "graAlpha").Series);
                // L'onglet demande l'épaisseur de la couche compressible : 5 m pour tous les points
                Faire(f, () => C<Button>(f, "btnRenseignerEpCouche").PerformClick(), couche =>
                {
                    // The answer gets the form the button opens, sets 5 m as the global thickness,
                    // applies it to every point and validates.
                    Fenetre.Controle<NumericUpDown>(couche, "nudHGlobale").Value = 5;
                    Fenetre.Controle<Button>(couche, "btnAppliquer").PerformClick();
                    Fenetre.Controle<Button>(couche, "btnValider").PerformClick();
                });
                Assert.False(C<Panel>(f, "panEpaisseurInconnue").Visible);
                Chart g = C<Chart>(f, "graAlpha"), tous = C<Chart>(f, "graAlphaTous");
                // α = s / (H log((t + 36525) / 36525)) à chaque mesure après la première
                Func<Func<double, double>, IEnumerable<double>> alpha = loi => Enumerable.Range(1, 20).Select(i => loi(10 * i) / 5 / Math.Log10((10 * i + 36525) / 36525.0));
                // The measure at 0 days is left out, since log10(36525 / 36525) = 0 would divide
                // by zero; the 20 others, 10 to 200 days, remain.
                Proches(Enumerable.Range(1, 20).Select(i => debut.AddDays(10 * i).ToOADate()), X(g, "Alpha"));
                Proches(alpha(Primaire), Y(g, "Alpha"));
                Assert.Equal(new[] { "A", "A pts", "B", "R", "X" }, tous.Series.Select(s => s.Name));
                // B and R are checked against their own laws with the same 5 m thickness.
                Proches(alpha(Hyperbole), Y(tous, "B"));
                Proches(alpha(Secondaire), Y(tous, "R"));
            }
        }

        [Fact]
        public void ResumeDeRecordon()
        {
            using (Vue f = Ouvrir(true))
            {
                Faire(f, () => Choisir(f, "tabRecordon", "cmbChoixPointRecordon", "R"));
                // The tab is changed outside Faire, so the summary is updated by the next action.
                C<TabControl>(f, "tabEnsemble").SelectedTab = C<TabPage>(f, "tabResumeRecordon");
                Faire(f, () => C<CheckBox>(f, "chkConsolidationRecordon").Checked = true);
                Faire(f, () => C<NumericUpDown>(f, "nudConsolidationRecordon").Value = 90);
                DataGridView grille = C<DataGridView>(f, "dgdvwResumeRecordon");
                Assert.Equal(new[] { "Date", "Temps [jours]", "Altitude [m]", "Déplacement [mm]", "Vitesse [mm/jours]", "Tassement final [mm]", "C [1/jours]", "Consolidation [%]", "Date à U = 90 %" },
                    grille.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // One row per measure of R, the last one at 200 days in row 20.
                Assert.Equal(21, grille.Rows.Count);
                Func<int, int, object> v = (l, c) => grille.Rows[l].Cells[c].Value;
                // The speed is the settlement change over the last 10 days in mm per day: 1000
                // (s(200) - s(190)) / 10 = 100 (s(200) - s(190)).
                Assert.Equal(new object[] { debut.AddDays(200), 200.0, Math.Round(1000 * Secondaire(200), 4), Math.Round(100 * (Secondaire(200) - Secondaire(190)), 4) },
                    new[] { 0, 1, 3, 4 }.Select(c => v(20, c)));
                // The altitude is the stored value, 10 m minus the settlement.
                Assert.Equal(10 - Secondaire(200), (double)v(20, 2), 12);
                // Consolidation is the displacement over the final settlement, in percent, rounded
                // to four decimals.
                Assert.Equal(Math.Round((double)v(20, 3) / (double)v(20, 5) * 100, 4), (double)v(20, 7), 3);
                // Comme sur le graphique de Recordon : tassement final et date à 90 % de consolidation
                Chart g = C<Chart>(f, "graRecordon");
                Assert.Equal(Y(g, "Tassements primaires finaux (asymptote Recordon)").Last(), (double)v(20, 5), 4);
                // The date at 90 % is the abscissa of the second point of the 90% line on the
                // Recordon chart.
                Assert.Equal(X(g, "90%")[1], ((DateTime)v(20, 8)).ToOADate(), 6);
            }
        }

        [Fact]
        public void ResumeGlobal()
        {
            using (Vue f = Ouvrir(true))
            {
                // The tab is changed outside Faire, so the summary is updated by the next action.
                C<TabControl>(f, "tabEnsemble").SelectedTab = C<TabPage>(f, "tabResumeGlobal");
                Faire(f, () => C<CheckBox>(f, "chkConsolidationGlobal").Checked = true);
                Faire(f, () => C<NumericUpDown>(f, "nudConsolidationGlobal").Value = 90);
                Faire(f, () => C<CheckBox>(f, "chkDeplEstimeGlobal").Checked = true);
                Faire(f, () => C<DateTimePicker>(f, "dtpDateDeplacementGlobal").Value = debut.AddDays(300));
                DataGridView grille = C<DataGridView>(f, "dgdvwResumeGlobal");
                Assert.Equal(new[] { "Repère", "Dernière mesure", "Déplacement mesuré [mm]", "Asaoka [mm]", "ValleLix [mm]", "Recordon [mm]", "Consolidation atteinte [%]",
                    "Date à U = 90 %", "Cv [m²/j]", "Déplacement estimé [mm]", "Consolidation estimée [%]" }, grille.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // Only the measured points have rows; Remblai has none.
                Assert.Equal(new[] { "A", "B", "R", "X" }, grille.Rows.Cast<DataGridViewRow>().Select(l => l.Cells[0].Value));
                DataGridViewCellCollection r = grille.Rows[2].Cells;
                Assert.Equal(debut.AddDays(200), r[1].Value);
                // R's last measured displacement is s(200), 101.1787 mm.
                Assert.Equal(Math.Round(1000 * Secondaire(200), 4), r[2].Value);
                // The displacement estimated at 300 days follows R's law, about 104.5233 mm,
                // within 0.001.
                Assert.Equal(Math.Round(1000 * Secondaire(300), 4), (double)r[9].Value, 3);
                // X n'a que deux mesures : Recordon ne donne pas de tassement final
                Assert.Equal(new object[] { double.NaN, double.NaN, DBNull.Value }, new[] { 5, 6, 7 }.Select(c => grille.Rows[3].Cells[c].Value));
            }
        }
    }
}
