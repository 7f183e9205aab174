namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    /// <summary>
    /// Backstage primary item
    /// </summary>
    public interface IBackstageGroupPrimaryItem
    {
        /// <summary>
        /// Gets the control.
        /// </summary>
        IBackstageControl Control { get; }

        /// <summary>
        /// The primary item takes either a button or a menu.
        /// </summary>
        void AddButton(IBackstageButton iButton);
        void AddMenu(IBackstageMenu iMenu);

        string GetXML();
    }
}
