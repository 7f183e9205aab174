/*
 * Holds the settings for sorting one characteristic in a result set and turns them into a BICS
 * sort command. Each setting is an owned property object. The constructor names the key,
 * BreakHierarchies and the four BICS-based properties, and makes this instance their owner.
 * CreateBicsCommandCharSorting reads the sorting type and takes its command from the target
 * characteristic's query view; for value sorting, GetDataCell picks the cell by how many
 * structures that view has. After deserialization, AfterDeserialize must be called so that
 * OnDeserialized reaches the BICS-based properties.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using bics = dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.models.sorting;
using dramevel.ip.bi.@base.command;

namespace dramevel.ip.bi.pioneer.core.sorting
{
	[Serializable]
	public class CrResultSortingSettings : ICoModel
	{
		/// <summary>
		/// Only some of these properties get a name and owner in the constructor. Direction,
		/// sorting type, member source and presentation keep their defaults.
		/// </summary>
		private CoPropertyString mKey = new CoPropertyString();
		private CrPropertySortingDirection mSortingDirectionProperty = new CrPropertySortingDirection();
		private CoPropertyBool mBreakHierarchies = new CoPropertyBool();
		private CrPropertySortingType mSortingTypeProperty = new CrPropertySortingType();
		private CrPropertyBICSBase mCharacteristicToBeSortedProperty = new CrPropertyBICSBase();
		private CrPropertySortingTypeMemberSource mSortingTypeMemberSourceProperty = new CrPropertySortingTypeMemberSource();
		private CrPropertyBICSBase mAttributeForSortingProperty = new CrPropertyBICSBase();
		private CrPropertyPresentation mPresentationProperty = new CrPropertyPresentation();
		private CrPropertyBICSBase mStructureMember0Property = new CrPropertyBICSBase();
		private CrPropertyBICSBase mStructureMember1Property = new CrPropertyBICSBase();

		public CrPropertySortingDirection SortingDirection
		{
			get
			{
				return mSortingDirectionProperty;
			}
		}
		public CoPropertyBool BreakHierarchies
		{
			get
			{
				return mBreakHierarchies;
			}
		}
		public CrPropertySortingType SortingType
		{
			get
			{
				return mSortingTypeProperty;
			}
		}

		public CrPropertyBICSBase CharacteristicToBeSorted
		{
			get
			{
				return mCharacteristicToBeSortedProperty;
			}
		}
		public CrPropertySortingTypeMemberSource SortingTypeMemberSource
		{
			get
			{
				return mSortingTypeMemberSourceProperty;
			}
		}
		
		public CrPropertyBICSBase AttributeForSorting
		{
			get
			{
				return mAttributeForSortingProperty;
			}
		}
		public CrPropertyPresentation Presentation
		{
			get
			{
				return mPresentationProperty;
			}
		}

        /// <summary>
        /// The setter stores the given object as it is. The name and owner set by the constructor
        /// belong only to the object the constructor created.
        /// </summary>
        public CrPropertyBICSBase StructureMember0
        {
            get
            {
                return mStructureMember0Property;
            }
            set
            {
                mStructureMember0Property = value;
            }
        }
        public CrPropertyBICSBase StructureMember1
        {
            get
            {
                return mStructureMember1Property;
            }
            set
            {
                mStructureMember1Property = value;
            }
        }

		public const string PROPERTY_CHARACTERISTIC_TO_BE_SORTED = "CharacteristicToBeSorted";
		public const string PROPERTY_ATTRIBUTE_FOR_SORTING = "AttributeForSorting";
        public const string PROPERTY_STRUCTURE_MEMBER0 = "StructureMember0";
        public const string PROPERTY_STRUCTURE_MEMBER1 = "StructureMember1";
		public const string PROPERTY_BREAK_HIERARCHIES = "BreakHierarchies";

		#region LifeCycle

		public CrResultSortingSettings()
		{
			mKey.Name = "Key";
			mKey.Owner = this;

			mCharacteristicToBeSortedProperty.Name = PROPERTY_CHARACTERISTIC_TO_BE_SORTED;
			mCharacteristicToBeSortedProperty.Owner = this;

			mAttributeForSortingProperty.Name = PROPERTY_ATTRIBUTE_FOR_SORTING;
			mAttributeForSortingProperty.Owner = this;

			mStructureMember0Property.Name = PROPERTY_STRUCTURE_MEMBER0;
			mStructureMember0Property.Owner = this;

			mStructureMember1Property.Name = PROPERTY_STRUCTURE_MEMBER1;
			mStructureMember1Property.Owner = this;

            mBreakHierarchies.Name = PROPERTY_BREAK_HIERARCHIES;
            mBreakHierarchies.Owner = this;
		}
		#endregion

		/// <summary>
		/// Only the four CrPropertyBICSBase fields are told about deserialization; the other
		/// properties get no call here.
		/// </summary>
		public void AfterDeserialize()
		{
			mCharacteristicToBeSortedProperty.OnDeserialized();
			mAttributeForSortingProperty.OnDeserialized();
			mStructureMember0Property.OnDeserialized();
			mStructureMember1Property.OnDeserialized();
		}

		/// <summary>
		/// Returns null for DEFAULT, and any sorting type not matched by name falls into the final
		/// branch and sorts by value. CharacteristicToBeSorted must hold a CrQvCharacteristic,
		/// because the direct cast throws InvalidCastException otherwise.
		/// </summary>
		public ICommandParameterList CreateBicsCommandCharSorting()
		{
			ICommandParameterList lParameterList = null;
			// Get the QV for the First Select Characteristic used as sorting target
			IQvCharacteristic lTargetQVC = ((CrQvCharacteristic)mCharacteristicToBeSortedProperty.CrBICSBaseValue).Characteristic;

			// Get the command factory
			IQvSortCommandFactory lCommandFactory =
				(IQvSortCommandFactory)((dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommandFactory)lTargetQVC.getQueryView()
				.getCommandFactory()).sortCommands();

			// Member sorting uses both presentation and direction. Hierarchy sorting passes only
			// the characteristic, and selection sorting passes the direction but no presentation.
			if (mSortingTypeProperty.SortingType == CrSortingType.Constants.MEMBERS)
			{
				lParameterList = lCommandFactory.setResultSortingByMember(
					lTargetQVC,
					mPresentationProperty.Presentation.Presentation,
					mSortingDirectionProperty.SortingDirection.SortingDirection);
			}
			else if (mSortingTypeProperty.SortingType == CrSortingType.Constants.ATTRIBUTE_MEMBERS)
			{
				// The stored attribute only supplies a name. The attribute passed on is the one
				// the target characteristic returns for that name, and it must be an IQvAttribute.
				IAttribute lSelAttr = ((CrQvAttribute)mAttributeForSortingProperty.CrBICSBaseValue).Attribute;

				lParameterList = lCommandFactory.setResultSortingByAttribute(
					lTargetQVC,
					(IQvAttribute)lTargetQVC.getAttribute(lSelAttr.getName()),
					mPresentationProperty.Presentation.Presentation,
					mSortingDirectionProperty.SortingDirection.SortingDirection);
			}
			else if (mSortingTypeProperty.SortingType == CrSortingType.Constants.DEFAULT)
			{
				// Do nothing
			}
			else if(mSortingTypeProperty.SortingType == CrSortingType.Constants.HIERARCHY)
			{
				lParameterList = lCommandFactory.setResultSortingByHierarchy(
					lTargetQVC);
			}

            else if (mSortingTypeProperty.SortingType == CrSortingType.Constants.SELECTION)
            {
                lParameterList = lCommandFactory.setResultSortingBySelection(
                    lTargetQVC,
                    mSortingDirectionProperty.SortingDirection.SortingDirection);
            }
            else
            {
				// Reached for every type not handled above; the cell chosen depends on which
				// structure members are set.
				IQvDataCell lSortingDataCell = GetDataCell();

                lParameterList = lCommandFactory.setResultSortingByValue(
                    lTargetQVC,
                    lSortingDataCell,
                    mSortingDirectionProperty.SortingDirection.SortingDirection);
            }

			return lParameterList;
		}

		/// <summary>
		/// Picks the data cell by the number of structures in the target's query view. None uses
		/// getDataCell with no arguments, one uses StructureMember0, and two or more use
		/// StructureMember0 and StructureMember1, so with three structures the third is not passed.
		/// The members must hold CrQvCharacteristicMember values that wrap IQvStructureMember
		/// objects.
		/// </summary>
		public IQvDataCell GetDataCell()
		{
			// Which value should be used for sorting ?
			IQvCharacteristic lTargetQVC = ((CrQvCharacteristic)mCharacteristicToBeSortedProperty.CrBICSBaseValue).Characteristic;
			IQvDataCell lSortingValues = null;
			IQueryView lStructQv = lTargetQVC.getQueryView();

			if (lStructQv.countStructures() == 0)
			{
				// No structures...
				lSortingValues = lStructQv.getDataCell();
			}
			else if (lStructQv.countStructures() == 1)
			{
				CrQvCharacteristicMember lStructMember0 = (CrQvCharacteristicMember)mStructureMember0Property.CrBICSBaseValue;
				lSortingValues = lStructQv.getDataCell((IQvStructureMember)lStructMember0.CharacteristicMember);
			}
			else
			{
				CrQvCharacteristicMember lStructMember0 = (CrQvCharacteristicMember)mStructureMember0Property.CrBICSBaseValue;
				CrQvCharacteristicMember lStructMember1 = (CrQvCharacteristicMember)mStructureMember1Property.CrBICSBaseValue;

				lSortingValues = lStructQv.getDataCell((IQvStructureMember)lStructMember0.CharacteristicMember,
					(IQvStructureMember)lStructMember1.CharacteristicMember);
			}
			return lSortingValues;
		}

		public CoPropertyString Key
		{
			get
			{
				return mKey;
			}
		}

		/// <summary>
		/// Leaves cResult as the caller passed it.
		/// </summary>
		public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
		{	
		}

		public void Delete()
		{
		}
	}
}
