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
        // Application.ProductVersion as GeoDepl.exe gives it when it is the program run
        public static readonly string Version = typeof(CVue.GeoDepl).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

        public static CVue.GeoDepl Ouvrir()
        {
            return Ouvrir("");
        }

        // fichier: the project file given on the command line (as a double-click gives it), "" for none
        public static CVue.GeoDepl Ouvrir(string fichier)
        {
            var fenetre = new CVue.GeoDepl(fichier);
            fenetre.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), fenetre, "GeoDepl_Load");
            fenetre.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), fenetre, "GeoDepl_Shown");
            CVue.CGlobalVar.GeodeplHl = new ProtectionHLname.ProtectionHL();
            fenetre.Show();
            Appeler(fenetre, "nouveau", false);
            string filenameOpen = (string)Champ(fenetre, "filenameOpen");
            if (filenameOpen.Length > 0)
            {
                CVue.GeoDepl.traitement.ouvrirProjet(filenameOpen, Version);
                Appeler(fenetre, "finOuverture");
                Champ(fenetre, "premierEnregistrement", false);
                Controle<Label>(fenetre, "lblUniteTempsRecordon").Text = ((CMetier.TraitementOptions)Champ(fenetre, "options")).getUniteTemps();
            }
            Appeler(fenetre, "InitialiserDonneesGrid");
            Appeler(fenetre, "InitialiserLabelUnit");
            Application.DoEvents();
            return fenetre;
        }

        public static object Appeler(object objet, string methode, params object[] arguments)
        {
            return objet.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objet, arguments);
        }

        // Reads the field, or sets it when a value is given
        public static object Champ(object objet, string nom, params object[] valeur)
        {
            FieldInfo champ = objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (valeur.Length > 0)
                champ.SetValue(objet, valeur[0]);
            return champ.GetValue(objet);
        }

        public static T Controle<T>(Control parent, string nom) where T : Control
        {
            return (T)parent.Controls.Find(nom, true)[0];
        }
    }
}
