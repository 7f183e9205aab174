/*
 * Wraps a single Office DocumentProperty, forwarding its name, value, deletion and equality to it.
 * Disposing or finalizing only clears the reference, so any later member call throws
 * NullReferenceException.
 */
using DrameVel.Cof.Interfaces.Excel;
using Microsoft.Office.Core;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Not part of the Excel addin API. Subject to change.
    /// </summary>
    public class CofDocumentProperty : ICofDocumentProperty
    {
        private DocumentProperty _documentProperty;

        public CofDocumentProperty(DocumentProperty documentProperty)
        {
            _documentProperty = documentProperty;
        }

        #region IDisposable

        ~CofDocumentProperty()
        {
            ReleaseUnmanagedResources();
        }

        #endregion IDisposable

        /// <summary>
        /// Lookups create a new wrapper each time, so equality compares the wrapped properties
        /// rather than the wrappers.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is CofDocumentProperty item)
            {
                return _documentProperty.Equals(item._documentProperty);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _documentProperty.GetHashCode();
        }

        /// <summary>
        /// Deletes the property from the document, but this wrapper keeps its reference afterwards.
        /// </summary>
        public void Delete()
        {
            _documentProperty.Delete();
        }

        public string Name => _documentProperty.Name;

        /// <summary>
        /// gets/sets the value of the custom property.
        /// </summary>
        /// <returns>The value of the custom property.</returns>
        public object Value
        {
            get => _documentProperty.Value;
            set => _documentProperty.Value = value;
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
            if (_documentProperty != null)
            {
                _documentProperty = null;
            }
        }

        #endregion IDisposable
    }
}
