/*
 * Binds one provider design-time data cell to the structures of its owning query. The constructor
 * walks the query's structures in list order and stores, for each, the consumer member that
 * matches the provider cell's member; it then picks the cell's key figure. Name, text and
 * alternative name are built from those stored members. Formatting, aggregation and calculation
 * properties are read straight from the provider cell. Because the array keeps the query's
 * structure order, the index lookup and the structure lookup reach the same member.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	public class DtDataCell : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtDataCell, dramevel.ip.bi.@base.application.@base.IObject
	{
		private DtQuery query;

		private dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtDataCell providerCell;

		private IDtStructureMemberInternal[] structureMembers;

		private dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtKeyFigure keyFigure;

		/// <summary>
		/// Picks the key figure in priority order, reading members filled in by the constructor.
		/// With exactly two structures, the second member's key figure wins. Otherwise the first
		/// member's is used, but only if nothing is set yet. Only when neither gives one is the
		/// provider cell's key figure wrapped in a new DtKeyFigure. If that is null too, keyFigure
		/// stays null.
		/// </summary>
		private void initializeKeyFigure()
		{
			if (structureMembers.Length == 2 && structureMembers[1] != null && structureMembers[1].hasKeyFigure())
			{
				keyFigure = structureMembers[1].getKeyFigure();
			}
			// The keyFigure == null test stops the first member from overriding a key figure
			// already taken from the second.
			if (structureMembers.Length >= 1 && keyFigure == null && structureMembers[0] != null && structureMembers[0].hasKeyFigure())
			{
				keyFigure = structureMembers[0].getKeyFigure();
			}
			if (keyFigure == null)
			{
				dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtKeyFigure providerKeyFigure = providerCell.getKeyFigure();
				if (providerKeyFigure != null)
				{
					keyFigure = new DtKeyFigure(providerKeyFigure);
				}
			}
		}

		/// <summary>
		/// An out-of-range index returns null instead of throwing, e.g. index 2 on a two-structure
		/// cell.
		/// </summary>
		public virtual IDtStructureMemberInternal getStructureMember(int index)
		{
			if (index < 0 || index >= structureMembers.Length)
			{
				return null;
			}
			return structureMembers[index];
		}

		public virtual IDtStructureMemberInternal getStructureMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructure structure)
		{
			// The structure's position in the query list is its slot in structureMembers, because
			// the constructor filled the array in that order; a structure not in the query gives
			// -1 and null.
			int index = query.getStructures().indexOf((object)structure);
			if (index >= 0)
			{
				return getStructureMember(index);
			}
			return null;
		}

		internal DtDataCell(DtQuery ownerQuery, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtDataCell cell)
		{
			query = ownerQuery;
			providerCell = cell;
			// The array length is fixed here to the number of structures the query has at
			// construction time.
			structureMembers = new IDtStructureMemberInternal[ownerQuery.getStructures().size()];
			for (int i = 0; i < structureMembers.Length; i++)
			{
				// The cast throws InvalidCastException if the query list holds a structure that is
				// not a DtStructure.
				DtStructure structure = (DtStructure)ownerQuery.getStructures().@get(i);
				dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructureMember providerMember = cell.getStructureMember(structure.getProviderStructure());
				structureMembers[i] = structure.getMember(providerMember);
			}
			// Must run after the loop, since it reads the members just stored.
			initializeKeyFigure();
		}

		/// <summary>
		/// With no structures the name is fixed, with one it is that member's name, and
		/// with two both member names are serialized together. More than two structures give null.
		/// </summary>
		public virtual string getName()
		{
			if (structureMembers.Length == 0)
			{
				return "KEYFIGURE";
			}
			if (structureMembers.Length == 1)
			{
				return structureMembers[0].getName();
			}
			if (structureMembers.Length == 2)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(structureMembers[0].getName(), structureMembers[1].getName());
			}
			return null;
		}

		public virtual string getText()
		{
			if (structureMembers.Length == 0)
			{
				return "";
			}
			if (structureMembers.Length == 1)
			{
				return structureMembers[0].getText();
			}
			// Two or more structures join the first and second texts with " / ", e.g. "Sales" and
			// "Actual" give "Sales / Actual"; further members are ignored. String.valueOf turns a
			// null first text into "null".
			return new java.lang.StringBuilder(java.lang.String.valueOf((object)structureMembers[0].getText())).append(" / ").append(structureMembers[1].getText()).ToString();
		}

		/// <summary>
		/// Only single-structure cells can have an alternative name; getAlternativeName below
		/// follows the same rule.
		/// </summary>
		public virtual bool hasAlternativeName()
		{
			return structureMembers.Length == 1 && structureMembers[0].hasAlternativeName();
		}

		public virtual string getAlternativeName()
		{
			if (structureMembers.Length == 1)
			{
				return structureMembers[0].getAlternativeName();
			}
			return null;
		}

		public virtual int getDefaultDecimalPlaces()
		{
			return providerCell.getDefaultDecimalPlaces();
		}

		public virtual int getDefaultScalingFactor()
		{
			return providerCell.getDefaultScalingFactor();
		}

		public virtual bool hasSignReversal()
		{
			return providerCell.hasSignReversal();
		}

		/// <summary>
		/// True exactly when initializeKeyFigure found a key figure at construction.
		/// </summary>
		public virtual bool hasKeyFigure()
		{
			if (keyFigure != null)
			{
				return true;
			}
			return false;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtKeyFigure getKeyFigure()
		{
			return keyFigure;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode()
		{
			return providerCell.getAggregationMode();
		}

		public virtual bool isEmphasized()
		{
			return providerCell.isEmphasized();
		}

		public virtual bool isDataEntryEnabled()
		{
			return providerCell.isDataEntryEnabled();
		}

		public virtual bool isBaseValueCurrencyAware()
		{
			return providerCell.isBaseValueCurrencyAware();
		}

		public virtual bool isBaseValueUnitAware()
		{
			return providerCell.isBaseValueUnitAware();
		}

		public virtual dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType()
		{
			return providerCell.getBaseValueType();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation getDetailCalculation()
		{
			return providerCell.getDetailCalculation();
		}

		public virtual bool isDetailCalculationAppliedToResults()
		{
			return providerCell.applyDetailCalculationToResults();
		}

		public virtual bool isCumulated()
		{
			return providerCell.isCumulated();
		}

		/// <summary>
		/// Explicit interface members forward to the public overloads, which return the internal
		/// member type.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructureMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtDataCell.getStructureMember(int index)
		{
			return getStructureMember(index);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructureMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtDataCell.getStructureMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructure structure)
		{
			return getStructureMember(structure);
		}
	}
}
