namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticVariable
    {
        /// <summary>
        /// When true, submitting variables resets the query.
        /// </summary>
        bool isSubmissionResettingQuery();

        /// <summary>
        /// Indicates whether values of a member access variable may be validated. If the variable
        /// contains restrictions and an invalid value is entered, the user will be informed
        /// that the value is not valid.
        /// </summary>
        bool validateMemberValues();       
    }    
}
