/*
 * Checks that TraitementOptions converts values in days and metres into the units chosen in
 * Options and returns the matching unit labels. Each row sets both units on the static Options. It
 * then compares four conversions, a round trip back to metres and four labels.
 */
using CDonnees;
using CMetier;
using Xunit;

namespace GeoDepl.Tests
{
    [Collection("Options")]
    public class TraitementOptionsTests
    {
        // 730,5 jours, 0,25 m, 0,002 m/jour et 4000 jours/m vus dans chaque couple d'unités.
        [Theory]
        [InlineData(Options.unite_temps.jours, Options.unite_deplacement.m, 730.5, 0.25, 0.002, 4000, "[j]", "[m]", "[m/j]", "[j/m]")]
        [InlineData(Options.unite_temps.semaines, Options.unite_deplacement.cm, 104.357143, 25, 1.4, 5.714286, "[sem]", "[cm]", "[cm/sem]", "[sem/cm]")]
        [InlineData(Options.unite_temps.mois, Options.unite_deplacement.mm, 23.950820, 250, 61, 0.131148, "[mois]", "[mm]", "[mm/mois]", "[mois/mm]")]
        [InlineData(Options.unite_temps.annees, Options.unite_deplacement.cm, 2, 25, 73.05, 0.109514, "[an]", "[cm]", "[cm/an]", "[an/cm]")]
        public void ConversionsEtUnitesSuiventLesOptions(Options.unite_temps temps, Options.unite_deplacement depl,
            double tps, double deplacement, double vitesse, double invVitesse, string uT, string uD, string uV, string uInvV)
        {
            // No constructor resets Options here, so each case sets both units itself before
            // converting.
            Options.uniteTemps = temps;
            Options.uniteDeplacement = depl;
            // The expected values treat weeks as 7 days, months as 30.5 and years as 365.25:
            // 730.5/7 = 104.357143, 730.5/30.5 = 23.950820, 730.5/365.25 = 2.
            Assert.Equal(tps, TraitementOptions.ConversionTempsInUnit(730.5), 6);
            Assert.Equal(deplacement, TraitementOptions.ConversionDeplacementInUnit(0.25), 6);
            Assert.Equal(0.25, TraitementOptions.ConversionDeplacementInMetre(deplacement), 9);
            Assert.Equal(vitesse, TraitementOptions.ConversionVitesseInUnit(0.002), 6);
            // Inverse speed divides by both factors, for example 4000/7/100 = 5.714286 weeks per
            // cm.
            Assert.Equal(invVitesse, TraitementOptions.ConversionInvVitesseInUnit(4000), 6);
            Assert.Equal(new[] { uT, uD, uV, uInvV }, new[] { TraitementOptions.UnitTempsstr(), TraitementOptions.UnitDeplacementstr(),
                TraitementOptions.UnitVitessestr(), TraitementOptions.UnitInvVitessestr() });
        }
    }
}
