/*
 * Wraps an Excel interop Styles collection as IStyles, returning StyleWrap objects for lookups by
 * name or index and for newly added styles. Both lookups turn any interop exception into a null
 * result. Add relies on the name lookup to return an existing style instead of adding a duplicate.
 * The namespace-level EnumeratorWrap converts each enumerated item to a StyleWrap, and all interop
 * work runs in delegates passed to the session's office accessor.
 */
using System;
using System.Collections;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class StylesWrap : IStyles
    {
        public StylesWrap(Microsoft.Office.Interop.Excel.Styles styles)
        {
            _xlStyles = styles;
        }
        public IStyle GetItem(string styleName)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                try
                {
                    return new StyleWrap(_xlStyles[styleName]);
                }
                catch (Exception)
                {
                    return null;
                }
            });
        }
        public IStyle GetItem(int styleIndex)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                try
                {
                    // Any failure of the index lookup, such as an index outside the collection,
                    // gives null.
                    return new StyleWrap(_xlStyles[styleIndex]);
                }
                catch (Exception)
                {
                    return null;
                }
            });
        }

        public IStyle Add(string styleName, object basedOnRange)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                // A name already present returns the existing wrapper and basedOnRange is ignored;
                // only a null lookup result leads to Styles.Add.
                IStyle lStyle = GetItem(styleName);
                if (lStyle == null)
                {
                    return new StyleWrap(_xlStyles.Add(styleName, basedOnRange));
                }
                return lStyle;
            });
        }

        public IEnumerator GetEnumerator()
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                return new EnumeratorWrap(_xlStyles.GetEnumerator());
            });
        }
        public override bool Equals(object stylesWrap)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                var lStylesWrap = stylesWrap as StylesWrap;

                // Anything that is not a StylesWrap, including null, compares unequal; otherwise
                // equality and the hash both come from the wrapped Styles object.
                return lStylesWrap != null &&
                    _xlStyles.Equals(lStylesWrap._xlStyles);
            });
        }

        public override int GetHashCode()
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                return _xlStyles.GetHashCode();
            });
        }

        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        private readonly Microsoft.Office.Interop.Excel.Styles _xlStyles;
    }

    /// <summary>
    /// Declared at namespace level, so inside this namespace it hides the imported officewrap base
    /// of the same name and is what StylesWrap.GetEnumerator constructs.
    /// </summary>
    public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
    {
        public EnumeratorWrap(IEnumerator xlEnumerator)
            : base(xlEnumerator)
        {
        }

        public override Object Current
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return new StyleWrap((Microsoft.Office.Interop.Excel.Style)mXlEnumerator.Current);
                });
            }
        }
    }
}
