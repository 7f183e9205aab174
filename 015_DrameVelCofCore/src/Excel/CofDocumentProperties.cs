/*
 * Wraps an Office DocumentProperties collection behind ICofDocumentProperties, in the same shape
 * as CofCustomProperties. Lookups and additions return new CofDocumentProperty wrappers. Dispose
 * and the finalizer only drop the held reference, after which any member that touches the
 * collection throws NullReferenceException.
 */
using System.Collections;
using DrameVel.Cof.Interfaces.Excel;
using Microsoft.Office.Core;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Not part of the Excel addin API. Subject to change.
    /// </summary>
    public class CofDocumentProperties : ICofDocumentProperties
    {
        private DocumentProperties _documentProperties;

        public CofDocumentProperties(DocumentProperties documentProperties)
        {
            _documentProperties = documentProperties;
        }

        #region IDisposable

        ~CofDocumentProperties()
        {
            ReleaseUnmanagedResources();
        }

        #endregion IDisposable

        public IEnumerator GetEnumerator()
        {
            return _documentProperties.GetEnumerator();
        }

        public override bool Equals(object other)
        {
            if (other is CofDocumentProperties item)
            {
                return _documentProperties.Equals(item._documentProperties);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _documentProperties.GetHashCode();
        }

        public int Count => _documentProperties.Count;

        /// <summary>
        /// Scans linearly with a case-sensitive ordinal name comparison. The first match is
        /// wrapped, and no match returns null.
        /// </summary>
        public ICofDocumentProperty GetItem(string name)
        {
            DocumentProperty office = null;

            foreach (DocumentProperty Office in _documentProperties)
            {
                if (Office.Name.Equals(name))
                {
                    office = Office;
                    break;
                }
            }
            if (office != null)
            {
                return new CofDocumentProperty(office);
            }
            return null;
        }

        /// <summary>
        /// Passes the index straight to the host indexer. There is no range check and no null
        /// result, unlike CofCustomProperties.GetItem(int).
        /// </summary>
        public ICofDocumentProperty GetItem(int index)
        {
            return new CofDocumentProperty(_documentProperties[index]);
        }

        public ICofDocumentProperty Add(string name, string value)
        {
            // Always creates a string-typed property that is not linked to content and has no link
            // source. As a result, values stored through SaveWorkbookProperty are always strings.
            return new CofDocumentProperty(_documentProperties.Add(name, false, MsoDocProperties.msoPropertyTypeString, value, System.Type.Missing));
        }

        #region IDisposable

        public void Dispose()
        {
            ReleaseUnmanagedResources();
            System.GC.SuppressFinalize(this);
        }

        private void ReleaseUnmanagedResources()
        {
            if (_documentProperties != null)
            {
                _documentProperties = null;
            }
        }

        #endregion IDisposable
    }
}
