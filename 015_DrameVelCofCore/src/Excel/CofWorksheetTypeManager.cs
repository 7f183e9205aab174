namespace DrameVel.Cof.Core.Excel
{
    using DrameVel.Cof.Interfaces.Excel;
    using DrameVel.Cof.Interfaces.Plugin;
    using DrameVel.Cof.Interfaces.Plugin.Excel;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Registry of worksheet types by id, their owning plugins, and plugin event subscriptions that
    /// wait until every type is known.
    /// </summary>
    public class CofWorksheetTypeManager
    {
        private Dictionary<string, ICofWorksheetType> _worksheetTypesById = new Dictionary<string, ICofWorksheetType>();
        private Dictionary<ICofWorksheetType, IExcelPlugin> _excelPluginsByWorksheetType = new Dictionary<ICofWorksheetType, IExcelPlugin>();
        private List<System.Tuple<string, IExcelPlugin>> _pendingPluginWorksheetTypeRegistrations = new List<System.Tuple<string, IExcelPlugin>>();

        public CofWorksheetTypeManager()
        {
            if(_worksheetTypesById == null)
            {
                _worksheetTypesById = new Dictionary<string, ICofWorksheetType>();
            }

            // Register built-in worksheet types
            _worksheetTypesById.Add(CofWorksheetTypeGlobals.NeutralWorksheetType.Id,    CofWorksheetTypeGlobals.NeutralWorksheetType);
            _worksheetTypesById.Add(CofWorksheetTypeGlobals.NonCofWorksheetType.Id,     CofWorksheetTypeGlobals.NonCofWorksheetType);
        }

        public ICofWorksheetType GetWorksheetType(string iId)
        {
            if(string.IsNullOrEmpty(iId))
            {
                return CofWorksheetTypeGlobals.NeutralWorksheetType;  // Default WS was not stored as a property.
            }

            ICofWorksheetType returnWST = null;
            // An id that is not registered yields the Unknown type rather than null, so callers
            // can always dereference the result.
            return _worksheetTypesById.TryGetValue(iId, out returnWST) ? returnWST : CofWorksheetTypeGlobals.UnknownWorksheetType;
        }

        /// <summary>
        /// Returns every registered type that the given one's CanTransitionTo accepts; the list is
        /// empty, never null, when none match.
        /// </summary>
        public IList<ICofWorksheetType> GetTransitionnableWorksheetTypes(ICofWorksheetType iWorksheetType)
        {
            if(null == iWorksheetType)
            {
                throw new ArgumentNullException("iWorksheetType");
            }

            // Find all worksheet types the given one can transition to
            return _worksheetTypesById.Values.Where(cofWorksheetType => iWorksheetType.CanTransitionTo(cofWorksheetType)).ToList();
        }

        public void RegisterWorksheetType(ICofWorksheetType iType, IExcelPlugin iOwner)
        {
            if (iType == null)
            {
                throw new ArgumentNullException("iType");
            }
            if (iOwner == null)
            {
                throw new ArgumentNullException("iOwner");
            }

            // Both Add calls throw ArgumentException on a duplicate key, so a type object or an id
            // can be registered only once.
            _excelPluginsByWorksheetType.Add(iType, iOwner);
            _worksheetTypesById.Add(iType.Id, iType);

            return;
        }

        // Register a plugin. A plugin can register its interest in a worksheet type,
        // but the worksheet type may not yet exist; therefore the registration will be delayed 
        // until all worksheet types have been registered.
        public void RegisterPluginForExistingWorksheetType(string iWorksheetTypeId, IExcelPlugin iListenerPlugin)
        {
            if (string.IsNullOrEmpty(iWorksheetTypeId))
            {
                throw new ArgumentNullException("iWorksheetTypeId");
            }
            if(iListenerPlugin == null)
            {
                throw new ArgumentNullException("iListenerPlugin");
            }

            // The id is not checked here because its type may be registered later; duplicate
            // requests are queued as given.
            _pendingPluginWorksheetTypeRegistrations.Add(new Tuple<string, IExcelPlugin>(iWorksheetTypeId, iListenerPlugin));

            return;
        }

        // Call this AFTER registration of all plugins and their worksheet types.
        // At this point, we have built-in and 3rd party worksheet types, and both are
        // likely to have plugins that are interested in their events.
        public void ProcessPendingPluginWorksheetTypeRegistrations()
        {
            foreach(var r in _pendingPluginWorksheetTypeRegistrations)
            {
                ICofWorksheetType worksheetType = null;
                // Ids still unknown at this point are dropped without error.
                if(_worksheetTypesById.TryGetValue(r.Item1, out worksheetType))
                {
                    worksheetType.RegisterPluginForEvents(r.Item2.Id);
                }
            }

            // Cleared so that a second call does not subscribe the same plugins again.
            _pendingPluginWorksheetTypeRegistrations.Clear();

            return;
        }


    }
}
