using System;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// Class implements explicit interface <see cref="IName"/> which is used by the framework
    /// It will call any member at any time in the current xl version using wrapped methods.
    /// </summary>
    public class NameWrap : IName
    {
        private Microsoft.Office.Interop.Excel.Name mXlName;
        public NameWrap(Microsoft.Office.Interop.Excel.Name iXlName)
        {
            mXlName = iXlName;
        }

        /// <summary>
        /// Implements IName interface method. Calls the original <code>RefersToRange method</code> wrapped into access mechanism
        /// </summary>
        /// 
        public IRange Range
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn<IRange>(
                    delegate()
                        {
                            // Range and RefersToRange return the same thing; both wrap
                            // RefersToRange, which the host fails on for names that do not refer
                            // to a cell range.
                            return new RangeWrap(mXlName.RefersToRange);
                        });
            }
        }

        /// <summary>
        /// Implements IName interface method. Calls the original <code>RefersToRange method</code> wrapped into access mechanism
        /// </summary>
        /// 
        public IRange RefersToRange
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn<IRange>(
                    delegate()
                        {
                            return new RangeWrap(mXlName.RefersToRange);
                        });
            }
        }

        /// <summary>
        /// Implements IName interface method. Calls the original <code>Name method</code> wrapped into access mechanism
        /// </summary>
        /// 
        public string Name
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn<String>(
                    delegate()
                        {
                            return mXlName.Name;
                        });
            }
        }

        /// <summary>
        /// Implements IName interface method. Calls the original <code>NameLocal method</code> wrapped into access mechanism
        /// </summary>
        /// 
        public string NameLocal
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn<String>(
                    delegate()
                        {
                            return mXlName.NameLocal;
                        });
            }
        }

        /// <summary>
        /// Implements IName interface method. Calls the original <code>Delete method</code> wrapped into access mechanism
        /// </summary>
        /// 
        public void Delete()
        {
            GetOfficeAccessor().AccessXlVoid(
                delegate()
                    {
                        mXlName.Delete();
                    });
        }


        /// <summary>
        /// implementes general Equals methodfor this wrapper object.
        /// It implements the equals based on the original objects.
        /// </summary>
        /// <param name="iFriend">a friend object to compare</param>
        /// <returns>true, if both wrap the same original object</returns>
        public override bool Equals(Object iFriend)
        {
            return GetOfficeAccessor().AccessXlReturn<bool>(
                delegate()
                    {
                        if (iFriend is NameWrap)
                        {
                            NameWrap wFriend = (NameWrap)iFriend;
                            // Equality is delegated to the wrapped COM objects, so two wrappers
                            // are equal only when the host objects compare equal; non-NameWrap
                            // arguments, including null, give false.
                            return mXlName.Equals(wFriend.mXlName);
                        }
                        return false;
                    });
        }
        /// <summary>
        /// Calls original Method with Wrapped Access.
        /// </summary>
        /// <returns>the hash code of the original object</returns>
        public override int GetHashCode()
        {
            // Kept consistent with Equals by hashing the same wrapped object.
            return GetOfficeAccessor().AccessXlReturn<int>(
                delegate()
                    {
                        return mXlName.GetHashCode();
                    });
        }

        /// <summary>
        /// Helper method to return the office accessor
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
    }
}
