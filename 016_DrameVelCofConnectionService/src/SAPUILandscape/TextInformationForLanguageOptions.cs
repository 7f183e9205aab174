namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    /// <summary>
    /// Stores the values set in each connection/favorites level for the
    /// "Display connection according to language" field.
    /// </summary>
    public class TextInformationForLanguageOptions
    {
        /// <summary>
        /// Value set for the "Display language" radio buttons in the connection tab.
        /// </summary>
        public string ConnectionText;

        /// <summary>
        /// Value set for the "Display language" radio buttons in the favorites tab.
        /// </summary>
        public string FavoriteText;
    }
}
