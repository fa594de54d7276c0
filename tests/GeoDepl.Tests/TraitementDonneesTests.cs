/*
 * Exercises TraitementDonnees from added measurements through triChronologique to the values read
 * back: displacements, speeds, time-order error flags, a Recordon summary table and a project
 * saved then reopened. Every result depends on the static Options, which the constructor resets.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using CDonnees;
using CMetier;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Options is static and shared, so this class joins the Options collection, whose tests xUnit
    /// runs one after another instead of in parallel.
    /// </summary>
    [Collection("Options")]
    public class TraitementDonneesTests
    {
        private static readonly DateTime debut = new DateTime(2020, 1, 1);

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test.
        /// </summary>
        public TraitementDonneesTests()
        {
            Options.typeTemps = Options.type_temps.ParDate;
            Options.typeDonnee = Options.type_donnee.altitude;
            Options.uniteTemps = Options.unite_temps.jours;
            Options.uniteDeplacement = Options.unite_deplacement.m;
            Options.nbDecimales = 3;
        }

        /// <summary>Un point tassant de 0,5 m selon Recordon (B = 1, C = 0,02 /jour), mesuré tous les 10 jours pendant 200 jours</summary>
        private static TraitementDonnees pointRecordon()
        {
            TraitementDonnees traitement = new TraitementDonnees();
            for (int t = 0; t <= 200; t += 10)
            {
                // Altitude drops by 0.5 × (1 − e^(−0.02 t)) m, so displacement tends to 0.5 m. At
                // t = 200 it is 0.5 × (1 − e^−4) ≈ 0.49084 m, and the loop gives 21 points.
                traitement.AjouterValeur(true, "P1", debut.AddDays(t), 10 - 0.5 * (1 - Math.Exp(-0.02 * t)), 0);
            }
            traitement.triChronologique();
            return traitement;
        }

        [Fact]
        public void ValeursAjouteesRelues()
        {
            TraitementDonnees traitement = new TraitementDonnees();
            traitement.AjouterValeur(true, "P1", debut, 10.0, 0);
            traitement.AjouterValeur(true, "P1", debut.AddDays(14), 9.9, 0);
            traitement.AjouterValeur(true, "P1", debut.AddDays(35), 9.8, 0);
            traitement.triChronologique();

            // Displacement is taken from the first altitude: 10 − 9.9 = 0.1 and 10 − 9.8 = 0.2.
            // Values are rounded to 9 digits because 10 − 9.9 is not exactly 0.1 in binary.
            var depl = traitement.getDeplacement("P1");
            // Keys are objects: DateTime in ParDate mode and elapsed time as a double in ParTemps
            // mode.
            Assert.Equal(new object[] { debut, debut.AddDays(14), debut.AddDays(35) }, depl.Select(p => p.Key));
            Assert.Equal(new[] { 0, 0.1, 0.2 }, depl.Select(p => Math.Round(p.Value, 9)));
            // Each speed is a displacement step over its time step: 0.1/14 days, then (0.2 −
            // 0.1)/21 days, with 0 for the first point.
            Assert.Equal(new[] { 0, Math.Round(0.1 / 14, 9), Math.Round(0.1 / 21, 9) }, traitement.getVitesse("P1").Select(p => Math.Round(p.Value, 9)));

            // Switching Options alone re-expresses the same data as elapsed weeks: 14/7 = 2 and
            // 35/7 = 5.
            Options.typeTemps = Options.type_temps.ParTemps;
            Options.uniteTemps = Options.unite_temps.semaines;
            Assert.Equal(new object[] { 0.0, 2.0, 5.0 }, traitement.getDeplacement("P1").Select(p => p.Key));
            Assert.Equal(5.0, traitement.getTempsMaxArrondi("P1"));
        }

        [Fact]
        public void ErreursDeTempsSignaleesPuisTriees()
        {
            TraitementDonnees traitement = new TraitementDonnees();
            // P1 gets day 10, then the earlier day 5, then day 10 again. P2 gets day 20 followed
            // by the earlier day 15, so both points carry time errors.
            traitement.AjouterValeur(true, "P1", debut.AddDays(10), 10, 0);
            traitement.AjouterValeur(true, "P1", debut.AddDays(5), 10, 0);
            traitement.AjouterValeur(true, "P1", debut.AddDays(10), 10, 0);
            traitement.AjouterValeur(true, "P2", debut, 10, 0);
            traitement.AjouterValeur(true, "P2", debut.AddDays(20), 10, 0);
            traitement.AjouterValeur(true, "P2", debut.AddDays(15), 10, 0);

            traitement.triChronologique();
            Assert.True(traitement.isTempsNegatif());
            Assert.True(traitement.isTempsDejaExistant());
            Assert.True(traitement.isTempsAnterieur());
            Assert.Contains("P1", traitement.getPositionErreur());
            Assert.Contains("P2", traitement.getPositionErreur());

            // The flags are cleared by hand before a second sort, so the assertions below see only
            // what that sort reports.
            traitement.setTempsNegatif(false);
            traitement.setTempsDejaExistant(false);
            traitement.setTempsAnterieur(false);
            traitement.triChronologique();
            Assert.False(traitement.isTempsNegatif());
            Assert.False(traitement.isTempsAnterieur());
            // After sorting the order errors are gone. P1 still has two measurements on day 10, so
            // the duplicate flag is set again.
            Assert.True(traitement.isTempsDejaExistant());
        }

        [Fact]
        public void ResumeRecordonDuPoint()
        {
            // The summary is read in centimetres, so 0.49084 m appears as 49.084 with three
            // decimals.
            Options.uniteDeplacement = Options.unite_deplacement.cm;
            TraitementDonnees traitement = pointRecordon();
            traitement.setAffichRecordonPrimaireMC("P1", false);
            traitement.setAffichRecordonPrimaireSecondaireMC("P1", false);
            traitement.setAffichRecordonSecondaireMC("P1", false);

            DataTable resume = traitement.getResumeRecordon("P1", true, 0.9);
            DataRow derniere = resume.Rows[resume.Rows.Count - 1];
            // One row for each measurement, from day 0 to day 200.
            Assert.Equal(21, resume.Rows.Count);
            Assert.Equal(200.0, (double)derniere[1]);
            Assert.Equal(49.084, (double)derniere[3]);
            // Column 5 must sit just under the 50 cm that B = 0.5 m gives, and column 6 must equal
            // the C = 0.02 used to generate the data.
            Assert.InRange((double)derniere[5], 49.5, 50.0);
            Assert.Equal(0.02, (double)derniere[6]);
            Assert.InRange((double)derniere[7], 97.5, 99.0);
            Assert.InRange(((DateTime)derniere[8] - debut).TotalDays, 105, 120);
        }

        [Fact]
        public void ProjetEnregistrePuisOuvert()
        {
            // A Guid file name in the temp folder keeps separate runs from sharing a file.
            string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gts");
            TraitementDonnees traitement = pointRecordon();
            traitement.remplirCartouche("Digue nord", "R1", "JD", "FIGURE", "3", "a\r\nb\r\nc", "");
            traitement.enregistrerProjet(fichier, "2.4.0");

            // Options are changed after saving, so the checks below show that ouvrirProjet
            // restores nbDecimales 3 and days from the file.
            Options.nbDecimales = 5;
            Options.uniteTemps = Options.unite_temps.mois;
            TraitementDonnees ouvert = new TraitementDonnees();
            ouvert.ouvrirProjet(fichier, "2.4.0");
            // The file is deleted before any assertion can fail.
            File.Delete(fichier);

            Assert.Equal(fichier, ouvert.getFilename());
            Assert.Equal("Digue nord", ouvert.getTitreCartouche());
            // The CRLF-separated comment text comes back as three lines.
            Assert.Equal(new[] { "a", "b", "c" }, ouvert.getCommentairesCartouche());
            Assert.Equal(3, Options.nbDecimales);
            Assert.Equal(Options.unite_temps.jours, Options.uniteTemps);
            // Points are compared as key plus rounded value strings, so tiny float differences
            // after the round trip do not fail the test.
            Assert.Equal(traitement.getDeplacement("P1").Select(p => p.Key + " " + Math.Round(p.Value, 9)), ouvert.getDeplacement("P1").Select(p => p.Key + " " + Math.Round(p.Value, 9)));
        }
    }
}
