namespace DrameVel.Cof.ApplicationBuilder.Model
{
    /// <summary>
    /// Names of the custom UI parts, as the artefact ids carry them.
    /// </summary>
    public static class CustomUi
    {
        public static class CustomUINameSpace
        {
            public const string Ribbon = "Ribbon";

            public const string Backstage = "Backstage";
        }
    }
}
