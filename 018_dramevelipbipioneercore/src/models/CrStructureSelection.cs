/*
 * Selects either all members or a single member of a structure characteristic, and supplies static
 * helpers that infer whether data cells hold dates or numbers. The chosen member is mirrored in a
 * CrPropertyBICSBase, and assigning QvStructureMember writes it into that property. When the
 * property's value changes to null, the selection switches to All; when it changes to a member,
 * the selection switches to Member.
 */
using System;

using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.utils;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrStructureSelection : CrSelection
    {
        private CrQvCharacteristicMember mQvStructureMember;
        private CreStructureSelectionType mStructureSelectionType;

        private CrPropertyBICSBase _mQvStructureMember;


        public CrStructureSelection() {
            _mQvStructureMember = new CrPropertyBICSBase();
            _mQvStructureMember.Name = "_QvStructureMember";
            _mQvStructureMember.Owner = this;
            _mQvStructureMember.PropertyChangedEvent += new CommonEventHandler(_QvStructureMember_PropertyChangedEventHandler);
        }

        public CrQvCharacteristic QvStructure {
            // The cast throws if Characteristic was set to an ICrCharacteristic that is not a
            // CrQvCharacteristic.
            get { return (CrQvCharacteristic)Characteristic; }
            set { Characteristic = value; }
        }


        public CrQvCharacteristicMember QvStructureMember {
            get { return mQvStructureMember; }
            set {
                mQvStructureMember = value;
                if(mQvStructureMember != null) {
                    // The handler is detached during the copy so that writing the property does
                    // not re-enter the handler and reassign this member. Assigning null leaves the
                    // property unchanged.
                    _mQvStructureMember.PropertyChangedEvent -= new CommonEventHandler(_QvStructureMember_PropertyChangedEventHandler);
                    _QvStructureMember.Value = mQvStructureMember;
                    _mQvStructureMember.PropertyChangedEvent += new CommonEventHandler(_QvStructureMember_PropertyChangedEventHandler);
                }
            }
        }

        public CreStructureSelectionType StructureSelectionType { get { return mStructureSelectionType; } set { mStructureSelectionType = value; } }
        public CrPropertyBICSBase _QvStructureMember { get { return _mQvStructureMember; } }


        public override string ToString() {
            string lToString = base.ToString();
            // All takes precedence over any stored member. Otherwise the member's text is used,
            // falling back to its name when the text is empty, or to base.ToString when there is
            // no member.
            if(StructureSelectionType == CreStructureSelectionType.All) {
                lToString = "All";
            }
            else if(mQvStructureMember != null && mQvStructureMember.CharacteristicMember != null) {
                lToString = mQvStructureMember.CharacteristicMember.getText();
                if(lToString == "") {
                    lToString = mQvStructureMember.CharacteristicMember.getName();
                }
            }
            return lToString;
        }


        private void _QvStructureMember_PropertyChangedEventHandler(CoEventArgs iEventArgs) {

            // A null value both marks the selection as All and clears the member; values of any
            // other type are ignored.
            if(_mQvStructureMember.Value == null) {
                StructureSelectionType = CreStructureSelectionType.All;
                QvStructureMember = null;
                return;
            }

            if(_mQvStructureMember.Value is CrQvCharacteristicMember) {
                StructureSelectionType = CreStructureSelectionType.Member;
                QvStructureMember = (CrQvCharacteristicMember)_mQvStructureMember.Value;
            }
        }




        /// <summary>
        /// Chooses the source by which arguments are given. With both members, the shared data cell
        /// is resolved through the key figure member's query view. With one member, that member's
        /// first data cell is used. With only a query view, its first data cell is used when it has
        /// a structure and cells, otherwise its single data cell. Example: a key figure member
        /// alone with no data cells gives Unknown.
        /// </summary>
        public static CreValueType GetDataCellValueType(IQvStructureMember iKyfStructureMember, IQvStructureMember iCharStructureMember, IQueryView iQueryView = null) {

            if(iKyfStructureMember == null && iCharStructureMember == null && iQueryView == null) {
                return CreValueType.Unknown;
            }

            if(iKyfStructureMember != null && iCharStructureMember != null) {
                return GetDataCellValueType(iKyfStructureMember.getQueryView().getDataCell(iKyfStructureMember, iCharStructureMember));
            }

            if(iKyfStructureMember != null) {
                return GetDataCellValueType(iKyfStructureMember);
            }

            if(iCharStructureMember != null) {
                return GetDataCellValueType(iCharStructureMember);
            }

            if(iKyfStructureMember == null && iCharStructureMember == null && iQueryView != null && iQueryView.getStructures().size() >= 1 && !iQueryView.getDataCells().isEmpty()) {
                return GetDataCellValueType((IQvDataCell)iQueryView.getDataCells().get(0));
            }

            return GetDataCellValueType(iQueryView.getDataCell());
        }

        private static CreValueType GetDataCellValueType(IQvStructureMember iStructureMember) {

            IUnmodifiableList lDataCells = iStructureMember != null ? iStructureMember.getDataCells() : null;
            if(lDataCells == null || lDataCells.size() < 1) {
                return CreValueType.Unknown;
            }

            return GetDataCellValueType(lDataCells.get(0) as IQvDataCell);
        }

        /// <summary>
        /// Only a calendar-day base type maps to Date; every other type counts as Number.
        /// </summary>
        private static CreValueType GetDataCellValueType(IQvDataCell iDataCell) {

            if(iDataCell == null) {
                return CreValueType.Unknown;
            }

            ValueType lValueType = iDataCell.getBaseValueType();
            if(ValueType.CALENDAR_DAY.Equals(lValueType)) {
                return CreValueType.Date;
            }

            return CreValueType.Number;
        }
    }
}
