namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset {
	using IKVM.Attributes;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	/// <summary>
	/// This class is created from the legacy ITdAdaptableAxis instead of a new Engine-CalcEngine creation.
	/// The class is more a bridge between old and new world.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
	public class TableDesignRsAxis : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess {
		/// <summary>
		/// The axis this result set axis is for. </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName;
		/// <summary>
		/// The td axis in Usage. </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis tdAxis;
		/// <summary>
		/// The Tabledesign manager. In legacy call axis. Later it will be resultset </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm;

		/// <summary>
		/// Gets the column containing the tuple with index index. </summary>
		/// <returns> The column containing the tuple with index index. </returns>
		///  <exception cref="IndexOutOfBoundsException"> if index is out of bound </exception>
		/// <seealso cref= ITableDesignRsAxis#getTuple(int) </seealso>
		[LineNumberTable(128)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdRsAxisTuple getTuple(int index) {
			return getTupleView(index);
		}

		/// <summary>
		/// <para>Gets all elements the legacy axis fillings for element elementIndex.
		/// So all elements of tuples from axisIndex=fromIndex to axisIndex=toIndex.  This
		/// method returns all elements in one call controlling the Fetches. So its more
		/// efficient than get individual one by one resultset.getTuples().get(...)...
		/// </para>
		/// <para>This class implements an optimized version of getChildElementList in {@link IRsAxis}
		/// Since implementation works on the underling TableDesign Engine  method is located in
		/// legacy class.
		/// </para>
		/// </summary>
		/// <param name="parent">
		///            the parent element </param>
		/// <param name="elementIndex">
		///            The index in Axis </param>
		/// <param name="fromIndex">
		///            The axisIndex of the tuple the iteration starts from. </param>
		/// <param name="toIndex">
		///            The index of the first tuple the iteration ends to. </param>
		/// <returns> a list containing all elements which are descendants of parent and element of the tuple indicated by
		/// pEleDesc. If parent is null the result set contains the whole elements in the column index of pEleDesc. </returns>
		[LineNumberTable(new byte[] { 161, 25, 135, 103, 255, 23, 72, 130, 104, 98, 206, 127, 5, 164, 159, 1, 127, 31, 195, 159, 11, 105, 143, 255, 24, 46, 229, 86, 104, 98, 206, 127, 8, 201, 159, 4, 127, 31, 195, 159, 11, 105, 175, 255, 24, 44, 229, 86 })]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;III)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List getChildElementList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement parent, int elementIndex, int fromIndex, int toIndex) {
			// Number of tuples in the inclusive range; for example fromIndex 3 and toIndex 7 give
			// 5. A reversed range gives less than 1 and fails at once.
			int childCount = toIndex - fromIndex + 1;
			if (childCount < 1) {
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.triggerStaticInitialization();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException((new java.lang.StringBuilder("Invalid from / to indixes: ")).append(fromIndex).append(" / ").append(toIndex).ToString()));
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement tempElement;
			// we have pessimistic return >100 elements or
			// the query is not loaded completely
			if (childCount > 100) {
				childCount = 0;
				tempElement = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) this.getTuple(fromIndex)).getElement(elementIndex);
				do {
					if (tempElement.getParent() == parent) {
						childCount++;
					}
					// Jumps to the deepest last descendant when it starts on a later tuple. The
					// walk then continues after the whole subtree, instead of visiting every tuple
					// that the element spans.
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement childElement = tempElement.getLastDescendant();
					if (childElement != null) {
						int deepIndex = childElement.getFirstTuple().getAxisIndex();
						if (deepIndex > tempElement.getFirstTuple().getAxisIndex()) {
							tempElement = childElement;
						}
					}
					// The next element to look at is the one on the tuple right after the current
					// element's last tuple. Elements spanning several tuples are therefore visited
					// only once.
					int nextAxisIndex = tempElement.getLastTuple().getAxisIndex() + 1;
					if (nextAxisIndex <= toIndex) {
						tempElement = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) this.getTuple(nextAxisIndex)).getElement(elementIndex);
					}
					// Stops when the range is exhausted or when the next tuple has no element at
					// elementIndex. The check runs before the loop condition, so a null element is
					// never dereferenced.
					if (nextAxisIndex > toIndex || tempElement == null) {
						break;
					}
				} while (tempElement.getFirstTuple().getAxisIndex() <= toIndex);
			}
			java.util.ArrayList childElements = new java.util.ArrayList(childCount);
			// Because of inner getTupleView() calls in this function we have to assume
			// that there wasn't any axis index defined, tested or the index changed.
			tempElement = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) this.getTuple(fromIndex)).getElement(elementIndex);
			do {
				// Elements are compared by reference with the parent. A null parent collects the
				// elements that have no parent, which are the roots.
				if (tempElement.getParent() == parent) {
					childElements.add(tempElement);
				}
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement childElement = tempElement.getLastDescendant();
				if (childElement != null) {
					int deepIndex = childElement.getFirstTuple().getAxisIndex();
					if (deepIndex > tempElement.getFirstTuple().getAxisIndex()) {
						tempElement = childElement;
					}
				}
				int nextAxisIndex = tempElement.getLastTuple().getAxisIndex() + 1;
				if (nextAxisIndex <= toIndex) {
					tempElement = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) this.getTuple(nextAxisIndex)).getElement(elementIndex);
				}
				// Same exit as in the counting pass: past toIndex, or no element on the next
				// tuple.
				if (nextAxisIndex > toIndex || tempElement == null) {
					break;
				}
			} while (tempElement.getFirstTuple().getAxisIndex() <= toIndex);
			return childElements;
		}

		/// <summary>
		/// Internal use small method.
		/// </summary>
		/// <returns> the manager. </returns>
		/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis#getTableDesignManager() </seealso>
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager getTableDesignManager() {
			return tdm;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getTdAxis() {
			return this.tdAxis;
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= ITableDesignRsAxis#size() </seealso>
		[LineNumberTable(118)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int size() {
			return this.getTuplesCount();
		}

		/// <summary>
		/// This method returns the currently frozen (or unfrozen) query view axis.
		/// </summary>
		/// <returns> The currently frozen (or unfrozen) query view axis. </returns>
		[LineNumberTable(96)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getAxis() {
			return tdm.getQueryView().getAxis(this.axisName);
		}

		/// <summary>
		/// Constructor. </summary>
		/// <param name="baseAxis"> the axis of consumer.resultset </param>
		/// <param name="tdm"> the manager of the axis. </param>
		[LineNumberTable(new byte[] { 24, 104, 113, 118, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TableDesignRsAxis(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis baseAxis, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm) {
			// Only the axis name is kept. The base axis itself is not stored, so getBaseAxis looks
			// it up again on each call through the manager's base query view.
			this.axisName = baseAxis.getAxis().getAxisName();
			this.tdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.getAxis(baseAxis.getAxis().getAxisName());
			this.tdm = tdm;
		}

		/// <summary>
		/// Gets the number of tuples that are currently contained in this axis.
		/// 
		/// This number changes, of course, when members are added to, or deleted from, the associated characteristics.
		/// new methodas this.size() earlier did size is load condition dependend.
		/// Accessing the size of axis should return the true size </summary>
		/// <returns> The number of tuples. </returns>
		[LineNumberTable(new byte[] { 59, 144, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getTuplesCount() {
			// to guarantee the same behaviour as the legacy axis,
			// a check for axis size is needed
			if (this.getBaseAxis().size() == 0) {
				return 0;
			} else {
				// The engine's tuple count can differ from the base axis size, since the table
				// design may add or hide lines.
				return tdm.getEngine().getResultSetView().getRsTupleCount(this.tdAxis);
			}
		}

		/// <summary>
		/// gets the resultSetTupleView. This should be made hub protected </summary>
		/// <param name="index"> </param>
		/// <returns> </returns>
		[LineNumberTable(132)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdRsAxisTuple getTupleView(int index) {
			return this.tdm.getEngine().getResultSetView().getRsTupleView(this.tdAxis, index);
		}

		/// <summary>
		/// This method returns the query view frozen (or unfrozen) result set.
		/// </summary>
		/// <returns> the query view frozen (or unfrozen) result set. </returns>
		[LineNumberTable(91)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TableDesignResultSet getResultSet() {
			return tdm.getQueryView().getTdResultSet();
		}

		/// <summary>
		/// Gets the axis of the unfrozen query view (corresponding to IModifiableQueryView#getBaseQueryView()).
		/// </summary>
		/// <returns> the axis of the unfrozen query view (corresponding to IModifiableQueryView#getBaseQueryView()). </returns>
		[LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis getBaseAxis() {
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple) tdm.getQueryView().getBaseQueryView()).getResultSet().getAxis(this.axisName);
		}

		/// <summary>
		/// This method returns the context of this context.
		/// </summary>
		/// <returns> The query view (responsible for the selectors). </returns>
		[LineNumberTable(137)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView getQueryView() {
			return tdm.getQueryView();
		}

		/// <summary>
		/// Searches the tuple element described by the given members, one member per characteristic of the axis.
		/// Missing members are taken from the base axis. </summary>
		/// <param name="members"> the members of the searched tuple </param>
		/// <returns> the element of the last given member, or null if there is no such tuple </returns>
		[LineNumberTable(new byte[] { 124, 102, 98, 103, 127, 7, 104, 104, 162, 104, 111, 111, 103, 120, 103, 105, 113, 107, 117, 101, 105, 116, 103, 130, 127, 5, 214, 101, 162, 120, 115, 101, 115, 130, 108, 109, 133, 238, 29, 238, 103, 105, 119, 111, 146 })]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsAxisTupleElement;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement searchTupleElement(java.util.List members) {
			java.util.ArrayList tupleElementList = new java.util.ArrayList();
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement = null;
			int countMembers = members.size();
			dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList characteristics = tdm.getLegacyQueryView().getAxis(this.getBaseAxis().getAxis().getAxisName()).getCharacteristics();
			int countChar = characteristics.size();
			// More members than characteristics can never match a tuple on this axis, so there is
			// no result.
			if (countMembers > countChar) {
				return null;
			}
			// Members are matched to characteristics by position. Member i must belong to
			// characteristic i of the legacy axis, or the search gives null.
			for (int charPos = 0; charPos < countMembers; charPos++) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) members.get(charPos);
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) characteristics.get(charPos);

				if (member == null) { // take the member from the base axis
					// A null member is resolved through the base axis, using the prefix of members
					// up to and including this position.
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement baseElement = this.getBaseAxis().searchTupleElement(members.subList(0, charPos + 1));
					if (baseElement == null) {
						return null;
					}
					member = baseElement.getCharacteristicMember();
					// For a non-result member, the member at this characteristic is taken from the
					// engine's own tuples. For the first characteristic that is tuple 0. Otherwise
					// it is the first line that matches the elements collected so far.
					if (member.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT) {
						if (tupleElementList.isEmpty()) {
							member = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) this.getTuple(0)).getElement(characteristic).getCharacteristicMember();
						} else {
							dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination partialCombination = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination(tupleElementList, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement) null);
							dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer lineRange = partialCombination.getLineLocation(tdm.getEngine());
							// The partial combination has no lines in the engine, so no tuple can
							// match.
							if (lineRange == null) {
								return null;
							}
							int tupleIndex = tdm.getEngine().getResultSetView().toTdRsTupleIndex(this.tdAxis, lineRange.getFirstLine());
							member = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) this.getTuple(tupleIndex)).getElement(characteristic).getCharacteristicMember();
						}
					}
				}

				// Result members, and null members left unresolved, become a result-span element
				// for this characteristic rather than a natural member element.
				if (member == null || member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT) {
					tupleElementList.add(new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.TdTupleElementResultSpanInclusion(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(characteristic)));
				} else {
					if (!member.getCharacteristic().Equals(characteristic)) {
						return null;
					}
					// A virtual member ends the element list. The remaining members are not
					// examined and go into the combination as its virtual part.
					if (member is TableDesignQvCharacteristicMemberVirtual) { // e.g. distance measure
						virtualElement = ((TableDesignQvCharacteristicMemberVirtual) member).getVirtualElement();
						break;
					}
					tupleElementList.add(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural.getInstance(member));
				}
			}

			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination tupleCombination = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination(tupleElementList, virtualElement);
			if (tupleCombination.isPresent(tdm.getEngine())) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple tuple = AbstractTableDesignRsAxisTuple.getInstance(this.tdm, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine) tupleCombination);
				// The element returned belongs to the last given member position, not to the last
				// characteristic of the axis.
				return tuple.getElement(members.size() - 1);
			} else {
				return null;
			}
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsAxis#getRoots() </seealso>
		[LineNumberTable(new byte[] { 160, 127, 112, 130, 107, 168 })]
		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator getRoots() {
			// Axes of this base type are not supported by the root and member lookups; these
			// return null instead of an empty result.
			if (this.getBaseAxis() is dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx) {
				return null;
			}

			// An empty axis gets an empty iterator rather than null, unlike getTuplesIterator.
			if (this.size() == 0) {
				return new TdElementChildrenIterator();
			}

			// due to the flat architecture,
			// the roots are the children of the first tuple
			return new TdElementChildrenIterator(0, this.getTuple(0), this.getTuple(this.size() - 1));
		}

		[LineNumberTable(new byte[] { 160, 173, 112, 130, 118, 200, 103, 134, 110, 143, 103, 100, 101, 110, 239, 57, 228, 75 })]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;)Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Collection getMembers(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic) {
			if (this.getBaseAxis() is dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx) {
				return null;
			}

			// return empty list if this characteristic is not part of the axis.
			if (characteristic.getAxis() != this.getBaseAxis().getAxis()) {
				return java.util.Collections.emptyList();
			}

			int charIndex = characteristic.getIndex();

			java.util.HashSet result = new java.util.HashSet();

			int axisIndex = 0;
			int countTuples = this.size();

			// Walks the axis one element at a time: after each element it skips every tuple that
			// element spans. A set collects the members, so a member repeated under different
			// parents is returned once.
			while (axisIndex < countTuples) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple tuple = this.getTuple(axisIndex);
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement element = tuple.getElement(charIndex);

				// Tuples without an element at this characteristic index are stepped over one at a
				// time.
				if (element == null) {
					axisIndex++;
					continue;
				}

				result.add(element.getCharacteristicMember());

				axisIndex = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement) element).getLastTuple().getAxisIndex() + 1;
			}

			return result;
		}

		/// <summary>
		/// Gets the number of data entry tuples of the base axis. </summary>
		/// <returns> the number of data entry tuples </returns>
		[LineNumberTable(358)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDataEntryTuplesCount() {
			return this.getBaseAxis().getDataEntryTuplesCount();
		}

		/// <summary>
		/// Gets the column in the underlying query view which corresponds to this column. For rows or columns, the opposite axis is returned. For other axis it is the
		/// assigned axis.
		/// </summary>
		[LineNumberTable(86)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TableDesignRsAxis getOtherRsAxis() {
			// Looks up the opposite axis in the current result set, so the returned instance can
			// differ between calls.
			return this.getResultSet().getAxis(tdAxis.opposite().toAxis());
		}

		[LineNumberTable(new byte[] { 106, 102, 171, 107, 124, 101, 155, 118, 130, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement searchTupleElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member) {
			// Null is rejected at once because the member's type and characteristic are both
			// needed below.
			if (member == null) {
				throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
			}

			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination tupleCombination;
			if (member is TableDesignQvCharacteristicMemberVirtual) { // e.g. distance measure
				// A virtual member is searched with no natural elements, only its virtual part.
				tupleCombination = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination((java.util.Collection)java.util.Arrays.asList((object[])(new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[0])), ((TableDesignQvCharacteristicMemberVirtual) member).getVirtualElement());
			} else { // normal case
				tupleCombination = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination((java.util.Collection)java.util.Arrays.asList((object[])(new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[]{dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural.getInstance(member)})), (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement) null);
			}

			if (!tupleCombination.isPresent(tdm.getEngine())) {
				return null;
			}

			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple tuple = AbstractTableDesignRsAxisTuple.getInstance(tdm, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine) tupleCombination);

			// The element is taken at the member's characteristic index within the found tuple.
			return tuple.getElement(member.getCharacteristic().getIndex());
		}

		/// <summary>
		/// Delegate for search Tuple element for as Iterator is easier to manage during some calls of legacy code. </summary>
		/// <param name="memberIterator">
		///            the member iterator </param>
		/// <returns> The rs tuple </returns>
		/// <seealso cref= #searchTupleElement(List) </seealso>
		[LineNumberTable(new byte[] { 97, 102, 103, 50, 168 })]
		[Signature("(Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsAxisTupleElement;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement searchTupleElement(java.util.Iterator memberIterator) {
			java.util.ArrayList tupleMemberList = new java.util.ArrayList();
			java.util.Iterator iterator = memberIterator;
			while (iterator.hasNext()) {
				tupleMemberList.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) iterator.next());
			}
			return this.searchTupleElement((java.util.List) tupleMemberList);
		}

		/// <summary>
		/// This method returns the context of this context. </summary>
		/// <returns> The query view (responsible for the selectors). </returns>
		[LineNumberTable(142)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView getSelector() {
			return this.getQueryView();
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsAxis#getDataCount() </seealso>
		[LineNumberTable(123)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDataCount() {
			return this.getTuplesCount();
		}

		/// <summary>
		/// This method returns an unmodifiable iterator for query view frozen (or unfrozen) result set tuples.
		/// However it's not guaranteed to be unchanged!
		/// </summary>
		/// <returns> an unmodifiable iterator for query view frozen (or unfrozen) result set tuples. </returns>
		[LineNumberTable(new byte[] { 160, 118, 139, 130 })]
		[Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTuple;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator getTuplesIterator() {
			// An empty axis gives null here, not an empty iterator.
			if (this.size() == 0) {
				return null;
			}
			return (new TupleList(this)).iterator();
		}

		/// <summary>
		/// This method provides a roots-iterator for this axis, i.e. all elements of this axis that have not parents and thus represent the hierarchy roots.
		/// </summary>
		/// <returns> a roots-iterator for this axis, i.e. all elements of this axis that have not parents and thus represent the hierarchy roots. </returns>
		[LineNumberTable(new byte[] { 160, 139, 112, 130 })]
		[Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator getRootsIterator() {
			if (this.getBaseAxis() is dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx) {
				return null;
			}
			return this.getRoots();
		}

		/// <summary>
		/// <para>This method provides a roots-list for this axis, i.e. all elements of this axis that are not part of a hierarchy but
		/// are roots of own hierarchy.
		/// </para>
		/// <para>To be able to allow external grids and filters to implement a
		/// fast roots search, this method can increase performance drastically. All roots are fetched in one call.
		/// </para>
		/// </summary>
		/// <returns> a roots-list for this axis, i.e. all elements of this axis that have not parents and thus represent the hierarchy roots. </returns>
		[LineNumberTable(new byte[] { 160, 147, 112, 130 })]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getRootsList() {
			if (this.getBaseAxis() is dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx) {
				return null;
			}
			// Roots are the elements without a parent across the whole axis.
			if (this.size() == 0) {
				return new java.util.ArrayList();
			}
			return this.getChildElementList(null, 0, 0, this.size() - 1);
		}

		/// <summary>
		/// This method returns an unmodifiable iterator for query view frozen (or unfrozen) result set tuples, starting with a given search start.
		/// However it's not guaranteed to be unchanged!
		/// </summary>
		/// <param name="startPosition">
		///            the starting position </param>
		/// <returns> an unmodifiable iterator for query view frozen (or unfrozen) result set tuples. </returns>
		[LineNumberTable(new byte[] { 160, 155, 107, 130 })]
		[Signature("(I)Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTuple;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator getTuplesIterator(int startPosition) {
			if (this.size() == 0) {
				return null;
			}

			java.util.List peoples = new TupleList(this);
			// startPosition must lie within 0 and size, as subList requires.
			return peoples.subList(startPosition, peoples.size()).iterator();
		}

		[LineNumberTable(277)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple[] getTuplesCopy() {
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(282)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTuple;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTuples() {
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// Gets an iterator containing all members for the given characteristic (in this axis). </summary>
		/// <param name="characteristic">
		///            the characteristic </param>
		/// <returns> the result set tuples iterator </returns>
		[LineNumberTable(new byte[] { 160, 200, 112, 130, 109 })]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;)Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator getMembersIterator(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic) {
			if (this.getBaseAxis() is dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx) {
				return null;
			}
			java.util.Iterator result = this.getMembers(characteristic).iterator();
			return result;
		}

		/// <summary>
		/// Returns the provider object (as used in RESTful services, where it is used to identify the underlying object).
		/// </summary>
		/// <returns> The provider object (as used in RESTful services, where it is used to identify the underlying object). </returns>
		[LineNumberTable(new byte[] { 160, 209, 112, 147 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getProviderObject() {
			if (this.getBaseAxis() is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) {
				return ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) this.getBaseAxis()).getProviderObject();
			} else {
				return null;
			}
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsDataEntry#hasNewValue() </seealso>
		[LineNumberTable(333)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasNewValue() {
			return this.getBaseAxis().hasNewValue();
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsDataEntry#hasInvalidValue() </seealso>
		[LineNumberTable(338)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasInvalidValue() {
			return this.getBaseAxis().hasInvalidValue();
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsDataEntry#getInvalidValueMessages() </seealso>
		[LineNumberTable(343)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getInvalidValueMessages() {
			return this.getBaseAxis().getInvalidValueMessages();
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsDataEntry#isDataEntryEnabled() </seealso>
		[LineNumberTable(348)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isDataEntryEnabled() {
			return this.getBaseAxis().isDataEntryEnabled();
		}

		/// <summary>
		/// Resets the value checking (preparation for future checks).
		/// </summary>
		[LineNumberTable(new byte[] { 160, 239, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resetValueCheck() {
			this.getBaseAxis().resetValueCheck();
		}

		/// <summary>
		/// <para>This method returns a modifiable iterator for query view data entry result set tuples. </para>
		/// <para>As opposed to a
		/// normal iterator, a modifiable iterator allows you to modify the underlying list in a number of ways, e.g. it allows you to add, remove or update new tuples
		/// in the iterator itself without impairing the functionality of the iterator, something that regularly leads to a
		/// ConcurrentModificatioException. The iterator's results can be also be immediately applied to the underlying query view axis, through the updateCells()
		/// method.
		/// </para>
		/// </summary>
		/// <returns> a modifiable iterator </returns>
		[LineNumberTable(new byte[] { 160, 249, 107 })]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTuple;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getDataEntryTuples() {
			// The result set is notified before the base axis hands out its modifiable data-entry
			// tuples, because callers may change them through the returned list.
			this.getResultSet().notifyDataEntryChange();
			return this.getBaseAxis().getDataEntryTuples();
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsDataEntry#getDataEntryTuple(int) </seealso>
		[LineNumberTable(369)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDataEntryTuple(int index) {
			return this.getBaseAxis().getDataEntryTuple(index);
		}

		/// <summary>
		/// Adds a tuple with all fixed coordinates to this axis.
		/// </summary>
		/// <param name="tuple">
		///            the data entry tuple to add </param>
		[LineNumberTable(new byte[] { 161, 4, 107, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addDataEntryTuple(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple) {
			// Every data-entry change on the base axis is preceded by a notification to the
			// table-design result set.
			this.getResultSet().notifyDataEntryChange();

			this.getBaseAxis().addDataEntryTuple(tuple);
		}

		/// <summary>
		/// Removes a tuple with all fixed coordinates from this axis by index.
		/// </summary>
		/// <param name="index"> the index of the data entry tuple
		/// </param>
		[LineNumberTable(new byte[] { 161, 10, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple removeDataEntryTuple(int index) {
			this.getResultSet().notifyDataEntryChange();

			return this.getBaseAxis().removeDataEntryTuple(index);
		}

		/// <summary>
		/// Removes all tuples with all fixed coordinates from this axis.
		/// </summary>
		[LineNumberTable(new byte[] { 161, 16, 107, 139, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeAllDataEntryTuples() {
			// Notifies only when there is something to remove. Clearing an empty list triggers no
			// change.
			if (this.getDataEntryTuplesCount() != 0) {
				getResultSet().notifyDataEntryChange();
			}

			this.getBaseAxis().removeAllDataEntryTuples();
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		/// <seealso cref= IRsDataEntry#getDataEntryTuplesIterator() </seealso>
		[LineNumberTable(465)]
		[Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTuple;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator getDataEntryTuplesIterator() {
			return this.getBaseAxis().getDataEntryTuplesIterator();
		}

		[LineNumberTable(470)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple createDataEntryTuple() {
			return this.getBaseAxis().createDataEntryTuple();
		}

		[LineNumberTable(new byte[] { 161, 106, 98, 127, 3 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode() {
			int result = 1;
			// The hash uses only tdAxis, which matches equals for instances of this class.
			result = 31 * result + ((this.tdAxis != null) ? this.tdAxis.GetHashCode() : 0);
			return result;
		}

		[LineNumberTable(new byte[] { 161, 113, 103, 130, 102, 130, 107, 103, 113, 130, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj) {
			if (this == obj) {
				return true;
			}

			if (obj == null) {
				return false;
			}

			if (obj is TableDesignRsAxis) {
				TableDesignRsAxis other = (TableDesignRsAxis)obj;

				// Two instances are equal when they share the same tdAxis, compared by reference.
				// The manager is not part of the comparison.
				if (this.tdAxis != other.tdAxis) {
					return false;
				}

				return true;
			} else {
				// Any other object is compared through the base axis's Equals. Such comparisons
				// are therefore not symmetric with the hash code.
				return this.getBaseAxis().Equals(obj);
			}
		}

		[LineNumberTable(501)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString() {
			return ((new java.lang.StringBuilder("Result set ")).append(tdAxis.ToString())).ToString();
		}

		// Deleting data is not supported here: the setter does nothing, and isDeleteData always
		// returns false.
		public virtual void setDeleteData(bool deleteData) {
		}

		public virtual bool isDeleteData() {
			return false;
		}

		/// <returns> the other axis </returns>
		[LineNumberTable(1)]
		[NameSig("getOtherRsAxis", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis getOtherRsAxisAsRsAxis() {
#pragma warning restore 109
			return this.getOtherRsAxis();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("getOtherRsAxis", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis getOtherRsAxisAsTableDesignRsAxis() {
#pragma warning restore 109
			return this.getOtherRsAxis();
		}

		/// <returns> the td result set </returns>
		[LineNumberTable(1)]
		[NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 109
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSetAsResultSet() {
#pragma warning restore 109
			return this.getResultSet();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignResultSet;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignResultSet getResultSetAsTableDesignResultSet() {
#pragma warning restore 109
			return this.getResultSet();
		}

		/// <param name="l">
		///            the object containing a query to search for with several dimension members </param>
		/// <returns> return the result set tuple returns the first occurrence of the tuple containing the members specified as parameter of the symmetric axis </returns>
		[LineNumberTable(1)]
		[NameSig("searchTupleElement", "(Ljava.util.List;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 109
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchRsAxisTupleElement(java.util.List l) {
#pragma warning restore 109
			return this.searchTupleElement(l);
		}

		/// <param name="iqcm"> </param>
		/// <returns> </returns>
		[LineNumberTable(1)]
		[NameSig("searchTupleElement", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchRsAxisTupleElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember iqcm) {
#pragma warning restore 109
			return this.searchTupleElement(iqcm);
		}

		/// <param name="i">
		///            the user provided object containing a query to search for with several dimension members </param>
		/// <returns> return the result set tuple returns the first occurrence of the tuple containing the members specified as parameter of the symmetric axis </returns>
		[LineNumberTable(1)]
		[NameSig("searchTupleElement", "(Ljava.util.Iterator;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 109
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchRsAxisTupleElement(java.util.Iterator i) {
#pragma warning restore 109
			return this.searchTupleElement(i);
		}

		/// <returns> the i-th ResultSet tuple </returns>
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getTuple", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getRsAxisTuple(int i) {
#pragma warning restore 109
			return this.getTuple(i);
		}

		/// <returns> the i-th ResultSet tuple </returns>
		[LineNumberTable(1)]
		[NameSig("getTuple", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple getTableDesignRsAxisTuple(int i) {
#pragma warning restore 109
			return this.getTuple(i);
		}

		/// <returns> the query view </returns>
		[LineNumberTable(1)]
		[NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryViewAsQueryView() {
#pragma warning restore 109
			return this.getQueryView();
		}

		/// <returns> The query view </returns>
		[LineNumberTable(1)]
		[NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView getQueryViewAsTableDesignQueryView() {
#pragma warning restore 109
			return this.getQueryView();
		}

		/// <returns> The query view that serves the selectors </returns>
		[LineNumberTable(1)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 109
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelectorAsSelector() {
#pragma warning restore 109
			return this.getSelector();
		}

		/// <returns> The query view that serves the selectors </returns>
		[LineNumberTable(1)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelectorAsQueryView() {
#pragma warning restore 109
			return this.getSelector();
		}

		/// <returns> The query view </returns>
		[LineNumberTable(1)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
#pragma warning disable 109
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView getSelectorAsTableDesignQueryView() {
#pragma warning restore 109
			return this.getSelector();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis.getOtherRsAxis() {
#pragma warning restore 109
			return this.getOtherRsAxisAsTableDesignRsAxis();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis.getResultSet() {
#pragma warning restore 109
			return this.getResultSetAsTableDesignResultSet();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis.getTuple(int a) {
#pragma warning restore 109
			return this.getTableDesignRsAxisTuple(a);
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis.getQueryView() {
#pragma warning restore 109
			return this.getQueryViewAsTableDesignQueryView();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis.getSelector() {
#pragma warning restore 109
			return this.getSelectorAsTableDesignQueryView();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.getTuple(int a) {
#pragma warning restore 109
			return this.getRsAxisTuple(a);
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.searchTupleElement(java.util.Iterator a) {
#pragma warning restore 109
			return this.searchRsAxisTupleElement(a);
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.searchTupleElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember a) {
#pragma warning restore 109
			return this.searchRsAxisTupleElement(a);
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.searchTupleElement(java.util.List a) {
#pragma warning restore 109
			return this.searchRsAxisTupleElement(a);
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.getOtherRsAxis() {
#pragma warning restore 109
			return this.getOtherRsAxisAsRsAxis();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView() {
#pragma warning restore 109
			return this.getQueryViewAsQueryView();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet() {
#pragma warning restore 109
			return this.getResultSetAsResultSet();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView() {
#pragma warning restore 109
			return this.getQueryViewAsQueryView();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector() {
#pragma warning restore 109
			return this.getSelectorAsQueryView();
		}

		[HideFromJava]
#pragma warning disable 109
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() {
#pragma warning restore 109
			return this.getSelectorAsSelector();
		}

		/// <summary>
		/// This class is implementing a SUN List for an array of Objects with fast access.
		/// Used to set up an iterator
		/// </summary>
		[SourceFile("TableDesignRsAxis.java")]
		[InnerClass(null, 0)]
		[Signature("Ljava/util/AbstractList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsAxisTuple;>;")]
		internal sealed class TupleList : java.util.AbstractList {
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal TableDesignRsAxis axis;

			/// <summary>
			/// Constructor for out custom {@link TableDesignRsAxis} implementation
			/// for SUN's List Hub protected
			/// </summary>
			/// <param name="_outer_">
			///            - refernce to the outer object </param>
			[LineNumberTable(44)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal TupleList(TableDesignRsAxis _outer_) {
				// The list holds no tuples of its own. Size and element access go to the axis on
				// every call, so the list follows later changes to the axis.
				this.axis = _outer_;
			}

			/// <summary>
			/// Gets object with index from Array in {@link TableDesignRsAxis} </summary>
			/// <param name="index"> the index of the required object </param>
			/// <returns> the object </returns>
			[LineNumberTable(47)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple getTuple(int index) {
				return this.axis.getTuple(index);
			}

			/// <summary>
			/// Gets the size of the list </summary>
			/// <returns> the size </returns>
			[LineNumberTable(52)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int size() {
				return this.axis.size();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
#pragma warning disable 109
			public override object get(int a) {
#pragma warning restore 109
				return this.getTuple(a);
			}
		}

		/// <summary>
		/// This class is implementing a SUN List for an array of Objects with fast access.
		/// Used to set up an iterator
		/// </summary>
		[SourceFile("TableDesignRsAxis.java")]
		[InnerClass(null, 0)]
		[Signature("Ljava/util/AbstractList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTuple;>;")]
		internal sealed class LegacyTupleList : java.util.AbstractList {
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal TableDesignRsAxis axis;

			/// <summary>
			/// Gets object with index from Array in {@link TableDesignRsAxis} </summary>
			/// <param name="index"> the index of the required object </param>
			/// <returns> the object </returns>
			[LineNumberTable(59)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTuple(int index) {
				return this.axis.getTuple(index);
			}

			/// <summary>
			/// Constructor for out custom {@link TableDesignRsAxis} implementation
			/// for SUN's List Hub protected
			/// </summary>
			/// <param name="_outer_">
			///            - refernce to the outer object </param>
			[LineNumberTable(56)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal LegacyTupleList(TableDesignRsAxis _outer_) {
				this.axis = _outer_;
			}

			/// <summary>
			/// Gets the size of the list </summary>
			/// <returns> the size </returns>
			[LineNumberTable(64)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int size() {
				return this.axis.size();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
#pragma warning disable 109
			public override object get(int a) {
#pragma warning restore 109
				return this.getTuple(a);
			}
		}
	}
}
