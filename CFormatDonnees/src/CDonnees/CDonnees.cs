/*
 * Holds one document's data: a set of points (Ensemble) and a title block (Cartouche), both
 * created by the Donnees constructor, plus the file name it was saved under. Options holds
 * program-wide static settings. Point methods in CFormatDonnees read typeTemps and typeDonnee at
 * each call, so changing them changes every later time, displacement and lookup result. Publicite
 * only exposes fixed text.
 */
using System;

namespace CDonnees
{
    public class Donnees
    {
        private CFormatDonnees.Ensemble pEnsemble;
        private CFormatDonnees.Cartouche pCartouche;

        public CFormatDonnees.Ensemble Ensemble
        {
            get { return pEnsemble; }
            set { pEnsemble = value; }
        }
        public CFormatDonnees.Cartouche Cartouche
        {
            get { return pCartouche; }
            set { pCartouche = value; }
        }

        /// <summary>
        /// Forwards to the current Cartouche, so it acts on whatever object the Cartouche property
        /// last received.
        /// </summary>
        public void setCartoucheLogo(string CheminLogo)
        {
            pCartouche.setCheminLogo(CheminLogo);
        }


        /// <summary>
        /// Both parts are created here, so they are non-null until a caller assigns null through
        /// the property setters.
        /// </summary>
        public Donnees()
        {
            pEnsemble = new CFormatDonnees.Ensemble();
            pCartouche = new CFormatDonnees.Cartouche();
        }

        /// <summary>
        /// Starts as a fixed label and stays so until setFilenameEnregistrement is called.
        /// </summary>
        private string filenameEnregistrement = "Non enregistré";

        public string getFilenameEnregistrement()
        {
            return this.filenameEnregistrement;
        }

        public void setFilenameEnregistrement(string filename)
        {
            this.filenameEnregistrement = filename;
        }
    }

    public class Options
    {
        /// <summary>
        /// Factors per time unit, with jours as 1: for example, 3 in mois gives 3 × 30.5 = 91.5 in
        /// jours.
        /// </summary>
        public struct coeff_unite_temps
        {
            public const double jours = 1;
            public const double semaines = 7;
            public const double mois = 30.5;
            public const double annees = 365.25;
        }

        public enum type_temps { ParDate, ParTemps };

        public enum unite_temps { jours, semaines, mois, annees };
        public enum unite_deplacement { m,cm,mm};

        public enum type_donnee { altitude, deplacement_positif, deplacement_negatif };

        public enum filtre_date { avant, apres, entre, toutes };

        /// <summary>
        /// Static fields shared by the whole process and never initialised here, so enums default
        /// to their first member and numbers to 0.
        /// </summary>
        public static int nbDecimales;
        public static Options.type_donnee typeDonnee;
        public static Options.type_temps typeTemps;
        public static Options.unite_temps uniteTemps;
        public static Options.unite_deplacement uniteDeplacement;
        public static Options.filtre_date filtreDate;
        public static DateTime dateMin, dateMax;

        #region Options Résumés déplacements ref.
        public static Boolean checkDegreResumeRecordon,checkDegreResumeGlobal,checkDateTpsResumeRecordon,checkDateTpsResumeGlobal;
        public static Double degreResumeRecordon, degreResumeGlobal, tpsResumeRecordon, tpsResumeGlobal;
        public static DateTime dateResumeRecordon, dateResumeGlobal;

        #endregion
    }

    public class Publicite
    {
        public static readonly String introGeoDepl1 = "GeoDepl";
        public static readonly String introGeoDeplDate = "06/07/2023";
        /// <summary>
        /// Built from introGeoDeplDate when the type initialises; static initialisers run in
        /// textual order, so the date field must stay declared above this one.
        /// </summary>
        public static readonly String introGeoDepl2 = " du " + Publicite.introGeoDeplDate +  " développé par BUREAU EXEMPLE";
        public static readonly String siteWebNorbemex = "http://www.bureau-exemple.example";
        public static readonly String mailNorbemex = "e-mail : logiciels@bureau-exemple.example";
        public static readonly String adresse1 = "BUREAU EXEMPLE, 1 rue de l'Exemple";
        public static readonly String adresse2 = "00000 Villexemple";
        public static readonly String telNorbemex = "Tél : + 33 (0)1 00 00 00 00";
        public static readonly String faxNorbemex = "FAX : 00 00 00 00 00";
    }
}
