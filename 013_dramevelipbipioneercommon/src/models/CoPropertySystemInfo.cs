/*
 * Property holding a system info object; every value write goes through SystemInfo, which stores
 * the object and hands it to the base setter for change events. Equality, hash code and ToString
 * all come from the held object.
 */
using System;

using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoPropertySystemInfo

    [Serializable]
    public class CoPropertySystemInfo: CoPropertyBase, ISystemInfoHolder
    {
        private ISystemInfo _value;
        
        public ISystemInfo SystemInfo
        {
            get { return _value; }
            set
            {
                _value = value;
                base.Value = value;
            }
        }

        public override object Value
        {
            get { return _value; }
            set
            {
                // Anything that is not an ISystemInfo, null included, clears the property instead
                // of being kept.
                var sysInfo = value as ISystemInfo;
                if (sysInfo != null)
                {
                    SystemInfo = sysInfo;
                }
                else
                {
                    SystemInfo = null;
                }
            }
        }

        public override object Clone()
        {
            var clone = new CoPropertySystemInfo();
            clone.CreateFrom(this);
            return clone;
        }
        

        public override string ToString()
        {
            var val = base.ToString();
            if (SystemInfo != null)
            {
                // Shows the held system's id; with none held, object's ToString gives the type
                // name.
                val = SystemInfo.SystemId;
            }
            return val;
        }

        public override bool Equals(object obj)
        {
            var val = false;
            var prop = obj as CoPropertySystemInfo;
            // With no system info this returns false for any obj; otherwise the result comes from
            // the held object's Equals.
            if (prop != null &&  _value != null)
            {
                val = _value.Equals(prop.SystemInfo);
            }
            return val;
        }

        public override int GetHashCode()
        {
            var val = 0;
            // An empty property hashes as 0.
            if (_value != null)
            {
                val = _value.GetHashCode();
            }
            return val;
        }

        protected override void ResetConcreteValue()
        {
            this._value = null;
        }
    }
    #endregion
}
