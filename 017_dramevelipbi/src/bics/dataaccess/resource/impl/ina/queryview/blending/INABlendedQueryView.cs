/*
 * Combines several source query views, which may themselves be blended, into one query view.
 * isApplicable builds the blend specification and posts one metadata request; for that request it
 * temporarily widens each source characteristic to all its attributes. createCharacteristics then
 * merges mapped source characteristics into blended characteristics and records the name and
 * attribute aliases each source uses inside the blend. adjustBlendingSources clears every source's
 * axes, selections and conditions, then pushes this view's characteristics and selections down to
 * the sources that own them. The blendSpecification field is set only in isApplicable and most
 * members read it, so isApplicable has to run first.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending {
	/// <summary>
	/// Its characteristics, key figure structure and selections are derived from the sources listed
	/// in its INAQvBlendSpecification, and isBlended always reports true.
	/// </summary>
	public class INABlendedQueryView : INAQueryView, IProviderBlendedQueryView,
			global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView,
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector,
			global::dramevel.ip.bi.@base.application.service.ISystemService,
			global::dramevel.ip.bi.@base.application.service.IServiceBase,
			global::dramevel.ip.bi.@base.application.service.IService,
			global::dramevel.ip.bi.@base.service.session.ISessionBoundObject,
			global::dramevel.ip.bi.@base.application.@base.IObject,
			global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
		/// <summary>
		/// Created by getResultSet on its first call and reused after that. The same instance is
		/// re-executed whenever the view is marked out of sync.
		/// </summary>
		protected internal INABlendedResultSet resultSet;
		
		/// <summary>
		/// Assigned only in isApplicable. Nearly every other member dereferences it, so calling
		/// them first throws a NullReferenceException.
		/// </summary>
		private INAQvBlendSpecification blendSpecification;
		
		/// <summary>
		/// Cache for getName. It is built once from the source names and is not rebuilt when the
		/// sources change later.
		/// </summary>
		private string name;
		
		/// <summary>
		/// Cache for getInstanceId, filled on its first call.
		/// </summary>
		private string instanceId;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void fbq() {}
		
		public virtual INAQvBlendSpecification getBlendSpecification() {
			return blendSpecification;
		}
		
		/// <summary>
		/// Empties, on each direct source, the row and column axes, the selection cartesian product
		/// and the conditions. Nested blended sources are cleared recursively, so every level below
		/// this view ends up empty. This view's own axes are left untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void clearQueryState() {
			Iterator it = blendSpecification.getSources().iterator();
			while (it.hasNext()) {
				INAQueryView queryView = (INAQueryView) it.next();
				queryView.getAxis(Axis.ROWS).getCharacteristics().clear();
				queryView.getAxis(Axis.COLUMNS).getCharacteristics().clear();
				((ModifiableList) queryView.getSelectionState().getCartesianProduct()).clear();
				queryView.getConditions().clear();
				if (queryView.isBlended()) {
					((INABlendedQueryView) queryView).clearQueryState();
				}}
		}
		
		/// <summary>
		/// Adds each characteristic to the view that owns it, but only when it is on neither axis
		/// there, so repeated calls do not create duplicates. A blended structure instead adds the
		/// key figure structure of every source. A blended dimension is added to its own view, and
		/// then its source characteristics are processed recursively with addAttributes true. Those
		/// source characteristics get their result set attributes reset to the full attribute list.
		/// Simple characteristics in a call with false keep their current lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addCharacteristicsToSourceQueries(Axis axis, Collection characteristics, bool addAttributes) {
			int localAddAttributes = addAttributes ? 1 : 0;
			Iterator it = characteristics.iterator();
			while (it.hasNext()) {
				INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic) it.next();
				if (characteristic.isBlended()) {
					if (characteristic.isStructure()) {
						addStructureToSourceQueries(axis);
						continue;
					}
					INAQueryView queryView = characteristic.getQueryView();
					if (!queryView.getAxis(Axis.COLUMNS).getCharacteristics().contains(characteristic) &&
							!queryView.getAxis(Axis.ROWS).getCharacteristics().contains(characteristic)) {
						queryView.getAxis(axis).getCharacteristics().add(characteristic);
					}
					// Each recursive call goes one blending level down. For example, a blended
					// dimension over two sources adds each source characteristic to its own source
					// view and resets that characteristic's attributes.
					INAQvBlendedCharacteristic blendedCharacteristic = (INAQvBlendedCharacteristic) characteristic;
					Collection subCharacteristics = blendedCharacteristic.getSourceCharacteristics();
					addCharacteristicsToSourceQueries(axis, subCharacteristics, true);
				}
				else {
					INAQueryView queryView = characteristic.getQueryView();
					if (!queryView.getAxis(Axis.COLUMNS).getCharacteristics().contains(characteristic) &&
							!queryView.getAxis(Axis.ROWS).getCharacteristics().contains(characteristic)) {
						queryView.addCharacteristicToSourceQuery(axis, characteristic);
					}
					if (localAddAttributes != 0)
					{
						INAQvCharacteristic simpleCharacteristic = (INAQvCharacteristic) characteristic;
						simpleCharacteristic.getResultSetAttributes().clear();
						simpleCharacteristic.getResultSetAttributes().addAll(simpleCharacteristic.getAttributes());
					}
				}}
		}
		
		/// <summary>
		/// Passes each component list of this view's selection cartesian product to
		/// assignSelectionToSources. The argument names one blended characteristic whose selection
		/// is not forwarded. With null, as adjustBlendingSources passes, all selections are
		/// forwarded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void assignFilterToSources(INAQvBlendedCharacteristic characteristic) {
			INASelection selection = getSelectionState();
			ModifiableList componentList = selection.getCartesianProduct().getComponents();
			Iterator it = ((List) componentList).iterator();
			while (it.hasNext()) {
				INAComponentList componentList2 = (INAComponentList) it.next();
				assignSelectionToSources(characteristic, componentList2);
			}
		}
		
		/// <summary>
		/// Turns one component list of the blended selection into selections on the sources. For a
		/// blended dimension, the list is cloned once per source characteristic and appended to
		/// that source view's cartesian product. A blended structure becomes one rule per member on
		/// each source structure. Any other characteristic already belongs to a source, so its list
		/// is appended there as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void assignSelectionToSources(INAQvBlendedCharacteristic blendedFilterCharacteristic, INAComponentList componentList) {
			INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic) componentList.getInfoObject();
			if (characteristic is INAQvBlendedCharacteristic) {
				// This is the selection the caller asked to skip. With a null argument it never
				// matches, because the characteristic here is non-null.
				if (characteristic == blendedFilterCharacteristic)
					return;
				Collection sourceCharacteristics = ((INAQvBlendedCharacteristic) characteristic).getSourceCharacteristics();
				Iterator it = sourceCharacteristics.iterator();
				while (it.hasNext()) {
					INAQvAbstractCharacteristic sourceCharacteristic = (INAQvAbstractCharacteristic) it.next();
					try {
						// Each source gets its own clone bound to the source characteristic. A
						// clone failure is rethrown as INARuntimeException, and clones already
						// added to earlier sources stay in place.
						INAComponentList cclone = componentList.cloneForCharacteristic(sourceCharacteristic);
						sourceCharacteristic.getQueryView().getSelectionState().getCartesianProduct().getComponents().add(cclone
							);
					}
					catch (CloneNotSupportedException e) {
						throw new INARuntimeException(e);
					}}
			}
			else if (characteristic.isStructure()) {
				// Each member's source structure receives one of two rules. If the member is in
				// the blended selection state, it gets a single-member inclusion of that member.
				// Otherwise it gets an EXCLUDING EQUAL range on that member. For example, with
				// members A and B and only A selected, A's source includes A and B's source
				// excludes B.
				INAQvBlendedStructure blendedStructure = (INAQvBlendedStructure) characteristic;
				Collection membersInSelectionState = blendedStructure.getMembersInSelectionState();
				List members = ((INAQvStructure) blendedStructure).getMembers();
				Iterator it = members.iterator();
				while (it.hasNext()) {
					INAQvStructureMember member = (INAQvStructureMember) it.next();
					INAQvStructure sourceStructure = member.getInfoObject();
					INAComponentList cartesianList = sourceStructure.getSelectionState();
					INARange range;
					if (membersInSelectionState.contains(member)) {
						range = new INARange(sourceStructure, Selection.ComponentType.SINGLE_MEMBER);
						range.set(member);
						cartesianList.getComponents().add(range);
					}
					else {
						range = new INARange(sourceStructure, Selection.ComponentType.RANGE);
						range.setSign(Selection.RangeSign.EXCLUDING);
						range.setOperator(Selection.RangeOperator.EQUAL);
						range.set(member);
						cartesianList.getComponents().add(range);
					}}
			}
			else {
				// The same component list instance is appended, not a clone as in the blended
				// branch, so both views hold a reference to one list.
				characteristic.getQueryView().getSelectionState().getCartesianProduct().getComponents().add(componentList);
			}
		}
		
		/// <summary>
		/// Creates the key figure structure on first use as a blended structure owned by this view.
		/// The cast on return assumes the inherited field holds an INAQvBlendedStructure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure getKeyFigureStructure() {
			if (keyFigureStructure == null)
			{
				INABlendedQueryView local_this = this;
				INAQvBlendedStructure.fbn();
				local_this.keyFigureStructure = new INAQvBlendedStructure(this);
			}
			return (INAQvBlendedStructure) keyFigureStructure;
		}
		
		/// <summary>
		/// Rebuilds the source queries from this view's state in three steps: empty every source,
		/// push the axis characteristics down, then forward all selections. Clearing must come
		/// first. The push-down skips characteristics already on an axis, and selections are
		/// appended rather than replaced, so stale entries would otherwise remain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void adjustBlendingSources() {
			clearQueryState();
			addCharacteristicsToSourceQueries(Axis.ROWS, getAxis(Axis.ROWS).getCharacteristics(), false);
			addCharacteristicsToSourceQueries(Axis.ROWS, getAxis(Axis.COLUMNS).getCharacteristics(), false);
			assignFilterToSources(null);
		}
		
		/// <summary>
		/// Flattens nested blends depth-first into a new list of non-blended views. For example,
		/// sources A and a blend of B and C give [A, B, C]. Blended views themselves never appear
		/// in the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSources() {
			List allSources = new ArrayList();
			Iterator it = blendSpecification.getSources().iterator();
			while (it.hasNext()) {
				INAQueryView queryView = (INAQueryView) it.next();
				if (queryView.isBlended())
				{
					allSources.addAll(((INABlendedQueryView) queryView).getSources());
				}
				else {
					allSources.add(queryView);
				}}
			return allSources;
		}
		
		/// <summary>
		/// Returns the first non-structure blended characteristic of this view whose source list
		/// contains the given characteristic. Returns null if none does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual INAQvBlendedCharacteristic getBlendedCharacteristicBySourceCharacteristic(INAQvAbstractCharacteristic sourceCharacteristic) {
			Iterator it = getCharacteristics().iterator();
			while (it.hasNext()) {
				INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic) it.next();
				if (characteristic.isBlended() &&
						!characteristic.isStructure() &&
						((INAQvBlendedCharacteristic) characteristic).getSourceCharacteristics().contains(sourceCharacteristic))
				{
					return (INAQvBlendedCharacteristic) characteristic;
				}}
			return null;
		}
		
		/// <summary>
		/// Posts one metadata request for the whole blend. Before posting, every source
		/// characteristic is widened to all its attributes and placed on its view's rows. After a
		/// successful parse, the result set attributes saved in subItems are put back. If parsing
		/// fails, the method returns false before that restore step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool initializeBlendedMetadata() {
			HashMap subItems = new HashMap();
			adjustCharacteristicsForMetadataAccess(subItems);
			BlendedMetadataRequest.fhy();
			BlendedMetadataRequest request = new BlendedMetadataRequest(this);
			IJsonObject json = request.postRequest(new ExecutionCancellationHandler());
			int result = parseMetadata(json) ? 1 : 0;
			if (result == 0) {
				return false;
			}
			// Each entry maps a characteristic to a copy of its result set attributes taken before
			// widening. Clearing and refilling the existing list restores it in place, so other
			// holders of that list see the restored content.
			Iterator it = ((Map) subItems).entrySet().iterator();
			while (it.hasNext()) {
				MapEntry entry = (MapEntry) it.next();
				List attributes = ((INAQvCharacteristic) ((MapEntry) entry).getKey()).getResultSetAttributes();
				attributes.clear();
				attributes.addAll((Collection) ((MapEntry) entry).getValue());
			}
			return true;
		}
		
		/// <summary>
		/// Recurses into nested blended sources first. Then, for each non-structure characteristic
		/// of every source, it saves a copy of the result set attributes into subItems, replaces
		/// them with all attributes, and makes sure the characteristic is on the rows axis. One
		/// subItems map is shared across the whole recursion, so it covers every level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void adjustCharacteristicsForMetadataAccess(HashMap subItems) {
			List sources = getBlendSpecification().getSources();
			Iterator allSources = sources.iterator();
			while (allSources.hasNext()) {
				IProviderQueryView source = (IProviderQueryView) allSources.next();
				INAQueryView queryView = (INAQueryView) source;
				INAQvAxis rows = queryView.getAxis(Axis.ROWS);
				if (source is INABlendedQueryView) {
					((INABlendedQueryView) source).adjustCharacteristicsForMetadataAccess(subItems);
				}
				Iterator qvCharacteristics = queryView.getCharacteristics().iterator();
				while (qvCharacteristics.hasNext()) {
					INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic) qvCharacteristics.next();
					if (!characteristic.isStructure()) {
						INAQvCharacteristic simpleCharacteristic = (INAQvCharacteristic) characteristic;
						List resultSetAttributes = simpleCharacteristic.getResultSetAttributes();
						subItems.put(simpleCharacteristic, new ArrayList(resultSetAttributes));
						resultSetAttributes.clear();
						resultSetAttributes.addAll(simpleCharacteristic.getAttributes());
						if (!((ModifiableList) rows).contains(characteristic)) {
							rows.add(characteristic);
						}}
				}}
		}
		
		/// <summary>
		/// Follows the primary source down through nested blends until it reaches a non-blended
		/// view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual INAQueryView getPrimarySource() {
			INAQueryView source = blendSpecification.getPrimarySource();
			if (source.isBlended()) {
				return ((INABlendedQueryView) source).getPrimarySource();
			}
			else {
				return source;
			}
		}
		
		/// <summary>
		/// Initializes every direct source before the base initialization of this view. Nested
		/// blends initialize their own sources the same way, and the early return makes repeated
		/// calls do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeState() {
			if (isStateInitialized()) {
				return;
			}
			List sources = getBlendSpecification().getSources();
			Iterator allSources = sources.iterator();
			while (allSources.hasNext()) {
				INAQueryView queryView = (INAQueryView) allSources.next();
				queryView.initializeState();
			}
			base.initializeState();
		}
		
		/// <summary>
		/// Merges each direct source's key figure structure into this view's blended structure and
		/// links the source structure back to it. The blended structure is then registered in the
		/// characteristics map under its name. Sources without a key figure structure are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createMeasures() {
			Iterator allSources = blendSpecification.getSources().iterator();
			while (allSources.hasNext())
			{
				INAQueryView queryView = (INAQueryView) allSources.next();
				INAQvStructure structure = queryView.getKeyFigureStructure();
				if (structure != null) {
					((INAQvBlendedStructure)getKeyFigureStructure()).addMembers(structure);
					structure.setBlendedStructure((INAQvBlendedStructure)getKeyFigureStructure()); } }
			characteristics.put(keyFigureStructure.getName(), keyFigureStructure);
		}

		/// <summary>
		/// Maps the attribute names reported in the metadata JSON onto source attributes and
		/// records their aliases. Names ending in ".description" are text attributes, and the
		/// 12-character suffix is cut off, so "Customer.description" gives "Customer". For
		/// bracketed names, the part after the last "]." is kept and then its brackets are dropped,
		/// so "[Src].[Region]" gives "[Region]" and then "Region".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void adjustAttributes(IJsonObject json, INAQvCharacteristic characteristic) {
			IJsonArray jsonAttributes = json.getJSONArray("Attributes");
			for (int i = 0; i < jsonAttributes.length(); i++) {
				IJsonObject attribute = (IJsonObject) jsonAttributes.get(i);
				string name = attribute.getString("Name");
				int isDescription = name.EndsWith(".description", StringComparison.Ordinal) ? 1 : 0;
				string attributeName = name;
				if (isDescription != 0) {
					attributeName = attributeName.Substring(0, attributeName.Length - 12);
				}
				else if (attributeName.StartsWith("[", StringComparison.Ordinal)) {
					attributeName = attributeName.Substring(attributeName.LastIndexOf("].", StringComparison.Ordinal) + 2);
					if (attributeName.StartsWith("[", StringComparison.Ordinal)) {
						attributeName = attributeName.Substring(1, attributeName.Length - 2);
					}}
				// For a blended characteristic owned by this view, each source characteristic that
				// has the attribute gets aliases. Any other characteristic is looked up directly.
				// Attributes that a characteristic does not have are skipped.
				if (characteristic is INAQvBlendedCharacteristic && ((INAQvAbstractCharacteristic) characteristic).getQueryView() == this) {
					INAQvBlendedCharacteristic blendedCharacteristic = (INAQvBlendedCharacteristic) characteristic;
					Iterator it = blendedCharacteristic.getSourceCharacteristics().iterator();
					while (it.hasNext()) {
						INAQvAbstractCharacteristic sourceCharacteristic = (INAQvAbstractCharacteristic) it.next();
						if (sourceCharacteristic is INAQvCharacteristic) {
							INAQvAttribute sourceAttribute = ((INAQvCharacteristic) sourceCharacteristic).getAttribute(attributeName);
							if (sourceAttribute != null) {
								if (isDescription != 0) {
									this.setTextAttributeAliases(this, (INAQvCharacteristic) blendedCharacteristic.getAttribute(attributeName), name);
								}
								else {
									this.setNameAliases(sourceCharacteristic.getQueryView(), (INAQvCharacteristic) blendedCharacteristic.getAttribute(name), attributeName);
								}}}}}
				else {
					INAQvAttribute sourceAttribute = ((INAQvCharacteristic) characteristic).getAttribute(attributeName);
					if (sourceAttribute != null) {
						if (isDescription != 0) {
							this.setTextAttributeAliases(this, sourceAttribute, name);
						}
						else {
							this.setNameAliases(((INAQvAbstractCharacteristic) characteristic).getQueryView(), (INAQvCharacteristic) sourceAttribute, attributeName);
						}}}}
		}
		
		/// <summary>
		/// Handles a metadata dimension that is not yet in the characteristics map. It resolves the
		/// name to a source characteristic and records aliases for this view: its name, its key
		/// attribute and, when the characteristic has member texts, its text attribute. It then
		/// registers the characteristic under its own name and maps its attributes. Names that
		/// cannot be resolved are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void adjustSourceCharacteristic(IJsonObject json, string sourceName) {
			INAQvCharacteristic sourceChara = getSourceCharacteristic(sourceName);
			if (sourceChara == null) {
				return;
			}
			INAQueryView sourceQueryView = sourceChara.getQueryView();
			setNameAliases(sourceChara, sourceName);
			setKeyAttributeAliases(sourceQueryView, sourceChara, json.getString("KeyAttribute"));
			if (sourceChara.haveMembersText()) {
				string textAttributeName = json.getString("TextAttribute");
				setTextAttributeAliases(sourceQueryView, sourceChara, textAttributeName);
			}
			characteristics.put(sourceChara.getName(), sourceChara);
			adjustAttributes(json, sourceChara);
		}
		
		/// <summary>
		/// Resolves a name from the blend metadata to a source characteristic. "[View].Char" is
		/// split at the first "]": the text inside gives view "View", and skipping "]." gives name
		/// "Char". The first direct source with that name is searched, and then its nested sources
		/// if it is blended. That result is returned, even if null, without trying other views.
		/// Other names are compared with "qualifiedName.charName" for non-blended sources and with
		/// the bare name for blended ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual INAQvCharacteristic getSourceCharacteristic(string name) {
			if (name.StartsWith("[", StringComparison.Ordinal)) {
				int end = name.IndexOf("]", StringComparison.Ordinal);
				string queryViewName = name.Substring(1, end - 1);
				name = name.Substring(end + 2);
				List allSources = blendSpecification.getSources();
				Iterator it = allSources.iterator();
				while (it.hasNext()) {
					INAQueryView view = (INAQueryView) it.next();
					if (view.getName().Equals(queryViewName)) {
						INAQvCharacteristic sourceChara = view.getCharacteristicByName(name);
						if (sourceChara == null && view.isBlended()) {
							sourceChara = ((INABlendedQueryView) view).getSourceCharacteristic(name);
						}
						return sourceChara;
					}}
			}
			else {
				List allSources = blendSpecification.getSources();
				Iterator it = allSources.iterator();
				while (it.hasNext()) {
					INAQueryView view = (INAQueryView) it.next();
					List characteristics = view.getCharacteristics();
					Iterator it1 = characteristics.iterator();
					while (it1.hasNext()) {
						INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic) it1.next();
						string characteristicName = !view.isBlended() ? view.getQualifiedName() + "." + characteristic.getName() : characteristic.getName();
						if (name.Equals(characteristicName)) {
							return (INAQvCharacteristic) characteristic;
						}}
				}}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setNameAliases(INAQvCharacteristic sourceChara, string bliName) {
			sourceChara.setNameInQuery(this, bliName);
		}
		
		/// <summary>
		/// Sets two key attributes on the characteristic. For its own source view it keeps the
		/// characteristic's key attribute; for this view it uses the name given by the blend
		/// metadata.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setKeyAttributeAliases(INAQueryView sourceQueryView, INAQvCharacteristic sourceChara, string bliKeyAttributeName) {
			sourceChara.setKeyAttributeInQuery(sourceQueryView, sourceChara.getKeyAttribute());
			sourceChara.setKeyAttributeInQuery(this, bliKeyAttributeName);
		}
		
		/// <summary>
		/// Uses the same pairing for text attributes. When adjustAttributes passes this view as the
		/// source view, both calls target this view, and the second value replaces the first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setTextAttributeAliases(INAQueryView sourceQueryView, INAQvCharacteristic sourceChara, string bliTextAttributeName) {
			sourceChara.setTextAttributeInQuery(sourceQueryView, sourceChara.getTextAttribute());
			sourceChara.setTextAttributeInQuery(this, bliTextAttributeName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setNameAliases(INAQueryView sourceQueryView, INAQvCharacteristic sourceChara, string bliName) {
			sourceChara.setNameInQuery(sourceQueryView, bliName);
		}
		
		/// <summary>
		/// Adds each direct source's key figure structure to the given axis when the source has one
		/// and it is not there yet. It continues into a nested blend only when something was added
		/// at that level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addStructureToSourceQueries(Axis axis) {
			List allSources = blendSpecification.getSources();
			Iterator queryViews = allSources.iterator();
			while (queryViews.hasNext()) {
				INAQueryView queryView = (INAQueryView) queryViews.next();
				ModifiableList rows = queryView.getAxis(axis).getCharacteristics();
				if (queryView.getKeyFigureStructure() != null &&
						!((List) rows).contains(queryView.getKeyFigureStructure()))
				{
					((List) rows).add(queryView.getKeyFigureStructure());
					if (queryView is INABlendedQueryView) {
						((INABlendedQueryView) queryView).addStructureToSourceQueries(axis);
					}}}
		}

		/// <summary>
		/// Builds the name once by joining the direct source names with " + " and wrapping nested
		/// blends in parentheses. For example, A plus a blend of B and C gives "A + (B + C)". The
		/// builder comes from BiStringBuilderFactory and is handed back by resolveAndRelease.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getName() {
			if (name == null) {
				List sources = this.blendSpecification.getSources();
				BiStringBuilder namesb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INABlendedQueryView).TypeHandle));
				Iterator allSources = sources.iterator();
				while (allSources.hasNext()) {
					INAQueryView source = (INAQueryView) allSources.next();
					if (namesb.length() > 0) {
						namesb.append(" + ");
					}
					if (source.isBlended()) {
						namesb.append("(").append(source.getName()).append(")");
					}
					else {
						namesb.append(source.getName());
					}}
				name = namesb.resolveAndRelease();
			}
			return name;
		}
		
		/// <summary>
		/// Uses the info provider's instance id when there is an info provider, otherwise a random
		/// UUID. The chosen value is kept for later calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getInstanceId() {
			if (instanceId == null) {
				instanceId = getInfoProvider() == null ? UUID.randomUUID().ToString() : getInfoProvider().getInstanceId();
			}
			return instanceId;
		}
		
		/// <summary>
		/// Initializes state, creates the blended result set once, and executes it only when the
		/// view is marked out of sync. The flag is set only after execute returns, so if execute
		/// throws, the next call retries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet getResultSet() {
			initializeState();
			if (resultSet == null) {
				resultSet = new INABlendedResultSet(this);
			}
			if (!resultSetInSync) {
				resultSet.execute(new ExecutionCancellationHandler());
				resultSetInSync = true;
			}
			return resultSet;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription() {
			return (IProviderBlendedQueryViewServiceDescription) base.getServiceDescription();
		}
		
		/// <summary>
		/// Creates the selection space for this view on first use, bound to the session anchor, and
		/// caches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override INASelection getSelectionSpace() {
			if (selectionSpace == null) {
				selectionSpace = new INASelection(getApplication().getSessionAnchor(), this, false);
			}
			return selectionSpace;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INABlendedQueryView() : base() {
			resultSet = null;
		}
		
		/// <summary>
		/// A true result is cached. The checks run only while there is no connection, and each runs
		/// only if the previous one passed: create the connection, reject DWC systems, require a
		/// valid blend specification, then request the blended metadata. Once a connection exists,
		/// a false result is returned again without retrying.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isApplicable() {
			if (applicable) {
				return true;
			}
			if (connection == null) {
				applicable = createConnection();
				if (applicable && (object) connection.getSystemType() == (object) IHttpConnection.SystemType.DWC) {
					applicable = false;
				}
				if (applicable) {
					blendSpecification = new INAQvBlendSpecification(this);
					applicable = blendSpecification.isValid(true);
				}
				if (applicable) {
					applicable = initializeBlendedMetadata();
				}}
			return applicable;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IServiceManagement getServiceManager() {
			return base.getServiceManager();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPreserveMembers() {
			return blendSpecification.isPreserveMembers();
		}
		
		/// <summary>
		/// Changing the flag marks the result set out of sync, so the next getResultSet re-executes
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPreserveMembers(bool preserveMembers) {
			int localPreserveMembers = preserveMembers ? 1 : 0;
			blendSpecification.setPreserveMembers(localPreserveMembers != 0);
			setResultSetOutOfSync();
		}
		
		/// <summary>
		/// Copies the base metadata, requests fresh blended metadata for this view, then appends a
		/// copy of every mapping of the given view and takes over its preserve-members flag. The
		/// argument must be an INABlendedQueryView, or the cast throws InvalidCastException.
		/// blendSpecification must already exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void copyMetadata(INAQueryView queryView) {
			base.copyMetadata(queryView);
			INABlendedQueryView blendedQueryView = (INABlendedQueryView) queryView;
			initializeBlendedMetadata();
			INAQvBlendSpecification sourceBlendSpecification = blendedQueryView.getBlendSpecification();
			List mappings = sourceBlendSpecification.getMappings();
			Iterator it = mappings.iterator();
			while (it.hasNext()) {
				INAQvBlendMapping sourceMapping = (INAQvBlendMapping) it.next();
				INAQvBlendMapping mapping = new INAQvBlendMapping(sourceBlendSpecification, sourceMapping);
				blendSpecification.getMappings().add(mapping);
			}
			blendSpecification.setPreserveMembers(sourceBlendSpecification.isPreserveMembers());
		}
		
		/// <summary>
		/// Collects the variables of every direct source that has any into one list for this view's
		/// processor. A variable that appears in several sources' lists is added once per source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void initializeVariables() {
			List sources = this.blendSpecification.getSources();
			List variables = new ArrayList();
			Iterator allSources = sources.iterator();
			while (allSources.hasNext()) {
				INAQueryView queryView = (INAQueryView) allSources.next();
				if (queryView.hasVariables()) {
					variables.addAll(queryView.getVariableProcessor().getVariables());
				}}
			getVariableProcessorInternal().setVariables(variables);
		}
		
		public override bool isBlended() {
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override INAQvDataCell createDataCell(INAQvStructureMember structureMember) {
			return new INAQvBlendedDataCell(structureMember);
		}
		
		/// <summary>
		/// Builds the characteristics map only once. Measures come first. Next, each mapping entry
		/// either starts a new blended characteristic or extends an existing one, and both of its
		/// characteristics become sources. Finally, every metadata dimension other than the key
		/// figure structure either refines the attributes of a known characteristic or is resolved
		/// as a source characteristic.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void createCharacteristics() {
			if (characteristics == null) {
				characteristics = new LinkedHashMap();
				dimensions = ModifiableList.createModifiableList(getSessionAnchor());
				createMeasures();
				IJsonArray jsonDimensions = getInfoProvider().getDimensions();
				Iterator it = blendSpecification.getMappings().iterator();
				while (it.hasNext()) {
					INAQvBlendMapping mapping = (INAQvBlendMapping) it.next();
					Iterator it1 = ((Map) mapping.getMappings()).entrySet().iterator();
					while (it1.hasNext()) {
						MapEntry entry = (MapEntry) it1.next();
						// The key's name within its own view is looked up in the metadata
						// dimensions. When it is found, a new dimension and blended characteristic
						// are created and stored under the blended characteristic's name.
						// Otherwise the one already stored under that name is reused.
						string name = ((INAQvAbstractCharacteristic) ((MapEntry) entry).getKey()).getNameInQuery(((INAQvAbstractCharacteristic) ((MapEntry) entry).getKey()).getQueryView());
						INAQvBlendedCharacteristic blendedCharacteristic = (INAQvBlendedCharacteristic) characteristics.get(name);
						IJsonObject dimensionAsJson = jsonDimensions.getJSONObjectWithEntry("Name", name);
						if (dimensionAsJson != null) {
							INADimension dimension = new INADimension(dimensionAsJson, getInfoProvider(), isDwc());
							dimensions.add(dimension);
							INAQvBlendedCharacteristic.ug();
							blendedCharacteristic = new INAQvBlendedCharacteristic(this, dimension, dimensionAsJson);
							characteristics.put(((INAQvAbstractCharacteristic) blendedCharacteristic).getName(), blendedCharacteristic);
						}
						// Both sides of the mapping entry become sources of the blended
						// characteristic, value first and then key.
						blendedCharacteristic.addSourceCharacteristic((INAQvAbstractCharacteristic) ((MapEntry) entry).getValue());
						blendedCharacteristic.addSourceCharacteristic((INAQvAbstractCharacteristic) ((MapEntry) entry).getKey());
					}}
				for (int i = 0; i < jsonDimensions.length(); i++) {
					IJsonObject json = (IJsonObject) jsonDimensions.get(i);
					string sourceName = json.getString("Name");
					if (!sourceName.Equals(((INAQvStructure) getKeyFigureStructure()).getInaName())) {
						if (characteristics.containsKey(sourceName)) {
							adjustAttributes(json, getCharacteristicByName(sourceName));
						}
						else {
							adjustSourceCharacteristic(json, sourceName);
						}
					}}
			}
		}
		
		/// <summary>
		/// Describes the blend for requests: its mappings, name, instance id, sources and the type
		/// "Blending". The mappings JSON gets true only when the purpose is RESULT_SET.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IJsonObject getDataSourceJson(INAQueryView.DataSourceRequestPurpose purpose) {
			IJsonObject json = JsonService.newJsonObject();
			json.put("Mappings", getBlendSpecification().getMappingsJson((object) purpose == (object) INAQueryView.DataSourceRequestPurpose.RESULT_SET));
			json.put("ObjectName", getName());
			json.put("InstanceId", getInstanceId());
			json.put("Sources", getBlendSpecification().getBlendingSourcesJson(purpose));
			json.put("Type", "Blending");
			return json;
		}
		
		/// <summary>
		/// Sends one close request carrying this view's instance id and the instance id of each
		/// direct source. Each source is destroyed before the request is posted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sendCloseRequest() {
			CloseRequest.ehj();
			CloseRequest request = new CloseRequest(getConnection(), getApplication());
			request.addInstanceId(getInfoProvider().getInstanceId());
			Iterator it = blendSpecification.getSources().iterator();
			while (it.hasNext()) {
				INAQueryView queryView = (INAQueryView) it.next();
				request.addInstanceId(queryView.getInfoProvider().getInstanceId());
				queryView.destroyInternal();
			}
			request.postRequest();
		}
		
		/// <summary>
		/// These forwarding methods are used by the explicit interface implementations below. Each
		/// returns what the public method it calls returns.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IProviderQvBlendingSource __nbabbe61b1516fedb2b34a927() {
			return getPrimarySource();
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IProviderResultSet __nfdaa8715d30c5e1c06232623()
		{
			return getResultSet();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IServiceDescription __n1bd77b804e159a2386697f8c()
		{
			return getServiceDescription();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IProviderSelection __n3a0d57537a5de4549b8f07a9()
		{
			return getSelectionSpace();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual INAQvStructure __nfe4dc40e54140845053b2ae8()
		{
			return getKeyFigureStructure();
		}

		/// <summary>
		/// Explicit interface implementations route the provider interfaces to the members above.
		/// The blended getResultSet casts to INABlendedResultSet, which is the type getResultSet
		/// creates here.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView.getPrimarySource()
		{
			return this.__nbabbe61b1516fedb2b34a927();
		}

		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSetBlended dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView.getResultSet()
		{
			return (INABlendedResultSet)this.getResultSet();
		}

		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a)
		{
			return this.getAxis(a);
		}

		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getResultSet()
		{
			return this.__nfdaa8715d30c5e1c06232623();
		}

		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector.getInfoProvider()
		{
			return this.getInfoProvider();
		}

		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		global::dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return this.__n1756ead56718482edca34106();
		}

		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		global::dramevel.ip.bi.@base.application.service.IServiceDescription dramevel.ip.bi.@base.application.service.IService.getServiceDescription()
		{
			return this.__n1bd77b804e159a2386697f8c();
		}
		
		static INABlendedQueryView()
		{
			INAQueryView.fbp();
		}
	}
}
