/*
 * Represents a formula member of a query view structure and adds lazy access to the provider's key
 * figure and selection, and to the data cells that belong to this member. hasKeyfigure and
 * hasSelection return true only when the provider member exposes structure member details.
 * getKeyfigure and getSelection wrap the provider objects into consumer objects on first use and
 * keep them in fields. getDataCells filters the query view's cells by their structure member,
 * caches the result and locks it. Custom text is refused, and the explicit interface members
 * forward to inherited implementations.
 */
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
	public class QvStructureFormula : QvFormula, IQvStructureFormulaInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvStructureFormula
	{
		public QvStructureFormula(IQvCharacteristicInternal characteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormula providerFormula, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation memberInputPresentation)
			: base(characteristic, providerFormula, memberInputPresentation)
		{
			// Clears the key figure cache, so the first getKeyfigure call builds the wrapper.
			keyfigure = null;
		}

		public virtual bool hasKeyfigure()
		{
			// The type test guards the cast. A provider member without structure details reports
			// false instead of throwing.
			return this.providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)this.providerMember).hasKeyfigure();
		}

		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getDataCells()
		{
			// The list is built once. Later calls return the same cached list without rescanning
			// the query view.
			if (this.dataCells == (dramevel.ip.bi.@base.application.@base.IModifiableListBase)null)
			{
				dramevel.ip.bi.@base.application.@base.IUnmodifiableList dataCell = this.getQueryView().getDataCells();
				int characteristicMemberCount = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)this.characteristic).getMembers().size();
				int initialCapacity;
				// The per-member estimate only sizes the list. It does not limit how many cells can
				// be collected.
				if (dataCell.size() > characteristicMemberCount)
				{
					// Integer division gives the average number of cells per member. For example,
					// 12 cells over 4 members gives a capacity of 3, and 10 cells over 4 members
					// gives 2.
					initialCapacity = dataCell.size() / characteristicMemberCount;
				}
				else
				{
					// When there are no more cells than members, each member is assumed to own at
					// most one cell.
					initialCapacity = 1;
				}
				this.dataCells = (dramevel.ip.bi.@base.application.@base.IModifiableListBase)dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), initialCapacity);
				int i = 0;
				// Scans every cell of the query view, not just a slice of it. The cost grows with
				// the total cell count.
				for (int count = dataCell.size(); i < count; i++)
				{
					IQvDataCellInternal cell = (IQvDataCellInternal)dataCell.get(i);
					// The == comparison is reference identity on the interface. A cell matches
					// only when it reports this exact formula object for the structure.
					if (cell.getStructureMember((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)this.characteristic) == this)
					{
						((dramevel.ip.bi.@base.application.@base.IModifiableList)this.dataCells).add((object)cell);
					}
				}
				// Locking happens only after every matching cell has been added.
				this.dataCells.setLocked(true);
			}
			return (dramevel.ip.bi.@base.application.@base.IUnmodifiableList)this.dataCells;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getSelection()
		{
			// Returns null before touching the cache when there is no selection. This also ensures
			// the cast on the next line only runs when the provider member has structure details.
			if (!this.hasSelection())
			{
				return (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection)null;
			}
			if (this.selection == (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection)null)
			{
				// The Selection is created once per instance from the selector and the provider's
				// selection. Later calls reuse it.
				this.selection = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection(this.getSelector(), ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)this.providerMember).getSelection(), false);
			}
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection)this.selection;
		}

		public virtual bool hasSelection()
		{
			return this.providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)this.providerMember).hasSelection();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure getKeyfigure()
		{
			// When there is no key figure, the field stays null. Each call then re-checks
			// hasKeyfigure and returns null.
			if (this.keyfigure == (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure)null && this.hasKeyfigure())
			{
				// The cast on hasKeyfigure's type test is reached only after hasKeyfigure returned
				// true.
				this.keyfigure = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure)new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.MdKeyfigure((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase) this.getCharacteristic().getSelector(), ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)this.providerMember).getKeyfigure());
			}
			return this.keyfigure;
		}

		public virtual bool setCustomText(string customText)
		{
			// Always throws. Callers can check supportsCustomText or hasCustomText, which both
			// report false, before calling this.
			throw new UnsupportedOperationException("Custom text feature is not supported for formulas. Use setText() instead");
		}

		public virtual bool hasCustomText()
		{
			return false;
		}

		public virtual bool supportsCustomText()
		{
			return false;
		}

		/// <summary>
		/// The explicit interface members from here on forward to the members that the class
		/// inherits with the same names.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula.getRootElement()
		{
			return getRootElement();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula.createFormulaElement(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType elementType)
		{
			return createFormulaElement(elementType);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getQvCharacteristic()
		{
			return getQvCharacteristic();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getCharacteristic()
		{
			// The cast to QvCharacteristicMember picks the inherited getCharacteristic. Its result
			// is then narrowed to the query view characteristic type this interface requires.
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) ((QvCharacteristicMember)this).getCharacteristic();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getCharacteristic()
		{
			return ((QvCharacteristicMember)this).getCharacteristic();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getNode()
		{
			return getNode();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) getPermaObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) retrievePermaObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return getAttributeMember(attribute);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject()
		{
			return getInfoObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			// Both IInfoObjectMember perma-object methods go through the QvCharacteristicMember
			// versions.
			return ((QvCharacteristicMember)this).retrievePermaObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return ((QvCharacteristicMember)this).getPermaObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return ((QvCharacteristicMember)this).getSelector();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return getQueryView();
		}

		/// <summary>
		/// The query view context's selector is the same selector object, cast to IQueryView. That
		/// cast requires the selector to be a query view.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) ((QvCharacteristicMember)this).getSelector();
		}

		/// <summary>
		/// Caches the wrapped key figure. It stays null until getKeyfigure finds one.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure keyfigure;
		/// <summary>
		/// Holds the cells filtered by getDataCells, or null until the first call.
		/// </summary>
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase dataCells;
		/// <summary>
		/// Caches the wrapped selection built by getSelection.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection selection;
	}
}
