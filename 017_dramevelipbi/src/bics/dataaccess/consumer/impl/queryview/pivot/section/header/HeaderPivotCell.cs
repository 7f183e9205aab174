namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header
{
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using IHeaderState = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState;
	using IHeaderPivotCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderPivotCell;
	using IParallelSpan = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan;
	using IPivotTableSettings = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings;
	using ISection_I_Momentum = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum;
	using PivotCell = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell.PivotCell;
	using PivotCellType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellType;
	using IQvAttribute = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using IQvCharacteristicMemberVirtual = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual;
	using IRsAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;
	using ISelectionMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;
	using ALIGNMENT = dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment;
	using IMxGridCell = dramevel.ip.bi.@base.application.display.matrix.IMxGridCell;
	using ICommunicationProcessor = dramevel.ip.bi.@base.command.ICommunicationProcessor;

	/// <summary>
	/// Header cell of a pivot section that carries member, attribute, hierarchy drill state,
	/// alignment, presentation and settings. Instances can be reset and filled again for another
	/// position.
	/// </summary>
	public class HeaderPivotCell : PivotCell, IHeaderPivotCell
	{
		private IPivotTableSettings m_settings;
		private ISection_I_Momentum m_momentum;
		private IHeaderState m_headerState;
		private IParallelSpan m_parallelSpan;
		private IQvCharacteristicMember m_characteristicMember;
		private ISelectionMember m_attributeMember;
		private bool m_isHierarchyCell;

		private Hierarchy.DrillState m_drillState;
		private ALIGNMENT m_hierarchyAlignment;
		private ICommunicationProcessor m_dataProvider;
		private IRsAxis m_rsAxis;
		private Presentation m_presentation;
		private IQvAttribute m_attribute;

		/// <summary>
		/// Cell type is fixed to HEADER at construction. The setters fill everything else after
		/// that.
		/// </summary>
		public HeaderPivotCell() : base(PivotCellType.HEADER)
		{
		}

        /// <summary>
        /// <para>Reset cell.</para>
        /// </summary>
        /// <remarks>
        /// <para>Reset cell.</para>
        /// </remarks>
		public override void reset()
		{
			// The base reset runs first, then this class drops its own references to the member,
			// header state, axis, provider and settings, so a reused cell keeps nothing from its
			// previous position.
			base.reset();
			this.m_settings = null;
			this.m_momentum = null;
			this.m_headerState = null;
			this.m_parallelSpan = null;
			this.m_characteristicMember = null;
			this.m_attributeMember = null;
			// Back to the non-hierarchy default; callers mark hierarchy cells again through
			// setIsHierarchyCell.
			this.m_isHierarchyCell = false;

			// Null means no drill state is known, not a collapsed node.
			this.m_drillState = null;
			// Alignment becomes null here, not ALIGN_AUTO, so readers of getHierarchyAlignment
			// must expect null after a reset.
			this.m_hierarchyAlignment = null;
			this.m_dataProvider = null;
			this.m_rsAxis = null;
			this.m_presentation = null;
			this.m_attribute = null;
		}

		/// <summary>
		/// Only reports the flag set through setIsHierarchyCell; nothing here derives it from the
		/// member or the drill state.
		/// </summary>
		public virtual bool isHierarchyCell()
		{
			return this.m_isHierarchyCell;
		}

		public virtual void setIsHierarchyCell(bool isHierarchyCell)
		{
			this.m_isHierarchyCell = isHierarchyCell;
		}

        /// <summary>
        /// <para>get characteristic member</para>
        /// </summary>
        /// <returns>
        /// <para>Characteristic member or null</para>
        /// </returns>
        /// <remarks>
        /// <para>get characteristic member</para>
        /// <para>@return Characteristic member or null</para>
        /// </remarks>
		public virtual IQvCharacteristicMember getCharacteristicMember()
		{
			return this.m_characteristicMember;
		}

		public virtual void setCharacteristicMember(IQvCharacteristicMember member)
		{
			this.m_characteristicMember = member;
		}

        /// <summary>
        /// <para>get characteristic</para>
        /// </summary>
        /// <returns>
        /// <para>Characteristic or null</para>
        /// </returns>
        /// <remarks>
        /// <para>get characteristic</para>
        /// <para>@return Characteristic or null</para>
        /// </remarks>
		public virtual IQvCharacteristic getCharacteristic()
		{
			// A cell without a member, such as a fresh or reset one, has no characteristic, so
			// this returns null instead of throwing.
			if (m_characteristicMember == null)
			{
				return null;
			}
			else
			{
				// The characteristic always comes from the current member, so replacing the member
				// changes the result of this method too.
				return m_characteristicMember.getCharacteristic();
			}
		}

		public virtual IQvAttribute getAttribute()
		{
			return this.m_attribute;
		}

		public virtual void setAttribute(IQvAttribute attribute)
		{
			this.m_attribute = attribute;
		}

		/// <summary>
		/// The attribute member is held apart from the characteristic member, so a cell can carry
		/// both at once.
		/// </summary>
		public virtual ISelectionMember getAttributeMember()
		{
			return this.m_attributeMember;
		}

		public virtual void setAttributeMember(ISelectionMember member)
		{
			this.m_attributeMember = member;
		}

		public virtual IHeaderState getHeaderState()
		{
			return this.m_headerState;
		}

		public virtual void setHeaderState(IHeaderState headerState)
		{
			this.m_headerState = headerState;
		}

		public virtual IParallelSpan getParallelSpan()
		{
			return this.m_parallelSpan;
		}

		public virtual void setParallelSpan(IParallelSpan parallelSpan)
		{
			this.m_parallelSpan = parallelSpan;
		}

        /// <summary>
        /// <para>Returns hierarchy level alignment</para>
        /// </summary>
		public virtual ALIGNMENT getHierarchyAlignment()
		{
			// Returns whatever was last set, or null before any set and after reset.
			return this.m_hierarchyAlignment;
		}

        /// <summary>
        /// <para>Sets hierarchy level alignment of the hierarchy node<br>
        /// Default is <code>ALIGN_AUTO</code></para>
        /// </summary>
        /// <param name="alignment">Alignment to eventually set
        /// </param>
		public virtual void setHierarchyAlignment(ALIGNMENT alignment)
		{
			this.m_hierarchyAlignment = alignment;
		}

        /// <summary>
        /// <para>gets server command provider</para>
        /// </summary>
        /// <returns>
        /// <para>ICommunicationProcessor</para>
        /// </returns>
        /// <remarks>
        /// <para>gets server command provider</para>
        /// <para>@return ICommunicationProcessor</para>
        /// </remarks>
		public virtual ICommunicationProcessor getDataProvider()
		{
			// Null until setDataProvider is called, and again after reset.
			return m_dataProvider;
		}

        /// <summary>
        /// <para>sets server command provider</para>
        /// </summary>
        /// <param name="dataProvider"> ICommunicationProcessor to eventually set</param>
        /// <remarks>
        /// <para>sets server command provider</para>
        /// </remarks>
		public virtual void setDataProvider(ICommunicationProcessor dataProvider)
		{
			m_dataProvider = dataProvider;
		}

		public virtual IRsAxis getResultAxis()
		{
			return m_rsAxis;
		}

		public virtual void setResultAxis(IRsAxis axis)
		{
			this.m_rsAxis = axis;
		}

        /// <summary>
        /// <para>Returns drill state for memberAxis: drill state of the node to which the member
        /// belongs.</para>
        /// </summary>
        /// <returns>
        /// <para>drillstate</para>
        /// </returns>
        /// <remarks>
        /// <para>@return drillstate</para>
        /// </remarks>
		public virtual Hierarchy.DrillState getBicsDrillState()
		{
			// Drill state belongs to the hierarchy node of the member and is stored as given, with
			// no check against the member.
			return m_drillState;
		}

		public virtual void setBicsDrillState(Hierarchy.DrillState drillState)
		{
			this.m_drillState = drillState;
		}

		public virtual ISection_I_Momentum getMomentum()
		{
			return m_momentum;
		}

		public virtual void setMomentum(ISection_I_Momentum momentum)
		{
			m_momentum = momentum;
		}

		public virtual void setSettings(IPivotTableSettings settings)
		{
			m_settings = settings;
		}

		public virtual IPivotTableSettings getSettings()
		{
			return m_settings;
		}

		/// <summary>
		/// Null until set and after reset, so callers must handle a missing presentation.
		/// </summary>
		public virtual Presentation getPresentation()
		{
			return m_presentation;
		}

		public virtual void setPresentation(Presentation presentation)
		{
			this.m_presentation = presentation;
		}

        /// <summary>
        /// <para>if cell is a virtual characteristic cell (Virtual key figure not display as key
        /// figure)</para>
        /// </summary>
        /// <returns>
        /// <para>boolean</para>
        /// </returns>
        /// <remarks>
        /// <para>if cell is a virtual characteristic cell (Virtual key figure not
        /// display as key figure)</para>
        /// <para>@return boolean</para>
        /// </remarks>
		public override bool isVirtual()
		{
			// A virtual characteristic member makes the cell virtual whatever the base class says.
			// Without such a member the base class decides.
			if (m_characteristicMember != null && m_characteristicMember is IQvCharacteristicMemberVirtual)
			{
				return true;
			}
			else
			{
				// Covers cells that have no member or a plain member.
				return base.isVirtual();
			}
		}
	}
}
