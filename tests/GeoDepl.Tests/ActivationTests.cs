/*
 * With no activation key in the registry, the software must count as not up to date with zero days
 * left, and verifieCle must call an empty key missing and a non-empty key that does not match
 * incorrect.
 */
using System;
using CMetier;
using Microsoft.Win32;
using Xunit;

namespace GeoDepl.Tests
{
    public class ActivationTests
    {
        [Fact]
        public void ActivationRefuseeSansCle()
        {
            // Aucune clé d'activation n'est enregistrée : le logiciel n'est pas à jour
            Assert.Null(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\NORBEMEX\GeoDepl", "cle", null));
            int nbJours;
            Assert.False(GestionMAJLogiciel.isLogicielAJour("WD-1234 5678", out nbJours));
            Assert.Equal(0, nbJours);

            DateTime dateFin;
            // The same serial number is used in each call, so only the key decides the answer.
            Assert.Equal(cleActivation.manquante, GestionMAJLogiciel.verifieCle(string.Empty, "WD-1234 5678", out dateFin));
            Assert.Equal(cleActivation.incorrecte, GestionMAJLogiciel.verifieCle("QUJDRA==", "WD-1234 5678", out dateFin));
        }
    }
}
