using System;
using System.Reflection;
using System.Windows.Forms;

namespace GeoDepl.Tests
{
    // Opens the real main window behind the licence check: GeoDepl_Load's dongle login is not run
    // (there is no key here, and nothing passes it); the steps that follow it in GeoDepl_Load are.
    // The later checks (ProtectionHL.Verify) stay in force: with no key they refuse.
    public static class Fenetre
    {
        public static CVue.GeoDepl Ouvrir()
        {
            var fenetre = new CVue.GeoDepl("");
            fenetre.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), fenetre, "GeoDepl_Load");
            fenetre.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), fenetre, "GeoDepl_Shown");
            CVue.CGlobalVar.GeodeplHl = new ProtectionHLname.ProtectionHL();
            fenetre.Show();
            Appeler(fenetre, "nouveau", false);
            Appeler(fenetre, "InitialiserDonneesGrid");
            Appeler(fenetre, "InitialiserLabelUnit");
            Application.DoEvents();
            return fenetre;
        }

        public static object Appeler(object objet, string methode, params object[] arguments)
        {
            return objet.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objet, arguments);
        }

        public static T Controle<T>(Control parent, string nom) where T : Control
        {
            return (T)parent.Controls.Find(nom, true)[0];
        }
    }
}
