using System;

namespace CMetier
{
    public class TraitementDonnees
    {
        public static double RoundUp(double valeur, int nbDecimales)
        {
            double puissance = Math.Pow(10, nbDecimales);
            return Math.Ceiling(valeur * puissance) / puissance;
        }

        public static double RoundDown(double valeur, int nbDecimales)
        {
            double puissance = Math.Pow(10, nbDecimales);
            return Math.Floor(valeur * puissance) / puissance;
        }
    }
}
