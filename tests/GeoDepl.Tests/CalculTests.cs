/*
 * Checks that the settlement calculations (Asaoka, Recordon, Valle-Lix, alpha) recover the known
 * parameters of synthetic curves built from closed-form formulas. Each test builds a point with
 * Courbe, which first sets the global Options format. It then calls a static calculation and reads
 * its out parameters or the static result fields of CalculRecordon. Since this state is static and
 * shared, the class joins the "Options" collection, so xUnit does not run it in parallel with
 * other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CDonnees;
using CFormatDonnees;
using CMetier;
using Xunit;

namespace GeoDepl.Tests
{
    [Collection("Options")]
    public class CalculTests
    {
        // Point "P1" (couche compressible de 4 m) dont les déplacements suivent d(t) aux temps donnés (jours)
        private static Point Courbe(Func<double, double> d, double debut, double pas, int n)
        {
            // The format is global, so it is set on every call, before values are added, whatever
            // an earlier test left behind.
            Options.typeTemps = Options.type_temps.ParTemps;
            Options.typeDonnee = Options.type_donnee.deplacement_positif;
            // The thickness of 4 is the H that appears later in the Cv and Ca expectations.
            Point p = new Point("P1") { EpCoucheCompressible = 4 };
            for (int i = 0; i < n; i++)
                p.AddValeur(true, DateTime.MinValue, debut + i * pas, d(debut + i * pas), 0);
            return p;
        }

        [Fact]
        public void AsaokaRetrouveLeTassementFinal()
        {
            // d(t) = 100 (1 - 0.8 e^-0.01t) : les couples (d(t), d(t+10)) sont sur une droite de point fixe 100
            Point p = Courbe(t => 100 * (1 - 0.8 * Math.Exp(-0.01 * t)), 0, 10, 21);
            p.NbValsAsaoka = 10;
            p.PasTpsAsaoka = 10;
            Dictionary<double, double> asaoka, droite, bissectrice;
            double maxNb, pas, valCalculee, valInter;
            Assert.True(CalculAsaoka.Asaoka(p, out asaoka, out droite, out bissectrice, out maxNb, out pas, out valCalculee, out valInter));
            Assert.Equal(20, maxNb);
            Assert.Equal(9, asaoka.Count);
            Assert.Equal(100, valInter, 6);
            // d(t+10) = 100(1 − e^-0.1) + e^-0.1·d(t), so the line has slope e^-0.1 ≈ 0.905 and
            // intercept ≈ 9.52, and it meets the bisector at 100.
            double pente = Math.Exp(-0.1);
            foreach (var kv in droite)
                Assert.Equal(100 * (1 - pente) + pente * kv.Key, kv.Value, 6);

            // Trois valeurs ou moins : pas de calcul
            Assert.True(CalculAsaoka.Asaoka(Courbe(t => t, 0, 10, 3), out asaoka, out droite, out bissectrice, out maxNb, out pas, out valCalculee, out valInter));
            Assert.Empty(asaoka);
            Assert.Equal(0, valInter);
        }

        [Fact]
        public void RecordonPrimaireEtCOZRetrouventLaCourbe()
        {
            Point p = Courbe(t => 100 * (1 - 0.8 * Math.Exp(-0.02 * t)), 0, 10, 21);
            CalculRecordon.Recordon(p);
            Assert.Equal(100, CalculRecordon.AFinalMC, 4);
            Assert.Equal(0.8, CalculRecordon.BFinalMC, 6);
            Assert.Equal(0.02, CalculRecordon.CFinalMC, 8);
            Assert.Equal(1, CalculRecordon.R2MC, 8);
            // Cv = 4·C·H²/π² with C = 0.02 and H = 4, which is about 0.1297.
            Assert.Equal(0.02 * 4 * 16 / (Math.PI * Math.PI), CalculRecordon.CVMC, 8);
            // COZ : la vitesse décroît en e^-Ct, la pente de ln(v) donne C
            Assert.Equal(0.02, CalculRecordon.CFinalCOZ, 8);
            // Only a range is checked here, unlike the tight tolerances on the other COZ result.
            Assert.InRange(CalculRecordon.AFinalCOZ, 99, 100);
        }

        [Fact]
        public void RecordonPrimaireSecondaireRetrouveLeFluage()
        {
            // primaire A=100, B=0.8, C=0.05 puis fluage 5 log10(t/60) après t0 = 60 jours
            Func<double, double> d = t => 100 * (1 - 0.8 * Math.Exp(-0.05 * t)) + (t > 60 ? 5 * Math.Log10(t / 60) : 0);
            Point p = Courbe(d, 0, 10, 31);
            CalculRecordon.Recordon(p);
            Assert.Equal(100, CalculRecordon.AFinalPrimSecMC, 3);
            Assert.Equal(0.8, CalculRecordon.BFinalPrimSecMC, 5);
            Assert.Equal(0.05, CalculRecordon.CFinalPrimSecMC, 6);
            Assert.Equal(5, CalculRecordon.DFinalPrimSecMC, 3);
            Assert.Equal(60, CalculRecordon.t0FinalPrimSecMC, 2);
            // Ca is D divided by the layer thickness, 5/4 = 1.25.
            Assert.Equal(5 / 4.0, CalculRecordon.CaPrimSecMC, 3);
            Assert.Equal(1, CalculRecordon.R2PrimSecMC, 6);
        }

        [Fact]
        public void RecordonSecondaireRetrouveDEtT0()
        {
            // D = 5 and t0 = 4 by construction; t = 0 is given 0 to avoid log10(0).
            Point p = Courbe(t => t > 0 ? 5 * Math.Log10(t / 4) : 0, 0, 10, 15);
            // Only the secondary fit stays enabled, so the primary result checked at the end is
            // expected to stay 0.
            p.AffichRecordonCOZ = p.AffichRecordonPrimaireMC = p.AffichRecordonPrimaireSecondaireMC = false;
            CalculRecordon.Recordon(p);
            Assert.Equal(5, CalculRecordon.DFinalSecMC, 6);
            Assert.Equal(4, CalculRecordon.t0FinalSecMC, 5);
            Assert.Equal(5 / 4.0, CalculRecordon.CaSecMC, 6);
            Assert.Equal(1, CalculRecordon.R2SecMC, 8);
            Assert.Equal(0, CalculRecordon.AFinalMC);
        }

        [Fact]
        public void ValleLixDonneLaDroiteDHyperbole()
        {
            // d(t) = t / (0.01 t + 0.5) : t/d = 0.01 t + 0.5, tassement final 1/0.01 = 100
            Point p = Courbe(t => t / (0.01 * t + 0.5), 10, 10, 20);
            Dictionary<double, double> points, droite;
            double a, b, r2, f, tp, ts;
            CalculValleLix.ValleLix(p, 10, 0.8, true, -1, -1, out points, out droite, out a, out b, out r2, out f, out tp, out ts);
            Assert.Equal(20, points.Count);
            Assert.Equal(0.01, a, 9);
            Assert.Equal(0.5, b, 7);
            Assert.Equal(1, r2, 9);
            Assert.Equal(100, f, 5);
            // With 0.8 passed in, tp is expected at 0.8·100 = 80 and ts at the remaining 20.
            Assert.Equal(80, tp, 5);
            Assert.Equal(20, ts, 5);
            // At t = 200 the line value is 0.01·200 + 0.5 = 2.5.
            Assert.Equal(0.01 * 200 + 0.5, droite[200], 6);

            // Fenêtre 50..150 jours, t0 = premier temps retenu
            CalculValleLix.ValleLix(p, 50, 0.8, false, 50, 150, out points, out droite, out a, out b, out r2, out f, out tp, out ts);
            Assert.Equal(11, points.Count);
            Assert.Equal(11, p.nbValeursAffichValleLix);
            Assert.Equal(0.01, a, 9);
            Assert.Equal(0.5, b, 7);
        }

        [Fact]
        public void AlphaDesPointsActifs()
        {
            Point p = Courbe(t => 2 * t, 0, 100, 4);
            Point inactif = Courbe(t => t, 0, 100, 4);
            inactif.NomPoint = "P2";
            // The inactive point must not appear among the results.
            inactif.isActif = false;
            Ensemble ensemble = new Ensemble();
            ensemble.addPoint(p);
            ensemble.addPoint(inactif);

            Dictionary<string, Dictionary<double, double>> alphas;
            CalculAlpha.Alpha(ensemble, out alphas);
            Assert.Equal(new[] { "P1" }, alphas.Keys.ToArray());
            // Time 0 has no alpha entry.
            Assert.Equal(new double[] { 100, 200, 300 }, alphas["P1"].Keys.ToArray());
            // d(300) = 600 over the 4 m layer, divided by log10((K + 300)/K); the expectation on
            // the next line uses the same K with t = 1000 and d = 50.
            Assert.Equal(600 / 4.0 / Math.Log10(36825 / 36525.0), alphas["P1"][300], 9);
            Assert.Equal(50 / 4.0 / Math.Log10(37525 / 36525.0), CalculAlpha.GetAlphaAsymptote(p, false, 1000, 50), 9);
        }
    }
}
