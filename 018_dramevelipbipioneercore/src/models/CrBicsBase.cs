/*
 * Wraps a BICS object as a model for the application. Each instance gets a session-unique key when
 * it is constructed and keeps the wrapped object in a non-serialized field. It re-derives its
 * property values through BicsToProperties whenever the object is assigned or an event arrives.
 * Name and text come from the wrapped object when it is an IObject. Paste, Undo and Redo share one
 * snapshot scheme on the query view that the type registry maps to this model: the current state
 * is captured into one buffer before the other buffer's decompressed XML is applied.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrBicsBase : ICoModel, ICoNameTextSupport, ICoModelPasteable, IEventListener, IBicsObject,
        INameTextPropertiesSupport
    {
        /// <summary>
        /// Marked NonSerialized, so a deserialized instance holds null here, and GetName and
        /// GetText return the type name until BicsObject is set again.
        /// </summary>
        [NonSerialized] private object mBicsObject;
        private CoPropertyString mKey;

        #region Constructor

        public CrBicsBase()
        {
            // The key is drawn from the session's virtual-key counter in the constructor, so each
            // new instance, including derived ones, takes the next key; Owner links the property
            // back to this model.
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            mKey.StringValue =
                CrSession.Instance.GetNextVirtualKey();
            mKey.Owner = this;
        }

        #endregion

        #region ICoModel Members

        public virtual object BicsObject
        {
            get => mBicsObject;
            // Each assignment re-runs BicsToProperties so that derived property values follow the
            // new object; onEvent repeats this for every event it receives.
            set
            {
                mBicsObject = value;
                BicsToProperties();
            }
        }

        public virtual void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext,
            ref CoeCommandAllowed cResult)
        {
        }

        public virtual string RefKey => "VOID!";

        public string Name => GetName();

        public string Text => GetText();

        /// <summary>
        /// Returns the wrapped object's name when it is an IObject; for null or any other object it
        /// returns the runtime type name of this model, such as its full class name.
        /// </summary>
        public virtual string GetName()
        {
            var result = "";
            if (BicsObject is IObject)
            {
                result = ((IObject)BicsObject).getName();
            }
            else
            {
                result = GetType().ToString();
            }

            return result;
        }

        public virtual string GetText()
        {
            var result = "";
            if (BicsObject is IObject)
            {
                result = ((IObject)BicsObject).getText();
            }
            else
            {
                result = GetType().ToString();
            }

            return result;
        }

        public override string ToString()
        {
            return CoDisplayUtils.GetText(this);
        }

        public virtual void Delete()
        {
        }

        #endregion

        #region ICoModelPasteable Members

        /// <summary>
        /// Offers no paste positions by default, so callers that check AllowedPositions find none.
        /// </summary>
        public virtual CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            return new CoPastePositions();
        }

        /// <summary>
        /// Does not change the query view; it only records the view's current state as the undo
        /// buffer and returns true so that a later Undo can restore it. Returns false when the
        /// paste info, its source context or its views are missing, or when no query view is found
        /// for this model.
        /// </summary>
        public virtual bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
        {
            var result = false;
            if ((iPasteInfo != null) && (iPasteInfo.SourceContext != null) && (iPasteInfo.SourceContext.Views != null))
            {
                var iSrcQv = CrTypes.Instance.TryGetCrQueryView(this);
                if (iSrcQv != null && iSrcQv.QueryView != null)
                {
                    iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(iSrcQv.QueryView, true);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Captures the current state into the redo buffer before applying the decompressed undo
        /// buffer; in the reverse order the redo buffer would hold the restored state and Redo
        /// would change nothing.
        /// </summary>
        public virtual bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            var result = false;
            var iExecQv = CrTypes.Instance.TryGetCrQueryView(this);
            if (iExecQv != null && iExecQv.QueryView != null)
            {
                iRedoBuffer = CrUndoQueryViewStateChange.CaptureState(iExecQv.QueryView, true);
                iExecQv.QueryView.setStateByXml(CoCompressorUtil.Decompress(iUndoBuffer));
                result = true;
            }

            return result;
        }

        public virtual bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            var result = false;
            var iExecQv = CrTypes.Instance.TryGetCrQueryView(this);
            if (iExecQv != null && iExecQv.QueryView != null)
            {
                iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(iExecQv.QueryView, true);
                iExecQv.QueryView.setStateByXml(CoCompressorUtil.Decompress(iRedoBuffer));
                result = true;
            }

            return result;
        }

        #endregion

        #region System.Object Overrides

        /// <summary>
        /// Two wrappers are equal when both wrap non-null objects that compare equal; when either
        /// side wraps null, or obj is not a CrBicsBase, reference equality from object.Equals
        /// decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            var result = base.Equals(obj);
            if (obj is CrBicsBase && BicsObject != null)
            {
                var iOther = (CrBicsBase)obj;
                if (iOther.BicsObject != null)
                {
                    result = BicsObject.Equals(iOther.BicsObject);
                }
            }

            return result;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region IEventListener Members

        public virtual void onEvent(IEvent ie)
        {
            BicsToProperties();
        }

        #endregion

        #region IBicsObject Members

        public CoPropertyString Key => mKey;

        public virtual void BicsToProperties()
        {
        }

        protected virtual void EhPropertyChangedEvent(CoEventArgs iEventArgs)
        {
        }

        #endregion
    }
}
