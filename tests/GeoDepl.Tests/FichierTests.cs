/*
 * Checks that projects survive OuvrirSauvegarderFichier. The first test saves a Donnees with a
 * cartouche, one measured point and one embankment point, using static Options it has just set. It
 * reopens the file and compares points, measurements, cartouche and option strings, then corrupts
 * one number and expects reading to fail. The second test writes older-format files by hand and
 * checks how ouvrirProjet converts their units and time type. Both tests change the static
 * Options.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CDonnees;
using CFormatDonnees;
using CMetier;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, so the tests placed in "Options"
    /// never change the static Options while another of them is running.
    /// </summary>
    [Collection("Options")]
    public class FichierTests
    {
        [Fact]
        public void ProjetEnregistrePuisRouvert()
        {
            // The option strings checked after reopening are expected to carry these values,
            // because Donnees itself is given no options.
            Options.nbDecimales = 3;
            Options.typeDonnee = Options.type_donnee.altitude;
            Options.typeTemps = Options.type_temps.ParDate;
            Options.uniteTemps = Options.unite_temps.semaines;
            Options.uniteDeplacement = Options.unite_deplacement.mm;
            Options.checkDegreResumeGlobal = true;
            Options.degreResumeGlobal = 90;

            Donnees donnees = new Donnees();
            donnees.Cartouche = new Cartouche("Remblai RN7", "R-12", "JD", "FIGURE", "4", "ligne 1\r\nligne 2", "logo.png");
            Point p = new Point("T1") { EpCoucheCompressible = 6.5, NbValsAsaoka = 5, AffichRecordonCOZ = false };
            DateTime debut = new DateTime(2021, 3, 1);
            // The arguments match IsActive, Date, Temps, Deplacement and Altitude, as the checks
            // after reopening show. Temps is the day count from debut.
            p.AddValeur(true, debut, 0, 0, 12.5);
            p.AddValeur(false, debut.AddDays(30), 30, 0.04, 12.46);
            p.AddValeur(true, debut.AddDays(75), 75, 0.1, 12.4);
            donnees.Ensemble.addPoint(p);
            // The second argument marks the point as an embankment, which isRemblai reports after
            // reopening.
            donnees.Ensemble.addPoint(new Point("Remblai", true));

            string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gdl");
            try
            {
                OuvrirSauvegarderFichier.enregistrerProjet(donnees, fichier, "2.5.0");
                Ensemble ens;
                Dictionary<string, string> cartouche, options;
                OuvrirSauvegarderFichier.ouvrirProjet(fichier, "2.5.0", out ens, out cartouche, out options);

                Assert.Equal(new[] { "T1", "Remblai" }, ens.getNomPoints());
                Assert.True(ens.Points["Remblai"].isRemblai());
                Point lu = ens.Points["T1"];
                Assert.False(lu.isRemblai());
                Assert.Equal(6.5, lu.EpCoucheCompressible);
                Assert.Equal(5, lu.NbValsAsaoka);
                Assert.False(lu.AffichRecordonCOZ);
                // AffichRecordonPrimaireMC was never set on p, so this checks that the unset flag
                // comes back true.
                Assert.True(lu.AffichRecordonPrimaireMC);
                Assert.Equal(3, lu.nbValeurs);
                // Copying Valeurs.Values relies on its enumeration order matching the order in
                // which the measurements were added.
                List<Valeur> valeurs = new List<Valeur>(lu.Valeurs.Values);
                Assert.Equal(new[] { true, false, true }, valeurs.ConvertAll(v => v.IsActive));
                Assert.Equal(new[] { debut, debut.AddDays(30), debut.AddDays(75) }, valeurs.ConvertAll(v => v.Date));
                Assert.Equal(new double[] { 0, 30, 75 }, valeurs.ConvertAll(v => v.Temps));
                Assert.Equal(new[] { 12.5, 12.46, 12.4 }, valeurs.ConvertAll(v => v.Altitude));
                Assert.Equal(0.1, valeurs[2].Deplacement);

                Assert.Equal("Remblai RN7", cartouche["Titre"]);
                Assert.Equal("R-12", cartouche["Reference"]);
                Assert.Equal("4", cartouche["NumFigure"]);
                Assert.Equal("logo.png", cartouche["CheminLogo"]);
                // Options come back as text: numbers as digits, enums by member name and booleans
                // as "True".
                Assert.Equal("3", options["NbDecimales"]);
                Assert.Equal("altitude", options["TypeDonnee"]);
                Assert.Equal("ParDate", options["TypeTemps"]);
                Assert.Equal("semaines", options["UniteTemps"]);
                Assert.Equal("mm", options["UniteDeplacement"]);
                Assert.Equal("True", options["CheckDegreResumeGlobal"]);
                Assert.Equal("90", options["DegreResumeGlobal"]);

                // Un nombre illisible dans le fichier : la lecture échoue, le projet n'est pas donné pour lu
                File.WriteAllText(fichier, File.ReadAllText(fichier).Replace("NbValsAsaoka=\"5\"", "NbValsAsaoka=\"5x\""));
                // The edit above only changes the file if the save wrote the attribute exactly as
                // NbValsAsaoka="5". Otherwise the file is left as it was and no FormatException is
                // thrown.
                Assert.Throws<FormatException>(() => OuvrirSauvegarderFichier.ouvrirProjet(fichier, "2.5.0", out ens, out cartouche, out options));
            }
            finally
            {
                File.Delete(fichier);
            }
        }

        [Fact]
        public void AncienProjetImporte()
        {
            // Format des versions 1 : un seul repère, tassements en dm, temps en jours depuis la date
            DateTime date = new DateTime(2019, 6, 3);
            string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // Date is written with the current culture's ToString, so the import is expected to
            // parse it under the same culture. The Tassement values are in dm.
            File.WriteAllText(fichier, "<Root><Version>1.4</Version><Titre>Ancien</Titre><Ref>A-1</Ref>"
                + "<Option2>1</Option2><Option_Unite_Dpl>dm</Option_Unite_Dpl><Option_donnee_date>True</Option_donnee_date>"
                + "<Date>" + date.ToString() + "</Date><Repere>R3</Repere>"
                + "<Donnee Temps=\"0\" Tassement=\"10\" Actif=\"True\"/><Donnee Temps=\"20\" Tassement=\"35\" Actif=\"False\"/></Root>");
            try
            {
                Ensemble ens;
                Dictionary<string, string> cartouche, options;
                OuvrirSauvegarderFichier.ouvrirProjet(fichier, "2.5.0", out ens, out cartouche, out options);

                Assert.Equal("A-1", cartouche["Reference"]);
                Assert.Equal("deplacement_positif", options["TypeDonnee"]);
                // Settlements are converted from dm to metres, so Tassement 10 becomes 1.0 and 35
                // becomes 3.5, and the reported unit is m.
                Assert.Equal("m", options["UniteDeplacement"]);
                // With Option_donnee_date set to True the time type is ParDate, and each Temps is
                // added as days to Date: 0 gives the date itself and 20 gives twenty days later.
                Assert.Equal("ParDate", options["TypeTemps"]);
                List<Valeur> valeurs = new List<Valeur>(ens.Points["R3"].Valeurs.Values);
                Assert.Equal(new[] { date, date.AddDays(20) }, valeurs.ConvertAll(v => v.Date));
                Assert.Equal(new[] { 1.0, 3.5 }, valeurs.ConvertAll(v => v.Deplacement));
                Assert.False(valeurs[1].IsActive);

                // Sans l'option de date, le type de temps vient des mesures
                File.WriteAllText(fichier, "<Root><Version>1.4</Version><Repere>R3</Repere><Donnee Temps=\"0\" Tassement=\"1\"/><Donnee Temps=\"20\" Tassement=\"2\"/></Root>");
                OuvrirSauvegarderFichier.ouvrirProjet(fichier, "2.5.0", out ens, out cartouche, out options);
                Assert.Equal("ParTemps", options["TypeTemps"]);

                // Versions 2.0 à 2.3 : mesures dans les unités et le type de donnée du fichier, non dans ceux en cours
                Options.typeDonnee = Options.type_donnee.altitude;
                // The current units are set to days and metres, and the type to altitude, so the
                // file's weeks, millimetres and displacement type all differ from them.
                Options.uniteTemps = Options.unite_temps.jours;
                Options.uniteDeplacement = Options.unite_deplacement.m;
                File.WriteAllText(fichier, "<Root><Version>2.3.1</Version><Options><TypeDonnee>deplacement_positif</TypeDonnee><UniteTemps>semaines</UniteTemps>"
                    + "<UniteDeplacement>mm</UniteDeplacement></Options><Ensemble><Point Nom=\"A\"><Valeur Key=\"a1\" Tassement=\"0\" Temps=\"0\" Active=\"True\"/>"
                    + "<Valeur Key=\"a2\" Tassement=\"25\" Temps=\"2\" Active=\"True\"/></Point></Ensemble></Root>");
                OuvrirSauvegarderFichier.ouvrirProjet(fichier, "2.5.0", out ens, out cartouche, out options);
                valeurs = new List<Valeur>(ens.Points["A"].Valeurs.Values);
                // 25 mm becomes 0.025 m. The values are filled as displacements, following the
                // file's deplacement_positif rather than the current altitude type.
                Assert.Equal(new[] { 0, 0.025 }, valeurs.ConvertAll(v => v.Deplacement));
                // Temps 2 in weeks becomes 14 in the current unit, days.
                Assert.Equal(new double[] { 0, 14 }, valeurs.ConvertAll(v => v.Temps));
            }
            finally
            {
                File.Delete(fichier);
            }
        }
    }
}
