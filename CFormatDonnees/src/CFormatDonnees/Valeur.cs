/*
 * A single measurement of a point: a date, a time in days, an altitude, a displacement, an active
 * flag, a display flag and a speed. Constructors and SetValue that take one measured value send it
 * to the altitude or to the displacement according to Options.typeDonnee. The constructor taking
 * both values and the plain setters write each field directly. isSameTps compares two measurements
 * by date or by time according to Options.typeTemps, so the same two objects can match in one mode
 * and not in the other.
 */
using System;
using CDonnees;

namespace CFormatDonnees
{
    public class Valeur
    {
        /// <summary>
        /// Initializers run before every constructor, so a constructor that does not assign the
        /// flag, such as the (date, temps, valeur) one, leaves the measurement active.
        /// </summary>
        private bool _active = true;
        private DateTime _date = DateTime.MinValue;
        private double _temps;
        private double _altitude;
        private double _deplacement;
        private bool _AffichValleLix;
        /// <summary>
        /// Only setVitesseDeplacement assigns it; no constructor does, so it starts at 0.
        /// </summary>
        private double _vitesseDeplacement;

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public double Altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }

        public double Temps
        {
            get { return _temps; }
            set { _temps = value; }
        }

        public double Deplacement
        {
            get { return _deplacement; }
            set { _deplacement = value; }
        }


        public bool IsActive
        {
            get { return _active; }
            set { _active = value; }
        }


        public bool AffichValleLix
        {
            get { return _AffichValleLix; }
            set { _AffichValleLix = value; }
        }


        /// <summary>
        /// Changes only the time and one of the two values; the date and the other value keep what
        /// they held.
        /// </summary>
        public void SetValue(double tps, double val)
        {
            _temps = tps;

            if (Options.typeDonnee == Options.type_donnee.altitude)
                _altitude = val;
            else
                _deplacement = val;
        }
        
        public void SetValue(DateTime date, double val)
        {
            _date = date;

            if (Options.typeDonnee == Options.type_donnee.altitude)
                _altitude = val;
            else
                _deplacement = val;
        }
    
        public Valeur()
        {
            _AffichValleLix = true;
            _active = true;
            _date = DateTime.MinValue;
            _temps = 0;
            _deplacement = 0;
            _altitude = 0;
        }

        public Valeur(DateTime date, double val)
        {
            _AffichValleLix = true;
            _active = true;
            _date = date;
            _temps = 0;
            _deplacement = 0;
            _altitude = 0;
            if (Options.typeDonnee == Options.type_donnee.altitude)
            {
                _altitude = val;
            }
            else
            {
                _deplacement = val;
            }
        }

        public Valeur(double tps, double val)
        {
            _AffichValleLix = true;
            _active = true;
            _date = DateTime.MinValue;
            _temps = tps;
            _deplacement = 0;
            _altitude = 0;
            if (Options.typeDonnee == Options.type_donnee.altitude)
            {
                _altitude = val;
            }
            else
            {
                _deplacement = val;
            }

        }

        /// <summary>
        /// The comparison is exact: in time mode 14 and 14.0000001 are different times, and in date
        /// mode two dates one tick apart differ too.
        /// </summary>
        public bool isSameTps(Valeur val)
        {
            bool m = false;
            if (Options.typeTemps == Options.type_temps.ParDate)
            {
                m = _date.CompareTo(val._date) == 0;
            }
            else
            {
                m = _temps.CompareTo(val._temps) == 0;
            }
            return m;

        }

        /// <summary>
        /// Stores altitude and displacement directly, whatever Options.typeDonnee says;
        /// sauvegardeValeurRemblai uses it to keep a remblai height in the altitude with a zero
        /// displacement.
        /// </summary>
        public Valeur(bool active, DateTime date, double tps, double  alt, double depl)
        {
            _AffichValleLix = true;
            _active = active;
            _date = date;
            _temps = tps;
            _deplacement = depl;
            _altitude = alt;
        }


        public Valeur(bool active, DateTime date, double valeur)
        {
            this._AffichValleLix = true;
            this._active = active;
            SetValue(date, valeur);
        }

        public Valeur(bool active, double tps, double valeur)
        {
            this._AffichValleLix = true;
            this._active = active;
            SetValue(tps, valeur);
        }

        /// <summary>
        /// SetValue(date, …) leaves the time at 0 and the time is overwritten afterwards, so both
        /// date and time are kept.
        /// </summary>
        public Valeur(DateTime date, double temps, double valeur)
        {
            this._AffichValleLix = true;
            SetValue(date, valeur);
            this._temps = temps;
        }

        public Valeur(bool active, DateTime date, double temps, double valeur)
        {
            this._AffichValleLix = true;
            this._active = active;
            SetValue(date, valeur);
            this._temps = temps;
        }
        public DateTime getDate() { return _date; }
        public void setDate(DateTime date) { _date = date; }

        public double getTemps() { return _temps; }
        public void setTemps(double temps) { _temps = temps; }

        /// <summary>
        /// Reads and writes the altitude field in either data type, not the displacement; remblai
        /// heights are read through it.
        /// </summary>
        public double getValeur() { return _altitude; }
        public void setValeur(double valeur) { _altitude = valeur; }

        public double getDeplacement() { return _deplacement; }
        public void setDeplacement(double deplacement) { _deplacement = deplacement; }

        public double getVitesseDeplacement() { return _vitesseDeplacement; }
        public void setVitesseDeplacement(double vitesseDeplacement) { _vitesseDeplacement = vitesseDeplacement; }
        
        
        public bool isActive() { return _active; }
        public void setActive(bool active) { _active = active; }

    }
}
