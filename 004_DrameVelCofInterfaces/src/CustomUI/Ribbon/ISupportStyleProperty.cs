namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportStyleProperty
    {
        /// <summary>Gets and sets Style.</summary>
        /// <value>Style.</value>
        Style Style { get; set; }
    }
}
