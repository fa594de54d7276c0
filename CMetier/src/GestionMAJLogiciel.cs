/*
 * Manages a licence bound to a disk number and kept encrypted in a value named "cle" under an HKLM
 * registry key. recupereCleMachine encrypts a request made of the disk number, the current time
 * and the software name; verifieCle decrypts an activation code and extracts its end date;
 * activerLogiciel stores a record of disk number, current date, end date and name.
 * verificationValiditeLogiciel reads that record, checks disk and dates, then rewrites it with a
 * fresh current date through majDateDerniereUtilisation. All records use "+" between fields, "="
 * as trailing filler, ddMMyyyyHHmmss dates and CryptageEtDecryptage for encryption.
 */
using System;
using CDonnees;
using Microsoft.Win32;

namespace CMetier
{
    public class GestionMAJLogiciel
    {
        /// <summary>
        /// Appended as the last field of every generated string.
        /// </summary>
        public static readonly string nomLogiciel = "GEODEPL";
        /// <summary>
        /// The Split calls below use the literal characters '+' and '=', so changing this or
        /// completeChaine also requires changing those arrays.
        /// </summary>
        public static readonly string separateur = "+";
        public static readonly string completeChaine = "=";

        /// <summary>
        /// Discards the remaining-days count for callers that only need the yes/no answer.
        /// </summary>
        public static bool isLogicielAJour(string numDisque)
        {
            int nbJoursRestants = 0;
            return verificationValiditeLogiciel(numDisque, out nbJoursRestants);
        }

        public static bool isLogicielAJour(string numDisque, out int nbJoursRestants)
        {
            return verificationValiditeLogiciel(numDisque, out nbJoursRestants);
        }

        /// <summary>
        /// Returns true only when the stored record decrypts, its first field equals the disk
        /// number with spaces removed, its start date is not later than now and its end date is;
        /// nbJoursRestants then holds whole days left, otherwise 0.
        /// </summary>
        public static bool verificationValiditeLogiciel(string numDisque, out int nbJoursRestants)
        {
            bool enOrdre = false;
            nbJoursRestants = 0;


            // On récupère la clé d'activation.
            object cle = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\NORBEMEX\GeoDepl", "cle", null);
            // Registry.GetValue returns null when the key or the value is absent, which leaves the
            // result false.
            if (cle != null)
            {
                string strImageDecryptee = CryptageEtDecryptage.Decrypt(cle.ToString());
                if (!strImageDecryptee.Equals("erreur"))
                {
                    // Splitting on both characters turns "=" filler into trailing empty fields, so
                    // "disk+start+end+name==" yields six fields with the last two empty; at least
                    // four are required.
                    string[] tabElement = strImageDecryptee.Split(new char[] { '+', '=' });


                    // On vérifie que :
                    //      - Le numéro disque correspond
                    //      - La date de création de la clé est passée et la date de fin n'est pas atteinte

                    if (tabElement.Length >= 4 && tabElement[0].Equals(numDisque.Replace(" ", "")))
                    {
                        if (nomLogiciel.StartsWith("GEODE"))
                        {
                            try
                            {
                                // La date de lancement du processus de création de cette licence ... en gros la date actuelle
                                string strDateDebut = tabElement[1];
                                // Characters 0-1 are the day, 2-3 the month, 4-7 the year, 8-9 the
                                // hour, 10-11 the minutes, and Substring(12) takes whatever
                                // follows as seconds.
                                int JourDebut = Convert.ToInt32(strDateDebut.Substring(0, 2));
                                int MoisDebut = Convert.ToInt32(strDateDebut.Substring(2, 2));
                                int AnneeDebut = Convert.ToInt32(strDateDebut.Substring(4, 4));
                                int HeureDebut = Convert.ToInt32(strDateDebut.Substring(8, 2));
                                int MinDebut = Convert.ToInt32(strDateDebut.Substring(10, 2));
                                int SecondeDebut = Convert.ToInt32(strDateDebut.Substring(12));
                                DateTime dateDebut = new DateTime(AnneeDebut, MoisDebut, JourDebut, HeureDebut, MinDebut, SecondeDebut);
                                // Because each successful pass rewrites this date to the current
                                // time, a system clock set earlier than the last check fails here
                                // and the record is not rewritten.
                                if (dateDebut <= DateTime.Now)
                                {
                                    // La date de fin de validité attribuée à la machine.
                                    string strDateFin = tabElement[2];
                                    JourDebut = Convert.ToInt32(strDateFin.Substring(0, 2));
                                    MoisDebut = Convert.ToInt32(strDateFin.Substring(2, 2));
                                    AnneeDebut = Convert.ToInt32(strDateFin.Substring(4, 4));
                                    HeureDebut = Convert.ToInt32(strDateFin.Substring(8, 2));
                                    MinDebut = Convert.ToInt32(strDateFin.Substring(10, 2));
                                    SecondeDebut = Convert.ToInt32(strDateFin.Substring(12));
                                    DateTime dateFin = new DateTime(AnneeDebut, MoisDebut, JourDebut, HeureDebut, MinDebut, SecondeDebut);

                                    if (dateFin > DateTime.Now)
                                    {
                                        enOrdre = true;
                                        // TimeSpan.Days truncates, so 3 days and 20 hours left
                                        // gives 3.
                                        nbJoursRestants = (dateFin - DateTime.Now).Days;
                                    }

                                    // On met à jour la liste de la date de dernière utilisation. On indique que l' on vient d' utiliser le logiciel.
                                    majDateDerniereUtilisation(numDisque, dateFin);
                                }
                            }
                            catch (FormatException ex)
                            {
                                // Convert.ToInt32 throws this when a date field holds non-digit
                                // characters.
                                Console.WriteLine("Exception normale si tentative de fraude, déjà signalée à l'utilisateur :\n" + ex);
                                enOrdre = false;
                            }
                        }
                    }
                }
            }

            return enOrdre;
        }

        /// <summary>
        /// Builds and encrypts disk+now+name, adjusting it until its length without spaces is a
        /// multiple of 4. Remainder 2 gets two "=" and remainder 3 gets one; remainder 1 is handled
        /// by rebuilding with a name one character shorter, giving remainder 0 at once.
        /// </summary>
        public static string recupereCleMachine(string numDisque)
        {
            // On récupère la date actuelle
            var dateDebut = DateTime.Now.ToString("ddMMyyyyHHmmss");
            // On crypte la chaine constituée par le numéro du disque, la date et le nom du logiciel.
            string dataToCode = (numDisque + separateur + dateDebut + separateur + nomLogiciel);
            string temp = dataToCode.Replace(" ", "");
            while (temp.Length % 4 != 0)
            {
                if (temp.Length % 4 == 1)
                {
                    dataToCode = numDisque + separateur + dateDebut + separateur + "GEODEP";
                    temp = dataToCode.Replace(" ", "");
                }
                else
                {
                    dataToCode = dataToCode + completeChaine;
                    temp = dataToCode.Replace(" ", "");
                }
            }

            return CryptageEtDecryptage.Encrypt(dataToCode);
        }

        /// <summary>
        /// Activation codes hold the end date first, then the software name, then the disk number.
        /// Returns manquante for an empty code, incorrecte for anything that fails to decrypt or
        /// parse, and ok when the name prefix and disk number match.
        /// </summary>
        public static cleActivation verifieCle(string codeActivation, string numDisque, out DateTime dateFin)
        {
            // The out value must be set on every return path; it keeps this value unless the date
            // field parses.
            dateFin = DateTime.Now;

            if (codeActivation.Equals(string.Empty))
            {
                return cleActivation.manquante;
            }

            string strClePlusDecryptee = CryptageEtDecryptage.Decrypt(codeActivation);
            if (strClePlusDecryptee.Equals("erreur"))
            {
                return cleActivation.incorrecte;
            }

            try
            {
                string[] tabTemp = strClePlusDecryptee.Split(new char[] { '+', '=' });
                string strDateFin = tabTemp[0];

                int JourDebut = Convert.ToInt32(strDateFin.Substring(0, 2));
                int MoisDebut = Convert.ToInt32(strDateFin.Substring(2, 2));
                int AnneeDebut = Convert.ToInt32(strDateFin.Substring(4, 4));
                int HeureDebut = Convert.ToInt32(strDateFin.Substring(8, 2));
                int MinDebut = Convert.ToInt32(strDateFin.Substring(10, 2));
                int SecondeDebut = Convert.ToInt32(strDateFin.Substring(12));

                // dateFin is already assigned here, so callers receive the parsed end date even
                // when the name or disk check then returns incorrecte.
                dateFin = new DateTime(AnneeDebut, MoisDebut, JourDebut, HeureDebut, MinDebut, SecondeDebut);

                string nomLogicielLicence = tabTemp[1];
                string numDisqueLicence = tabTemp[2];
                string numDisquePC = numDisque.Replace(" ", "");
                // The last character of both disk numbers is ignored, so "ABC123" and "ABC12X"
                // match; spaces are removed only from the machine's number.
                if (nomLogicielLicence.StartsWith("GEODE") && numDisquePC.Substring(0, numDisquePC.Length - 1).Equals(numDisqueLicence.Substring(0, numDisqueLicence.Length - 1)))
                {
                    return cleActivation.ok;
                }

                return cleActivation.incorrecte;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Console.WriteLine("Exception normal si code incorrect, déjà signalée à l'utilisateur :\n" + ex);
                return cleActivation.incorrecte;
            }
            catch (FormatException ex)
            {
                Console.WriteLine("Exception normal si code incorrect, déjà signalée à l'utilisateur :\n" + ex);
                return cleActivation.incorrecte;
            }
        }

        /// <summary>
        /// Writes the licence record that verificationValiditeLogiciel parses (disk, now, end date,
        /// name), padded by the same length rule as recupereCleMachine; returns false only when the
        /// registry write throws.
        /// </summary>
        public static bool activerLogiciel(string numDisque, DateTime dateFin)
        {
            bool bRetour = true;

            // On récupère la date actuelle
            string dateDebut = DateTime.Now.ToString("ddMMyyyyHHmmss");

            // On crypte la chaine constituée par le numéro du disque, la date actuelle, la date de fin et le nom du logiciel.
            string dataToCode = numDisque + separateur + dateDebut + separateur + dateFin.ToString("ddMMyyyyHHmmss") + separateur + nomLogiciel;
            string temp = dataToCode.Replace(" ", "");
            while (temp.Length % 4 != 0)
            {
                if (temp.Length % 4 == 1)
                {
                    dataToCode = numDisque + separateur + dateDebut + separateur + dateFin.ToString("ddMMyyyyHHmmss") + separateur + "GEODEP";
                    temp = dataToCode.Replace(" ", "");
                }
                else
                {
                    dataToCode = dataToCode + completeChaine;
                    temp = dataToCode.Replace(" ", "");
                }
            }

            string dataCoded = CryptageEtDecryptage.Encrypt(dataToCode);

            try
            {
                // GetValue returns null only when the key itself is missing; a missing value
                // returns the "" default, so the key is created only when needed.
                if (Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\NORBEMEX\\GeoDepl", "cle", "") == null)
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\NORBEMEX\\GeoDepl");
                }

                // Opening for writing lets SetValue replace any earlier record in place.
                RegistryKey localKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NORBEMEX\\GeoDepl", true);
                localKey.SetValue("cle", dataCoded);
                localKey.Close();
            }
            catch (Exception ex)
            {
                // Writing under HKLM without sufficient rights raises an exception here, turning
                // the result into false.
                Console.WriteLine("Excepion normale si l'utilisateur n'a pas les droits administrateurs, déjà signalée :\n" + ex);
                bRetour = false;
            }

            return bRetour;
        }

        /// <summary>
        /// Rebuilds the same record as activerLogiciel with the current time as start date, so the
        /// next validity check rejects any earlier clock.
        /// </summary>
        private static void majDateDerniereUtilisation(string numDisque, DateTime dateFin)
        {
            // On récupère la date actuelle
            string dateDebut = DateTime.Now.ToString("ddMMyyyyHHmmss");

            // On crypte la chaine constituée par le numéro du disque, la date actuelle, la date de fin et le nom du logiciel.
            string dataToCode = numDisque + separateur + dateDebut + separateur + dateFin.ToString("ddMMyyyyHHmmss") + separateur + nomLogiciel;
            string temp = dataToCode.Replace(" ", "");
            while (temp.Length % 4 != 0)
            {
                if (temp.Length % 4 == 1)
                {
                    dataToCode = numDisque + separateur + dateDebut + separateur + dateFin.ToString("ddMMyyyyHHmmss") + separateur + "GEODEP";
                    temp = dataToCode.Replace(" ", "");
                }
                else
                {
                    dataToCode = dataToCode + completeChaine;
                    temp = dataToCode.Replace(" ", "");
                }
            }

            string dataCoded = CryptageEtDecryptage.Encrypt(dataToCode);

            try
            {
                if (Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\NORBEMEX\\GeoDepl", "cle", "") == null)
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\NORBEMEX\\GeoDepl");
                }

                RegistryKey localKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NORBEMEX\\GeoDepl", true);
                localKey.SetValue("cle", dataCoded);
                localKey.Close();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the validity result already computed by the caller
                // is not changed.
                Console.WriteLine("Excepion normale si l'utilisateur n'a pas les droits administrateurs :\n" + ex);
            }

        }
    }
}
