using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Excel.Protection;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// The base interface for items.
    /// </summary>
    public interface IEaItem : ICrModelItem
    {
        /// <summary>
        /// Application-level model the item belongs to; implementations are expected to return the
        /// instance the item was created for.
        /// </summary>
        EaModelWbApplication ModelWbApplication { get; }

        /// <summary>
        /// The range the item currently occupies on the sheet, in contrast to the requested and
        /// required ranges below.
        /// </summary>
        EaRange EaRange { get; set; }

        /// <summary>
        /// The range the item asks for before conflicts with other items or foreign content are
        /// resolved.
        /// </summary>
        EaRange EaRangeRequested { get; set; }

        /// <summary>
        /// The minimum range the item needs to show its content; the granted range may end up
        /// smaller when another item cuts it.
        /// </summary>
        EaRange EaRangeRequired { get; set; }

        /// <summary>
        /// Marks the item so that the next redisplay pass picks it up; false clears the mark.
        /// </summary>
        void SetUpdateNecessary(bool iValue);

        /// <summary>
        /// Checks if the item want to redisplay or not.
        /// </summary>
        /// <returns></returns>
        bool DoIWantToRedisplay();

        /// <summary>
        /// Gets the list of data providers from the mass data handler and collects ResultSet:Get calls into a mass call. Finishes with Wait().
        /// </summary>
        /// <param name="cListDpsForResultSetGet">List of data providers for ResultSet:Get</param>
        void GetObjectsForMassCall(List<ICrDataProvider> cListDpsForResultSetGet);

        /// <summary>
        /// Configure the model item and run result set ops for the redisplay.
        /// </summary>
        void PrepareRedisplay();

        /// <summary>
        /// Clears range of the Excel.
        /// </summary>
        /// <param name="rangeGranted">The range is granted.</param>
        /// <param name="redisplayHelper">The redisplay helper.</param>
        /// <param name="cuttingEnum">The cutting enum.</param>
        void ClearRanges(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum);

        /// <summary>
        /// Change the range granted of an EA item.
        /// Call ClearRanges before(IEaRedisplayHelper::ClearDisplacedRange)
        /// Call EaItemCol::add after and set RangeChamberChanged to true (IEaRedisplayHelper::OnRangeChange).
        /// </summary>
        /// <param name="iRangeGranted">The range granted for your item.</param>
        /// <param name="iRedisplayHelper">The redisplay helper.</param>
        /// <param name="iCuttingEnum">The cutting enum.</param>
        void SetRangeGranted(EaRange iRangeGranted, IEaRedisplayHelper iRedisplayHelper, EaItemCuttingEnum iCuttingEnum);

        /// <summary>
        /// Redisplays the ModelItem.
        /// Used by the Redisplay Helper.
        /// </summary>
        /// <param name="redisplayHelper"></param>
        void Redisplay(IEaRedisplayHelper redisplayHelper);

        /// <summary>
        /// Redisplays item size.
        /// </summary>
        void RedisplaySize();

        /// <summary>
        /// Gets the ranges of the rows/columns to be auto fitted.
        /// </summary>
        /// <returns>The ranges to be auto fitted.</returns>
        EaMultiRange GetAutoFitMultiRange();

        /// <summary>
        /// Does all wrappings of the item texts. But does not move rows and columns around.
        /// For columns it means the column width. For rows it means the row height.
        /// </summary>
        void WrapTexts();

        /// <summary>
        /// Ensures the required structures after a redisplay, e.g. referenced range.
        /// </summary>
        void FinalizeRedisplay();

        /// <summary>
        /// Handles an Excel sheet change.
        /// </summary>
        /// <param name="iXlRange">The Excel range that has been changed.</param>
        /// <param name="target">The change as <see cref="EaMultiRange"/>.</param>
        /// <param name="lockUnlockInfo">Information about any new locked cells.
        /// The state of this attribute is only valid if true is returned and preventSpringerAndUnitConversion is true.</param>
        /// <returns>True if the change has been handled finally. False if no other item shall
        /// and cannot handle the area.</returns>
        /// <remarks>XlRange in item coordinates will help.</remarks>
        bool HandleSheetChange(IRange iXlRange, EaMultiRange target, ILockUnlockInfo lockUnlockInfo);

        /// <summary>
        /// Determines whether the specified range is synchronized.
        /// </summary>
        /// <param name="cChanged">if set to <c>true</c> [c changed].</param>
        /// <param name="xlTarget">The xl target.</param>
        /// <param name="target">The target.</param>
        /// <returns><c>true</c> if the specified c changed is synchronized; otherwise, <c>false</c>.</returns>
        bool SyncRange(ref bool cChanged, IRange xlTarget, EaMultiRange target);
    }
}
