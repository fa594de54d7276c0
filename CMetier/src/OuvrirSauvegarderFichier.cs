/*
 * Saves a project to an indented XML file and reads such files back: the title block, the global
 * options, and every point with its measurement values. enregistrerProjet writes one Root element
 * holding Version, Cartouche, Options and Ensemble, in that order. Each Point carries its settings
 * as attributes and its values as nested Valeur elements. ouvrirProjet walks a file node by node
 * with an XmlReader and returns a new Ensemble, plus the title block and options as string
 * dictionaries for the caller to apply. It reads two layouts: the Root layout written here, chosen
 * while the current version text starts with "2", and an older flat layout of Option_* and Donnee
 * elements that describes a single point.
 */
using CDonnees;
using CFormatDonnees;
using System;
using System.Collections.Generic;
namespace CMetier
{
    /// <summary>
    /// Holds only the two static entry points and no fields, so each call works from its arguments,
    /// the static Options members and the file.
    /// </summary>
    public class OuvrirSauvegarderFichier
    {
        /// <summary>
        /// Writes donnees and the current Options to filename, creating or replacing the file, with
        /// versionLogiciel stored first so ouvrirProjet can pick its reading rules. Element and
        /// attribute names here are the ones the 2.x branch of ouvrirProjet switches on, so
        /// renaming one here needs the matching case renamed there. Numbers and dates are formatted
        /// with the current culture, the same culture Convert uses when they are read back.
        /// </summary>
        public static void enregistrerProjet(Donnees donnees, String filename, String versionLogiciel)
        {
            // Tab indentation and one attribute per line only add whitespace, which the reader
            // passes over through IsStartElement, so they don't change what is read back.
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("\t");
            settings.NewLineOnAttributes = true;


            // The using block disposes the writer, which flushes and closes the file, whether the
            // body ends normally or through the catch below.
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(filename, settings))
            {
                try
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Root");
                    // Version comes before everything else because the reader takes its branch
                    // choice and its minor number from it, and those decide how later Valeur
                    // elements are read.
                    writer.WriteElementString("Version", versionLogiciel);

                    // The reader stores each Cartouche child under its own element name as
                    // dictionary key, so these names double as the keys the caller looks up.
                    writer.WriteStartElement("Cartouche");
                    writer.WriteElementString("Titre", donnees.Cartouche.getTitre());
                    writer.WriteElementString("Reference", donnees.Cartouche.getReference());
                    writer.WriteElementString("Signature", donnees.Cartouche.getSignature());
                    writer.WriteElementString("TypeFigure", donnees.Cartouche.getTypeFigure());
                    writer.WriteElementString("NumFigure", donnees.Cartouche.getNumFigure());
                    writer.WriteElementString("Commentaires", donnees.Cartouche.getCommentaires());
                    writer.WriteElementString("CheminLogo", donnees.Cartouche.getCheminLogo());
                    writer.WriteEndElement();

                    // Each option is saved as its ToString text; the reader keeps that text as is,
                    // and for older files compares UniteDeplacement, UniteTemps and TypeDonnee
                    // with literals such as "cm", "annees" or "altitude".
                    writer.WriteStartElement("Options");
                    writer.WriteElementString("NbDecimales", Options.nbDecimales.ToString());
                    writer.WriteElementString("TypeDonnee", Options.typeDonnee.ToString());
                    writer.WriteElementString("TypeTemps", Options.typeTemps.ToString());
                    writer.WriteElementString("UniteTemps", Options.uniteTemps.ToString());
                    writer.WriteElementString("UniteDeplacement", Options.uniteDeplacement.ToString());
                    writer.WriteElementString("FiltreDate", Options.filtreDate.ToString());
                    // Only the date part is kept for DateMin and DateMax, and likewise for the two
                    // resume dates below; any time of day is dropped on save.
                    writer.WriteElementString("DateMin", Options.dateMin.ToShortDateString());
                    writer.WriteElementString("DateMax", Options.dateMax.ToShortDateString());
                    writer.WriteElementString("CheckDegreResumeRecordon", Options.checkDegreResumeRecordon.ToString());
                    writer.WriteElementString("CheckDegreResumeGlobal", Options.checkDegreResumeGlobal.ToString());
                    writer.WriteElementString("CheckDateTpsResumeRecordon", Options.checkDateTpsResumeRecordon.ToString());
                    writer.WriteElementString("CheckDateTpsResumeGlobal", Options.checkDateTpsResumeGlobal.ToString());
                    writer.WriteElementString("DegreResumeRecordon", Options.degreResumeRecordon.ToString());
                    writer.WriteElementString("DegreResumeGlobal", Options.degreResumeGlobal.ToString());
                    writer.WriteElementString("TpsResumeRecordon", Options.tpsResumeRecordon.ToString());
                    writer.WriteElementString("TpsResumeGlobal", Options.tpsResumeGlobal.ToString());
                    writer.WriteElementString("DateResumeRecordon", Options.dateResumeRecordon.ToShortDateString());
                    writer.WriteElementString("DateResumeGlobal", Options.dateResumeGlobal.ToShortDateString());

                    writer.WriteEndElement();


                    // One Point element per dictionary entry, in the dictionary's enumeration
                    // order; the reader attaches each Valeur to the Point read just before it, so
                    // values must stay nested inside their point.
                    writer.WriteStartElement("Ensemble");
                    foreach (KeyValuePair<string, Point> kvPoint in donnees.Ensemble.Points)
                    {
                        writer.WriteStartElement("Point");//ouverture
                        // The dictionary key becomes Nom, not a property of the point; the reader
                        // uses Nom both as the name given to the Point constructor and as the key
                        // to find the point again.
                        writer.WriteAttributeString("Nom", kvPoint.Key);
                        // Booleans are written by bool.ToString as "True" or "False", and the
                        // reader compares with those exact strings, case included.
                        writer.WriteAttributeString("Remblai", kvPoint.Value.isRemblai().ToString());
                        writer.WriteAttributeString("EpaisseurCoucheCompressible", kvPoint.Value.EpCoucheCompressible.ToString());
                        writer.WriteAttributeString("ImprimeAsaoka", kvPoint.Value.ImprimeAsaoka.ToString());
                        writer.WriteAttributeString("ImprimeRecordon", kvPoint.Value.ImprimeRecordon.ToString());
                        writer.WriteAttributeString("ImprimeValleLix", kvPoint.Value.ImprimeValleLix.ToString());
                        writer.WriteAttributeString("ImprimeAlpha", kvPoint.Value.ImprimeAlpha.ToString());

                        // On reading, a missing attribute falls back to the defaults set in the
                        // Point case of ouvrirProjet, for example 3 for NbValsAsaoka and 1.0 for
                        // PasTpsAsaoka.
                        writer.WriteAttributeString("NbValsAsaoka", kvPoint.Value.NbValsAsaoka.ToString());
                        writer.WriteAttributeString("PasTpsAsaoka", kvPoint.Value.PasTpsAsaoka.ToString());
                        writer.WriteAttributeString("T0ValleLix", kvPoint.Value.T0ValleLix.ToString());
                        writer.WriteAttributeString("PropTassPrimValleLix", kvPoint.Value.PropTassPrimValleLix.ToString());
                        writer.WriteAttributeString("TMinValleLix", kvPoint.Value.TMinValleLix.ToString());
                        writer.WriteAttributeString("TMaxValleLix", kvPoint.Value.TMaxValleLix.ToString());

                        writer.WriteAttributeString("AffichRecordonCOZ", kvPoint.Value.AffichRecordonCOZ.ToString());
                        writer.WriteAttributeString("AffichRecordonPrimaireMC", kvPoint.Value.AffichRecordonPrimaireMC.ToString());
                        writer.WriteAttributeString("AffichRecordonPrimaireSecondaireMC", kvPoint.Value.AffichRecordonPrimaireSecondaireMC.ToString());
                        writer.WriteAttributeString("AffichRecordonSecondaireMC", kvPoint.Value.AffichRecordonSecondaireMC.ToString());
                        writer.WriteAttributeString("AffichValleLix", kvPoint.Value.AffichValleLix.ToString());
                        writer.WriteAttributeString("AffichAsaoka", kvPoint.Value.AffichAsaoka.ToString());
                        writer.WriteAttributeString("AffichFinRecordon", kvPoint.Value.AffichFinRecordon.ToString());

                        // These attribute names are shorter than the property names (ImposeXGra,
                        // InitGrapheOne, DateMinX and so on), and the reader matches on the short
                        // forms.
                        writer.WriteAttributeString("ImposeXGra", kvPoint.Value.ImposerValXGrapheRecordon.ToString());
                        writer.WriteAttributeString("InitGrapheOne", kvPoint.Value.GraphXInitialiserUneFois.ToString());
                        // Only the date part of the imposed axis bounds is saved; on reading, a
                        // date earlier than 1 January 1753 is raised to that date.
                        writer.WriteAttributeString("DateMinX", kvPoint.Value.DateMinXimpos.ToShortDateString());
                        writer.WriteAttributeString("DateMaxX", kvPoint.Value.DateMaxXimpos.ToShortDateString());
                        writer.WriteAttributeString("ValMinX", kvPoint.Value.ValMinXimpos.ToString());
                        writer.WriteAttributeString("ValMaxX", kvPoint.Value.ValMaxXimpos.ToString());
                        // The reader treats any TousPtsValleLix text other than "False" as true.
                        writer.WriteAttributeString("TousPtsValleLix", kvPoint.Value.isTousPtsValleLix.ToString());

                        // Each value becomes one empty Valeur element with attributes only; no
                        // Tassement attribute is written, the reader handles that one only for
                        // files up to minor version 3.
                        foreach (KeyValuePair<string, Valeur> kvVal in kvPoint.Value.Valeurs)
                        {

                            writer.WriteStartElement("Valeur");//ouverture
                            // Key is stored, but the reader has no case for it: on opening,
                            // AddValeur hands out a key for each value again.
                            writer.WriteAttributeString("Key", kvVal.Key);
                            writer.WriteAttributeString("Deplacement", kvVal.Value.Deplacement.ToString());
                            writer.WriteAttributeString("Altitude", kvVal.Value.Altitude.ToString());
                            // Temps is written as held, but when a 2.x file with minor version
                            // above 3 is read back, every value after a point's first has Temps
                            // recomputed from its Date.
                            writer.WriteAttributeString("Temps", kvVal.Value.Temps.ToString());
                            // Unlike the short dates above, the value's Date goes through the full
                            // ToString, so its time of day is kept.
                            writer.WriteAttributeString("Date", kvVal.Value.Date.ToString());
                            writer.WriteAttributeString("Active", kvVal.Value.IsActive.ToString());
                            writer.WriteEndElement();//fermeture

                        }

                        // Closing Point only after all its Valeur children keeps the reader's
                        // nomPoint on this point while those values are read.
                        writer.WriteEndElement();//fermeture
                    }



                    writer.WriteEndElement();

                    writer.WriteEndElement();

                    // WriteEndDocument would also close any element still open; by this point
                    // Ensemble and Root have already been closed explicitly.
                    writer.WriteEndDocument();
                }
                catch (System.InvalidOperationException e)
                {
                    // XmlWriter raises InvalidOperationException for a call made in the wrong
                    // state; it is printed to the console and not rethrown, so the method returns
                    // normally, while other exception types propagate.
                    Console.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Reads filename into newEnsemble, cartouche and options, keeping option and title values
        /// as the file's text, apart from old-layout codes mapped to current names. versionLogiciel
        /// chooses the branch until the file's own Version element replaces it. One loop drives the
        /// reader: a recognised element either consumes itself with ReadElementContentAsString and
        /// continues, or is handled in place and followed by a single reader.Read(). State carried
        /// from element to element (point name, base date, unit flag, first value's key) makes the
        /// file's element order part of the contract.
        /// </summary>
        public static void ouvrirProjet(String filename, string versionLogiciel, out Ensemble newEnsemble, out Dictionary<string, string> cartouche, out Dictionary<string, string> options)
        {
            // version and its parsed parts maj, min and build start from the software version and
            // are overwritten when the file's Version element is read; min then decides how Valeur
            // elements are converted.
            string version = versionLogiciel;
            // Stays true only while every element goes through the 2.x branch; one pass through
            // the older branch sets it false, which decides at the end whether newPoint is added
            // and which point the TypeTemps guess uses.
            bool isProjet = true;
            newEnsemble = new Ensemble();
            // Collects the Donnee values of the older flat layout, which describes one point; its
            // name stays "Point unique" unless a Repere element renames it, and it joins
            // newEnsemble only after the loop.
            var newPoint = new Point("Point unique");
            cartouche = new Dictionary<string, string>();
            options = new Dictionary<string, string>();



            //Sauvegarde pour ouvrir les anciens projets
            String nomPoint = "name";
            // Set by Option_donnee_date when the old file is date-based; Option_Date_Tass,
            // Option_Duree_Tass and every Donnee read afterwards depend on it, so that element has
            // to come before them.
            bool isDateSauvegarde = false;
            // Set when the old file's displacement unit is dm; each Donnee value read afterwards
            // is divided by 10, e.g. 25 becomes 2.5, to match the unit recorded as m.
            bool isunit = false;
            // Base date of the old layout, replaced by each Date element; Donnee day offsets are
            // added to it in date mode.
            String dateValeur = DateTime.MinValue.ToString();
            // Lower bound for the imposed axis dates read from a Point: any earlier value, such as
            // DateTime.MinValue, is raised to it.
            DateTime dateRepere = new DateTime(1753, 1, 1);
            // Splits the version into major, minor and build; a part that isn't a number leaves
            // its variable at 0, since TryParse sets its out value to 0 on failure.
            string[] brkVersion = version.Split('.');
            int maj = 0, min = 0, build = 0;
            Int32.TryParse(brkVersion[0], out maj);
            Int32.TryParse(brkVersion[1], out min);
            Int32.TryParse(brkVersion[2], out build);

            try
            {
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(filename))
                {
                    // Key returned by AddValeur for the first value of the current point; in files
                    // above minor version 3, later values of that point measure their time from
                    // that value's date.
                    string currentKey = "";


                    // Every path through the body either consumes an element
                    // (ReadElementContentAsString, then continue) or calls reader.Read() once, so
                    // the reader moves forward on each pass until EOF.
                    while (!reader.EOF)

                    {
                        // The branch is chosen again on every pass from the current version text,
                        // so elements before Version follow the software's major number and
                        // elements after it follow the file's.
                        if (version.Split('.')[0].Equals("2"))
                        {
                            // IsStartElement first skips whitespace, comments and similar nodes;
                            // end tags and text return false and fall through to the reader.Read()
                            // below.
                            if (reader.IsStartElement())
                            {
                                // Cases ending in continue have already read past their element,
                                // so they skip the reader.Read() below, which could step over the
                                // next element when no whitespace separates them. Point and Valeur
                                // end in break and rely on that Read() instead.
                                switch (reader.Name)
                                {
                                    case "Version":
                                        // From here on the branch test and the min check for
                                        // Valeur elements follow the file's version; a version
                                        // with no build part leaves build as parsed from the
                                        // software version.
                                        version = reader.ReadElementContentAsString();
                                        brkVersion = version.Split('.');
                                        Int32.TryParse(brkVersion[0], out maj);
                                        Int32.TryParse(brkVersion[1], out min);
                                        if (brkVersion.Length > 2)
                                        {
                                            Int32.TryParse(brkVersion[2], out build);
                                        }
                                        continue;

                                    case "Titre":
                                        // Dictionary.Add throws ArgumentException on a key already
                                        // present, so a file with two Titre elements makes the
                                        // open fail with an exception the FormatException handler
                                        // doesn't catch; the same holds for every Add below.
                                        cartouche.Add("Titre", reader.ReadElementContentAsString());
                                        continue;
                                    case "Reference":
                                        cartouche.Add("Reference", reader.ReadElementContentAsString());
                                        continue;
                                    case "Signature":
                                        cartouche.Add("Signature", reader.ReadElementContentAsString());
                                        continue;
                                    case "TypeFigure":
                                        cartouche.Add("TypeFigure", reader.ReadElementContentAsString());
                                        continue;
                                    case "NumFigure":
                                        cartouche.Add("NumFigure", reader.ReadElementContentAsString());
                                        continue;
                                    case "Commentaires":
                                        cartouche.Add("Commentaires", reader.ReadElementContentAsString());
                                        continue;
                                    case "CheminLogo":
                                        cartouche.Add("CheminLogo", reader.ReadElementContentAsString());
                                        continue;

                                    // Options are returned as the raw text of each element;
                                    // nothing here checks or converts them, apart from the three
                                    // that the Valeur case reads for files up to minor version 3.
                                    case "NbDecimales":
                                        options.Add("NbDecimales", reader.ReadElementContentAsString());
                                        continue;

                                    case "TypeDonnee":
                                        options.Add("TypeDonnee", reader.ReadElementContentAsString());
                                        continue;

                                    case "TypeTemps":
                                        options.Add("TypeTemps", reader.ReadElementContentAsString());
                                        continue;

                                    case "UniteTemps":
                                        options.Add("UniteTemps", reader.ReadElementContentAsString());
                                        continue;

                                    case "UniteDeplacement":
                                        options.Add("UniteDeplacement", reader.ReadElementContentAsString());
                                        continue;

                                    case "FiltreDate":
                                        options.Add("FiltreDate", reader.ReadElementContentAsString());
                                        continue;

                                    // Dates stay as text here, in whatever short date form the
                                    // file holds.
                                    case "DateMin":
                                        options.Add("DateMin", reader.ReadElementContentAsString());
                                        continue;

                                    case "DateMax":
                                        options.Add("DateMax", reader.ReadElementContentAsString());
                                        continue;

                                    case "CheckDegreResumeRecordon":
                                        options.Add("CheckDegreResumeRecordon", reader.ReadElementContentAsString());
                                        continue;

                                    case "CheckDegreResumeGlobal":
                                        options.Add("CheckDegreResumeGlobal", reader.ReadElementContentAsString());
                                        continue;

                                    case "CheckDateTpsResumeRecordon":
                                        options.Add("CheckDateTpsResumeRecordon", reader.ReadElementContentAsString());
                                        continue;

                                    case "CheckDateTpsResumeGlobal":
                                        options.Add("CheckDateTpsResumeGlobal", reader.ReadElementContentAsString());
                                        continue;

                                    case "DegreResumeRecordon":
                                        options.Add("DegreResumeRecordon", reader.ReadElementContentAsString());
                                        continue;

                                    case "DegreResumeGlobal":
                                        options.Add("DegreResumeGlobal", reader.ReadElementContentAsString());
                                        continue;

                                    case "TpsResumeRecordon":
                                        options.Add("TpsResumeRecordon", reader.ReadElementContentAsString());
                                        continue;

                                    case "TpsResumeGlobal":
                                        options.Add("TpsResumeGlobal", reader.ReadElementContentAsString());
                                        continue;

                                    case "DateResumeRecordon":
                                        options.Add("DateResumeRecordon", reader.ReadElementContentAsString());
                                        continue;

                                    case "DateResumeGlobal":
                                        options.Add("DateResumeGlobal", reader.ReadElementContentAsString());
                                        continue;

                                    // Local defaults, reset for each Point, cover any missing
                                    // attribute: for example, a file without AffichAsaoka gets
                                    // affAsaoka true, and one without NbValsAsaoka gets 3.
                                    case "Point":
                                        bool isRemblai = false;
                                        bool isTousPtsValleLix = true;
                                        bool imprAsaoka = false, imprRecordon = false, imprValleLix = false, imprAlpha = false, imposeXGraphRecordon = false, initGrapheOne = false;
                                        int nbValAsa = 3, T0ValleLix = 0;
                                        double epCoucheCompress = 0.0, propTassPrim = 0.824;
                                        double pasAsaoka = 1.0, TminValleLix = -1.0, TmaxValleLix = -1.0;
                                        DateTime dMinXGraph = DateTime.Now, dMaxXGraph = DateTime.Now;
                                        double vMinXGraph = 0.0, vMaxXGraph = 0.0;
                                        bool affRecordCOZ = true, affRecordPrimMC = true, affRecordPrimSecMC = true, affRecordSecMC = true, affValleLix = true, affAsaoka = true, affFinRecordon = true;

                                        // With no attributes no point is added, and nomPoint keeps
                                        // its previous value.
                                        if (reader.HasAttributes)

                                        {

                                            // Attributes are visited by index and gathered into
                                            // locals before the point is built, so their order in
                                            // the file doesn't matter.
                                            for (int i = 0; i < (reader.AttributeCount); i++)

                                            {

                                                // MoveToAttribute leaves the reader on the
                                                // attribute, so reader.Name is the attribute's name
                                                // and ReadContentAsString returns its value.
                                                reader.MoveToAttribute(i);

                                                switch (reader.Name)
                                                {
                                                    case "Remblai":
                                                        // Only the exact text "True" sets a print flag;
                                                        // "true" or any other text leaves the default false.
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            isRemblai = true;
                                                        }
                                                        break;
                                                    case "Nom":
                                                        // Nom also becomes nomPoint, the key the following
                                                        // Valeur elements use to find this point in
                                                        // newEnsemble.
                                                        nomPoint = reader.ReadContentAsString();

                                                        break;
                                                    case "EpaisseurCoucheCompressible":
                                                        epCoucheCompress = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                    case "ImprimeAsaoka":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                            imprAsaoka = true;
                                                        break;
                                                    case "ImprimeRecordon":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                            imprRecordon = true;
                                                        break;
                                                    case "ImprimeValleLix":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                            imprValleLix = true;
                                                        break;
                                                    case "ImprimeAlpha":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                            imprAlpha = true;
                                                        break;
                                                    case "NbValsAsaoka":
                                                        nbValAsa = Convert.ToInt32(reader.ReadContentAsString());
                                                        break;
                                                    case "PasTpsAsaoka":
                                                        pasAsaoka = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                    case "T0ValleLix":
                                                        T0ValleLix = Convert.ToInt32(reader.ReadContentAsString());
                                                        break;
                                                    case "PropTassPrimValleLix":
                                                        propTassPrim = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                    case "TMinValleLix":
                                                        TminValleLix = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                    case "TMaxValleLix":
                                                        TmaxValleLix = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                    // Display flags default to true, but unlike the
                                                    // print flags, any text other than "True" turns them
                                                    // off, e.g. "true" gives false.
                                                    case "AffichRecordonCOZ":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            affRecordCOZ = true;
                                                        }
                                                        else
                                                            affRecordCOZ = false;
                                                        break;
                                                    case "AffichRecordonPrimaireMC":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            affRecordPrimMC = true;
                                                        }
                                                        else
                                                            affRecordPrimMC = false;
                                                        break;
                                                    case "AffichRecordonPrimaireSecondaireMC":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            affRecordPrimSecMC = true;
                                                        }
                                                        else
                                                            affRecordPrimSecMC = false;
                                                        break;
                                                    case "AffichRecordonSecondaireMC":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            affRecordSecMC = true;
                                                        }
                                                        else
                                                            affRecordSecMC = false;
                                                        break;
                                                    case "AffichValleLix":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            affValleLix = true;
                                                        }
                                                        else
                                                            affValleLix = false;
                                                        break;
                                                    case "AffichAsaoka":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            affAsaoka = true;
                                                        }
                                                        else
                                                            affAsaoka = false;
                                                        break;
                                                    case "AffichFinRecordon":
                                                        if (reader.ReadContentAsString().Equals("True"))
                                                        {
                                                            affFinRecordon = true;
                                                        }
                                                        else
                                                            affFinRecordon = false;
                                                        break;

                                                    // The reverse rule applies here: only the exact text
                                                    // "False" clears the flag, so a missing attribute or
                                                    // any other text keeps it true.
                                                    case "TousPtsValleLix":
                                                        if (reader.ReadContentAsString().Equals("False"))
                                                            isTousPtsValleLix = false;
                                                        break;
                                                    // Same rule as TousPtsValleLix, with any text except
                                                    // "False" setting the flag, but a missing attribute
                                                    // leaves it at its default false.
                                                    case "ImposeXGra":
                                                        string imposeXGra = reader.ReadContentAsString();
                                                        imposeXGraphRecordon = true;
                                                        if (imposeXGra.Equals("False"))
                                                            imposeXGraphRecordon = false;
                                                        break;
                                                    case "InitGrapheOne":
                                                        string initGrapheBool = reader.ReadContentAsString();
                                                        initGrapheOne = true;
                                                        if (initGrapheBool.Equals("False"))
                                                            initGrapheOne = false;
                                                        break;
                                                    // Parsed with the current culture; a saved
                                                    // DateTime.MinValue, for instance, comes back below
                                                    // dateRepere and is raised to 1 January 1753.
                                                    case "DateMinX":
                                                        dMinXGraph = Convert.ToDateTime(reader.ReadContentAsString());
                                                        if(dMinXGraph < dateRepere)
                                                            dMinXGraph = dateRepere;
                                                        break;
                                                    case "DateMaxX":
                                                        dMaxXGraph = Convert.ToDateTime(reader.ReadContentAsString());
                                                        if (dMaxXGraph < dateRepere)
                                                            dMaxXGraph = dateRepere;
                                                        break;
                                                    case "ValMinX":
                                                        vMinXGraph = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                    case "ValMaxX":
                                                        vMaxXGraph = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                }
                                            }

                                            // Built only after the attribute loop, so each
                                            // argument is the attribute read or its default; if
                                            // Nom is missing, the point takes the last nomPoint.
                                            newEnsemble.addPoint(new Point(nomPoint, isRemblai, epCoucheCompress, imprAsaoka, imprRecordon, imprValleLix, imprAlpha,
                                                nbValAsa, pasAsaoka, T0ValleLix, propTassPrim, TminValleLix, TmaxValleLix, isTousPtsValleLix,
                                                affRecordCOZ, affRecordPrimMC, affRecordPrimSecMC, affRecordSecMC, affValleLix, affAsaoka, affFinRecordon,
                                                imposeXGraphRecordon, dMinXGraph, dMaxXGraph, vMinXGraph, vMaxXGraph, initGrapheOne));

                                        }
                                        // break leaves the reader on the last attribute; the
                                        // reader.Read() after the switch moves on to the node
                                        // after the start tag, normally leading to the first
                                        // Valeur.
                                        break;

                                    // Each Valeur goes to the point named by nomPoint, the last
                                    // Point read; without Active a value is active, and without
                                    // Date it is dated DateTime.MinValue.
                                    case "Valeur":
                                        bool isValueActive = true;
                                        DateTime valueDate = DateTime.MinValue;
                                        double valueTime = 0.0;
                                        double valTass = 0.0;
                                        double valDpl = 0.0;
                                        double valAlt = 0.0;

                                        if (reader.HasAttributes)

                                        {

                                            for (int i = 0; i < (reader.AttributeCount); i++)

                                            {
                                                reader.MoveToAttribute(i);
                                                switch (reader.Name)
                                                {
                                                    case "Active":
                                                        if (reader.ReadContentAsString().Equals("False"))
                                                        {
                                                            isValueActive = false;
                                                        }
                                                        break;

                                                    case "Date":
                                                        // Date keeps the full saved date and time; in files
                                                        // above minor version 3 it drives the Temps
                                                        // recomputation below.
                                                        valueDate = Convert.ToDateTime(reader.ReadContentAsString());
                                                        break;

                                                    case "Temps":
                                                        valueTime = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;

                                                    // Tassement appears only in files up to minor
                                                    // version 3; unlike the other numbers, unreadable
                                                    // text becomes NaN here instead of throwing.
                                                    case "Tassement":
                                                        double temp;
                                                        if (double.TryParse(reader.ReadContentAsString(), out temp))
                                                        { valTass = temp; }
                                                        else
                                                            valTass = double.NaN;
                                                        break;

                                                    case "Deplacement":
                                                        // Deplacement and Altitude are taken as saved; for
                                                        // files up to minor version 3, one of them is then
                                                        // replaced by the converted Tassement.
                                                        valDpl = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                    case "Altitude":
                                                        valAlt = Convert.ToDouble(reader.ReadContentAsString());
                                                        break;
                                                }

                                            }

                                            // Once the file's Version has been read, min is its
                                            // minor number: files up to minor version 3 stored a
                                            // single Tassement value in the file's units,
                                            // converted below by unit and data type.
                                            if (min <= 3)
                                            {
                                                // Both multipliers stay 1 for any unit text not
                                                // listed, such as m or jours, so those values pass
                                                // through unchanged.
                                                double multiplicationDpl = 1;
                                                double multiplicationTps = 1;

                                                // Unités et type de donnée du fichier (lus avant l'ensemble), sinon ceux en cours
                                                switch (options.ContainsKey("UniteDeplacement") ? options["UniteDeplacement"] : Options.uniteDeplacement.ToString())
                                                {
                                                    // Example: with UniteDeplacement "cm" a Tassement of
                                                    // 250 gives valDpl 2.5, and with "mm" a Tassement of
                                                    // 12 gives 0.012.
                                                    case "cm":
                                                        multiplicationDpl = 100;
                                                        break;
                                                    case "mm":
                                                        multiplicationDpl = 1000;
                                                        break;
                                                    default:
                                                        break;
                                                }

                                                switch (options.ContainsKey("UniteTemps") ? options["UniteTemps"] : Options.uniteTemps.ToString())
                                                {
                                                    // Temps is multiplied by the Options coefficient of
                                                    // the unit, e.g. a Temps of 2 in "semaines" becomes
                                                    // 2 times Options.coeff_unite_temps.semaines.
                                                    case "annees":
                                                        multiplicationTps = Options.coeff_unite_temps.annees;
                                                        break;
                                                    case "mois":
                                                        multiplicationTps = Options.coeff_unite_temps.mois;
                                                        break;
                                                    case "semaines":
                                                        multiplicationTps = Options.coeff_unite_temps.semaines;
                                                        break;
                                                    default:
                                                        break;
                                                }



                                                // For altitude data the Tassement value is copied
                                                // unscaled into valAlt, and valDpl keeps its
                                                // Deplacement attribute or 0; otherwise the scaled
                                                // value replaces valDpl, and valAlt keeps its
                                                // Altitude attribute or 0.
                                                if ((options.ContainsKey("TypeDonnee") ? options["TypeDonnee"] : Options.typeDonnee.ToString()) == "altitude") { valAlt = valTass; }
                                                else
                                                { valDpl = valTass / multiplicationDpl; }
                                                valueTime = valueTime * multiplicationTps;


                                            }
                                            else if (newEnsemble.Points[nomPoint].Valeurs.Count > 0)
                                            {
                                                valueTime = (valueDate - newEnsemble.Points[nomPoint].Valeurs[currentKey].Date).TotalDays;
                                            }
                                            // The first value of each point stores its key in
                                            // currentKey; later values of the same point leave it
                                            // alone, since the point changes only at the next
                                            // Point element.
                                            if (newEnsemble.Points[nomPoint].Valeurs.Count == 0)
                                            {
                                                currentKey = newEnsemble.Points[nomPoint].AddValeur(isValueActive, valueDate, valueTime, valDpl, valAlt);
                                            }
                                            else
                                            {
                                                newEnsemble.Points[nomPoint].AddValeur(isValueActive, valueDate, valueTime, valDpl, valAlt);
                                            }
                                        }
                                        break;
                                } 
                            }
                            // Reached after break or an unmatched element, and moves the reader on
                            // by one node.
                            reader.Read();
                        }
                        else
                        {

                            // Reads the older flat layout, mapping option codes to current option
                            // names and values, and puts every Donnee element into the single
                            // newPoint.
                            isProjet = false;
                            if (reader.IsStartElement())
                            {
                                switch (reader.Name)
                                {
                                    // Only the text is stored and maj, min and build stay as they
                                    // were; the next pass still tests this value, so a Version
                                    // starting with "2" sends the following elements to the 2.x
                                    // branch.
                                    case "Version":
                                        version = reader.ReadElementContentAsString();
                                        continue;

                                    case "Titre":
                                        cartouche.Add("Titre", reader.ReadElementContentAsString());
                                        continue;
                                    // Old element names map onto the current keys: Ref to
                                    // Reference, Figure to TypeFigure, Numero_figure to NumFigure
                                    // and Commentaire to Commentaires.
                                    case "Ref":
                                        cartouche.Add("Reference", reader.ReadElementContentAsString());
                                        continue;
                                    case "Signature":
                                        cartouche.Add("Signature", reader.ReadElementContentAsString());
                                        continue;
                                    case "Figure":
                                        cartouche.Add("TypeFigure", reader.ReadElementContentAsString());
                                        continue;
                                    case "Numero_figure":
                                        cartouche.Add("NumFigure", reader.ReadElementContentAsString());
                                        continue;
                                    case "Commentaire":
                                        // Comments with fewer than five lines get line breaks,
                                        // with long single lines cut at 75 characters. Example: a
                                        // single 100-character line becomes its first 75, a break,
                                        // the other 25 and a trailing break; 200 characters become
                                        // 75, 75 and 50 with breaks between; a text of 2 to 4
                                        // lines gets one break appended; 5 lines or more stay as
                                        // they are.
                                        string com = reader.ReadElementContentAsString();
                                        if (com != null)
                                        {
                                            if (com.Split('\n').Length < 5)
                                            {
                                                if (com.Split('\n').Length >= 2)
                                                    com += "\r\n";
                                                else if (com.Length <= 75)
                                                    com += "\r\n\r\n";
                                                else if (com.Length <= 150)
                                                    com = com.Substring(0, 75) + "\r\n" + com.Substring(75) + "\r\n";
                                                else
                                                    com = com.Substring(0, 75) + "\r\n" + com.Substring(75, 75) + "\r\n" + com.Substring(150);
                                            }
                                        }
                                        else
                                            com = "\r\n\r\n";

                                        cartouche.Add("Commentaires", com);
                                        continue;



                                    // Option2 codes: "1" gives positive displacement, "2" negative
                                    // displacement, and any other text altitude.
                                    case "Option2":
                                        switch (reader.ReadElementContentAsString())
                                        {
                                            case "1":
                                                options.Add("TypeDonnee", "deplacement_positif");
                                                continue;
                                            case "2":
                                                options.Add("TypeDonnee", "deplacement_negatif");
                                                continue;
                                            default:
                                                options.Add("TypeDonnee", "altitude");
                                                continue;
                                        }

                                    // Singular old unit names become the plural forms used by
                                    // current options; any other text, an empty element included,
                                    // becomes jours.
                                    case "Option_Unite_Tps":
                                        switch (reader.ReadElementContentAsString())
                                        {
                                            case "semaine":
                                                options.Add("UniteTemps", "semaines");
                                                continue;
                                            case "mois":
                                                options.Add("UniteTemps", "mois");
                                                continue;
                                            case "annee":
                                                options.Add("UniteTemps", "annees");
                                                continue;
                                            default:
                                                options.Add("UniteTemps", "jours");
                                                continue;
                                        }


                                    case "Option_Unite_Dpl":
                                        //Changement de l'état de base
                                        String dplu = reader.ReadElementContentAsString();
                                        // dm is recorded as m and isunit is set, so Donnee values
                                        // read afterwards are divided by 10; any other unit is
                                        // kept as written.
                                        if (dplu.Equals("dm"))
                                        {
                                            options.Add("UniteDeplacement", "m");
                                            isunit = true;
                                        }
                                        else
                                        {
                                            options.Add("UniteDeplacement", dplu);
                                        }
                                        continue;


                                    case "Option_Consolidation":
                                        // One consolidation degree turns on both the Recordon and
                                        // the global degree summaries, with the same value.
                                        options.Add("CheckDegreResumeRecordon", "True");
                                        options.Add("CheckDegreResumeGlobal", "True");

                                        String degreConso = reader.ReadElementContentAsString();
                                        options.Add("DegreResumeRecordon", degreConso);
                                        options.Add("DegreResumeGlobal", degreConso);
                                        continue;

                                    case "Option_Date_Tass":
                                        // Depending on isDateSauvegarde only one of
                                        // Option_Date_Tass and Option_Duree_Tass is used. The
                                        // other is entered with reader.Read(), and its text and
                                        // end tag then fall through to the Read() at the bottom on
                                        // later passes.
                                        if (isDateSauvegarde)
                                        {
                                            options.Add("CheckDateTpsResumeRecordon", "True");
                                            options.Add("CheckDateTpsResumeGlobal", "True");

                                            String dateTasst = reader.ReadElementContentAsString();
                                            options.Add("DateResumeRecordon", dateTasst);
                                            options.Add("DateResumeGlobal", dateTasst);
                                        }
                                        else
                                        {
                                            reader.Read();
                                        }
                                        continue;


                                    case "Option_Duree_Tass":
                                        if (!(isDateSauvegarde))
                                        {
                                            options.Add("CheckDateTpsResumeRecordon", "True");
                                            options.Add("CheckDateTpsResumeGlobal", "True");

                                            String tpsTass = reader.ReadElementContentAsString();
                                            options.Add("TpsResumeRecordon", tpsTass);
                                            options.Add("TpsResumeGlobal", tpsTass);
                                        }
                                        else
                                        {
                                            reader.Read();
                                        }
                                        continue;


                                    // Records whether the old file is date-based; since it also
                                    // sets TypeTemps, the guess after the loop is skipped for
                                    // files that have it.
                                    case "Option_donnee_date":
                                        if (reader.ReadElementContentAsString().Equals("True"))
                                        {
                                            isDateSauvegarde = true;
                                            options.Add("TypeTemps", "ParDate");
                                        }
                                        else
                                        {
                                            options.Add("TypeTemps", "ParTemps");
                                        }
                                        continue;

                                    // Each Date element replaces the base date for the Donnee
                                    // elements that follow it.
                                    case "Date":
                                        dateValeur = reader.ReadElementContentAsString();
                                        continue;

                                    case "Donnee":
                                        // A missing Temps counts as 0 days, a missing Tassement as
                                        // -1, and a missing Actif as active.
                                        String temps = "0";
                                        String tassement = "-1";
                                        String actif = "True";
                                        if (reader.HasAttributes)

                                        {
                                            for (int i = 0; i < (reader.AttributeCount); i++)

                                            {

                                                reader.MoveToAttribute(i);

                                                switch (reader.Name)
                                                {
                                                    case "Temps":
                                                        temps = reader.ReadContentAsString();
                                                        break;
                                                    case "Tassement":
                                                        tassement = reader.ReadContentAsString();
                                                        break;
                                                    case "Actif":
                                                        actif = reader.ReadContentAsString();
                                                        break;
                                                }
                                            }

                                            DateTime dateDeImport = DateTime.MinValue;
                                            // Temps is a day offset that throws FormatException if
                                            // unreadable; outside date mode the value keeps
                                            // DateTime.MinValue as its date.
                                            double tempsDeImport = Convert.ToDouble(temps);
                                            if (isDateSauvegarde)
                                            {
                                                // Example: base date 1 March with Temps 14 gives 15
                                                // March; fractional days add hours as well.
                                                dateDeImport = Convert.ToDateTime(dateValeur).AddDays(tempsDeImport);
                                            }
                                            bool isActiveValeur = true;
                                            if (actif.Equals("False"))
                                            {
                                                isActiveValeur = false;
                                            }
                                            double tassementDeImport = Double.NaN;
                                            // An empty Tassement becomes NaN and a missing one -1;
                                            // the dm division applies only to a parsed number.
                                            if (!(tassement.Equals("")))
                                            {
                                                tassementDeImport = Convert.ToDouble(tassement);
                                                if (isunit)
                                                {
                                                    tassementDeImport = tassementDeImport / 10;
                                                }
                                            }



                                            // The same value is passed as both displacement and
                                            // altitude; the TypeDonnee option decides which one is
                                            // meant.
                                            newPoint.AddValeur(isActiveValeur, dateDeImport, tempsDeImport, tassementDeImport, tassementDeImport);
                                        }
                                        // break, not continue: the attributes were read in place,
                                        // so the Read() at the bottom moves past the start tag.
                                        break;

                                    case "Repere":
                                        // Can come before or after the Donnee elements alike,
                                        // since newPoint is added to newEnsemble only after the
                                        // loop.
                                        newPoint.NomPoint = reader.ReadElementContentAsString();
                                        continue;


                                }


                            }
                            reader.Read();
                        }


                    }
                    // With no TypeTemps from the file, it is guessed from the point read last: a
                    // date span under one day with increasing Temps means time-based data.
                    // Example: first and last active values both dated DateTime.MinValue with
                    // Temps 0 and 30 give ts.Days 0 and dts 30, hence ParTemps; dates ten days
                    // apart give ParDate.
                    if (!options.ContainsKey("TypeTemps"))
                    {
                    
                        // L'ancien format n'ajoute son repère à l'ensemble qu'ensuite
                        Point pointLu = isProjet ? newEnsemble.Points[nomPoint] : newPoint;
                        TimeSpan ts = pointLu.LastActiveValue().Date - pointLu.FirstActiveValue().Date;
                        double dts = pointLu.LastActiveValue().Temps - pointLu.FirstActiveValue().Temps;
                        // ts.Days is the whole-day part, so dates less than 24 hours apart count
                        // as 0.
                        if (ts.Days <= 0 && dts > 0)
                        {
                            options.Add("TypeTemps", "ParTemps");
                        }
                        else
                        {
                            options.Add("TypeTemps", "ParDate");
                        }
                    }
                    // The old layout's single point is added only now, under its final name from
                    // Repere.
                    if (!isProjet)
                    {   newEnsemble.addPoint(newPoint); }
                    
                }
            }
            catch (System.FormatException e){
                // Only FormatException, from Convert on unreadable numbers or dates, is caught
                // here; XML errors, missing point keys or duplicate Adds propagate without this
                // console line.
                Console.WriteLine(e);
                // Un nombre ou une date illisible : le projet n'est pas lu en entier, l'appelant le signale
                throw;
            }
        }
    }
}
