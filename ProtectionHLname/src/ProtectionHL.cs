/*
 * Guards program start-up with a Sentinel HASP key through one ProtectionHL object that holds
 * three sessions: a base feature, a version feature and a university feature. Login must run
 * first: it opens the base and version sessions in that order, probes the university feature only
 * to set a flag, then reads the client name from the version feature's read-only memory to set the
 * trial flag. Verify and GetKeyAndFeatureInfo reuse the open sessions, the first by running
 * encrypt and decrypt calls on stored byte arrays, the second by parsing session XML into a key
 * ID, a licence type and an expiry date. Every public method reports failure as false with a
 * French message for the user.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using Aladdin.HASP;
using System.Xml;

namespace ProtectionHLname
{
    /// <summary>
    /// Licence kinds returned by GetKeyAndFeatureInfo; TRIAL_EVAL is also its default when no
    /// feature node sets another value.
    /// </summary>
    public enum TYPE_LICENCE
    {
        TRIAL_EVAL,
        TRIAL,
        PERPETUAL_SINGLE,
        PERPETUAL_NET,
        EXECUTIONS,
        EXPIRATION_DATE
    }

    /// <summary>
    /// Holds the HASP sessions between calls, so one instance should do Login and then the later
    /// checks on the same sessions.
    /// </summary>
    public class ProtectionHL
    {
        // Initialize vendor code 
        private const String vendorCode = "VENDOR_CODE_PLACEHOLDER";


        /// <summary>
        /// Feature IDs that must exist on the key; the base and version IDs are both required by
        /// Login, while the university ID is optional.
        /// </summary>
        const int BaseFeatureID = 60000;
        const int VerFeatureID = 6676;
        const int VerFeatureIDUniversite = 20003;
        /// <summary>
        /// The client name is a fixed 40-byte block; PosNom is the offset inside the receiving
        /// buffer, not inside the key file, which is positioned separately.
        /// </summary>
        const int sizeNom = 40;
        const int PosNom = 0;
        /// <summary>
        /// Each Hasp object is bound to one feature in the constructor, so a session can only be
        /// logged in to that feature.
        /// </summary>
        HaspFeature pfeatureBase;
        HaspFeature pfeatureVersion;
        HaspFeature pfeatureVersionUniversitaire;
        Hasp phaspGDLbase;
        Hasp phaspGDLversion;
        Hasp phaspGDLversionUniversitaire;
        /// <summary>
        /// Both flags stay false until Login succeeds far enough to set them.
        /// </summary>
        Boolean pisTrialVersion;
        Boolean pisUniversitaireVersion;

        public Boolean isTrialVersion
        {
            get { return pisTrialVersion; }
        }
        public Boolean isUniversite
        {
            get { return pisUniversitaireVersion; }
        }

        /// <summary>
        /// Creates the feature and Hasp objects without contacting the key; nothing is logged in
        /// until Login runs.
        /// </summary>
        public ProtectionHL()
        {
            pfeatureBase = new HaspFeature(BaseFeatureID);
            pfeatureVersion = new HaspFeature(VerFeatureID);
            pfeatureVersionUniversitaire = new HaspFeature(VerFeatureIDUniversite);
            phaspGDLbase = new Hasp(pfeatureBase);
            phaspGDLversion = new Hasp(pfeatureVersion);
            phaspGDLversionUniversitaire = new Hasp(pfeatureVersionUniversitaire);
            pisTrialVersion = false;
            pisUniversitaireVersion = false;
        }

       /// <summary>
       /// When the object is finalized, the base and version sessions are closed if still open; the
       /// university session is already closed by Login.
       /// </summary>
       ~ProtectionHL()
        { 
            if (phaspGDLbase.IsLoggedIn())
                phaspGDLbase.Logout();
            if (phaspGDLversion.IsLoggedIn())
                phaspGDLversion.Logout();

        }

        /// <summary>
        /// Returns true only when both arrays have the same length and every byte matches; it stops
        /// at the first difference, two empty arrays give true, and a null argument throws on
        /// Length.
        /// </summary>
        private Boolean CompareCode(byte[] Bytes1, byte[] Bytes2)
        {
            Boolean ret = false;
            if (Bytes1.Length == Bytes2.Length)
            {
                ret = true;
                for (int i = 0; i < Bytes1.Length; i++)
                {
                    if (Bytes1[i] != Bytes2[i]) { ret = false; break; }
                }
            }
            return ret;
        }

        /// <summary>
        /// Essai de connexion à la clé de protection.
        /// </summary>
        /// <param name="MessageOut">message en cas d'erreur</param>
        /// <returns>True si la connexion a fonctionné, False sinon</returns>
        public Boolean Login(  out string MessageOut)
        {
            // Log in to Feature contained in the protection key
            HaspStatus hstesthasp = phaspGDLbase.Login(vendorCode);
            MessageOut = "";
            // Any base failure stops Login before the version feature is tried, so the message
            // always describes the first failing feature.
            if (hstesthasp != HaspStatus.StatusOk)
            {
                switch (hstesthasp)
                {
                    case HaspStatus.HaspNotFound:
                        //Processing when no protection key is found
                        MessageOut = "Il n'y a aucune clé de protection des logiciels ZETALOG connectée sur le poste ou le réseau.";
                        break;
                    case HaspStatus.FeatureNotFound:
                        // Processing when the feature is not in the key
                        MessageOut = "La\u00A0clé de protection ne\u00A0permet\u00A0pas\u00A0l'utilisation du logiciel.\nVeuillez\u00A0vérifier\u00A0cette clé !";
                        break;
                    case HaspStatus.FeatureExpired:
                        // Processing when the licence has expired
                        MessageOut = "La clé de protection a expiré.\nVeuillez contacter ZETALOG (logiciels@zetalog.example) pour prolonger l'activation";
                        break;
                    case HaspStatus.TooManyOpenFeatures:
                    case HaspStatus.TooManyUsers:
                        // Processing in the event of a license exceeding error
                        MessageOut = "Le nombre de sessions admissibles sur le logiciel a été atteint.\nVérifiez si\u00A0d'autres sessions sont ouvertes.";
                        break;
                    default:
                        //Processing when any other error occurs
                        MessageOut = "Il semble que vous ne possédez de licences valables pour cette version du logiciel.\n" +
                            "Contactez\u00A0ZETALOG (logiciels@zetalog.example) avec\u00A0le numéro d'erreur\u00A0suivant\u00A0:\u00A0" + hstesthasp.ToString();
                        break;
                }
                return false;
            }

            // The version login runs only after the base succeeds; its FeatureNotFound message
            // differs because here it means the key lacks this software version.
            HaspStatus hstesthaspver = phaspGDLversion.Login(vendorCode);
            if (hstesthaspver != HaspStatus.StatusOk)
            {
                switch (hstesthaspver)
                {
                    case HaspStatus.HaspNotFound:
                        //Processing when no protection key is found
                        MessageOut = "Il n'y a aucune clé de protection des logiciels ZETALOG connectée sur le poste ou le réseau."; 
                        break;
                    case HaspStatus.FeatureNotFound:
                        // Processing when the feature is not in the key
                        MessageOut = "Vous n'avez pas accès à la version actuelle du logiciel.\nVeuillez contacter ZETALOG (logiciels@zetalog.example) pour mettre à jour votre clé de protection.";
                        break;
                    case HaspStatus.FeatureExpired:
                        // Processing when the licence has expired
                        MessageOut = "La clé de protection a expiré.\nVeuillez contacter ZETALOG (logiciels@zetalog.example) pour prolonger l'activation";
                        break;
                    case HaspStatus.TooManyOpenFeatures:
                    case HaspStatus.TooManyUsers:
                        // Processing in the event of a license exceeding error
                        MessageOut = "Le nombre de sessions admissibles sur le logiciel a été atteint.\nVérifiez si\u00A0d'autres sessions sont ouvertes.";
                        break;
                    default:
                        //Processing when any other error occurs
                        MessageOut = "Il semble que vous ne possédez de licences valables pour cette version du logiciel.\n" +
                            "Contactez\u00A0ZETALOG (logiciels@zetalog.example) avec\u00A0le numéro d'erreur\u00A0suivant\u00A0:\u00A0" + hstesthaspver.ToString();
                        break;
                }
                return false;
            }

            // rechercher si on est en version University
            HaspStatus hstesthaspverUni =  phaspGDLversionUniversitaire.Login(vendorCode);
            // A failed university login is not an error; success only sets the flag, and the
            // session is closed at once since only the flag is used later.
            if (hstesthaspverUni == HaspStatus.StatusOk)
            {
                    pisUniversitaireVersion = true;
                    if (phaspGDLversionUniversitaire.IsLoggedIn())
                        phaspGDLversionUniversitaire.Logout();
            }


            // et lire le nom du clien dans la clé
            string Nom;
            // GetNom reads from the version session, so it must come after that login; a read
            // failure makes Login fail with GetNom's message.
            if (!GetNom(out Nom, out MessageOut))
                return false;
            // The name must equal "Trial" exactly through all of its decoded characters for the
            // trial flag to be set.
            if (Nom.CompareTo("Trial") == 0)
                pisTrialVersion = true;
            else
                pisTrialVersion = false;

            MessageOut = "La connexion à la clé de protection GEODEPL a fonctionné.";
            return true;
        }

        /// <summary>
        /// Get in the key the name of the client
        /// </summary>
        public Boolean GetNom(out string Nom, out string MessageOut)
        {
            // The buffer size fixes how many bytes are read and decoded into the name.
            byte[] Nombytes = new byte[sizeNom];


            MessageOut = "";
            Nom = "";


            // Call method HaspFile to obtain a file object using the Feature object returned above
            HaspFile File = phaspGDLversion.GetFile(HaspFileId.ReadOnly);

            // Move to any position in the file
            File.FilePos = 0;
            // read Size bytes from FilePos in File to Memory (Buffer or DataArray)
            HaspStatus hstesthasp =  File.Read(Nombytes, PosNom, sizeNom);
            // On a failed read, Nom stays the empty string set above and the message carries the
            // HASP status name.
            if (hstesthasp != HaspStatus.StatusOk)
            {
                MessageOut = "Une erreur\u00A0inconnue s'est produite lors de la connexion à la clé de protection.\n" + 
                    "Contactez\u00A0ZETALOG (logiciels@zetalog.example) avec\u00A0le numéro d'erreur\u00A0suivant\u00A0:\u00A0" + hstesthasp.ToString();
                return false;
            }

            // All 40 bytes are decoded, so any padding bytes stored after the name stay in the
            // returned string.
            Nom = System.Text.Encoding.UTF8.GetString(Nombytes);

            return true;
        }

        /// <summary>
        ///  Verifie la connection avec la clé en essayant
        ///  une opération de cryptage
        /// </summary>
        public Boolean Verify(out string MessageOut)
        {
            MessageOut = "";
    
            // A new Random per call picks which stored challenge is used; Next excludes its upper
            // bound, so with nbCode of 10 the index is 0 to 8.
            Random rnd = new Random();
            ProtectionKeyCrypt protKey = new ProtectionKeyCrypt();
            int NbTest =rnd.Next(0, protKey.nbCode - 1);

            // The arrays are cloned because Encrypt and Decrypt work in place and would otherwise
            // overwrite the stored values.
            byte[] Scodefirst = (byte[])protKey.CodeHASP[NbTest].Clone();

            // The status of this encryption acts as a session check; the encrypted bytes are not
            // used further.
            HaspStatus hstesthaspnew = phaspGDLbase.Encrypt(Scodefirst);

            // On failure both sessions are closed and Login runs again, which also resets the
            // flags and MessageOut; if it fails, its message is returned.
            if (hstesthaspnew != HaspStatus.StatusOk)
            {
                if (phaspGDLbase.IsLoggedIn())
                    phaspGDLbase.Logout();
                if (phaspGDLversion.IsLoggedIn())
                    phaspGDLversion.Logout();
                if (!Login(out MessageOut))
                    return false;
            }

            // Decrypt runs on the base session with the entry at the same index; only its status
            // decides the result.
            byte[] Cbytes = (byte[])protKey.CodeCryptBase[NbTest].Clone();

            hstesthaspnew = phaspGDLbase.Decrypt(Cbytes);


            if (hstesthaspnew != HaspStatus.StatusOk)
            {
                MessageOut = "Une erreur\u00A0inconnue s'est produite lors de la connexion à la clé de protection.\n" +
                "Contactez\u00A0ZETALOG (logiciels@zetalog.example) avec\u00A0le numéro d'erreur\u00A0suivant\u00A0:" + hstesthaspnew.ToString();
                return false;
            }
            // The version session is checked the same way, so Verify returns true only when both
            // decrypt calls report StatusOk.
            byte[] CbytesVer = (byte[])protKey.CodeHASPVer[NbTest].Clone();

            hstesthaspnew = phaspGDLversion.Decrypt(CbytesVer);
            if (hstesthaspnew != HaspStatus.StatusOk)
            {
                MessageOut = "Une erreur\u00A0inconnue s'est produite lors de la connexion à la clé de protection.\n" +
                "Contactez\u00A0ZETALOG (logiciels@zetalog.example) avec\u00A0le numéro d'erreur\u00A0suivant\u00A0:" + hstesthaspnew.ToString();
                return false;
            }

 
            return true;
        }

        /// <summary>
        /// Needs a logged-in base session; outputs start as an empty ID, TRIAL_EVAL and "XXX", and
        /// keep those values for anything the XML does not supply.
        /// </summary>
        public Boolean GetKeyAndFeatureInfo(out String KeyID, out TYPE_LICENCE LicenteType, out String DateExpire, out string MessageOut)
        {
            MessageOut = "";
            KeyID = "";
            LicenteType = TYPE_LICENCE.TRIAL_EVAL;
            DateExpire = "XXX";
            // The format asks HASP for the key ID and for the licence and concurrency data of the
            // session feature, rooted at a hasp_info element.
            String sFormat = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
        "<haspformat root=\"hasp_info\">" +
        "        <hasp>          <element name=\"id\" />" +
        "        </hasp>" +
        "    <feature>        <element name=\"license\" />" +
        "        <element name=\"concurrency\" />" +
        "    </feature>" +
        "</haspformat>";

            // getting and filling up the info
            String info = "";
            // BrokenSession gets its own message because the key was lost after login; every other
            // failure is reported as a configuration problem.
            HaspStatus status = phaspGDLbase.GetSessionInfo(sFormat, ref info);
            if (status != HaspStatus.StatusOk)
            {
                if (status == HaspStatus.BrokenSession)
                {
                    MessageOut = "La connexion avec la clé de protection a été interrompu.\n" +
                        "Veuillez reconnecter la clé et lancez l'application.";
                }
                else
                {
                    MessageOut = "la clé de protection n'est pas corretement configuré.\nVeuillez contacter ZETALOG (logiciels@zetalog.example) pour régler le problème.";
                }
                return false;
            }

            // parsing the info
            XmlDocument xmldoc = new XmlDocument();
            // LoadXml throws on malformed text, which would escape this method as an exception
            // instead of a false result.
            xmldoc.LoadXml(info);
            
            XmlNodeList elemList = xmldoc.GetElementsByTagName("hasp_info");
            if( elemList.Count > 0 )
            {
                // Only the children of the first hasp_info element are read; a later hasp or
                // feature node overwrites values set by an earlier one.
                foreach(XmlNode node in elemList[0] )
                {
                    if( node.Name.CompareTo("hasp") == 0 )
                    {
                        // A hasp node without an id child would make the indexer return null and
                        // throw here.
                        KeyID = node["id"].InnerText;
                    }
                    else if ( node.Name.CompareTo("feature") == 0 )
                    {

                        // The licence_type text selects the kind: trial, perpetual and executions
                        // are named, and any other text maps to EXPIRATION_DATE.
                        XmlElement el = node["license"];
                        string typeLic = el["license_type"].InnerText;
                        if (typeLic.CompareTo("trial") == 0 )
                        {
                            // The expiry is the start time plus the total time, in seconds from
                            // the 1970 reference; for example 100 and 50 give 150 seconds after
                            // it, shown in the current culture's short date format.
                            Double timeStart = Convert.ToDouble(el["time_start"].InnerText);
                            Double timeTotal = Convert.ToDouble(el["total_time"].InnerText);
                            // Date de reference
                            DateTime dt = new DateTime(1970, 1, 1);
                            // additionner le nombre de secondes
                            dt = dt.AddSeconds(timeStart + timeTotal);
                            DateExpire = dt.ToShortDateString();
                            // si on est en Trial Eval remettre l'info normalement
                            if (isTrialVersion)
                                LicenteType = TYPE_LICENCE.TRIAL_EVAL;
                            else
                                LicenteType = TYPE_LICENCE.TRIAL;
                        }
                        else if ( typeLic.CompareTo("perpetual") == 0 )
                        {
                            // Unlimited seats count as a single-post perpetual licence; any other
                            // seat value, such as a number, is treated as a network licence.
                            if ( node["concurrency"]["seats"].InnerText.CompareTo("unlimited") == 0 )
                            {
                                LicenteType = TYPE_LICENCE.PERPETUAL_SINGLE;
                            }
                            else
                            {
                                LicenteType = TYPE_LICENCE.PERPETUAL_NET;
                            }
                        }
                        else if ( typeLic.CompareTo("executions") == 0 )
                        {
                            LicenteType = TYPE_LICENCE.EXECUTIONS;
                        }
                        else
                        {
                            LicenteType = TYPE_LICENCE.EXPIRATION_DATE;
                        }
                    }
                }
                
            }


            return true;
        }
    }
}
