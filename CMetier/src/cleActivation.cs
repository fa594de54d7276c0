/*
 * Declares a three-value enumeration for use elsewhere in CMetier.
 */
namespace CMetier
{
    /// <summary>
    /// No values are assigned, so manquante is 0 and is also the default.
    /// </summary>
    public enum cleActivation { manquante, incorrecte, ok }
}
