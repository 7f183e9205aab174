using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.@base.application;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// CrModelBase is the base class of each model. It has a parent and a unique reference key.
    /// It handles its release and deletion. Furthermore it fires events, if it is changed.
    /// It provides methods to
    /// - get the model application,
    /// - delete, release itself
    /// - get the factory info built from its unique reference key.
    /// </summary>
    [Serializable]
    public class CrModelBase : ICrModel
    {
        //Property names
        public const string PROPERTY_KEY = "Key";

        /// <summary>
        /// The key is a property so that renaming it raises a change event; its owner is this
        /// model.
        /// </summary>
        protected CoPropertyString mKey = null;
        /// <summary>
        /// Listeners are not serialized and must subscribe again after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event CommonEventHandler ModelChangedEvent = null;

        private CrModelApplication mApplication = null;
        [NonSerialized]
        protected ICrModel mParent = null;

        private bool mDeleted = false;
        private bool mReleased = false;
        private CoModelFactoryInfo mModelFactoryInfo;

        /// <summary>
        /// Without a key a fresh virtual key is taken from the session, so every model gets a
        /// unique key.
        /// </summary>
        public CrModelBase(ICrModel iParent) : this(iParent, CrSession.Instance.GetNextVirtualKey())
        {
        }

        public CrModelBase(ICrModel iParent, String iKey)
        {
            mParent = iParent;
            // A model without a parent must itself be a CrModelApplication; any other type fails
            // the cast below.
            if (iParent != null)
            {
                mApplication = iParent.ModelApplication;
            }
            else
            {
                //if we don't have a parent, model is a CrApplication itself
                mApplication = (CrModelApplication)(object)this;
            }

            // Text starts equal to the key; subclasses may replace it with a label.
            mKey = new CoPropertyString();
            mKey.Name = PROPERTY_KEY;
            mKey.StringValue = iKey;
            mKey.Text = iKey;
            mKey.Owner = this;

            // if mKey is null or empty take virtual key
            if (string.IsNullOrEmpty(mKey.StringValue))
            {
                mKey.StringValue = CrSession.Instance.GetNextVirtualKey();
            }

            // Subscribed after the key is set, so the initial assignments raise no model change.
            mKey.PropertyChangedEvent += new CommonEventHandler(EhPropertyChangedEvent);
        }

        public CrModelBase()
            : this(null, null)
        {
        }

        public CrModelBase(String iKey)
            : this(null, iKey)
        {
        }

        public CoPropertyString Key
        {
            get { return mKey; }
        }

        /// <summary>
        /// Is true when the model has been releases. If model is released, it should not be accessed anymore.
        /// </summary>
        public bool IsReleased
        {
            get { return mReleased; }
            protected set { mReleased = value; }
        }

        /// <summary>
        /// Is true when the model has been deleted. If model is deleted, it should not be accessed anymore.
        /// </summary>
        protected bool Deleted
        {
            get { return mDeleted; }
            set { mDeleted = value; }
        }

        public virtual void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        /// <summary>
        /// Deletes the object by releasing all objects it references.
        /// This method is called when application is restarting.
        /// </summary>
        public virtual void Delete()
        {
            // Guards against repeated deletion; Release runs at most once through this path.
            if (!Deleted)
            {
                Release();
                mDeleted = true;
            }
        }

        /// <summary>
        /// Releases the object by setting all referenced objects to null.
        /// It must not be used any longer.
        /// </summary>
        public virtual void Release()
        {
            // Only the flag is set here; subclasses clear their references and then call this.
            mReleased = true;
        }

        /// <summary>
        /// The parent model in the hierarchy of Pioneer models. Null, when models has no parent (is a CrApplication).
        /// </summary>
        public ICrModel Parent
        {
            get { return mParent; }
        }

        /// <summary>
        /// Gets the application specific model object, that references all pioneer objects of a client application instance.
        /// It triggers all kind of events about the changes of objects of all type (column, row, query).
        /// </summary>
        /// <returns>The application specific model object</returns>
        public virtual CrModelApplication ModelApplication
        {
            get { return mApplication; }
        }

        /// <summary>
        /// Gets the BICS application of the model application.
        /// </summary>
        public virtual IApplicationBase BicsApplication
        {
            // Fails when the model application is null, which the constructor never leaves it.
            get { return mApplication.BicsApplication; }
        }

        /// <summary>
        /// The factory info is cached and rebuilt lazily after a key change clears it.
        /// </summary>
        public CoModelFactoryInfo GetModelFactoryInfo()
        {
            if(null == mModelFactoryInfo)
            {
                // Holds the key and assembly-qualified type name, enough to recreate this model by
                // reflection.
                mModelFactoryInfo = new CoModelFactoryInfo(Key.StringValue,GetType().AssemblyQualifiedName);
            }
            return mModelFactoryInfo;
        }

        public virtual void FindDirectlyDependingModels(List<ICrModel> cDepending)
        {
        }

        /// <summary>
        /// Make all pending calculations related to this object
        /// </summary>
        public virtual void DoPendingCalculations()
        {
        }

        /// <summary>
        /// Returns the display text of the model
        /// </summary>
        /// <returns>The display text</returns>
        public virtual string GetDisplayText()
        {
            return Key.StringValue;
        }

        public virtual string GetObjectType()
        {
            return "";
        }

        /// <summary>
        /// Fires event to notify teh listeners -  i.E. DataProvider et al
        /// </summary>
        /// <param name="eventArgs"></param>
        public virtual void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            ModelChangedEvent?.Invoke(eventArgs);
        }

        /// <summary>
        /// EventHandler for PropertyChanged Events of the properties of this model
        /// </summary>
        /// <param name="eventArgs">The EventArgs will be passed by the PropertyChangedEvent</param>
        protected virtual void EhPropertyChangedEvent(CoEventArgs eventArgs)
        {
            // Only property events are forwarded; other event args are ignored here.
            if (eventArgs is CoPropertyBase.EventArgs)
            {
                if (((CoPropertyBase.EventArgs)eventArgs).Property.Name.Equals(PROPERTY_KEY))
                {
                    // update key
                    mKey.StringValue = (string)((CoPropertyBase.EventArgs)eventArgs).Property.Value;
                    // Drops the cached factory info, which was built from the old key.
                    mModelFactoryInfo = null;
                }

                OnModelChangedEvent(eventArgs);
            }
        }

        /// <summary>
        /// Replaces the list content with its entries plus every model reachable through
        /// FindDirectlyDependingModels, each once; order is not kept.
        /// </summary>
        public static void CollectAllDependentModels(List<ICrModel> cDependentList)
        {
            // The dictionary acts as a visited set, so cycles and duplicates do not cause endless
            // loops.
            var loHashTable = new Dictionary<ICrModel, ICrModel>();
            var loWorkList = new List<ICrModel>();

            foreach (var loRefModel in cDependentList)
            {
                if (!loHashTable.ContainsKey(loRefModel))
                {
                    loHashTable.Add(loRefModel, loRefModel);
                    loWorkList.Add(loRefModel);
                }
            }

            cDependentList.Clear();

            // Breadth-first: each round asks only the newly found models for their dependents.
            // Example: A depends on B, B on A; round one finds B, round two finds A again and
            // stops.
            while (loWorkList.Count > 0)
            {
                var loDependingList = new List<ICrModel>();
                foreach (var refModel in loWorkList)
                {
                    refModel.FindDirectlyDependingModels(loDependingList);
                }

                loWorkList.Clear();

                foreach (var refModel in loDependingList)
                {
                    if (!loHashTable.ContainsKey(refModel))
                    {
                        loHashTable.Add(refModel, refModel);
                        loWorkList.Add(refModel);
                    }
                }
            }

            // An empty input list yields an empty result.
            var loEnumerator = loHashTable.GetEnumerator();
            while (loEnumerator.MoveNext())
            {
                cDependentList.Add(loEnumerator.Current.Key);
            }
        }
    }
}
