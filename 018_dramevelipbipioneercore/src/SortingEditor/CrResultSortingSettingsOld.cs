/*
 * Holds one result-sorting choice for a query-view characteristic and turns it into a sort
 * command. Callers fill the properties, then call CreateBicsCommand. That method asks the
 * characteristic's own query view for its sort command factory and picks the factory method by
 * SortType.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using System;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.command;

namespace dramevel.ip.bi.pioneer.core.SortingEditor
{
    /// <summary>
    /// Serializable, so all six fields below are written along with the object.
    /// </summary>
    [Serializable()]
    public class CrResultSortingSettingsOld
    {
        Direction mSortDirection;
        dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type mSortType;
        IQvCharacteristic mCharacteristicToBeSorted;
        IInfoObject mInfoObject;
        Presentation mPresentation;
        IQvDataCell mDataCell;

        public Direction SortDirection
        {
            get { return mSortDirection; }
            set { mSortDirection = value; }
        }

        public dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type SortType
        {
            get { return mSortType; }
            set { mSortType = value; }
        }

        public IQvCharacteristic CharacteristicToBeSorted
        {
            get { return mCharacteristicToBeSorted; }
            set { mCharacteristicToBeSorted = value; }
        }

        public IInfoObject InfoObject
        {
            get { return mInfoObject; }
            set { mInfoObject = value; }
        }

        public Presentation Presentation
        {
            get { return mPresentation; }
            set { mPresentation = value; }
        }

        public IQvDataCell DataCell
        {
            get { return mDataCell; }
            set { mDataCell = value; }
        }

        /// <summary>
        /// Returns null when SortType is DEFAULT, so callers must handle a null list. Which other
        /// fields are read depends on the type: MEMBERS uses InfoObject, Presentation and the
        /// direction; HIERARCHY uses only the characteristic; SELECTION adds the direction; any
        /// other type uses DataCell and the direction.
        /// </summary>
        public ICommandParameterList CreateBicsCommand()
        {
            ICommandParameterList cmdExecParameterList = null;
            // CharacteristicToBeSorted must be set before any call, even for DEFAULT, because the
            // factory is fetched before SortType is checked.
            IQvSortCommandFactory sortCmdFactory = (IQvSortCommandFactory)mCharacteristicToBeSorted.getQueryView().getCommandFactory().sortCommands();
            if (this.mSortType == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS)
            {
                // When the chosen info object is the characteristic itself, the result is sorted
                // by members. Otherwise InfoObject names one of the characteristic's attributes,
                // which is looked up by name and sorted on.
                if (mInfoObject.Equals(mCharacteristicToBeSorted))
                {
                    cmdExecParameterList = sortCmdFactory.setResultSortingByMember(mCharacteristicToBeSorted, mPresentation, mSortDirection);
                }
                else
                {
                    cmdExecParameterList = sortCmdFactory.setResultSortingByAttribute(mCharacteristicToBeSorted, (IQvAttribute)mCharacteristicToBeSorted.getAttribute(mInfoObject.getName()), mPresentation, mSortDirection);
                }
            }
            else if (this.mSortType != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT)
            {
                if (this.mSortType == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY)
                {
                    // Hierarchy sorting passes no direction or presentation.
                    cmdExecParameterList = sortCmdFactory.setResultSortingByHierarchy(mCharacteristicToBeSorted);
                }
                else if (this.mSortType == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION)
                {
                    cmdExecParameterList = sortCmdFactory.setResultSortingBySelection(mCharacteristicToBeSorted, mSortDirection);
                }
                else
                {
                    // Every sort type not matched above, other than DEFAULT, ends here and sorts
                    // by the values of DataCell.
                    cmdExecParameterList = sortCmdFactory.setResultSortingByValue(mCharacteristicToBeSorted, mDataCell, mSortDirection);
                }
            }
            return cmdExecParameterList;
        }
    }
}
