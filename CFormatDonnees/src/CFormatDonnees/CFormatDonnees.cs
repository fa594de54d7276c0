/*
 * Models a set of measured points keyed by name (Ensemble), each holding time-stamped readings
 * (Valeur) under generated keys, with display and print settings and a title block (Cartouche).
 * Point turns readings into elapsed days and displacements according to the static
 * Options.typeTemps and Options.typeDonnee, then builds speeds, interpolations and extremes from
 * them. The first active reading in the dictionary's enumeration order is the reference for both
 * time and altitude, so the sort methods directly change those results. Point exposes active
 * readings in two ways: ValeursActives filters on each read, while getValeursActives,
 * getTempsValeurs and the getValeur extremes use a cache refreshed only by majValeursActives.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CFormatDonnees
{
    public class Cartouche
    {

        private string titre="";
        private string reference="";
        private string signature="";
        private string typeFigure="";
        private string numFigure="";
        private string commentaires="";
        private string cheminLogo = "";

        public string getTitre()
        {
            return this.titre;
        }
        public string getReference()
        {
            return this.reference;
        }
        public string getSignature()
        {
            return this.signature;
        }
        public string getTypeFigure()
        {
            return this.typeFigure;
        }
        public string getNumFigure()
        {
            return this.numFigure;
        }
        public string getCommentaires()
        {
            return this.commentaires;
        }
        public string getCheminLogo()
        {
            return this.cheminLogo;
        }
        public void setCheminLogo(string cheminLogo)
        {
            this.cheminLogo = cheminLogo;
        }

        /// <summary>
        /// Default title block; the fields not set here keep their empty initialisers.
        /// </summary>
        public Cartouche()
        {
            this.titre = "Sans titre";
            this.typeFigure = "FIGURE";
            this.commentaires = "\r\n\r\n";
        
        }
        public Cartouche(string titre, string reference, string signature, string typeFigure, string numFigure, string commentaires, string cheminLogo)
        {
            this.titre = titre;
            this.reference = reference;
            this.signature = signature;
            this.typeFigure = typeFigure;
            this.numFigure = numFigure;
            this.commentaires = commentaires;
            this.cheminLogo = cheminLogo;
        }
    }

    public class Ensemble
    {

        private Dictionary<string, Point> _Points;

        /// <summary>
        /// Each point is reset through Init before removal, which also empties its value
        /// collections, so any other holder of those Point objects sees them blank.
        /// </summary>
        public void Clear()
        {
            foreach (KeyValuePair<string, Point> item in _Points)
                item.Value.Init();
            _Points.Clear();
        }

        /// <summary>
        /// Keyed on NomPoint: a point with an existing name replaces the stored one rather than
        /// throwing.
        /// </summary>
        public void addPoint(Point point)
        {
            if (this._Points.ContainsKey(point.NomPoint))
                this._Points[point.NomPoint] = point;
            else
                this._Points.Add(point.NomPoint, point);
        }

        public Dictionary<string, Point> Points
        {
            get { return _Points; }
            set { _Points = value; }
        }

        public List<string> getNomPoints()
        {
            List<string> r = new List<string>();
            foreach (KeyValuePair<string, Point> p in _Points)
            {
                r.Add(p.Key);

            }
            return r;
        }

        /// <summary>
        /// True as soon as any point has a non-zero layer thickness; an empty set gives false.
        /// </summary>
        public bool isCoucheRenseignee()
        {
            bool r = false;
            foreach (KeyValuePair<string,Point> p in _Points)
            {
                if (p.Value.EpCoucheCompressible != 0)
                {
                    r = true;
                }
            }
            return r;
        }

        public Ensemble()
        {
            _Points = new Dictionary<string, Point>();
        }

        /// <summary>
        /// Keeps the caller's dictionary itself, so later changes through either reference are
        /// shared.
        /// </summary>
        public Ensemble(Dictionary<string, Point> points)
        {
            this._Points = points;
        }

    }

    public class Point
    {

        private string _nomPoint;
        private bool _actif;
        private bool _remblai;
        private double _epCoucheCompressible;

        private bool _imprimeAsaoka;
        private bool _imprimeRecordon;
        private bool _imprimeValleLix;
        private bool _imprimeAlpha;

        private int _nbValsAsaoka;
        private double _pasTpsAsaoka;

        private int _t0ValleLix;
        private double _propTassPrimValleLix;
        private double _tMinValleLix;
        private double _tMaxValleLix;
        private bool _tousPtsValleLix;

        /// <summary>
        /// Keys come from AddValeur(Valeur) or from callers of the other add methods; enumeration
        /// order here is what FirstActiveValue and LastActiveValue rely on.
        /// </summary>
        private Dictionary<string, Valeur> _valeurs; // La liste de toutes les valeurs enregistrées pour le point
        /// <summary>
        /// Cache rebuilt only by majValeursActives; it stays stale after adds, removals or activity
        /// changes until that call.
        /// </summary>
        private Dictionary<string, Valeur> _valeursActives; // La liste des valeurs actives du point

            private bool pAffichRecordonCOZ;
    private bool pAffichRecordonPrimaireMC;
    private bool pAffichRecordonPrimaireSecondaireMC;
    private bool pAffichRecordonSecondaireMC;
    private bool pAffichValleLix;
    private bool pAffichAsaoka;
    private bool pAffichFinRecordon;
    private bool pImposerValXGrapheRecordon;
    private bool pGraphXInitialiserUneFois;
    private DateTime pDateMinXimpos;
    private DateTime pDateMaxXimpos;
    private double pValMinXimpos;
    private double pValMaxXimpos;
        
        public bool ImposerValXGrapheRecordon
    {
        get { return pImposerValXGrapheRecordon; }
        set { pImposerValXGrapheRecordon = value; }
    }

        public Dictionary<string,Valeur> Valeurs
        {
            get { return this._valeurs; }
            set { this._valeurs = value; }
        }

        public bool GraphXInitialiserUneFois
        {
            get { return pGraphXInitialiserUneFois; }
            set { pGraphXInitialiserUneFois = value; }
        }
        public DateTime DateMinXimpos
        {
            get { return pDateMinXimpos; }
            set { pDateMinXimpos = value; }
        }
        public DateTime DateMaxXimpos
        {
            get { return pDateMaxXimpos;}
            set { pDateMaxXimpos = value; }
        }
        public double ValMinXimpos
        {
            get { return pValMinXimpos;}
            set { pValMinXimpos = value; }

        }
        public double ValMaxXimpos
        {
            get { return pValMaxXimpos;}
            set { pValMaxXimpos = value; }
        }

        public bool AffichRecordonCOZ
        {
            get { return pAffichRecordonCOZ; }
            set { pAffichRecordonCOZ = value; }
        }

        public bool AffichRecordonPrimaireMC
        {
            get { return pAffichRecordonPrimaireMC; }
            set { pAffichRecordonPrimaireMC = value; }
        }

        public bool AffichRecordonPrimaireSecondaireMC
        {
            get { return pAffichRecordonPrimaireSecondaireMC; }
            set { pAffichRecordonPrimaireSecondaireMC = value; }
        }

        public bool AffichRecordonSecondaireMC
        {
            get { return pAffichRecordonSecondaireMC; }
            set { pAffichRecordonSecondaireMC = value; }
        }

        public bool AffichValleLix
        {
            get { return pAffichValleLix; }
            set { pAffichValleLix = value; }
        }

        public bool AffichFinRecordon
        {
            get { return pAffichFinRecordon; }
            set { pAffichFinRecordon = value; }
        }

        public bool AffichAsaoka
        {
            get { return pAffichAsaoka; }
            set { pAffichAsaoka = value; }
        }

        public string NomPoint
        {
            get { return _nomPoint; }
            set { _nomPoint = value; }
        }

        /// <summary>
        /// Recomputed from _valeurs on each read, so unlike _valeursActives it is always current,
        /// at the cost of a new list per call.
        /// </summary>
        public List<KeyValuePair<string,Valeur>> ValeursActives
        {
            get 
            {
                return _valeurs.Where(v => v.Value.IsActive).ToList();
            }
            
        }


        /// <summary>
        /// Scans every value without stopping early; an empty point gives false.
        /// </summary>
        public bool isDateDejaExistante(DateTime date)
        {
            bool existante = false;
            foreach (KeyValuePair<string, Valeur> v in this.getValeurs())
            {
                if (v.Value.getDate().Equals(date))
                    existante = true;
            }
            return existante;
        }

        public int nbValeurs
        {
            get { return _valeurs.Count(); }
        }

        public int nbValeursAffichValleLix
        {
            get { return this._valeurs.Count(p => p.Value.AffichValleLix == true); }
        }

        public bool isActif
        {
            get { return _actif; }
            set { _actif = value; }
        }

        public bool isRemblai()
        {
            return _remblai;
        }

        public double EpCoucheCompressible
        {
            get { return _epCoucheCompressible; }
            set { _epCoucheCompressible = value; }
        }

        public bool ImprimeAsaoka
        {
            get { return _imprimeAsaoka; }
            set { _imprimeAsaoka = value; }
        }
        public bool ImprimeRecordon
        {
            get { return _imprimeRecordon; }
            set { _imprimeRecordon = value; }
        }

        public bool ImprimeValleLix
        {
            get { return _imprimeValleLix; }
            set { _imprimeValleLix = value; }
        }

        public int NbValsAsaoka
        {
            get { return _nbValsAsaoka; }
            set { _nbValsAsaoka = value; }
        }


        public bool ImprimeAlpha
        {
            get { return _imprimeAlpha; }
            set { _imprimeAlpha = value; }
        }

        public double PasTpsAsaoka
        {
            get { return _pasTpsAsaoka; }
            set { _pasTpsAsaoka = value; }
        }

        /// <summary>
        /// Dictionary.Add throws if the key already exists; use AddValeur(Valeur) to get a free
        /// key.
        /// </summary>
        public void addValeur(KeyValuePair<string,Valeur> v)
        {
            this._valeurs.Add(v.Key,v.Value);
        }

        public void addValeur(string s, Valeur v)
        {
            this._valeurs.Add(s, v);
        }

        public Dictionary<string, Valeur> getValeurs()
        {
            return this._valeurs;
        }

        public int T0ValleLix
        {
            get { return _t0ValleLix; }
            set { _t0ValleLix = value; }
        }

        public double PropTassPrimValleLix
        {
            get { return _propTassPrimValleLix; }
            set { _propTassPrimValleLix = value; }
        }

        public double TMinValleLix
        {
            get { return _tMinValleLix; }
            set { _tMinValleLix = value; }
        }

        public double TMaxValleLix
        {
            get { return _tMaxValleLix; }
            set { _tMaxValleLix = value; }
        }

        public bool isTousPtsValleLix
        {
            get { return _tousPtsValleLix; }
            set { _tousPtsValleLix = value; }

        }

        /// <summary>
        /// Reads the cache, so majValeursActives must be called first for the result to match the
        /// current values.
        /// </summary>
        public List<double> getTempsValeurs()
        {
            List<double> r = new List<double>();
            foreach (Valeur v in _valeursActives.Values)
            {
                r.Add(v.getTemps());
            }

            return r;
        }

        /// <summary>
        /// Builds a fresh dictionary and swaps it in, so anyone holding the previous cache keeps
        /// the old snapshot.
        /// </summary>
        public void majValeursActives()
        {
            Dictionary<string, Valeur> valeurs = new Dictionary<string, Valeur>();

            foreach (KeyValuePair<string,Valeur> v in this.getValeurs())
            {
                if (v.Value.isActive())
                    valeurs.Add(v.Key,v.Value);
            }

            _valeursActives = valeurs;
        }

        public Dictionary<string, Valeur> getValeursActives()
        {
            return _valeursActives;
        }

        /// <summary>
        /// ParTemps returns the stored time as is. ParDate returns days elapsed since the first
        /// active value, including fractions: a reading 36 hours after it gives 1.5. Results at or
        /// before the reference are clamped to 0. A missing key throws KeyNotFoundException,
        /// wrapped below.
        /// </summary>
        public double getTempsDays(string skey)
        {
            if (CDonnees.Options.typeTemps==CDonnees.Options.type_temps.ParTemps)
                return this._valeurs[skey].Temps;
            else // ParDate
            {
                try
                {
                    // Si première valeur on prend 0
                    Valeur fValue = FirstActiveValue();
                    if (fValue == null)
                        return 0; // Pas de valeurs actives
                    TimeSpan tDate = this._valeurs[skey].Date - fValue.Date;
                    double diDays = tDate.TotalDays;
                    if (diDays <= 0) diDays = 0;// pour les valeurs inactives
                    return diDays;
                }
                catch (Exception e)
                {
                    throw new Exception("GetTemps erreur", e);
                }
            }
        }

        /// <summary>
        /// Order follows the dictionary's enumeration, which the sort methods rebuild; null when
        /// none is active.
        /// </summary>
        public Valeur FirstActiveValue()
        {
            foreach (KeyValuePair<string, Valeur> p in this._valeurs)
            {
                if (p.Value.IsActive)
                    return p.Value;
            }
            return null;
        }

        /// <summary>
        /// Falls back to the last stored value when none is active; on an empty dictionary Last
        /// throws InvalidOperationException.
        /// </summary>
        public Valeur LastActiveValue()
        {
            Valeur valReturned = null;
            foreach (KeyValuePair<string, Valeur> p in this._valeurs)
            {
                if (p.Value.IsActive)
                    valReturned = p.Value;
            }
            if (valReturned != null)
                return valReturned;

            return this._valeurs.Last().Value;

        }

        /// <summary>
        /// Sign depends on Options.typeDonnee. In altitude mode the displacement is the first
        /// active altitude minus this one, so a fall from 100.00 to 99.85 gives 0.15 and a rise
        /// gives a negative value.
        /// </summary>
        public double getDeplacement(string skey)
        {
            if (CDonnees.Options.typeDonnee == CDonnees.Options.type_donnee.deplacement_negatif)
                return -this._valeurs[skey].Deplacement;
            else if (CDonnees.Options.typeDonnee == CDonnees.Options.type_donnee.deplacement_positif)
                return this._valeurs[skey].Deplacement;
            else // On est en typeDonnee=altimetrie ==> il faut transformer l'altimétrie en déplacement
            {
                double dDepl = 0.0;

                try
                {
                    // Si première valeur return 0
                    Valeur fValue = FirstActiveValue();
                    if (fValue == null)
                        return 0; // Pas de valeurs actives
                    dDepl = fValue.Altitude - this._valeurs[skey].Altitude;

                }
                catch (Exception e)
                {
                    throw new Exception("getDeplacement erreur", e);
                }

                return dDepl;
            }
        }

        /// <summary>
        /// Slope between this active value and the previous active one. With 0.10 at day 10 and
        /// 0.16 at day 20 it gives (0.10 - 0.16) / (10 - 20) = 0.006 per day. The first active
        /// value (index 0) and inactive or unknown keys (index -1) give 0.
        /// </summary>
        public double getVitesseDeplacementDays(string skey)
        {
            double r = 0.0;
            try
            {
                List<KeyValuePair<string, Valeur>> Vactives = this.ValeursActives;
                int i = Vactives.FindIndex(x => x.Key == skey);
                if (i > 0 && i < Vactives.Count)
                {
                    KeyValuePair<string, Valeur> prevKv = Vactives[i - 1];
                    double tps1 = this.getTempsDays(skey);
                    double tps0 = this.getTempsDays(prevKv.Key);
                    double Depl1 = this.getDeplacement(skey);
                    double Depl0 = this.getDeplacement(prevKv.Key);
                    r = (Depl0 - Depl1) / (tps0 - tps1);
                }
            }
            catch (Exception e)
            {
                throw new Exception("getVitesseDeplacement erreur", e);
            }
            return r;

        }

        public string AddValeur(bool isActive, DateTime date, double dtps, double Depl, double alt)
        {
            Valeur valNew = new Valeur(isActive, date, dtps, alt, Depl);
            return AddValeur(valNew);
        }

        /// <summary>
        /// Keys follow PT{name}IND{n}, starting from count + 1: a point named A with 3 values tries
        /// PTAIND4, then PTAIND5 and so on until the key is free.
        /// </summary>
        public string AddValeur(Valeur val)
        {
            int ind = Valeurs.Keys.Count + 1;
            string sK = String.Format("PT{0}IND{1}", NomPoint.Trim(), ind);
            // après une suppression, le nombre de valeurs peut redonner une clé déjà prise
            while (Valeurs.ContainsKey(sK))
            {
                sK = String.Format("PT{0}IND{1}", NomPoint.Trim(), ++ind);
            }
            AddValeur(sK, val);
            return sK;         
        }

        public void AddValeur(string key, Valeur val)
        {
            this._valeurs.Add(key, val);
        }

        // Retourne une string vide si pas de clé
        public string FindValeursTps(Valeur val)
        {
            foreach (KeyValuePair<string, Valeur> kv in _valeurs)
            {
                if (kv.Value.isSameTps(val))
                    return kv.Key;
            }
            return "";
        }

        /// <summary>
        /// Restores defaults and empties both collections; the dictionaries must already exist,
        /// which is why each constructor allocates them before calling this.
        /// </summary>
        public void Init()
        {

            _actif = true;

            _remblai = false;
            _epCoucheCompressible = 0.0;

            _imprimeAsaoka = true;
            _imprimeRecordon = true;
            _imprimeValleLix = true;
            _imprimeAlpha = true;

            _nbValsAsaoka = 3;
            _pasTpsAsaoka = 1;

            _t0ValleLix = 0;
            _propTassPrimValleLix = 0.824;
            _tMinValleLix = -1;
            _tMaxValleLix = -1;
            _tousPtsValleLix = true;

        // Flags d'affichage des courbes sur les graphes Recordon
        pAffichRecordonCOZ = true;
        pAffichRecordonPrimaireMC = true;
        pAffichRecordonPrimaireSecondaireMC = true;
        pAffichRecordonSecondaireMC = true;
        pAffichValleLix = true;
        pAffichAsaoka = true;
        pAffichFinRecordon = true;
        pImposerValXGrapheRecordon = false;
        pGraphXInitialiserUneFois = false;
        pDateMinXimpos = new DateTime(1899, 12, 30);
        pDateMaxXimpos = new DateTime(2200, 12, 30);
        pValMinXimpos = 0.0;
        pValMaxXimpos = 0.0;

            // Blanked here, so constructors that take a name must assign it after calling Init.
            _nomPoint = "";
            
            _valeurs.Clear();
            _valeursActives.Clear();
        }

        /// <summary>
        /// Rebuilds the dictionary from the sorted sequence so enumeration follows dates; OrderBy
        /// is stable, so equal dates keep their previous order. The field gets a new instance, so
        /// references taken earlier through Valeurs or getValeurs no longer follow it.
        /// </summary>
        public void triChronologiqueValeursDate()
        {
            var sortedDict = from entry in _valeurs orderby entry.Value.Date ascending select entry;
            _valeurs = sortedDict.ToDictionary(o => o.Key, o => o.Value);
        }

        public void triChronologiqueValeursTemps()
        {

            // Materialised before the Clear below, which empties the old instance in place, so
            // outside holders of it end up with an empty dictionary.
            List<KeyValuePair<string, Valeur>> valeursTriees = _valeurs.OrderBy(kv => kv.Value.Temps).ToList();
            _valeurs.Clear();
            _valeurs = valeursTriees.ToDictionary(o => o.Key, o => o.Value);
        }

        /// <summary>
        /// Seeded with the first active value, or the first stored one if none is active, then
        /// lowered by active altitudes only; an empty point gives 0.
        /// </summary>
        public double getAltitudeMin()
        {
            double r = 0.0;
            if (this._valeurs.Count > 0)
            {
                r = (FirstActiveValue() ?? _valeurs.First().Value).Altitude;


                foreach (Valeur v in this._valeurs.Values)
                {
                    if (v.IsActive && v.Altitude < r)
                        r = v.Altitude;
                }
            }
            return r;
        }

        /// <summary>
        /// Starts from 0 and only active altitudes above it replace it, so with no active value the
        /// result is 0.
        /// </summary>
        public double getAltitudeMax()
        {
            double r = 0.0;
            foreach (Valeur v in this._valeurs.Values)
            {
                if (v.IsActive && v.Altitude > r)
                    r = v.Altitude;
            }
            return r;
        }

        /// <summary>
        /// Scans the cached active set, so it depends on a prior majValeursActives; the seed comes
        /// from FirstActiveValue, read from the live dictionary.
        /// </summary>
        public double getValeurMin()
        {
            double r = 0.0;
            if (this._valeursActives.Count > 0)
            {
                r = FirstActiveValue().getValeur();

                foreach (Valeur v in this._valeursActives.Values)
                {
                    double val = v.getValeur();
                    if (val < r)
                        r = val;
                }
            }
            return r;
        }

        /// <summary>
        /// Also reads the cache and starts from 0, so only values above 0 raise the result.
        /// </summary>
        public double getValeurMax()
        {
            double r = 0.0;

            foreach (Valeur v in this._valeursActives.Values)
            {
                double val = v.getValeur();
                if (val > r)
                    r = val;
            }

            return r;
        }

        /// <summary>
        /// Linear interpolation between consecutive active values whose times bracket tpsdays.
        /// Example: 0.10 at day 10 and 0.16 at day 20, asked for day 15: (15 - 20) × (0.10 - 0.16)
        /// / (10 - 20) + 0.16 = 0.13. Returns -1 when no pair brackets the time, including with
        /// fewer than two active values.
        /// </summary>
        public double GetDeplacementAsTemps(double tpsdays)
        {
            try
            {
                List<KeyValuePair<string, Valeur>> Vactives = this.ValeursActives;
                double r = -1.0;
                for (int i = 0; i < Vactives.Count() - 1; i++)
                {
                    double Temps0 = this.getTempsDays(Vactives[i].Key);
                    double Temps1 = this.getTempsDays(Vactives[i + 1].Key);
                    if (tpsdays >= Temps0 && tpsdays <= Temps1)
                    {
                        double Depl0 = this.getDeplacement(Vactives[i].Key);
                        double Depl1 = this.getDeplacement(Vactives[i + 1].Key);
                        r = (tpsdays - Temps1) * (Depl0 - Depl1) / (Temps0 - Temps1) + Depl1;
                        break;
                    }
                }
                return r;
            }
            catch (Exception e)
            {
                throw new Exception("GetDeplacementAsTemps erreur", e);
            }
        }

        /// <summary>
        /// Largest absolute displacement over all values, inactive ones included: readings of 0.12
        /// and -0.20 give 0.20; an empty point gives 0.
        /// </summary>
        public double getDeplAbsMax()
        {
            double depld = 0.0;
            foreach (KeyValuePair<string, Valeur> kpV in this._valeurs)
            {
                double mDepl = this.getDeplacement(kpV.Key);
                if (mDepl > 0)
                {
                    if (mDepl > depld)
                        depld = mDepl;
                }
                else if (mDepl < 0)
                {
                    if (mDepl < -depld)
                        depld = -mDepl;
                }

            }
            return depld;
        }

        /// <summary>
        /// Raw Temps of active values, not getTempsDays; First throws InvalidOperationException
        /// when no value is active.
        /// </summary>
        public double getTempsMin()
        {
            List<KeyValuePair<string, Valeur>> vAct = this.ValeursActives;
            double r = vAct.First().Value.Temps;
            foreach (KeyValuePair<string, Valeur> pkV in vAct)
            {
                double v = pkV.Value.Temps;
                if (v < r)
                    r = v;
            }
            return r;
        }

        /// <summary>
        /// Matches on Date or Temps according to Options.typeTemps and removes only the first
        /// match. Returning right after Remove keeps the foreach from continuing over a modified
        /// dictionary, which would throw. The active cache is not refreshed here.
        /// </summary>
        public void removeValeur(Valeur valeur)
        {
            if (CDonnees.Options.typeTemps == CDonnees.Options.type_temps.ParDate)
            {
                foreach (KeyValuePair<string, Valeur> val in this.Valeurs)
                {
                    if (valeur.Date.Equals(val.Value.Date))
                    {
                        this.Valeurs.Remove(val.Key);
                        return;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, Valeur> val in this.Valeurs)
                {
                    if (valeur.Temps.Equals(val.Value.Temps))
                    {
                        this.Valeurs.Remove(val.Key);
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Same matching rule as removeValeur: date equality in ParDate mode, exact Temps equality
        /// otherwise.
        /// </summary>
        public bool isValeurExistante(Valeur v)
        {
            bool trouve = false;
            if (CDonnees.Options.typeTemps == CDonnees.Options.type_temps.ParDate)
            {
                foreach (Valeur val in this.Valeurs.Values)
                {
                    if (val.Date.Equals(v.Date))
                    {
                        trouve = true;
                        break;
                    }

                }
            }
            else // ParTemps
            {
                foreach (Valeur val in this.Valeurs.Values)
                {
                    if (val.Temps.Equals(v.Temps))
                    {
                        trouve = true;
                        break;
                    }
                }

            }
            return trouve;
        }

        /// <summary>
        /// Same seed and exception rule as getTempsMin.
        /// </summary>
        public double getTempsMax()
        {
            List<KeyValuePair<string, Valeur>> vAct = this.ValeursActives;
            double r = vAct.First().Value.Temps;
            foreach (KeyValuePair<string, Valeur> pkV in vAct)
            {
                double v = pkV.Value.Temps;
                if (v > r)
                    r = v;

            }
            return r;
        }

        /// <summary>
        /// Only active values count; with none active it returns DateTime.MaxValue, and getDateMax
        /// returns DateTime.MinValue.
        /// </summary>
        public DateTime getDateMin()
        {
            DateTime r = DateTime.MaxValue;
            foreach (Valeur v in this._valeurs.Values)
            {
                DateTime dt = v.Date;
                if (dt < r && v.IsActive)
                    r = dt;
            }
            return r;
        }

        public DateTime getDateMax()
        {
            DateTime r = DateTime.MinValue;
            foreach (Valeur v in this._valeurs.Values)
            {
                DateTime dt = v.Date;
                if (dt > r && v.IsActive)
                    r = dt;
            }
            return r;
        }

        /// <summary>
        /// Starts from 0, so a point with no active value or only falling speeds gives 0.
        /// </summary>
        public double getVitesseMax()
        {
            double r = 0.0;
            foreach (KeyValuePair<string, Valeur> pkV in this.ValeursActives)
            {
                double v = this.getVitesseDeplacementDays(pkV.Key);
                if (v > r)
                    r = v;
            }
            return r;
        }

        /// <summary>
        /// Seeded with the first active value's speed, which getVitesseDeplacementDays returns as 0
        /// because it has no predecessor; throws InvalidOperationException when no value is active.
        /// </summary>
        public double getVitesseMin()
        {
            List<KeyValuePair<string, Valeur>> vAct = this.ValeursActives;
            double r = getVitesseDeplacementDays(this.ValeursActives.First().Key);
            foreach (KeyValuePair<string, Valeur> pkV in vAct)
            {
                double v = this.getVitesseDeplacementDays(pkV.Key);
                if (v < r)
                    r = v;
            }
            return r;
        }

        /// <summary>
        /// Collections are allocated before Init, which clears them.
        /// </summary>
        public Point()
        {
            _valeurs = new Dictionary<string,Valeur>();
            _valeursActives = new Dictionary<string, Valeur>();
            Init();
        }

        public Point(string nomPoint)
        {
            _valeurs = new Dictionary<string, Valeur>();
            _valeursActives = new Dictionary<string, Valeur>();
            this.Init();
            this._nomPoint = nomPoint;
        }

        public Point(string nomPoint, bool isRemblai)
        {
            _valeurs = new Dictionary<string, Valeur>();
            _valeursActives = new Dictionary<string, Valeur>();
            this.Init();
            this._nomPoint = nomPoint;
            this._remblai = isRemblai;
        }

        /// <summary>
        /// Calls Init first for the collections and reset, then overwrites every setting and
        /// display flag with the given arguments.
        /// </summary>
        public Point(string nomPoint, bool isRemblai, double epaisseurCoucheCompressible, bool imprimeAsaoka, bool imprimeRecordon, bool imprimeValleLix, bool imprimeAlpha, int nbValsAsaoka, double pasTpsAsaoka, int t0ValleLix, double propTassPrimValleLix, double tMinValleLix, double tMaxValleLix, bool tousPtsValleLix, bool AffRecordonCOZ, bool AffRecordonPrimaireMC, bool AffRecordonPrimaireSecondaireMC, bool AffRecordonSecondaireMC, bool AffValleLix, bool AffAsaoka, bool AffFinReco, bool ImposeValXRecordon, DateTime DateMinX, DateTime DateMaxX, double ValMinX, double ValMaxX, bool GrpInitOne)
        {
            _valeurs = new Dictionary<string, Valeur>();
            _valeursActives = new Dictionary<string, Valeur>();
            Init();
            this._nomPoint = nomPoint;
            this._remblai = isRemblai;
            this._epCoucheCompressible = epaisseurCoucheCompressible;

            this._imprimeAsaoka = imprimeAsaoka;
            this._imprimeRecordon = imprimeRecordon;
            this._imprimeValleLix = imprimeValleLix;
            this._imprimeAlpha = imprimeAlpha;

            this._nbValsAsaoka = nbValsAsaoka;
            this._pasTpsAsaoka = pasTpsAsaoka;

            this._t0ValleLix = t0ValleLix;
            this._propTassPrimValleLix = propTassPrimValleLix;
            this._tMinValleLix = tMinValleLix;
            this._tMaxValleLix = tMaxValleLix;
            this._tousPtsValleLix = tousPtsValleLix;

            this.pAffichRecordonCOZ = AffRecordonCOZ;
            this.pAffichRecordonPrimaireMC = AffRecordonPrimaireMC;
            this.pAffichRecordonPrimaireSecondaireMC = AffRecordonPrimaireSecondaireMC;
            this.pAffichRecordonSecondaireMC = AffRecordonSecondaireMC;
            this.pAffichValleLix = AffValleLix;
            this.pAffichAsaoka = AffAsaoka;
            this.AffichFinRecordon = AffFinReco;
            this.pImposerValXGrapheRecordon = ImposeValXRecordon;
            this.pGraphXInitialiserUneFois = GrpInitOne;
            this.pDateMinXimpos = DateMinX;
            this.pDateMaxXimpos = DateMaxX;
            this.pValMinXimpos = ValMinX;
            this.pValMaxXimpos = ValMaxX;
              
        }
    }

}
