using DrameVel.Cof.ApplicationBuilder.Model.Cof;

namespace DrameVel.Cof.ApplicationBuilder.Model.Custom
{
    /// <summary>
    /// Class to manage the concept of custom backstage column
    /// </summary>
    public class CustomBackstageColumn : BackstageColumn
    {
        /// <summary>
        /// Custom backstage column constructor
        /// </summary>
        public CustomBackstageColumn() : base(false)
        {
        }
    }
}
