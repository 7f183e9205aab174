using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.selector.views
{
    /// <summary>
    /// Helpers for the views of a command context.
    /// </summary>
    public static class CnViewUtils
    {
        /// <summary>
        /// The first tree node view of the context, or null when it has none.
        /// </summary>
        public static CnTreeNodeView FirstCnTreeNodeView(CoCommandContext commandContext)
        {
            return commandContext?.Views?.OfType<CnTreeNodeView>().FirstOrDefault();
        }
    }
}
