using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// This class defines the context under which a command is executed. 
    /// The command is always executed in context of selected views.
    /// </summary>
    [Serializable]
    public class CoCommandContext : ICloneable
    {
        private bool mIsCut;
        protected List<ICoSelectable> mViews;

        public bool IsCut
        {
            get { return mIsCut; }
            set { mIsCut = value; }
        }

        public List<ICoSelectable> Views
        {
            get { return mViews; }
            set { mViews = value; }
        }

        public ICoSelectable FirstView
        {
            get
            {
                ICoSelectable lViewObject = null;
                if (Views != null && Views.Count > 0)
                {
                    lViewObject = Views[0];
                }
                return lViewObject;
            }
        }

        [Serializable]
        private class CoView : ICoSelectable
        {
            /// <summary>
            /// Not serialized, so clones made through serialization lose the model; Clone copies it
            /// by hand.
            /// </summary>
            [NonSerialized] private ICoModel mModelObject;

            public CoView(ICoModel iModelObject)
            {
                mModelObject = iModelObject;
            }

            private CoView()
            {
            }

            public string Key
            {
                // Always empty, so these views add empty keys to the clipboard text.
                get { return ""; }
                set { }
            }

            public ICoModel ModelObject
            {
                get { return mModelObject; }
                set { mModelObject = value; }
            }

            /// <summary>
            /// Allowed only when the model answers Yes; a null model, or an answer that stays Nil,
            /// means not allowed.
            /// </summary>
            public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
            {
                var lAllowed = false;
                if (mModelObject != null)
                {
                    var lEnabled = CoeCommandAllowed.Nil;
                    mModelObject.CommandAllowed(iCommand, iCommandContext, ref lEnabled);
                    lAllowed = (lEnabled == CoeCommandAllowed.Yes);
                }
                return lAllowed;
            }

            /// <summary>
            /// Shallow copy: the clone shares the same model object.
            /// </summary>
            public ICoSelectable Clone()
            {
                var lView = new CoView();
                lView.ModelObject = mModelObject;
                return lView;
            }
        }

        #region Constructor

        public CoCommandContext()
        {
        }

        /// <summary>
        /// The constructor takes a list of views representing the view objects the command should be
        /// executed on
        /// </summary>
        /// <param name="iViews"></param>
        public CoCommandContext(List<ICoSelectable> iViews)
        {
            Views = iViews;
        }

        #endregion Constructor

        #region Factory methods

        public static CoCommandContext CreateUntraceableCommandContext(ICoModel iModelObject)
        {
            return new CoCommandContext(iModelObject);
        }


        /// <summary>
        /// This method creates a command context for untraceable commands (e.g. inserting states )
        /// with given list of model objects as views.
        /// </summary>
        /// <param name="iModelObjects"></param>
        /// <returns></returns>
        public static CoCommandContext CreateUntraceableCommandContext(List<ICoModel> iModelObjects)
        {
            return new CoCommandContext(iModelObjects);
        }

        /// <summary>
        /// Constructs an untraceable command context with the given list of model objects as views.
        /// </summary>
        /// <param name="iModelObjects"></param>
        private CoCommandContext(List<ICoModel> iModelObjects)
        {
            // A null list yields an empty, non-null Views list.
            Views = new List<ICoSelectable>();
            if (iModelObjects != null)
            {
                foreach (ICoModel iModelObject in iModelObjects)
                {
                    var lView = new CoView(iModelObject);
                    Views.Add(lView);
                }
            }
        }

        /// <summary>
        /// Constructs an untraceable command context with the given model object as view.
        /// </summary>
        /// <param name="iModelObject"></param>
        private CoCommandContext(ICoModel iModelObject)
        {
            Views = new List<ICoSelectable>();
            var lView = new CoView(iModelObject);
            Views.Add(lView);
        }

        #endregion

        #region ICloneable Member

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Serializing clones the scalar fields, then Views is rebuilt with each view's own Clone
        /// so views that cannot be serialized are still copied. A null source list becomes an empty
        /// list. All views must be serializable for the first step to succeed.
        /// </summary>
        public virtual CoCommandContext Clone()
        {
            // fast-and-dirty clone by serializing
            CoCommandContext lClone = null;
            lClone = Deserialize(Serialize(this));

            // now: clone views
            lClone.Views = new List<ICoSelectable>();
            if (mViews != null)
            {
                foreach (ICoSelectable lView in mViews)
                {
                    lClone.Views.Add(lView.Clone());
                }
            }

            return lClone;
        }

        /// <summary>
        /// serialization of the command context
        /// </summary>
        public static MemoryStream Serialize(CoCommandContext iCommandContext)
        {
            var lMemoryStream = new MemoryStream();
            var lFormatter = new BinaryFormatter();
            lFormatter.Serialize(lMemoryStream, iCommandContext);
            lMemoryStream.Position = 0;
            return lMemoryStream;
        }

        /// <summary>
        /// deserialization of the command context
        /// </summary>
        public static CoCommandContext Deserialize(MemoryStream iMemoryStream)
        {
            var lFormatter = new BinaryFormatter();
            var lObj = lFormatter.Deserialize(iMemoryStream);
            return (CoCommandContext) lObj;
        }

        #endregion ICloneable Member
    }
}
