/*
 * Exposes the static texts of Publicite as read-only instance properties, so forms can use an
 * object instead of the static class. Each getter reads the static field on every access, so
 * changes to Publicite show at once, and no text can be written through this class.
 */
using System;
using CDonnees;

namespace CMetier
{
    /// <summary>
    /// Textes de CDonnees.Publicite (version, éditeur) pour la fenêtre "A propos" et le pied des impressions.
    /// </summary>
    public class TraitementPublicite
    {
        public String introGeoDepl1 { get { return Publicite.introGeoDepl1; } }
        public String introGeoDepl2 { get { return Publicite.introGeoDepl2; } }
        public String introGeoDeplDate { get { return Publicite.introGeoDeplDate; } }
        public String siteWebNorbemex { get { return Publicite.siteWebNorbemex; } }
        public String mailNorbemex { get { return Publicite.mailNorbemex; } }
        public String adresse1 { get { return Publicite.adresse1; } }
        public String adresse2 { get { return Publicite.adresse2; } }
        public String telNorbemex { get { return Publicite.telNorbemex; } }
        public String faxNorbemex { get { return Publicite.faxNorbemex; } }
    }
}
