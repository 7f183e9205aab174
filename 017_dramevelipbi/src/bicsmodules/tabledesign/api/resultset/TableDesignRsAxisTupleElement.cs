/*
 * Wraps one element of an underlying result-set axis tuple so that it can be used as a table
 * design element, identified by its owning table design tuple and its position in that tuple. No
 * base element is stored: every delegating method looks it up again through the owning tuple and
 * forwards the call. The one step with its own logic is navigation. First and last tuple skip
 * tuples that carry a virtual element when the opposite axis is a universal hierarchy. First and
 * last child fall back to neighbouring tuples for result members, then widen the found child to
 * the outermost adjacent tuple that still belongs to this element.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	using IKVM.Attributes;
	using EditorBrowsable = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IResult = dramevel.ip.bi.@base.application.rri.IResult;
	using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;
	using IntersectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType;
	using IBIResourceList = dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList;
	using ITableDesignRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple;
	using ITableDesignRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using ITableDesignSemanticPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint;
	using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;
	using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignSemanticPoint = dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint;
	using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
	using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;
	using StringBuilder = java.lang.StringBuilder;

	/// <summary>
	/// Equality and hashing depend only on the resolved base element, so two wrappers for the same
	/// base element compare equal even if they are separate objects.
	/// </summary>
	public class TableDesignRsAxisTupleElement : AbstractTableDesignRsAxisTupleElement
	{
		/// <summary>
		/// Owning table design tuple; the manager, axis, line location and base element are all
		/// reached through it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private AbstractTableDesignRsAxisTuple baseTuple;
		/// <summary>
		/// Position of this element inside its tuple. The constructor narrows it to sbyte, so only
		/// values 0 through 127 come back unchanged from getIndex.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private sbyte index;

		[LineNumberTable(36)]
		internal override TableDesignManager getTableDesignManager()
		{
			return this.baseTuple.getTableDesignManager();
		}

		[LineNumberTable(260)]
		public override IQvCharacteristicMember getCharacteristicMember()
		{
			return this.getBaseTupleElement().getCharacteristicMember();
		}

		/// <summary>
		/// Looks the base element up again from the owning tuple on every call, so each forwarding
		/// method sees whatever element the tuple holds at this index at that moment.
		/// </summary>
		[LineNumberTable(54)]
		internal virtual IRsAxisTupleElement getBaseTupleElement()
		{
			return this.baseTuple.getBaseElement(this.index);
		}

		/// <summary>
		/// Maps a plain base element to its table design counterpart and returns null for a null
		/// input. It wraps the base element's first tuple through
		/// AbstractTableDesignRsAxisTuple.getInstance, then takes the element at the base element's
		/// own index from that wrapped tuple.
		/// </summary>
		[LineNumberTable(new byte[] {13, 102, 130, 103, 104})]
		public static ITableDesignRsAxisTupleElement getInstance(TableDesignManager tdm, IRsAxisTupleElement baseTupleElement)
		{
			if (baseTupleElement == null)
			{
				return null;
			}
			else
			{
				IRsAxisTuple firstTuple = baseTupleElement.getFirstTuple();
				ITdRsAxisTuple tuple = AbstractTableDesignRsAxisTuple.getInstance(tdm, firstTuple);
				return ((ITableDesignRsAxisTuple)tuple).getElement(baseTupleElement.getIndex());
			}
		}

		/// <summary>
		/// Starts from the inherited first tuple. It only searches further when the matrix reports
		/// a universal hierarchy on the opposite axis and that tuple has a virtual element.
		/// </summary>
		[LineNumberTable(new byte[] {59, 108, 127, 7, 162, 108, 107, 226, 61, 232, 70})]
		public override ITableDesignRsAxisTuple getFirstTuple()
		{
			AbstractTableDesignRsAxisTuple tuple = (AbstractTableDesignRsAxisTuple)base.getFirstTuple();

			if (!tuple.getMatrixInformation().isUniversalHierarchy(tuple.getTdAxis().opposite()) || tuple.getVirtualElement() == null)
				return tuple;

			// Walks forward to the first tuple without a virtual element. For tuples T0 (virtual),
			// T1 (virtual) and T2 (not virtual) it returns T2; if every later tuple is virtual,
			// the last one reached is returned.
			while (tuple.nextTuple() != null)
			{
				tuple = (AbstractTableDesignRsAxisTuple)tuple.nextTuple();
				if (tuple.getVirtualElement() == null)
					return tuple;
			}
			return tuple;
		}

		/// <summary>
		/// Mirror of getFirstTuple: starts from the inherited last tuple and walks backward with
		/// previousTuple to skip tuples that carry virtual elements.
		/// </summary>
		[LineNumberTable(new byte[] {74, 108, 127, 7, 162, 108, 107, 226, 61, 232, 70})]
		public override ITableDesignRsAxisTuple getLastTuple()
		{
			AbstractTableDesignRsAxisTuple tuple = (AbstractTableDesignRsAxisTuple)base.getLastTuple();

			if (!tuple.getMatrixInformation().isUniversalHierarchy(tuple.getTdAxis().opposite()) || tuple.getVirtualElement() == null)
				return tuple;

			while (tuple.previousTuple() != null)
			{
				tuple = (AbstractTableDesignRsAxisTuple)tuple.previousTuple();
				if (tuple.getVirtualElement() == null)
					return tuple;
			}
			return tuple;
		}

		/// <summary>
		/// Returns null when no base element exists at this index, so the forwarding calls below
		/// never run on a missing element.
		/// </summary>
		[LineNumberTable(new byte[] {89, 107, 130, 100, 151, 127, 1, 98, 112, 120, 124, 162, 
			112, 120, 124, 194, 102, 130, 103, 107, 162, 103, 101, 127, 3, 120, 
			133, 121, 116, 231, 57, 255, 7, 76})]
		public override ITableDesignRsAxisTupleElement getFirstChild()
		{
			if (this.getBaseTupleElement() == null)
			{
				return null;
			}

			// The base element's own first child is tried first, wrapped through getInstance so
			// that the result is a table design element.
			ITableDesignRsAxisTupleElement firstChild = getInstance(this.getTableDesignManager(), this.getBaseTupleElement().getFirstChild());

			// Only result members with no base child get the fallback search in the tuple just
			// before the first tuple and the tuple just after the last tuple, at the same index.
			// The element there counts only if its parent equals this element. When both
			// neighbours qualify, the later check (after the last tuple) wins.
			if (firstChild == null && this.getBaseTupleElement().getCharacteristicMember().getType().isResult())
			{
				if (this.getFirstTuple().previousTuple() != null)
				{
					ITableDesignRsAxisTupleElement provider = this.getFirstTuple().previousTuple().getElement((int)this.index);

					if (provider.getParent() != null && provider.getParent().Equals(this))
					{
						firstChild = provider;
					}
				}

				if (this.getLastTuple().nextTuple() != null)
				{
					ITableDesignRsAxisTupleElement provider = this.getLastTuple().nextTuple().getElement((int)this.index);

					if (provider.getParent() != null && provider.getParent().Equals(this))
					{
						firstChild = provider;
					}
				}
			}

			if (firstChild == null)
			{
				return null;
			}

			// A child found this way may cover several tuples, so the search restarts from its
			// first tuple and moves outward from there.
			IRsAxisTuple parentTuple = firstChild.getFirstTuple();

			if (parentTuple == null)
			{
				return null;
			}

			IRsAxisTuple lastTuple = parentTuple;

			// Steps backward while each earlier tuple's element at this index is a child of this
			// element, moving parentTuple along. Tuples whose element is this very object are
			// passed over without moving parentTuple. For t0 (unrelated), t1 (this element), t2
			// and t3 (children), starting at t3, the result is t2. The first unrelated element or
			// null parent ends the walk.
			while (lastTuple.previousTuple() != null)
			{
				lastTuple = lastTuple.previousTuple();

				if ((object)lastTuple.getElement((int)this.index) == this)
				{
					continue;
				}

				IRsAxisTupleElement next = lastTuple.getElement((int)this.index).getParent();

				if (next == null || !next.Equals(this))
				{
					break;
				}

				parentTuple = lastTuple;
			}

			// Whichever tuple the walk settled on, the element at this index is wrapped again for
			// the table design layer.
			return getInstance(this.getTableDesignManager(), parentTuple.getElement((int)this.index));
		}

		/// <summary>
		/// Mirror of getFirstChild that searches toward the end of the axis. It tries the base last
		/// child first, then the neighbour tuples for result members; here the check on the tuple
		/// before the first tuple wins when both match.
		/// </summary>
		[LineNumberTable(new byte[] {160, 72, 107, 130, 100, 151, 127, 1, 98, 112, 120, 124, 162, 
			112, 120, 124, 194, 102, 130, 103, 107, 162, 103, 101, 127, 3, 120, 
			133, 121, 116, 231, 57, 255, 7, 76})]
		public override ITableDesignRsAxisTupleElement getLastChild()
		{
			if (this.getBaseTupleElement() == null)
			{
				return null;
			}

			ITableDesignRsAxisTupleElement lastChild = getInstance(this.getTableDesignManager(), this.getBaseTupleElement().getLastChild());

			if (lastChild == null && this.getBaseTupleElement().getCharacteristicMember().getType().isResult())
			{
				if (this.getLastTuple().nextTuple() != null)
				{
					ITableDesignRsAxisTupleElement provider = this.getLastTuple().nextTuple().getElement((int)this.index);

					if (provider.getParent() != null && provider.getParent().Equals(this))
					{
						lastChild = provider;
					}
				}

				if (this.getFirstTuple().previousTuple() != null)
				{
					ITableDesignRsAxisTupleElement provider = this.getFirstTuple().previousTuple().getElement((int)this.index);

					if (provider.getParent() != null && provider.getParent().Equals(this))
					{
						lastChild = provider;
					}
				}
			}

			if (lastChild == null)
			{
				return null;
			}

			// Starts from the found child's last tuple and walks forward with nextTuple, using the
			// same stop and skip rules as getFirstChild.
			IRsAxisTuple parentTuple = lastChild.getLastTuple();

			if (parentTuple == null)
			{
				return null;
			}

			IRsAxisTuple lastTuple = parentTuple;

			while (lastTuple.nextTuple() != null)
			{
				lastTuple = lastTuple.nextTuple();

				if ((object)lastTuple.getElement((int)this.index) == this)
				{
					continue;
				}

				IRsAxisTupleElement next = lastTuple.getElement((int)this.index).getParent();

				if (next == null || !next.Equals(this))
				{
					break;
				}

				parentTuple = lastTuple;
			}

			return getInstance(this.getTableDesignManager(), parentTuple.getElement((int)this.index));
		}

		/// <summary>
		/// Wraps the base element's parent. A null parent comes back as null because getInstance
		/// returns null for null input.
		/// </summary>
		[LineNumberTable(104)]
		public override ITableDesignRsAxisTupleElement getParent()
		{
			return getInstance(this.getTableDesignManager(), this.getBaseTupleElement().getParent());
		}

		/// <summary>
		/// Moves to the element one position earlier in the same tuple rather than along the axis.
		/// At index 0 there is no previous element, so it returns null.
		/// </summary>
		[LineNumberTable(new byte[] {33, 109, 151})]
		public override ITableDesignRsAxisTupleElement getPreviousObjectElement()
		{
			if (this.index > 0)
			{
				return this.baseTuple.getElement(this.index - 1);
			}
			return null;
		}

		/// <summary>
		/// Returns this wrapper itself, while isPermaObject below asks the base element instead.
		/// </summary>
		public override ITableDesignRsAxisTupleElement getPermaObject()
		{
			return this;
		}

		/// <summary>
		/// Takes the owning tuple's line ranges up to and including this index. If that gives
		/// several ranges, it keeps only the range that getLineRange returns for the first line of
		/// the tuple's own location, so the caller receives a single range.
		/// </summary>
		[LineNumberTable(new byte[] {159, 183, 117, 108, 158})]
		internal override TdLineRangeContainer getLineLocation()
		{
			TdLineRangeContainer container = this.baseTuple.getLineLocationUntilIndex(this.index + 1);

			if (container.numberOfRanges() > 1)
				return new TdLineRangeContainer(container.getLineRange(this.baseTuple.getLineLocation().getFirstLine()));
			return container;
		}

		[LineNumberTable(50)]
		internal override TdAxis getTdAxis()
		{
			return this.baseTuple.getTdAxis();
		}

		/// <summary>
		/// The tuple and position are stored as given; neither is checked here, and the base
		/// element is looked up only when a method needs it.
		/// </summary>
		[LineNumberTable(new byte[] {7, 104, 103, 104})]
		public TableDesignRsAxisTupleElement(AbstractTableDesignRsAxisTuple baseTuple, int index)
		{
			this.baseTuple = baseTuple;
			this.index = (sbyte)index;
		}

		/// <summary>
		/// Builds the semantic point from the manager and the characteristic member at the time of
		/// the call, so it follows later member changes.
		/// </summary>
		[LineNumberTable(73)]
		public override ITableDesignSemanticPoint getSemanticPoint()
		{
			return TableDesignSemanticPoint.getInstance(getTableDesignManager(), getCharacteristicMember());
		}

		public override int getIndex()
		{
			return (int)this.index;
		}

		/// <summary>
		/// Only base elements that implement IObjectProviderAccess expose a provider object; any
		/// other base element yields null.
		/// </summary>
		[LineNumberTable(new byte[] {46, 112, 147})]
		public override object getProviderObject()
		{
			if (this.getBaseTupleElement() is IObjectProviderAccess)
			{
				return ((IObjectProviderAccess)this.getBaseTupleElement()).getProviderObject();
			}
			return null;
		}

		/// <summary>
		/// This and the methods that follow pass straight through to the base element looked up at
		/// call time. If no base element exists at this index, the call is made on null.
		/// </summary>
		[LineNumberTable(235)]
		public override IQvCharacteristic getCharacteristic()
		{
			return this.getBaseTupleElement().getCharacteristic();
		}

		[LineNumberTable(240)]
		public override java.util.Iterator getOuterCharacteristicMembers()
		{
			return this.getBaseTupleElement().getOuterCharacteristicMembers();
		}

		[LineNumberTable(245)]
		public override int getDisplayLevel()
		{
			return this.getBaseTupleElement().getDisplayLevel();
		}

		[LineNumberTable(250)]
		public override bool hasNextObject()
		{
			return this.getBaseTupleElement().hasNextObject();
		}

		[LineNumberTable(255)]
		public override IQvCharacteristic nextObject()
		{
			return this.getBaseTupleElement().nextObject();
		}

		[LineNumberTable(265)]
		public override bool hasNewValue()
		{
			return this.getBaseTupleElement().hasNewValue();
		}

		[LineNumberTable(270)]
		public override bool isRRISender()
		{
			return this.getBaseTupleElement().isRRISender();
		}

		[LineNumberTable(275)]
		public override bool hasDocuments()
		{
			return this.getBaseTupleElement().hasDocuments();
		}

		[LineNumberTable(280)]
		public override bool hasInvalidValue()
		{
			return this.getBaseTupleElement().hasInvalidValue();
		}

		[LineNumberTable(285)]
		public override java.util.List getRRIReceivers()
		{
			return this.getBaseTupleElement().getRRIReceivers();
		}

		[LineNumberTable(290)]
		public override IBIResourceList getDocuments()
		{
			return this.getBaseTupleElement().getDocuments();
		}

		[LineNumberTable(295)]
		public override bool isGenericRRISender()
		{
			return this.getBaseTupleElement().isGenericRRISender();
		}

		[LineNumberTable(300)]
		public override java.util.List getInvalidValueMessages()
		{
			return this.getBaseTupleElement().getInvalidValueMessages();
		}

		[LineNumberTable(305)]
		public override IResult processGenericRRI()
		{
			return this.getBaseTupleElement().processGenericRRI();
		}

		[LineNumberTable(310)]
		public override bool isDataEntryEnabled()
		{
			return this.getBaseTupleElement().isDataEntryEnabled();
		}

		[LineNumberTable(new byte[] {160, 201, 107})]
		public override void resetValueCheck()
		{
			this.getBaseTupleElement().resetValueCheck();
		}

		[LineNumberTable(320)]
		public override bool subComponentsHaveDifferentRRIReceivers()
		{
			return this.getBaseTupleElement().subComponentsHaveDifferentRRIReceivers();
		}

		[LineNumberTable(325)]
		public override bool supportsStringInput()
		{
			return this.getBaseTupleElement().supportsStringInput();
		}

		[LineNumberTable(330)]
		public override bool hasInputString()
		{
			return this.getBaseTupleElement().hasInputString();
		}

		[LineNumberTable(335)]
		public override DrillState getDrillState()
		{
			return this.getBaseTupleElement().getDrillState();
		}

		[LineNumberTable(340)]
		public override string getInputString()
		{
			return this.getBaseTupleElement().getInputString();
		}

		/// <summary>
		/// Both setInputString overloads cast the base element to IInputEnabled. A base element
		/// that does not implement it causes an InvalidCastException instead of a false result.
		/// </summary>
		[LineNumberTable(345)]
		public override bool setInputString(string @string)
		{
			return ((IInputEnabled)this.getBaseTupleElement()).setInputString(@string);
		}

		[LineNumberTable(350)]
		public override java.util.Collection getSupportedDrillStates()
		{
			return this.getBaseTupleElement().getSupportedDrillStates();
		}

		[LineNumberTable(355)]
		public override bool setInputString(string @string, bool isStrictEarlyCorrection)
		{
			return ((IInputEnabled)this.getBaseTupleElement()).setInputString(@string, isStrictEarlyCorrection);
		}

		/// <summary>
		/// Drill changes are applied to the base element. This wrapper holds no drill state, so
		/// later reads such as getDrillState see the change through the same lookup.
		/// </summary>
		[LineNumberTable(new byte[] {160, 246, 108})]
		public override void setDrillState(DrillState drillState)
		{
			this.getBaseTupleElement().setDrillState(drillState);
		}

		[LineNumberTable(365)]
		public override bool validateInputString(string @string)
		{
			return this.getBaseTupleElement().validateInputString(@string);
		}

		[LineNumberTable(new byte[] {161, 0, 108})]
		public override void drillToLevel(int level)
		{
			this.getBaseTupleElement().drillToLevel(level);
		}

		[LineNumberTable(375)]
		public override bool hasChildren()
		{
			return this.getBaseTupleElement().hasChildren();
		}

		/// <summary>
		/// Both setCharacteristicMember and updateCharacteristicMember write to the base element,
		/// and the navigation and semantic point methods above read the member back from there.
		/// </summary>
		[LineNumberTable(new byte[] {161, 10, 108})]
		public override void setCharacteristicMember(IQvCharacteristicMember member)
		{
			this.getBaseTupleElement().setCharacteristicMember(member);
		}

		[LineNumberTable(new byte[] {161, 15, 108})]
		public override void updateCharacteristicMember(IQvCharacteristicMember member)
		{
			this.getBaseTupleElement().updateCharacteristicMember(member);
		}

		[LineNumberTable(390)]
		public override bool supportsSortByValue()
		{
			return this.getBaseTupleElement().supportsSortByValue();
		}

		[LineNumberTable(395)]
		public override IQvDataCell getSortingDataCell()
		{
			return this.getBaseTupleElement().getSortingDataCell();
		}

		[LineNumberTable(400)]
		public override bool supportsDefaultDrillDown()
		{
			return this.getBaseTupleElement().supportsDefaultDrillDown();
		}

		[LineNumberTable(new byte[] {161, 35, 107})]
		public override void applyDefaultDrillDown()
		{
			this.getBaseTupleElement().applyDefaultDrillDown();
		}

		[LineNumberTable(410)]
		public override bool supportsFocusDrillUp()
		{
			return this.getBaseTupleElement().supportsFocusDrillUp();
		}

		[LineNumberTable(415)]
		public override bool supportsFocusDrillDown()
		{
			return this.getBaseTupleElement().supportsFocusDrillDown();
		}

		[LineNumberTable(new byte[] {161, 50, 107})]
		public override void focusDrillUp()
		{
			this.getBaseTupleElement().focusDrillUp();
		}

		[LineNumberTable(new byte[] {161, 55, 107})]
		public override void focusDrillDown()
		{
			this.getBaseTupleElement().focusDrillDown();
		}

		[LineNumberTable(430)]
		public override IntersectionType containedInSelection(ISelection selection)
		{
			return this.getBaseTupleElement().containedInSelection(selection);
		}

		[LineNumberTable(435)]
		public override bool isPermaObject()
		{
			return this.getBaseTupleElement().isPermaObject();
		}

		/// <summary>
		/// Java String.valueOf turns a null member name into the text "null", so the result reads
		/// as the member name, " in ", and the owning tuple's text.
		/// </summary>
		[LineNumberTable(440)]
		public override string ToString()
		{
			return new StringBuilder(java.lang.String.valueOf((object)this.getBaseTupleElement().getCharacteristicMember().getName()))
				.append(" in ").append(this.baseTuple.ToString()).ToString();
		}

		/// <summary>
		/// Uses the base element's hash with the 31-based scheme: 1 becomes 31 plus that hash, and
		/// a missing base element gives 31. This matches equals, which compares only base elements.
		/// </summary>
		[LineNumberTable(new byte[] {161, 76, 98, 127, 3})]
		public override int hashCode()
		{
			int hash = 1;
			hash = 31 * hash + (this.getBaseTupleElement() != null ? this.getBaseTupleElement().GetHashCode() : 0);
			return hash;
		}

		/// <summary>
		/// After the identity, null and type checks, two wrappers are equal when their resolved
		/// base elements are the same object, both null, or equal by Equals. The owning tuple and
		/// index are never compared directly.
		/// </summary>
		[LineNumberTable(new byte[] {161, 83, 103, 130, 102, 130, 107, 130, 103, 113, 130, 107, 107, 
			130, 118, 130})]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
				return true;
			if (obj == null)
				return false;
			if (!(obj is TableDesignRsAxisTupleElement))
				return false;
			TableDesignRsAxisTupleElement otherElement = (TableDesignRsAxisTupleElement)obj;
			if (otherElement.getBaseTupleElement() == this.getBaseTupleElement())
				return true;
			if (this.getBaseTupleElement() == null)
			{
				if (otherElement.getBaseTupleElement() != null)
					return false;
			}
			else if (!this.getBaseTupleElement().Equals((object)otherElement.getBaseTupleElement()))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Forwards the drill request unchanged, including keepOnAxis, to the base element.
		/// </summary>
		[LineNumberTable(new byte[] {159, 23, 131, 108})]
		public override void drillToNextDrillPathLevel(bool keepOnAxis)
		{
			this.getBaseTupleElement().drillToNextDrillPathLevel(keepOnAxis);
		}

		[LineNumberTable(483)]
		public override bool supportsDrillToNextDrillPathLevel()
		{
			return this.getBaseTupleElement().supportsDrillToNextDrillPathLevel();
		}

		/// <summary>
		/// These members return the same navigation results typed as the plain result-set
		/// interfaces, for callers that only hold IRsAxisTupleElement or IRsAxisTuple.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IRsAxisTupleElement getFirstChildAsRsElement() => this.getFirstChild();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IRsAxisTupleElement getLastChildAsRsElement() => this.getLastChild();

		/// <summary>
		/// Returns getFirstTuple, so the skipping of virtual-element tuples also applies to callers
		/// that use the plain tuple type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IRsAxisTuple __n80c1bb92f4aae7657211d21d() => this.getFirstTuple();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IRsAxisTupleElement getParentAsRsElement() => this.getParent();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IRsAxisTupleElement getPreviousObjectElementAsRsElement() => this.getPreviousObjectElement();

		/// <summary>
		/// Returns getLastTuple typed as IRsAxisTuple, with the same backward skipping of
		/// virtual-element tuples.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IRsAxisTuple __n67b65755d2a141554daec24a() => this.getLastTuple();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IRsAxisTupleElement getPermaObjectAsRsElement() => this.getPermaObject();

		/// <summary>
		/// Both perma-object accessors return this wrapper, typed either as the plain element
		/// interface or as the table design element interface.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual ITableDesignRsAxisTupleElement getPermaObjectAsTableDesignElement() => this.getPermaObject();

	}
}
