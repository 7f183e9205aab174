namespace dramevel.ip.bi.pioneer.core.boe
{
    using BusinessObjects.DSWS.BIPlatform.Desktop;

    /// <summary>
    /// CR Infoobject Wrapper class.
    /// </summary>
    /// <seealso cref="dramevel.ip.bi.pioneer.core.boe.CrInfoObjectWrap" />
    internal class CrBoeShortcutInfoObjectWrap : CrInfoObjectWrap, ICrBoeShortcutInfoObjectWrap
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrBoeShortcutInfoObjectWrap" /> class.
        /// </summary>
        /// <param name="infoObject">The InfoObject.</param>
        public CrBoeShortcutInfoObjectWrap(Shortcut infoObject)
            : base(infoObject)
        {
            // The target kind is taken from the prog id by dropping everything up to and including
            // the first dot.
            TargetCuid = infoObject.AliasTargetCUID;
            var targetKind = infoObject.AliasTargetProgId;
            // For "A.B.C" the index is 1 and the kind becomes "B.C"; only the first dot is cut.
            var index = targetKind.IndexOf('.');

            // An id with no dot, or a leading dot at index 0, is kept whole. A null prog id throws
            // before this.
            if (index > 0)
            {
                targetKind = targetKind.Substring(index + 1);
            }

            TargetKind = targetKind;
        }

        /// <summary>
        /// Gets the target kind.
        /// </summary>
        /// <value>
        /// The target kind.
        /// </value>
        public string TargetKind { get; }

        /// <summary>
        /// Gets the target cuid.
        /// </summary>
        /// <value>
        /// The target cuid.
        /// </value>
        public string TargetCuid { get; }
    }
}
