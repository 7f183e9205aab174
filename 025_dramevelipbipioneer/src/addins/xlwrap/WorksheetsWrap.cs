/*
 * Exposes an Excel workbook's sheet collection through the add-in's IWorksheets interface. Each
 * member runs its interop call inside the session's office accessor, passing a delegate to
 * AccessXlReturn and returning whatever that delegate produces. Raw Excel sheets are wrapped as
 * WorksheetWrap when they are looked up, added or enumerated.
 */
namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
	using System.Collections;
	using System.Runtime.InteropServices;
	using dramevel.ip.bi.pioneer.core.main;
	using dramevel.ip.bi.pioneer.core.office;
	using dramevel.ip.bi.pioneer.excel.xl;

    public class WorksheetsWrap : IWorksheets, IEnumerable
    {
        public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
        {
            public EnumeratorWrap( IEnumerator iXlEnumerator ) : base( iXlEnumerator ) {
            } 
            /// <summary>
            /// Each read of Current builds a fresh WorksheetWrap around the raw item, so two reads
            /// give two wrapper objects.
            /// </summary>
            public override object Current {
                get {
                    return GetOfficeAccessor().AccessXlReturn<IWorksheet>( delegate {
                        return new WorksheetWrap( (Microsoft.Office.Interop.Excel.Worksheet)mXlEnumerator.Current );
                    } );
                }
            }
        }

        private Microsoft.Office.Interop.Excel.Sheets mXlWorksheets;

        public WorksheetsWrap( Microsoft.Office.Interop.Excel.Sheets iWorksheets ) {
            mXlWorksheets = iWorksheets;
        }

        public IWorksheet GetItem(string iName) {
            return GetOfficeAccessor().AccessXlReturn<IWorksheet>( delegate {
				// A failed lookup by name is turned into a null result rather than an exception.
				try {
					return new WorksheetWrap( (Microsoft.Office.Interop.Excel.Worksheet)mXlWorksheets[iName] );
				} catch ( COMException ){
					return null;
				}
            } );
        }
        /// <summary>
        /// Excel sheet indexes start at 1, and this overload has no catch, so a bad index raises an
        /// error to the caller.
        /// </summary>
        public IWorksheet GetItem(int iIndex) {
            return GetOfficeAccessor().AccessXlReturn<IWorksheet>( delegate {
                return new WorksheetWrap( (Microsoft.Office.Interop.Excel.Worksheet)mXlWorksheets[iIndex] );
            } );
        }
        public int Count {
            get {
                return GetOfficeAccessor().AccessXlReturn<int>( delegate {
                    return mXlWorksheets.Count;
                } );
            }
        }
        public IWorksheet Add() {
            return GetOfficeAccessor().AccessXlReturn<IWorksheet>( delegate {
                // All four optional arguments are omitted, so Excel chooses where the new sheet
                // goes.
                return new WorksheetWrap( (Microsoft.Office.Interop.Excel.Worksheet)mXlWorksheets.Add(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing) );
            } );
        }
        public IEnumerator GetEnumerator() {
            return GetOfficeAccessor().AccessXlReturn<IEnumerator>( delegate {
                return new WorksheetsWrap.EnumeratorWrap( mXlWorksheets.GetEnumerator() );
            } );
        }

        /// <summary>
        /// Two wrappers are equal when their underlying Excel collections are equal, whatever
        /// wrapper instances hold them.
        /// </summary>
        public override bool Equals(object iFriend) {
            return GetOfficeAccessor().AccessXlReturn<bool>( delegate {
                if ( iFriend is WorksheetsWrap ) {
                    WorksheetsWrap c = (WorksheetsWrap)iFriend;
                    return mXlWorksheets.Equals( c.mXlWorksheets );
                }
                return false;
            } );
        }
        public override int GetHashCode() {
            return GetOfficeAccessor().AccessXlReturn<int>( delegate {
                return mXlWorksheets.GetHashCode();
            } );
        }

        /// <summary>
        /// The accessor is read from the session singleton on each call instead of being cached
        /// here.
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor() {
            return CrSession.Instance.OfficeAccessor;
        }
    }
}
