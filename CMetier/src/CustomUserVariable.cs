/*
 * Carries abscissas, measured values and per-point weights into MPFit fitting functions.
 */
namespace CMetier
{
    public class CustomUserVariable
    {
        public double[] X;
        public double[] Y;
        public double[] Wy;
    }
}
