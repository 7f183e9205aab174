using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// Baseclass for all ribbon events and controls
    /// </summary>
    public abstract class CustomUiElement : ICustomUiElement, IDisposable
    {
        public delegate void InvalidationRequiredEventHandler(CustomUiElement iControl);

        /// <summary>
        /// During a callback request timeout C# will not raise an exception.
        /// However this cause an exception in outlook at the end of the event code.
        /// So we can't prevent the exception with a try-catch block...
        /// To prevent an invalidation while an callback is running (and timing-out), we check the consistency with this flag.
        /// </summary>
        protected bool mIsCallbackRunning = false;

        public abstract string GetXML();

        public event InvalidationRequiredEventHandler InvalidationRequired;
        protected void FireInvalidationRequiredEvent()
        {
            // While any callback on this element is running, changes made by the handler are not
            // propagated; the host reads the state when the callback returns.
            if (mIsCallbackRunning)
            {
                //since currently the ribbon is in callback state, we should not trigger events.. just skip this invalidation processing, since at the end of the callback, everything will be loaded anyway.
                return;
            }

            // Only elements someone subscribed to propagate; the parent is notified first, and
            // only when this element itself has a subscriber.
            if (InvalidationRequired != null)
            {
                // Invalidating the parent first lets containers whose enablement or visibility
                // depends on children refresh too.
                Parent?.FireInvalidationRequiredEvent();
                InvalidationRequired(this);
            }            
        }

        /// <summary>
        /// Sets the initial values for the element.
        /// </summary>
        protected CustomUiElement(RibbonId iId)
        {
            if (iId == null)
            {
                throw new ArgumentNullException("iId");
            }
            
            // Every element has a RibbonId; Id and the markup attributes all read from it.
            mId = iId;
        }
        
        /// <summary>
        /// Ribbon Id of the element - used to identify the element in ribbon.
        /// </summary>
        public virtual string Id
        {
            get { return mId.Id; }   
        }

        private CustomUiElement _parent;

        public virtual CustomUiElement Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public String Owner { get; internal set; }

        protected RibbonId mId;
 
        /// <summary>
        /// Determines the initial xml attributes for the element.
        /// </summary>
        public virtual Dictionary<string, string> GetProperties()
        {
            // Case-insensitive keys, so adding "getLabel" and "GetLabel" to the same element
            // throws instead of producing a duplicate attribute.
            Dictionary<string, string> lProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // An element with an empty id gets no id attribute at all.
            if (!string.IsNullOrEmpty(mId.Id))
            {
                if (mId.Type == RibbonId.IdTypeEnum.IdQ)
                {
                    lProperties.Add(CreateIdKey(), "x:" + mId.Id);
                }
                else
                {
                    lProperties.Add(CreateIdKey(), mId.Id);
                }
            }

            return lProperties;
        }

        protected string CreateIdKey()
        {
            string lKey = null;

            // An id type outside these three leaves the key null, which makes the Add in
            // GetProperties throw ArgumentNullException.
            switch (mId.Type)
            {
                case RibbonId.IdTypeEnum.Addin:
                    lKey = "id";
                    break;

                case RibbonId.IdTypeEnum.IdQ:
                    lKey = "idQ";
                    break;

                case RibbonId.IdTypeEnum.Mso:
                    lKey = "idMso";
                    break;
            }

            return lKey;
        }

        protected void ConcatenateProperties(StringBuilder sb, Dictionary<string, string> iProperties)
        {
            foreach (KeyValuePair<string, string> pair in iProperties)
            {
                sb.Append(" ");
                sb.Append(pair.Key);
                sb.Append("=\"");
                // Values are written as they are, without escaping quotes or ampersands, so ids
                // and callback names must be plain markup-safe text.
                sb.Append(pair.Value);
                sb.Append("\"");
            }
        }

        public virtual void Dispose() {}

        public ICustomUiElement GetParent()
        {
            return _parent;
        }
    }
}
