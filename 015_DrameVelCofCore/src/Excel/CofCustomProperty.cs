/*
 * Wraps a single worksheet Excel CustomProperty, forwarding its name, value, deletion and equality
 * to it. Disposing or finalizing only clears the reference, so any later member call throws
 * NullReferenceException.
 */
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Not part of the Excel addin API. Subject to change.
    /// </summary>
    public class CofCustomProperty : ICofCustomProperty
    {
        private Microsoft.Office.Interop.Excel.CustomProperty _customProperty;

        public CofCustomProperty(Microsoft.Office.Interop.Excel.CustomProperty iCustomProperty)
        {
            _customProperty = iCustomProperty;
        }

        #region IDisposable

        ~CofCustomProperty()
        {
            ReleaseUnmanagedResources();
        }

        #endregion IDisposable

        /// <summary>
        /// CofCustomProperties creates a new wrapper on each lookup, so equality compares the
        /// wrapped properties rather than the wrapper references.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is CofCustomProperty item)
            {
                return _customProperty.Equals(item._customProperty);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _customProperty.GetHashCode();
        }

        /// <summary>
        /// Removes the property from the sheet, but this wrapper still holds the object afterwards.
        /// </summary>
        public void Delete()
        {
            _customProperty.Delete();
        }

        public string Name => _customProperty.Name;

        /// <summary>
        /// gets/sets the value of the custom property.
        /// </summary>
        /// <returns>The value of the custom property.</returns>
        public object Value
        {
            get => _customProperty.Value;
            set => _customProperty.Value = value;
        }

        #region IDisposable

        public void Dispose()
        {
            ReleaseUnmanagedResources();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the reference; no release call is made on the wrapped object.
        /// </summary>
        private void ReleaseUnmanagedResources()
        {
            if (_customProperty != null)
            {
                _customProperty = null;
            }
        }

        #endregion IDisposable
    }
}
