/*
 * Reads and writes one sort setting that lives as short string codes in the `state` structure, on
 * behalf of one info object (`baseObject`). `getType` maps the TYPE code to a sort type. When TYPE
 * is empty, it also writes a default member sort into `state`, so the first getter that reaches it
 * can change the stored codes. `getDirection`, `setDirection`, `getInfoObject` and
 * `getPresentation` all go through `getType` or the DIRECTION code. `getInfoObject` and
 * `getPresentation` only answer for member sorts. The presentation list is computed on the first
 * call and then cached, and the capability list is fixed at construction.
 */
#pragma warning disable 109
#pragma warning disable 672

using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime {
[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting" })]
public class ProviderDtSorting : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
	// Runs the static initializer of this class.
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public static void eww()
	{
	}

	// The three static lists are filled in the static constructor and cannot be modified;
	// `getPresentations` uses them only as sets of allowed presentations.
	[Modifiers(Modifiers.Private|Modifiers.Static|Modifiers.Final)]
	[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
	private static java.util.List PRESENTATIONS_KEY;
	[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
	[Modifiers(Modifiers.Private|Modifiers.Static|Modifiers.Final)]
	private static java.util.List PRESENTATIONS_TEXT;
	[Modifiers(Modifiers.Private|Modifiers.Static|Modifiers.Final)]
	[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
	private static java.util.List PRESENTATIONS_KEY_TEXT;
	// The reference is fixed, but its fields TYPE, DIRECTION, ATTRIBUTE_ID and DATA_CELL_ID are
	// read and overwritten by the getters and setters below.
	[Modifiers(Modifiers.Private|Modifiers.Final)]
	private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state;
	[Modifiers(Modifiers.Private|Modifiers.Final)]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;")]
	private ProviderDtInfoObject baseObject;
	// Holds at most one entry, ATTRIBUTES, and only for characteristics;
	// `getSupportedCapabilities` hands out this same list instance.
	[Modifiers(Modifiers.Private|Modifiers.Final)]
	[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/ProviderSortingCapability;>;")]
	private java.util.List capabilities;
	// Lazy cache for `getPresentations`. It is filled on the first call and never reset, so later
	// calls with a different info object still get the first result.
	[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
	private java.util.List presentations;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;)V")]
	[LineNumberTable(new byte[] { 159, 189, 104, 103, 103, 108, 107, 145 })]
	public ProviderDtSorting(ProviderDtInfoObject baseObject, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state) {
		this.state = state;
		this.baseObject = baseObject;
		capabilities = new java.util.ArrayList(1);
		// Only a characteristic base object can sort by attributes, so other info objects report
		// no capabilities.
		if (baseObject is dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic) {
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.ATTRIBUTES);
		}
	}

	internal virtual dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure getState() {
		return state;
	}

	// Returns null for any code other than A, D or H, including a missing one. `getDirection`
	// turns that null into ascending, and `setDirection` compares against the raw result so that
	// an unset code still gets written.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 31, 113, 112, 134, 112, 134, 112, 134 })]
	private dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirectionInternal() {
		string a = state.getString("DIRECTION");
		if (java.lang.String.instancehelper_equals("A", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;
		}
		if (java.lang.String.instancehelper_equals("D", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING;
		}
		// H stores an ascending hierarchy sort (see `setDirection`), so it reads back as plain
		// ascending.
		if (java.lang.String.instancehelper_equals("H", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;
		}
		return null;
	}

	// This is not a pure read: with TYPE null or empty it stores a member sort by TEXT if the base
	// object offers TEXT, otherwise by DISPLAY_KEY. That call also sets ATTRIBUTE_ID and
	// DATA_CELL_ID, so the next call finds T or K and returns MEMBERS without writing.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 46, 113, 145, 122, 113, 101, 145, 134, 112, 134, 112, 134, 127, 1, 134, 112, 134, 112, 134 })]
	public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type getType() {
		string a = state.getString("TYPE");
		if (a == null || java.lang.String.instancehelper_length(a) == 0) {
			if (baseObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)) {
				setSortByMembersPresentation(baseObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
			} else {
				setSortByMembersPresentation(baseObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
		}
		if (java.lang.String.instancehelper_equals("T", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
		}
		if (java.lang.String.instancehelper_equals("K", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
		}
		// S and F are two distinct stored codes that both report as a selection sort.
		if (java.lang.String.instancehelper_equals("S", (object)a) || java.lang.String.instancehelper_equals("F", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION;
		}
		if (java.lang.String.instancehelper_equals("H", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY;
		}
		if (java.lang.String.instancehelper_equals("W", (object)a)) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE;
		}
		// Any code not listed above, for example "X", ends in a BicsProgrammErrorException rather
		// than a null type.
		dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
		throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid sort type in provider");
	}

	// Sorts by members of the base object or of one of its attributes. ATTRIBUTE_ID 0 means the
	// base object itself, matching how `getInfoObject` resolves it. DATA_CELL_ID is cleared and
	// DIRECTION is left unchanged.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 76, 107, 123, 101, 145, 113, 107, 117, 101, 149 })]
	[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)V")]
	public virtual void setSortByMembersPresentation(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject infoObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
		if (infoObject is ProviderDtAttribute) {
			state.set("ATTRIBUTE_ID", ((ProviderDtAttribute)infoObject).getId());
		} else {
			state.set("ATTRIBUTE_ID", 0);
		}
		state.set("DATA_CELL_ID", 0);
		// The presentation only decides between the K and T codes; `getPresentation` later reads T
		// back as TEXT and K as DISPLAY_KEY.
		if (presentation.isKeyPresentation()) {
			state.set("TYPE", "K");
		} else {
			state.set("TYPE", "T");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;")]
	[LineNumberTable(new byte[] { 102, 112, 130, 113, 119, 167, 112, 148 })]
	public virtual ProviderDtInfoObject getInfoObject() {
		// Returns null for selection, hierarchy and data cell sorts. Calling `getType` first also
		// fills in a default member sort when TYPE is empty.
		if (getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS) {
			return null;
		}
		int a = state.getInt("ATTRIBUTE_ID");
		// Example: with ATTRIBUTE_ID 0, or with the base object's own id, the base object itself
		// is returned.
		if (a == 0 || a == baseObject.getId()) {
			return baseObject;
		}
		if (baseObject is ProviderDtCharacteristic) {
			return ((ProviderDtCharacteristic)baseObject).getAttributeById(a);
		}
		// Any base object that is not a characteristic must be a hierarchy node type here, or the
		// cast throws InvalidCastException.
		return ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType)baseObject).getAttributeById(a);
	}

	[LineNumberTable(new byte[] { 159, 169, 157, 157 })]
	static ProviderDtSorting() {
		PRESENTATIONS_KEY = java.util.Collections.unmodifiableList(java.util.Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY}));
		PRESENTATIONS_TEXT = java.util.Collections.unmodifiableList(java.util.Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT}));
		PRESENTATIONS_KEY_TEXT = java.util.Collections.unmodifiableList(java.util.Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT}));
	}

	// Callers never see null: a missing or unknown DIRECTION code reads as ascending.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 8, 103, 102, 130 })]
	public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirection() {
		dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction a = getDirectionInternal();
		if (a != null) {
			return a;
		}
		return dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;
	}

	// Writes only when the requested direction differs from the stored one and is ASCENDING or
	// DESCENDING. A null request writes nothing. Example: stored "H" with ASCENDING requested
	// compares equal, so nothing is written.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 17, 108, 107, 112, 117, 101, 149, 112, 181 })]
	public virtual void setDirection(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction) {
		if (direction != getDirectionInternal()) {
			if (direction == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING) {
				// An ascending hierarchy sort is stored as H, not A. `getType` may itself write a
				// default member sort first if TYPE is empty.
				if (getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY) {
					state.set("DIRECTION", "H");
				} else {
					state.set("DIRECTION", "A");
				}
			} else if (direction == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING) {
				state.set("DIRECTION", "D");
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 91, 112, 130, 127, 0, 134 })]
	public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation() {
		// `getType` runs first, so an empty TYPE is replaced by K or T before the code is read
		// below.
		if (getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS) {
			return null;
		}
		if (java.lang.String.instancehelper_equals("T", (object)state.getString("TYPE"))) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT;
		}
		// Every member sort whose code is not T, in practice K, reports DISPLAY_KEY.
		return dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(168)]
	public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
		// True only for ATTRIBUTES, and only when the base object is a characteristic.
		return capabilities.contains(capability);
	}

	[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/ProviderSortingCapability;>;")]
	public virtual java.util.List getSupportedCapabilities() {
		return capabilities;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
	[LineNumberTable(new byte[] { 160, 64, 112, 147 })]
	public virtual java.util.List getAttributes() {
		// Only characteristics expose attributes; for any other base object this returns null.
		if (baseObject is ProviderDtCharacteristic) {
			return ((ProviderDtCharacteristic)baseObject).getAttributes();
		}
		return null;
	}

	// The info object must also be a ProviderDtInfoObject, because of the cast used for
	// simplification below.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
	[LineNumberTable(new byte[] { 160, 72, 107, 102, 103, 112, 112, 102, 101, 198, 140, 110, 110, 120, 238, 61, 232, 70, 127, 11, 209 })]
	public virtual java.util.List getPresentations(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject infoObject) {
		if (presentations == null) {
			// The allowed set defaults to KEY alone. TEXT together with DISPLAY_KEY widens it to
			// KEY and TEXT, and TEXT without DISPLAY_KEY narrows it to TEXT alone.
			java.util.List a = PRESENTATIONS_KEY;
			java.util.List b = infoObject.getPresentations();
			if (b.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)) {
				if (b.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)) {
					a = PRESENTATIONS_KEY_TEXT;
				} else {
					a = PRESENTATIONS_TEXT;
				}
			}
			presentations = new java.util.ArrayList(8);
			// Keeps each offered presentation, in its offered order, whose simplified form lies in
			// the allowed set. The unsimplified presentation is what gets stored.
			for (int c = 0, d = b.size(); c < d; c++) {
				dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation e = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)b.get(c);
				if (a.contains(((ProviderDtInfoObject)infoObject).simplifyPresentation(e))) {
					presentations.add((object)e);
				}
			}
			// Example: a kept list of [KEY] becomes [KEY, DISPLAY_KEY], so a key sort always has
			// its display form available.
			if (presentations.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY) && !presentations.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)) {
				presentations.add((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
			}
		}
		return presentations;
	}

	// The interface version returns the same object as the public `getInfoObject`, typed as the
	// interface.
	[HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting.getInfoObject() {
		return getInfoObject();
	}
}
}
