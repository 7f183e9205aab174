/*
 * Holds a document wrapper's shared state: a deserialized version number and two
 * refresh-after-opening flags. Refresh and content checks go to plugin tasks built from the
 * injected factory, and each call passes this document so the task works on it.
 */
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Interfaces.Office;
using System;
using System.ComponentModel.Composition;

namespace DrameVel.Cof.Core.Office
{
    public abstract class CofDocument : IInternalCofDocument, ICofDocument
    {
        public abstract object Document
        { get; }

        protected IPluginsTaskFactory PluginsTaskFactory
        { get; set; }

        #region Ctor

        /// <summary>
        /// The factory is stored for RefreshAll and HasContent, and both read it, so it must be set
        /// before either is called.
        /// </summary>
        internal CofDocument(IPluginsTaskFactory iPluginsTaskFactory)
        {
            this.PluginsTaskFactory = iPluginsTaskFactory;
        }

        #endregion Ctor

        #region Version

        public int DeserializedDocumentVersion
        { get; set; }

        bool _automaticRefreshAfterOpening = false;
        bool _automaticRefreshAfterOpeningDone = false;

        public bool AutomaticRefreshAfterOpening
        {
            get { return _automaticRefreshAfterOpening; }
            set { _automaticRefreshAfterOpening = value; }
        }

        public bool AutomaticRefreshAfterOpeningDone
        {
            get { return _automaticRefreshAfterOpeningDone; }
            set { _automaticRefreshAfterOpeningDone = value; }
        }

        /// <summary>
        /// Fixed at 2, the same value the base CalculateDocumentVersion returns; only
        /// CalculateDocumentVersion can be overridden by subclasses.
        /// </summary>
        public int GetMaxDocumentVersion()
        {
            return 2;
        }

        public virtual int CalculateDocumentVersion()
        {
            return 2;
        }

        public void RefreshAll(bool iWithPrompts, string iSourceId)
        {
            // Builds a new refresh task for this document on each call and runs it for the active
            // plugins with the caller's prompt flag and source id.
            PluginsTaskFactory.CreateRefreshAllPluginsTask(this).RefreshAllForActivePlugins(iWithPrompts, iSourceId);
        }

        public bool HasContent()
        {
            return PluginsTaskFactory.HasContentPluginsTask(this).HasContentForActivePlugins(this);
        }

        #endregion Version
    }
}
