/*
 * Models worksheet types: which type a sheet may move to next and which plugins receive its sheet
 * events. The abstract base keeps an id, an owner plugin, a set of plugins to notify and a set of
 * allowed targets. Equality and hash code use only the id, so two instances with the same id count
 * as one entry in those sets. Three shared types in a static holder override the rules: neutral
 * and non-COF may move to anything except unknown, and unknown may move nowhere. Display names
 * come from localized texts with a fallback text.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Interfaces.Excel
{
    /// <summary>
    /// Defines a worksheet type in SAP ExcelConnector
    /// </summary>
    public abstract class CofWorksheetType : ICofWorksheetType
    {
        /// <summary>
        /// When null or empty, DisplayName falls back to Id.
        /// </summary>
        private string _name;
        /// <summary>
        /// The constructor seeds it with the owner; being a set, it ignores repeated plugin ids.
        /// </summary>
        private HashSet<string> _pluginsToNotify = new HashSet<string>();
        /// <summary>
        /// Filled by subclasses through the protected property; the first CanTransitionTo call adds
        /// neutral, non-COF and this type.
        /// </summary>
        private HashSet<ICofWorksheetType> _worksheetTypesICanTransitionTo = new HashSet<ICofWorksheetType>();
        /// <summary>
        /// Set once the default targets are added, so they are added only once.
        /// </summary>
        private bool _worksheetTypesICanTransitionToInitialized;

        /// <summary>
        /// Constructs specified worksheet type. Registers plugin owner for events.
        /// </summary>
        protected CofWorksheetType(string iId, string iOwnerPluginId)
        {
            // A null or an empty id throws ArgumentNullException, and so does an empty owner id
            // below.
            if (string.IsNullOrEmpty(iId))
                throw new ArgumentNullException("iId");

            if (string.IsNullOrEmpty(iOwnerPluginId))
                throw new ArgumentNullException("iOwnerPluginId");

            Id = iId;
            OwnerPluginId = iOwnerPluginId;
            // The owner is notified from the start and needs no registration.
            _pluginsToNotify.Add(iOwnerPluginId);
        }

        /// <summary>
        /// Subclasses add allowed targets here; additions made after the first CanTransitionTo call
        /// still count, because that call reads the live set.
        /// </summary>
        protected HashSet<ICofWorksheetType> WorksheetTypesICanTransitionTo
        {
            get { return _worksheetTypesICanTransitionTo; }
        }

        #region ICofWorksheetType Members

        /// <summary>
        /// Can transition to worksheet type
        /// </summary>
        public virtual bool CanTransitionTo(ICofWorksheetType iWorksheetType)
        {
            // Adding the shared types here, not in the constructor, reads the
            // CofWorksheetTypeGlobals fields after they are set; read during the constructor of
            // one of those shared types, they would still be null.
            if (!_worksheetTypesICanTransitionToInitialized)
            {
                // You can always transition to Neutral, NonCof or back to ourselves:
                if (!_worksheetTypesICanTransitionTo.Contains(CofWorksheetTypeGlobals.NeutralWorksheetType))
                {
                    _worksheetTypesICanTransitionTo.Add(CofWorksheetTypeGlobals.NeutralWorksheetType);
                }
                if (!_worksheetTypesICanTransitionTo.Contains(CofWorksheetTypeGlobals.NonCofWorksheetType))
                {
                    _worksheetTypesICanTransitionTo.Add(CofWorksheetTypeGlobals.NonCofWorksheetType);
                }
                // Contains uses the id-based Equals, so this type is not added when an equal id is
                // already present.
                if (!_worksheetTypesICanTransitionTo.Contains(this))
                {
                    _worksheetTypesICanTransitionTo.Add(this);
                }
                _worksheetTypesICanTransitionToInitialized = true;
            }

            // For a type with id "A" and no added targets: neutral gives true, another instance
            // with id "A" gives true, and unknown gives false.
            return WorksheetTypesICanTransitionTo.Contains(iWorksheetType);
        }

        /// <summary>
        /// In the base, only the owner and plugins added by RegisterPluginForEvents are notified;
        /// the shared types override this.
        /// </summary>
        public virtual bool ShouldNotifySheetEvent(string iPluginId)
        {
            return _pluginsToNotify.Contains(iPluginId);
        }

        public string Id { get; private set; }

        public string OwnerPluginId { get; private set; }

        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(_name))
                    return Id;
                else
                    return _name;
            }
            set { _name = value; }
        }

        /// <summary>
        /// Registering the same plugin id twice has no further effect.
        /// </summary>
        public void RegisterPluginForEvents(string iPluginId)
        {
            if (!_pluginsToNotify.Contains(iPluginId))
            {
                _pluginsToNotify.Add(iPluginId);
            }
        }

        #endregion

        #region Object method overrides

        /// <summary>
        /// Only another CofWorksheetType with the same Id (ordinal string comparison) is equal; an
        /// ICofWorksheetType that does not derive from this class never is.
        /// </summary>
        public override bool Equals(object obj)
        {
            CofWorksheetType iworksheet = obj as CofWorksheetType;
            if (iworksheet == null) return false;
            return iworksheet.Id == Id;
        }

        public override int GetHashCode()
        {
            // Id is non-empty after construction, so no null check is needed here.
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return $"CofWorksheetType: Id='{Id}'";
        }

        #endregion
    }


    /// <summary>
    /// Singleton for Cof specified worksheet types.
    /// </summary>
    public static class CofWorksheetTypeGlobals
    {
        /// <summary>
        /// Owner plugin id shared by the three built-in types.
        /// </summary>
        internal const string CofPluginId = "Cof";

        #region Singletons

        /// <summary>
        /// Initialized in declaration order, and each constructor looks up a localized display
        /// name.
        /// </summary>
        public static readonly ICofWorksheetType NeutralWorksheetType = new NeutralCofWorksheetType();        
        public static readonly ICofWorksheetType NonCofWorksheetType = new NonCofWorksheetType();
        public static readonly ICofWorksheetType UnknownWorksheetType = new UnknownCofWorksheetType();

        #endregion
    }

    /// <summary>
    /// Worksheet type to indicate that the worksheet has no active COF feature which expects a specific worksheet type
    /// </summary>
    public class NeutralCofWorksheetType : CofWorksheetType
    {
        /// <summary>
        /// The constructor sets a localized display name, with "Neutral" as the fallback text.
        /// </summary>
        public NeutralCofWorksheetType()
            : base("NeutralCofWorksheetType", CofWorksheetTypeGlobals.CofPluginId)
        {
            DisplayName = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SheetType.Neutral", "Neutral");
        }

        public override bool CanTransitionTo(ICofWorksheetType iWorksheetType)
        {
            // Ignores the base target set, so added targets have no effect here; static Equals
            // calls the id-based Equals, and a null target returns true.
            return !Equals(iWorksheetType, CofWorksheetTypeGlobals.UnknownWorksheetType);
        }

        public override bool ShouldNotifySheetEvent(string iPluginId)
        {
            // Every plugin is notified, registered or not.
            return true;
        }
    }

    /// <summary>
    /// Worksheet type to indicate that the worksheet has no COF connection
    /// </summary>
    internal class NonCofWorksheetType : CofWorksheetType
    {
        /// <summary>
        /// The constructor sets a localized display name with a fallback text.
        /// </summary>
        public NonCofWorksheetType()
            : base("NonCofWorksheetType", CofWorksheetTypeGlobals.CofPluginId)
        {
            DisplayName = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SheetType.NonCof", "Non-COF Worksheet");
        }

        /// <summary>
        /// Same rule as the neutral type: every target except unknown, without the base set.
        /// </summary>
        public override bool CanTransitionTo(ICofWorksheetType iWorksheetType)
        {
            return !Equals(iWorksheetType, CofWorksheetTypeGlobals.UnknownWorksheetType);
        }

        public override bool ShouldNotifySheetEvent(string iPluginId)
        {
            // No plugin is notified, not even the owner.
            return false;
        }
    }

    /// <summary>
    /// Initial and error state of a worksheet
    /// </summary>
    internal class UnknownCofWorksheetType : CofWorksheetType
    {
        /// <summary>
        /// The constructor sets a localized display name, with "Unknown" as the fallback text.
        /// </summary>
        public UnknownCofWorksheetType()
            : base("CofUnknownWorksheetType", CofWorksheetTypeGlobals.CofPluginId)
        {
            DisplayName = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SheetType.Unknown", "Unknown");
        }

        /// <summary>
        /// No target is allowed, not even this type itself.
        /// </summary>
        public override bool CanTransitionTo(ICofWorksheetType iWorksheetType)
        {
            return false;
        }

        public override bool ShouldNotifySheetEvent(string iPluginId)
        {
            return false;
        }
    }
}
