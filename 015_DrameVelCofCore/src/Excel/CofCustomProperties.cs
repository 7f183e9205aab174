/*
 * Wraps a worksheet's Excel CustomProperties collection behind ICofCustomProperties. Each lookup
 * or addition hands out a new CofCustomProperty wrapper. Disposing or finalizing only drops the
 * held reference, so afterwards every member that touches the collection throws
 * NullReferenceException.
 */
using System.Collections;
using System.Linq;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Not part of the Excel addin API. Subject to change.
    /// </summary>
    public class CofCustomProperties : ICofCustomProperties
    {
        private Microsoft.Office.Interop.Excel.CustomProperties _customProperties;

        public CofCustomProperties(Microsoft.Office.Interop.Excel.CustomProperties customProperties)
        {
            _customProperties = customProperties;
        }

        #region IDisposable

        ~CofCustomProperties()
        {
            ReleaseUnmanagedResources();
        }

        #endregion IDisposable

        public IEnumerator GetEnumerator()
        {
            return _customProperties.GetEnumerator();
        }

        /// <summary>
        /// Equality and the hash code come from the wrapped collection, so two wrappers are equal
        /// when their wrapped objects are Equal.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is CofCustomProperties item)
            {
                return _customProperties.Equals(item._customProperties);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _customProperties.GetHashCode();
        }

        public int Count => _customProperties.Count;

        /// <summary>
        /// Scans the collection linearly, comparing names case-sensitively and ordinally. The first
        /// match wins, and no match returns null.
        /// </summary>
        public ICofCustomProperty GetItem(string name)
        {
            Microsoft.Office.Interop.Excel.CustomProperty office = null;

            foreach (Microsoft.Office.Interop.Excel.CustomProperty Office in _customProperties)
            {
                if (Office.Name.Equals(name))
                {
                    office = Office;
                    break;
                }
            }
            if (office != null)
            {
                return new CofCustomProperty(office);
            }
            return null;
        }

        /// <summary>
        /// Counts from 1, as the host does; an index out of range gives null, like an unknown name.
        /// </summary>
        public ICofCustomProperty GetItem(int index)
        {
            var office = _customProperties.Cast<Microsoft.Office.Interop.Excel.CustomProperty>().ElementAtOrDefault(index - 1);
            return office != null ? new CofCustomProperty(office) : null;
        }

        /// <summary>
        /// The value is passed to the host unchanged, and every call returns a new wrapper around
        /// the added property.
        /// </summary>
        public ICofCustomProperty Add(string name, object value)
        {
            return new CofCustomProperty(_customProperties.Add(name, value));
        }

        #region IDisposable

        public void Dispose()
        {
            ReleaseUnmanagedResources();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// No COM release call happens here; the wrapper only forgets the collection, and a second
        /// call does nothing.
        /// </summary>
        private void ReleaseUnmanagedResources()
        {
            if (_customProperties != null)
            {
                _customProperties = null;
            }
        }

        #endregion IDisposable
    }
}
