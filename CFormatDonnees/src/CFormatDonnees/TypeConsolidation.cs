/*
 * Declares a three-member enum whose members have the explicit integer values 0, 1 and 2.
 */
using System.Xml.Serialization;
namespace CFormatDonnees
{
    public enum TypeConsolidation { PrimaireUniquement = 0, PrimaireEtSecondaire = 1, SecondaireUniquement = 2 }
}
