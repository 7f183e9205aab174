using DrameVel.Cof.ApplicationBuilder.Model;
using System.Collections.ObjectModel;
using DrameVel.Cof.Framework;
using System.Linq;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// Manages the CoF artefacts for the current <see cref="Core.IOfficeApplication"/>
    /// </summary>
    internal class CofArtefactManager
    {
        /// <summary>
        /// Computed on first access and then kept for the lifetime of the process. A change of the
        /// office application afterwards is not picked up.
        /// </summary>
        private static ReadOnlyCollection<CofArtefact> _artefactsForCurrentOfficeApplication;

        private static readonly ReadOnlyCollection<CofArtefact> PublishedArtefacts =
            new ReadOnlyCollection<CofArtefact>(new[] {CofArtefact.RibbonArtefact, CofArtefact.ContextMenuArtefact, CofArtefact.BackstageArtefact, CofArtefact.SidePanelArtefact});


        /// <summary>
        /// Returns the artefacts, which are supported by the current <see cref="Core.IOfficeApplication"/>.
        /// </summary>
        private static ReadOnlyCollection<CofArtefact> ArtefactsForCurrentOfficeApplication
        {
            get
            {
                // Filters the published artefacts down to those whose SupportedOfficeApplication
                // includes the running application, keeping their published order: ribbon, context
                // menu, backstage, side panel.
                if (_artefactsForCurrentOfficeApplication == null && PublishedArtefacts!= null)
                {
                    _artefactsForCurrentOfficeApplication = PublishedArtefacts.Where(a => a.SupportedOfficeApplication.Contains(FrameworkGlobals.CofOfficeApplication.OfficeApplication)).ToList().AsReadOnly();
                }

                return _artefactsForCurrentOfficeApplication;
            }
        }

        /// <summary>
        /// runs the specified delegate for each supported artefact. 
        /// </summary>
        /// <param name="action"></param>
        internal static void ForEachArtefact(System.Action<CofArtefact> action)
        {
            // The action runs in the order of the cached list. An exception thrown by the action
            // stops the loop for the remaining artefacts.
            foreach (var artefact in ArtefactsForCurrentOfficeApplication)
            {
                action(artefact);
            }
        }
    }
}
