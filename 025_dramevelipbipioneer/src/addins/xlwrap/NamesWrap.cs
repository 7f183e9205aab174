using System;
using System.Collections;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// Class implements explicit interface <see cref="INames"/> which is used by the framework
    /// It will call any member at any time in the current xl version using wrapped methods.
    /// </summary>
    public class NamesWrap : INames
    {
        private Microsoft.Office.Interop.Excel.Names mXlNames;

        public NamesWrap(Microsoft.Office.Interop.Excel.Names iXlNames)
        {
            mXlNames = iXlNames;
        }

        /// <summary>
        /// Implements INames interface method. Calls original <code>GetEnumerator method</code> wrapped into access mechanism
        /// </summary>
        /// 
        public IEnumerator GetEnumerator()
        {
            return GetOfficeAccessor().AccessXlReturn<IEnumerator>(
                delegate()
                    {
                        return new EnumeratorWrap(mXlNames.GetEnumerator());
                    });
        }
        /// <summary>
        /// Implements INames interface method. Calls original <code>Item method</code> with additional wrap access.
        /// </summary>
        public IName GetItem(string name, bool nullIfException = true)
        {
            // With nullIfException true, an unknown name yields null instead of an error; with
            // false, the host's exception is rethrown and reaches the accessor.
            return GetOfficeAccessor().AccessXlReturn<IName>(
                delegate()
                    {
                        IName wName = null;
                        try
                        {
                            // Passing the name as the first Item argument looks it up by its
                            // non-localized name.
                            wName = new NameWrap(mXlNames.Item(name, Type.Missing, Type.Missing));
                        }
                        catch (Exception)
                        {
                            // Every exception is caught here, not only "not found", so a genuine
                            // host failure is also turned into null when nullIfException is true.
                            if (!nullIfException)
                            {
                                throw;
                            }
                        }
                        return wName;
                    });
        }

        IName INames.GetItem(string iName) => GetItem(iName);

        /// <summary>
        /// Implements INames interface method. Calls original <code>Item method</code> with additional wrap access.
        /// </summary>
        public IName GetItemByLocalName(string iName)
        {
            return GetOfficeAccessor().AccessXlReturn<IName>(
                delegate()
                    {
                        // The second Item argument selects by local (UI-language) name, unlike
                        // GetItem(string), which uses the first argument. No null fallback here: a
                        // missing name surfaces as an exception.
                        return new NameWrap(mXlNames.Item(Type.Missing, iName, Type.Missing));
                    });
        }


        /// <summary>
        /// Implements INames interface method. Calls original <code>Item method</code> with additional wrap access.
        /// </summary>
        public IName GetItem(int iIndex)
        {
            return GetOfficeAccessor().AccessXlReturn<IName>(
                delegate()
                    {
                        // The index is passed straight to the host collection without conversion,
                        // so it follows the host's numbering, which is 1-based.
                        return new NameWrap(mXlNames.Item(iIndex, Type.Missing, Type.Missing));
                    });
        }

        /// <summary>
        /// Implements INames interface method. Calls the original <code>Count</code> method with an additional access method
        /// to protect outoins oc COMRuntime exceptions.
        /// </summary>
        public int Count
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn<int>(
                    delegate()
                        {
                            return mXlNames.Count;
                        });
            }
        }

        /// <summary>
        /// Implements INames interface method. Calls the original <code>Add method</code> with an additional access method
        /// to protect outoins oc COMRuntime exceptions.
        /// </summary>
        public IName Add(string iName, IRange iRefersTo)
        {
            return GetOfficeAccessor().AccessXlReturn<IName>(
                delegate()
                    {
                        // The sheet name is quoted and embedded single quotes doubled, so names
                        // with spaces or apostrophes still form a valid reference, e.g. sheet
                        // O'Neil gives ='O''Neil'!$A$1.
                        String iLocalReferral = "='" + iRefersTo.Worksheet.Name.Replace("'", "''") + "'!"
                                                + iRefersTo.Address;

                        // The remaining optional Add parameters are left at their host defaults
                        // via Type.Missing.
                        return new NameWrap(mXlNames.Add(iName, iLocalReferral, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing));
                    });
        }

        /// <summary>
        /// Helper method to return the office accessor
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
        /// <summary>
        /// Extension of Enumerator wrapper class. This class must be implementes additionally. 
        /// The to protect the original Xl-Objects against ComReflectin exceptions.
        /// This class implments the Current property wrapped with access.
        /// </summary>
        public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
        {
   
            public EnumeratorWrap(IEnumerator iXlEnumerator) : base(iXlEnumerator)
            {
                
            }


            public override Object Current
            {
                get
                {
                    // A new NameWrap is created on every read of Current; compare wrappers with
                    // Equals, not by reference.
                    return GetOfficeAccessor().AccessXlReturn<IName>(
                        delegate()
                            {
                                return new NameWrap((Microsoft.Office.Interop.Excel.Name) mXlEnumerator.Current);
                            });
                }
            }
        }

    }
}
