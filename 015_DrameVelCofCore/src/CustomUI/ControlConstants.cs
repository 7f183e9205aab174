namespace DrameVel.Cof.Core.CustomUI
{
    /// <summary> 
    /// Constants used in Datasources
    /// </summary>
    public class ControlConstants
    {
        /// <summary>Name space for the xml access.</summary>
        public const string cXML_NAME_SPACE_idQ = "x";

        #region Properties for Attributes
        ///<summary>Namespace Prefix for the SapCustomizeUserInterface assembly</summary>
        public const string APPLICATION_BUILDER_NAME_SPACE_PREFIX = "sapcui";
        ///<summary>Namespace Uri for the SapCustomizeUserInterface assembly.</summary>
        public const string APPLICATION_BUILDER_NAME_SPACE_URI = "SapCustomizeUserInterface";
        #endregion

        #region Context menu names
        /// <summary>
        /// Context menu name for excel cell.
        /// </summary>
        public static string EXCEL_CONTEXT_MENU_NAME = "Cell";

        #endregion
    }
}
