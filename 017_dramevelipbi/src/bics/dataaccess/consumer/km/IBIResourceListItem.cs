namespace dramevel.ip.bi.bics.dataaccess.consumer.km
{
    using System.Runtime.CompilerServices;
    using global::IKVM.Attributes;

    /// <summary>
    /// One entry in a document result list, giving the resource together with a percentage.
    /// </summary>
    public interface IBIResourceListItem
    {

        /// <summary>
        ///  This constant is used if the percentage as not set (i.e. can't be determined).
        /// </summary>
        const int PERCENTAGE_UNDEFINED = -1;

        /// <summary>
        /// This method returns the resource.
        /// </summary>
        /// <returns>The resource. Never returns null.</returns>
        IBIResource getResource();

        /// <summary>
        /// Returns the percentage, or PERCENTAGE_UNDEFINED (-1) when it cannot be determined, so
        /// callers must check for -1 before using it as a value.
        /// </summary>
        int getPercentage();
        
        /// <summary>
        /// Holder exposing PERCENTAGE_UNDEFINED for callers that cannot read interface constants;
        /// keep it equal to the value above.
        /// </summary>
        [HideFromJava]
        public sealed class __Fields
        {
            public const int PERCENTAGE_UNDEFINED = -1;
            private __Fields()
            {
            }
        }
    }
}
