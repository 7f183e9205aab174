namespace BiControls.Models.Enums
{
    /// <summary>Determines how a rule should be executed</summary>
    public enum RuleLocationType
    {
        /// <summary>
        /// The rule will be executed at every member.
        /// </summary>
        Member,
        /// <summary>
        /// The rule will be executed at every total.
        /// </summary>
        Total,
        /// <summary>
        /// A new line will be inserted..
        /// </summary>
        NewLine,
        /// <summary>
        /// The rule will be executed for all members
        /// </summary>
        AllMembers
    }
}
