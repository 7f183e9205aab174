// Stand-in of the outside control library: styles that hold only the values set on them, so one style can be laid over another.
using System;
using System.Collections.Generic;

namespace Syncfusion.Styles
{
    public enum StyleModifyType
    {
        /// <summary>The values set on the other style replace this style's.</summary>
        Override,
        /// <summary>Only values this style does not hold are taken from the other style.</summary>
        ApplyNew,
        /// <summary>The other style's values replace this style's, and what it does not hold is cleared.</summary>
        Copy,
        /// <summary>The values set on the other style are cleared here.</summary>
        Remove
    }

    /// <summary>A set of named style values; a value not set falls back to the base style, then to the default.</summary>
    public abstract class StyleInfoBase : ICloneable
    {
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        /// <summary>The style whose values are used where this style sets none.</summary>
        public StyleInfoBase BaseStyleInfo { get; set; }

        protected T GetValue<T>(string name, T defaultValue)
        {
            object value;
            if (mValues.TryGetValue(name, out value))
                return (T)value;
            return BaseStyleInfo != null ? BaseStyleInfo.GetValue(name, defaultValue) : defaultValue;
        }

        protected void SetValue(string name, object value)
        {
            mValues[name] = value;
        }

        public bool HasValue(string name)
        {
            return mValues.ContainsKey(name);
        }

        public void ResetValue(string name)
        {
            mValues.Remove(name);
        }

        public bool IsEmpty { get { return mValues.Count == 0; } }

        public void ModifyStyle(StyleInfoBase style, StyleModifyType modifyType)
        {
            if (style == null)
                return;
            if (modifyType == StyleModifyType.Copy)
                mValues.Clear();
            foreach (KeyValuePair<string, object> value in new List<KeyValuePair<string, object>>(style.mValues))
            {
                switch (modifyType)
                {
                    case StyleModifyType.ApplyNew:
                        if (!mValues.ContainsKey(value.Key))
                            mValues[value.Key] = value.Value;
                        break;
                    case StyleModifyType.Remove:
                        mValues.Remove(value.Key);
                        break;
                    default:
                        mValues[value.Key] = value.Value;
                        break;
                }
            }
        }

        public object Clone()
        {
            StyleInfoBase copy = (StyleInfoBase)Activator.CreateInstance(GetType());
            copy.ModifyStyle(this, StyleModifyType.Copy);
            copy.BaseStyleInfo = BaseStyleInfo;
            return copy;
        }
    }
}
