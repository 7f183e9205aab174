/*
 * Keeps the consumer-side list of query view conditions and turns it into the provider's condition
 * list. Additions are refused when the provider query view lacks condition support, and removing a
 * condition that is not changeable only deactivates it. synchronizeProvider is the central path:
 * it resets every condition's provider bindings and marks conditions that do not fit the current
 * row and column axes as LIST_GEOMETRY. It then sorts the rest, marks clashing ones as
 * COMPETITION, clears the provider list and refills it through fillProviderConditions. The other
 * methods restore or drop conditions from a DOM state and pass per-condition checks on after
 * result set access.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition {
	
	
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	
	using Modifiers = IKVM.Attributes.Modifiers;
	
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	
	using IndexOutOfBoundsException = java.lang.IndexOutOfBoundsException;
	
	using RuntimeException = java.lang.RuntimeException;
	
	using StringBuilder = java.lang.StringBuilder;
	
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	
	using InnerClassAttribute = IKVM.Attributes.InnerClassAttribute;
	
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	
	using Condition = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition;
	
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	
	using IProviderQueryView = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView;
	
	using IProviderQvCondition = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition;
	
	using IProviderQvConditionSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupport;
	
	using IProviderQvConditionSupportReset = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportReset;
	
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomListExtension"})]
	[IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/condition/IQvConditionInternal;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IStateDomListExtension;")]
	public partial class QvConditionList : dramevel.ip.bi.@base.application.@base.impl.ModifiableList, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomListExtension {
		
		// Query view that owns the conditions. It supplies the row and column axes, the structures
		// and the session anchor, and its provider object's counter is reset when the provider
		// conditions are cleared.
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private QueryView queryView;
		
		// Provider query view given at construction. fillProviderConditions creates provider
		// conditions through it when it implements IProviderQvConditionSupport.
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView;
		
		// The provider's own condition list from getConditions, which this class clears and
		// appends to directly. It is null when the provider has no condition support, and then
		// both add overloads refuse every element.
		[IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvCondition;>;")]
		private java.util.List providerConditions;
		
		// Gives the default result set sorting only to conditions that are active, in ACTIVE state
		// and in a DETAILS_ON_COLUMNS or DETAILS_ON_ROWS drill context; all other conditions are
		// left as they are.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 83, 110, 141, 159, 28, 230, 59, 
			232, 72})]
		public virtual void  checkResultSetSorting() {
			for (int i = 0, n = this.size(); i < n; i++) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition condition = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition) this.get(i);
				
				if (condition.isActive() && condition.getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.ACTIVE) {
					if (condition.getDrillContext() == Condition.DrillContext.DETAILS_ON_COLUMNS || condition.getDrillContext() == Condition.DrillContext.DETAILS_ON_ROWS) {
						condition.setDefaultResultSetSorting();
					}
				}
			}
		}
		
		// Rebuilds the provider condition list from this list and reports whether the provider
		// list was touched. With no consumer conditions, or none left after filtering, it returns
		// the result of clearProviderConditions, which is true only when old provider conditions
		// were removed. Otherwise it returns true after the refill. Conditions skipped because
		// their drill context does not fit the axes are set to LIST_GEOMETRY. Conditions that
		// clash with an earlier one after sorting are set to COMPETITION.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 100, 107, 201, 108, 108, 172, 135, 
			101, 109, 135, 157, 124, 108, 127, 2, 
			108, 127, 13, 108, 133, 163, 113, 137, 
			141, 143, 127, 5, 131, 165, 149, 135, 
			245, 69, 103, 236, 69, 103, 238, 18, 
			235, 118, 107, 233, 69, 135, 212, 109, 
			202, 109, 202, 104, 111, 10, 245, 70, 
			230, 69, 104, 137, 104, 111, 169, 135, 
			140, 113, 102, 165, 104, 175, 138, 142, 
			113, 102, 229, 54, 236, 81, 214, 116, 
			202, 135, 104, 105, 137, 101, 117, 15, 
			201, 133, 239, 12, 239, 121})]
		public virtual bool  synchronizeProvider() {
			// An empty list still clears any provider conditions left from an earlier call.
			if (size()==0) {
				return clearProviderConditions();
			}
			
			// Get all active conditions and sort conditions that are characteristic state
			IQvAxisInternal rows = queryView.getRowsAxis();
			IQvAxisInternal cols = queryView.getColumnsAxis();
			java.util.List conds = new java.util.ArrayList(size());
			for (int i = 0;i < size(); i ++) {
				IQvConditionInternal cond = (IQvConditionInternal) get(i);
				
				// Bindings are reset on every condition, including inactive and incomplete ones,
				// so none keeps a provider condition from an earlier synchronization; only
				// conditions that pass the checks below get a new one.
				cond.resetProviderConditionBindings();
				
				if (!cond.isActive() || (cond.getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.INCOMPLETE)) continue;
				
				// A detail drill context needs at least one non-structure characteristic on its
				// axis, or the condition cannot apply and is set to LIST_GEOMETRY.
				// EACH_INDEPENDENT fails only when both axes have none.
				if ((cond.getDrillContext() == Condition.DrillContext.DETAILS_ON_COLUMNS) && cols.countNonStructures() == 0) {
					cond.setState(Condition.ConditionState.LIST_GEOMETRY);
					continue;
				}
				if ((cond.getDrillContext() == Condition.DrillContext.DETAILS_ON_ROWS) && rows.countNonStructures() == 0) {
					cond.setState(Condition.ConditionState.LIST_GEOMETRY);
					continue;
				}
				if ((cond.getDrillContext() == Condition.DrillContext.EACH_INDEPENDENT) && rows.countNonStructures() == 0 && cols.countNonStructures() == 0) {
					cond.setState(Condition.ConditionState.LIST_GEOMETRY);
					continue;
				}
				
				bool valid = true;
				if (cond.getDrillContext() == Condition.DrillContext.CHARACTERISTICS) {
					dramevel.ip.bi.@base.application.@base.IModifiableList cmembers = cond.getDrillContextCharacteristics();
					// A single characteristic only has to be somewhere on either axis. Several
					// must stand together on one axis, checked on the rows first and then on the
					// columns. For example, members {B, C} pass with rows [A, B, C] but fail with
					// rows [B, A, C] and columns that hold neither.
					if (cmembers.size() == 1) {
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic cinst = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) cmembers.get(0);
						valid = ((java.util.List) rows.getCharacteristics()).contains(cinst) || ((java.util.List) cols.getCharacteristics()).contains(cinst);
					}
					else {
						valid = checkCharacteristicSequence(rows.getCharacteristics(), cmembers.unmodifiableList());
						if (!valid) {
							valid = checkCharacteristicSequence(cols.getCharacteristics(), cmembers.unmodifiableList());
						}
					}
					if (!valid) {
						cond.setState(Condition.ConditionState.LIST_GEOMETRY);
					}
				}
				if (valid) {
					// Only conditions that passed every check are wrapped for sorting; drill
					// contexts not tested above pass through unchanged.
					conds.add(new SortContainer(cond));
				}
			}
			
			if (conds.isEmpty()) {
				// no active conditions -> clear all
				return clearProviderConditions();
			}
			
			// Clear conditions,...
			clearProviderConditions();
			
			// filled conditions characteristic values
			java.util.List charList = new java.util.ArrayList(rows.countCharacteristics() + cols.countCharacteristics());
			// charList gets the row characteristics followed by the column ones, and then every
			// structure of the query view is dropped. What remains are the candidates that a
			// condition without its own characteristics is applied to, one at a time.
			java.util.List axisChars = rows.getCharacteristics().unmodifiableList();
			charList.addAll(axisChars);
			axisChars = cols.getCharacteristics().unmodifiableList();
			charList.addAll(axisChars);
			for (int i = 0; i < queryView.countStructures(); i ++) {
				IQvStructureInternal structure = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal) queryView.getStructure(i);
				// The object cast selects removal by element rather than by index, and only the
				// first occurrence of each structure is removed.
				charList.remove((object) structure);
			}
			
			// Sort all active conditions by their relevance with respect to the result set
			java.util.Collections.sort(conds);
			
			// competing[i] records which sorted containers were set to COMPETITION in this pass,
			// so later containers are tested for compatibility only against earlier non-competing
			// ones.
			int condsCount = conds.size();
			bool[] competing = new bool[condsCount];
			for (int i = 0; i < condsCount; i ++) {
				SortContainer container = (SortContainer) conds.get(i);
				java.util.List cmembers = container.getCharacteristics();
				// A container without characteristics competes only when no non-structure
				// characteristic is on the axes; otherwise it is never compared with earlier
				// containers.
				if (cmembers == null) {
					if (charList.size() == 0) {
						container.m_condition.setState(Condition.ConditionState.COMPETITION);
						competing [ i ] = true;
						continue;
					}
				}
				else {
					// A container with characteristics competes when it is not compatible with
					// some earlier non-competing container, so the sort order decides which of two
					// clashing conditions gets provider conditions.
					for (int pre = 0; pre < i; pre ++) {
						SortContainer precon = (SortContainer) conds.get(pre);
						if (!competing [ pre ] && !container.compatible(precon)) {
							container.m_condition.setState(Condition.ConditionState.COMPETITION);
							competing [ i ] = true;
							break;
						}
					}
				}
				
				if (container.m_condition.getState() != Condition.ConditionState.COMPETITION) {
					// Characteristics taken by a multi-member condition leave charList, so later
					// conditions without characteristics are not applied to them too;
					// single-member conditions leave charList unchanged.
					if (cmembers != null && cmembers.size() > 1) {
						charList.removeAll(cmembers);
					}
					
					if (cmembers == null) {
						// One reused single-element list feeds fillProviderConditions once for
						// each remaining characteristic, which gives one provider condition per
						// characteristic. Reusing the list works because fillProviderConditions
						// copies the provider objects out of it. With X and Y left, the condition
						// gets two provider conditions, one for X and one for Y.
						java.util.List singlelist = new java.util.ArrayList(1);
						singlelist.add((object) null);
						java.util.Iterator it = charList.iterator();
						while (it.hasNext()) {
							singlelist.set(0, it.next());
							// Settings provider bindings & conditions...
							fillProviderConditions(container.m_condition, singlelist);
						}
					}
					else {
						// Settings provider bindings & conditions...
						fillProviderConditions(container.m_condition, cmembers);
					}
				}
			}
			// Reached only after the provider list was cleared and refilled, so the result is true
			// even when every condition ended up competing.
			return true;
		}
		
		// Calls setup with the query view's session anchor before storing the fields. The
		// provider's condition list is fetched once here and reused by every later
		// synchronization.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			12, 104, 141, 103, 135, 112, 103, 108, 
			101, 135})]
		public QvConditionList(QueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView) {
			setup(queryView.getSessionAnchor(), 0);
			this.queryView = queryView;
			this.providerQueryView = providerQueryView;
			
			if (providerQueryView is IProviderQvConditionSupport) {
				dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupport supp = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupport) providerQueryView;
				this.providerConditions = supp.getConditions();
			}
			else {
				this.providerConditions = null;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			35, 107, 130})]
		public virtual bool  add(IQvConditionInternal o) {
			// Returns false without adding when the provider has no condition support, because the
			// && stops base.add from running.
			return providerConditions!=null && base.add(o);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			51, 115, 109, 104, 194})]
		public override object  remove(int index) {
			IQvConditionInternal element;
			// A valid index goes through remove(object), so a non-changeable condition is only
			// deactivated. The element is returned either way, even when it stays in the list. Any
			// other index is passed to the base remove.
			if (index >= 0 && index < size()) {
				element = (IQvConditionInternal) get(index);
				this.remove((object) element);
			}
			else element = (IQvConditionInternal)base.remove(index);
			return element;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			63, 102, 171, 107, 135, 139, 103, 162, 
			138})]
		public override bool  remove(object o) {
			// Null is rejected with UnsupportedOperationException, and any object that is not an
			// IQvConditionInternal is rejected with a RuntimeException naming its class.
			if (o == null)
				throw new UnsupportedOperationException();
			if (o is IQvConditionInternal) {
				IQvConditionInternal cond = (IQvConditionInternal) o;
				// A non-changeable condition stays in the list but is switched to inactive, and
				// false reports that nothing was removed.
				if (!cond.isChangeable()) {
					cond.setActive(false);
					return false;
				}
				
				return base.remove(o);
			}
			else
				throw new RuntimeException(new java.lang.StringBuilder("Unknown object in list: ").append(java.lang.Object.instancehelper_getClass(o).getCanonicalName()).ToString());
		}

		
		/// <summary>
		/// Creates one provider condition for the given condition and characteristics, copies the
		/// data cell terms and hierarchy restrictions into it, binds it to the condition and adds it
		/// to the provider's condition list. The characteristics are copied, so the caller may
		/// reuse the list afterwards. Nothing happens when the provider does not support conditions
		/// or returns no condition.
		/// </summary>
		private void  fillProviderConditions(IQvConditionInternal cond, java.util.List characteristics) {
			if (providerConditions == null || !(providerQueryView is IProviderQvConditionSupport))
				return;
			IProviderQvCondition providerCondition = ((IProviderQvConditionSupport) providerQueryView).createCondition();
			if (providerCondition == null)
				return;
			// Drill context: the provider characteristics behind the consumer characteristics.
			java.util.List providerChars = providerCondition.getDrillContextCharacteristics();
			if (characteristics != null && providerChars != null) {
				for (int i = 0, n = characteristics.size(); i < n; i++) {
					object chr = characteristics.get(i);
					// Characteristics without provider access are skipped, so the provider drill
					// context can hold fewer entries than the list passed in.
					if (chr is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)
						providerChars.add(((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) chr).getProviderObject());
				}
			}
			// Data cell terms: the provider works on base values, so the base operator and base
			// bounds are handed over (sign reversal is applied on the consumer side only).
			dramevel.ip.bi.@base.application.@base.IModifiableList terms = cond.getDataCellConditions();
			if (terms != null) {
				for (int i = 0, n = terms.size(); i < n; i++) {
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition term = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition) terms.get(i);
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition providerTerm = providerCondition.createDataCellCondition();
					if (providerTerm == null)
						continue;
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = term.getDataCell();
					if (dataCell is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)
						providerTerm.setDataCell((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell) ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) dataCell).getProviderObject());
					dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator op = term.getBaseOperator();
					providerTerm.setOperator(op);
					// Only BETWEEN and NOT_BETWEEN use the base high value; every other operator
					// gets the base low value alone.
					if (op == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.BETWEEN || op == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.NOT_BETWEEN)
						providerTerm.setIntervall(term.getBaseLowValue(), term.getBaseHighValue());
					else
						providerTerm.setValue(term.getBaseLowValue());
					java.util.List providerTerms = providerCondition.getDataCellConditions();
					// The contains check keeps the term from being listed twice when
					// createDataCellCondition has already placed it in the list.
					if (providerTerms != null && !providerTerms.contains(providerTerm))
						providerTerms.add(providerTerm);
				}
			}
			// Hierarchy level and leaf restrictions, when the provider condition supports them.
			if (providerCondition is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvConditionLevelRestrictionSupport) {
				dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvConditionLevelRestrictionSupport levelSupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvConditionLevelRestrictionSupport) providerCondition;
				// The map's values are level numbers, each passed as an Integer to the hierarchy's
				// getLevel. A restriction is set only for characteristics that have a hierarchy,
				// have provider access and are supported by the provider, and only when the
				// resulting level has provider access.
				java.util.Map levels = cond.getCharacteristicLevelRestriction();
				if (levels != null) {
					java.util.Iterator it = levels.keySet().iterator();
					while (it.hasNext()) {
						IQvCharacteristic chr = (IQvCharacteristic) it.next();
						if (!chr.isHierarchyAssigned() || !(chr is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess))
							continue;
						dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerChr = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic) ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) chr).getProviderObject();
						if (!levelSupport.supportsHierarchyLevelRestriction(providerChr))
							continue;
						object level = chr.getHierarchy().getLevel(((java.lang.Integer) levels.get(chr)).intValue());
						if (level is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)
							levelSupport.setHierarchyLevelRestriction(providerChr, (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel) ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) level).getProviderObject());
					}
				}
				// The leaf restriction is set to true for each listed characteristic that has a
				// hierarchy and provider access; no other characteristic is touched.
				java.util.List leafs = cond.getCharacteristicLeafRestriction();
				if (leafs != null) {
					for (int i = 0, n = leafs.size(); i < n; i++) {
						IQvCharacteristic chr = (IQvCharacteristic) leafs.get(i);
						if (chr.isHierarchyAssigned() && chr is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)
							levelSupport.setHierarchyLeafRestriction((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic) ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) chr).getProviderObject(), true);
					}
				}
			}
			// The binding is made last, after all terms and restrictions are on the provider
			// condition. synchronizeProvider resets it on every condition before the next refill.
			cond.bindProviderCondition(providerCondition);
			providerConditions.add(providerCondition);
		}
		// Returns true only when provider conditions existed and were removed. A missing or
		// already empty provider list gives false and leaves the counter alone. The counter reset
		// goes to the query view's provider object, looked up on each call, when that object
		// implements IProviderQvConditionSupportReset.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			88, 124, 107, 108, 107, 171, 162})]
		private bool  clearProviderConditions() {
			if (providerConditions != null && providerConditions.size() > 0) {
				providerConditions.clear();
				dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView pqv = (IProviderQueryView) queryView.getProviderObject();
				if (pqv is IProviderQvConditionSupportReset) {
					((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportReset) pqv).resetCounter();
				}
				return true;
			}
			return false;
		}
		
		// Tells whether all members appear as one unbroken run, in any order, among the
		// non-structure characteristics of chars. Structures are skipped and do not end a run. The
		// scan stops when all members are found, or at the first non-member after a run has
		// started. For chars [A, S, B, C] with S a structure, members {B, C} give true, while
		// members {A, C} give false because B ends the run after A.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			110, 167, 108, 194, 98, 135, 101, 172, 
			107, 140, 98, 100, 133, 102, 229, 52, 
			239, 81})]
		[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;)Z")]
		private bool  checkCharacteristicSequence(dramevel.ip.bi.@base.application.@base.IUnmodifiableList chars, java.util.Collection members) {
			int mcount = members.size();
			
			// The size check counts structures as well, so it rules out only axes that are
			// certainly too short.
			if (chars.size() < mcount)
				return false;
			
			bool belongs = false;
			for (java.util.Iterator iter = chars.unmodifiableIterator(); iter.hasNext() && mcount > 0; ) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic chr = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) iter.next();
				if (chr is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)
					continue;
				
				if (members.contains(chr)) {
					belongs = true;
					mcount --;
				}
				else if (belongs) {
					break;
				}
			}
			return mcount == 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			28, 107, 136})]
		public virtual void  add(int index, IQvConditionInternal element) {
			// Ignored without notice when the provider has no condition support.
			if (providerConditions != null)
				base.add(index, element);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			44, 110, 40, 168})]
		public override void  clear() {
			// Walks from the end so that each removal by index leaves the lower indexes valid.
			// Non-changeable conditions are only deactivated and stay in the list.
			for (int i = size() - 1; i >= 0; i --)
				remove(i);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			161, 115, 135, 101, 108, 6, 200})]
		public virtual void  checkStateAfterResultSetAccess() {
			// Hands the state check to every condition in list order.
			java.util.Iterator iter = iterator();
			while (iter.hasNext()) {
				IQvConditionInternal cond = (IQvConditionInternal) iter.next();
				cond.checkConditionStateAfterResultSetAccess();
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 18, 131, 109, 106, 104})]
		public virtual void  createInstance(string name, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState) {
			// The condition is created for the owning query view and filled from the DOM before it
			// is offered to add, which drops it when the provider has no condition support.
			IQvConditionInternal cond = QvCondition.create(queryView, name);
			parser.parseQvCondition(cond, domReader, defaultState);
			add(cond);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 15, 67, 135, 139, 134, 104, 133, 
			135, 101, 136})]
		public virtual void  objectNotListedInDom(object @object, bool defaultState) {
			// Handles a listed condition that the DOM state does not contain. A changeable
			// condition is removed. A non-changeable one ends up inactive and still in the list on
			// both branches, because remove(object) also only deactivates it.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition con = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition) @object;
			if (!con.isChangeable()) {
				if (defaultState)
					remove(@object);
				else
					con.setActive(false);
			}
			else
				remove(@object);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(526)]
		public virtual bool  setStateFromDom(int index, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState) {
			// Applies the DOM state to the condition at the index and returns the parser's result.
			return parser.parseQvCondition((IQvConditionInternal) get(index), domReader, defaultState);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(531)]
		public virtual bool  setStateFromDom(string name, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState) {
			// Same as the index overload, with the condition looked up by name.
			return parser.parseQvCondition((IQvConditionInternal) get(name), domReader, defaultState);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(1)]
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void  add(int i, object o) {
			// Untyped overload that casts and forwards to the typed add, so the provider-support
			// check applies here too; an argument that is not a condition fails the cast.
			add(i, (IQvConditionInternal) o);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(1)]
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool  add(object o) {
			// Casts and forwards to the typed add, which returns false when the provider has no
			// condition support.
			return add((IQvConditionInternal) o);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(1)]
		[IKVM.Attributes.NameSigAttribute("remove", "(I)Ljava.lang.Object;")]
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual object  __nc97a3c00eaa05a9894f48124(int i) {
			// Forwards to remove(int), including its deactivate-only handling of non-changeable
			// conditions.
			return remove(i);
		}
	}
}
