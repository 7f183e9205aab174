/*
 * Represents one characteristic of a blended query view that stands for matching characteristics
 * in several source query views. Source characteristics are kept in insertion order, keyed by
 * their own query view. Source-name lookups and the source list walk them and descend into nested
 * blended characteristics. A members request first rebuilds the source queries from the blend
 * specification, pushes the filter and selection down to the sources, then hands the work to a
 * BlendedMembersRequest. Result set access modes are not supported: the query method answers false
 * and all four getters and setters for them throw.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending
{
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvCharacteristic" })]
	public partial class INAQvBlendedCharacteristic : INAQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess {
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ug()
		{
		}

		internal string RESULTSET_ACCESS_MODES_NOT_SUPPORTED;

		// Maps each source query view to the characteristic that represents this one in that view;
		// the linked map keeps insertion order, so getSources and getSourceName visit sources in
		// the order they were added.
		internal java.util.LinkedHashMap sourceCharacteristics;

		
		public static void ClassInit() {
		}
		
		[HideFromJava]
		static INAQvBlendedCharacteristic() {
			INAQvCharacteristic.ClassInit();
		}
		
		// Looks only at this level of the map and returns null when the source is not a key;
		// nested blended characteristics are searched by getSourceName, not here.
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic getSourceCharacteristic(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource source) {
			return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this.sourceCharacteristics.get(source);
		}
		
		// A direct hit returns the characteristic's name in that source; otherwise nested blended
		// characteristics are searched in order and the first non-null name wins. Example: A holds
		// blended B, which holds C from source S; A misses S directly, asks B, B finds C and
		// returns C's name in S. With no match anywhere the result is null.
		public override string getSourceName(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource source) {
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic qvChar = this.getSourceCharacteristic(source);
			if (qvChar != null) {
				return qvChar.getNameInQuery((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView)source);
			}
			global::java.util.Iterator iterator = this.sourceCharacteristics.values().iterator();
			while (iterator.hasNext()) {
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic ch = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)iterator.next();
				if (ch.isBlended()) {
					string sourceName = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendedCharacteristic)ch).getSourceName(source);
					if (sourceName != null) {
						return sourceName;
					}
				}
			}
			return null;
		}
		
		// Flattens the sources: a nested blended characteristic contributes all of its own
		// sources, recursively, and a plain one contributes its query view. Entries are added
		// without removing duplicates.
		public override global::java.util.List getSources() {
			global::java.util.ArrayList sources = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = this.sourceCharacteristics.values().iterator();
			while (iterator.hasNext()) {
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic ch = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)iterator.next();
				if (ch.isBlended()) {
					((global::java.util.List)sources).addAll((global::java.util.Collection)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendedCharacteristic)ch).getSources());
				} else {
					((global::java.util.List)sources).add((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView)ch.getQueryView());
				}
			}
			return sources;
		}
		
		// Narrows the base query view to the blended type; the constructor only accepts an
		// INABlendedQueryView, so the cast holds for objects built through it.
		public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView getQueryView() {
			return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)(object)base.getQueryView();
		}
		
		// The single dimension is wrapped in a one-element list for the base constructor; the
		// source map starts empty and is filled later through addSourceCharacteristic.
		internal INAQvBlendedCharacteristic(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView queryView, global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INADimension dimension, global::dramevel.ip.bi.bics.json.api.IJsonObject description) : base(
		                                                                                                                                                                                                                                                                                         (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView)queryView, 
		                                                                                                                                                                                                                                                                                         global::java.util.Collections.singletonList((object)dimension), 
		                                                                                                                                                                                                                                                                                         description) {
			this.RESULTSET_ACCESS_MODES_NOT_SUPPORTED = "ResultSetAccessModes not supported for BlendedCharacteristics";
			this.sourceCharacteristics = new global::java.util.LinkedHashMap();
		}
		
		// Returns the map's live values view, so later additions show up in it.
		internal virtual global::java.util.Collection getSourceCharacteristics() {
			return this.sourceCharacteristics.values();
		}
		
		// Uses the characteristic's own query view as the key, so a second characteristic from the
		// same view replaces the first.
		internal virtual void addSourceCharacteristic(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic characteristic) {
			this.sourceCharacteristics.put(characteristic.getQueryView(), (object)characteristic);
		}
		
		// Marks this characteristic as blended; getSourceName and getSources use this flag to
		// decide when to recurse.
		public override bool isBlended() {
			return true;
		}
		
		// Builds the members request in stages: the source queries are rebuilt, then the filter
		// and selection are pushed down to the sources, and only then is the BlendedMembersRequest
		// created and run.
		protected internal override global::dramevel.ip.bi.bics.json.api.IJsonObject sendMembersRequest(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode accessMode, bool useVariableRestrictions) {
			int variableRestrictions = useVariableRestrictions ? 1 : 0;
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendSpecification blendspec = ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)this.getQueryView()).getBlendSpecification();
			// The sources are taken from the blend specification before the blended view's query
			// state is cleared; the two loops below then add characteristics back to the source
			// queries.
			global::java.util.List sources = blendspec.getSources();
			((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)this.getQueryView()).clearQueryState();
			{
				// For each source view, the characteristics the blend specification maps to it are
				// put on the rows axis.
				global::java.util.Iterator sourceIterator = sources.iterator();
				while (sourceIterator.hasNext()) {
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView inaqv = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView)sourceIterator.next();
					global::java.util.Collection ids = ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)this.getQueryView()).getBlendSpecification().getMappedCharacteristics(inaqv, false);
					((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)this.getQueryView()).addCharacteristicsToSourceQueries(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS, ids, true);
				}
			}
			{
				// For each source characteristic, its view's key figure structure is put on the
				// columns axis; a source with no entry in the map gets rows from the loop above
				// but no columns from this one.
				global::java.util.Iterator characteristicIterator = this.sourceCharacteristics.values().iterator();
				while (characteristicIterator.hasNext()) {
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic characteristic = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)characteristicIterator.next();
					global::java.util.ArrayList chars = new global::java.util.ArrayList();
					((global::java.util.List)chars).add((object)characteristic.getQueryView().getKeyFigureStructure());
					((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)this.getQueryView()).addCharacteristicsToSourceQueries(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS, chars, false);
				}
			}
			// The filter of this characteristic is pushed to the sources only in posted-values
			// mode; master-data requests skip it.
			if ((object)accessMode == (object)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES) {
				((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)this.getQueryView()).assignFilterToSources(this);
			}
			// Normalises the selection into a component list: a characteristic selection is used
			// as is, and any other component is cast to INARange and wrapped in a new list made by
			// the range's info object. A null selection assigns nothing to the sources.
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList selCharList;
			if (selection != null) {
				if ((object)selection.getType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION) {
					selCharList = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)selection;
				} else {
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)selection;
					selCharList = range.getInfoObject().createSelectionComponentList();
					((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)selCharList).add((object)range);
				}
				((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView)this.getQueryView()).assignSelectionToSources(null, selCharList);
			}
			// The request receives the caller's original selection, not the normalised list, and
			// the 0/1 restriction flag is turned back into a bool here.
			dramevel.ip.bi.bics.service.model.impl.request.BlendedMembersRequest membersRqt = new global::dramevel.ip.bi.bics.service.model.impl.request.BlendedMembersRequest(this, maxMembers, selection, accessMode, variableRestrictions != 0);
			global::dramevel.ip.bi.bics.json.api.IJsonObject members = membersRqt.getMembers();
			return members;
		}
		
		// Offers posted values and master data, in that order, with posted values as the starting
		// mode, the mode under which sendMembersRequest pushes the filter to the sources.
		protected internal override void initMemberAccessModes() {
			this.memberAccessModes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject)this).getSessionAnchor(), 1);
			this.memberAccessModes.add((object)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES);
			this.memberAccessModes.add((object)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_MASTER_DATA);
			this.memberAccessMode = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES;
		}
		
		// Returns false, matching the access-mode methods below, which always throw.
		public override bool supportsResultSetAccessModes() {
			return false;
		}
		
		// Like the next three methods, this always throws UnsupportedOperationException;
		// supportsResultSetAccessModes lets callers test for this first.
		public override global::java.util.List getResultSetAccessModes() {
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for BlendedCharacteristics"));
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getDefaultResultSetAccessMode() {
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for BlendedCharacteristics"));
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getResultSetAccessMode() {
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for BlendedCharacteristics"));
		}
		
		public override void setResultSetAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode mode) {
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for BlendedCharacteristics"));
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView;")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView __n40fb72fefdee8020586f395e() {
			// Returns the same object as getQueryView to callers that dispatch through the
			// INAQueryView-returning signature.
			return this.getQueryView();
		}
		
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic.getResultSetSorting() {
			// Routes calls made through the IProviderQvCharacteristic interface to this class's
			// own getResultSetSorting.
			return this.getResultSetSorting();
		}
	}
}
