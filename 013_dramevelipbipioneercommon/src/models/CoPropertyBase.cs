/*
 * Base for named property objects that have an owner and report changes. Value and ValueText raise
 * PropertyChangedEvent only on a real change, passing the old value in the event args. Subclasses
 * keep their own typed field next to the base value, override Value to route through it, and
 * supply Clone and ResetConcreteValue. Value, owner and event subscribers are not serialized, so
 * OnDeserialized is the hook for restoring what a subclass needs.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoPropertyBase

    [Serializable]
    public abstract class CoPropertyBase : ICloneable
    {
        [Serializable]
        public enum EventType
        {
            PropertyValueChanged, PropertyValueTextChanged
        }

        #region Fields

        [NonSerialized] private object mValue;

        private string mName;
        private string mText;
        private string mValueText;
        
        [NonSerialized] private ICoModel mOwner;

        #endregion
        #region Events

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are not serialized with the property.
        /// </summary>
        [field: NonSerialized]
        public event CommonEventHandler PropertyChangedEvent;

        #endregion
        #region Properties

        public virtual string Name
        {
            get { return mName; }
            set { mName = value; }
        }
        public virtual string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        public virtual object Value
        {
            get { return mValue; }
            set
            {
                // A change is null to non-null, or a non-null value that does not Equal the new
                // one: 5 then 5 raises nothing, while 5 then 6 raises once with OldValue 5.
                if (mValue == null && value != null || (mValue != null && !mValue.Equals(value)))
                {
                    var oldValue = mValue;
                    this.mValue = value;
                    // The field is updated before the event fires, so handlers read the new value
                    // through Property and the previous one from OldValue.
                    this.OnPropertyChanged(new CoPropertyBase.EventArgs(EventType.PropertyValueChanged, this, oldValue));
                }
            }
        }
        public virtual string ValueText
        {
            get { return mValueText; }
            set
            {
                // Uses the same change test as Value, with string equality, so setting identical
                // text raises nothing.
                if (mValueText == null && value != null || (mValueText != null && !mValueText.Equals(value)))
                {
                    var oldValue = mValueText;
                    this.mValueText = value;
                    this.OnPropertyChanged(new CoPropertyBase.EventArgs(EventType.PropertyValueTextChanged, this, oldValue));
                }
            }
        }

        public ICoModel Owner
        {
            get { return mOwner; }
            set { mOwner = value; }
        }



        #endregion

        #region Methods
        /// <summary>
        /// This method copies all fields from <paramref name="iFriend"/>
        /// to itself.
        /// </summary>
        /// <param name="iFriend">Object to copy from</param>
        public void CreateFrom(CoPropertyBase iFriend)
        {
            // Copies through the virtual setters, so a subclass override receives the value and a
            // change event may fire on this instance; the owner reference is assigned as is.
            this.Name = iFriend.Name;
            this.Text = iFriend.Text;
            this.Value = iFriend.Value;
            this.ValueText = iFriend.ValueText;
            this.Owner = iFriend.Owner;
        }
        /// <summary>
        /// This method can be overwritten to reinitialize some of 
        /// the non-serialized fields of the object.
        /// </summary>
        public virtual void OnDeserialized()
        {
        }
        public virtual void ResetValue()
        {
            // Clears the base value directly rather than through the setter, so no change event is
            // raised; ResetConcreteValue then clears the subclass's typed field.
            mValue = null;
            ResetConcreteValue();
        }
        protected void OnPropertyChanged(EventArgs iEventArgs)
        {
            // With no subscriber nothing happens; otherwise each handler gets only the event args.
            if (null != PropertyChangedEvent)
            {
                PropertyChangedEvent(iEventArgs);
            }
        }

        #endregion

        #region EventArgs

        public class EventArgs : CoEventArgs
        {
            #region Fields

            private EventType mType;
            private CoPropertyBase mProperty;
            private object mOldValue;

            #endregion

            #region Properties

            public EventType Type
            {
                get { return mType; }
                set { mType = value; }
            }
            public CoPropertyBase Property
            {
                get { return mProperty; }
                set { mProperty = value; }
            }

            public object OldValue
            {
                get { return mOldValue; }
                set { mOldValue = value; }
            }

            #endregion

            #region Constructors and Destructors

            public EventArgs(EventType iType, CoPropertyBase iProperty, object iOldValue)
            {
                mType = iType;
                mProperty = iProperty;
                mOldValue = iOldValue;
            }

            #endregion
        }
        #endregion

        #region CoPropertyBase Members

        public abstract object Clone();
        protected abstract void ResetConcreteValue();

        #endregion
    }
    #endregion

}
