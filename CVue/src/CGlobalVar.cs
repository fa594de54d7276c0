namespace CVue
{
    /// <summary>
    /// Objets partagés par toutes les fenêtres
    /// </summary>
    public static class CGlobalVar
    {
        /// <summary>
        /// Protection par clé : créée et connectée au chargement de GeoDepl, interrogée par chaque
        /// vérification de licence
        /// </summary>
        public static ProtectionHLname.ProtectionHL GeodeplHl;
    }
}
