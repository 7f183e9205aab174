/*
 * Holds member sorting settings on an event source. These are a Sorting.Type chosen from a list of
 * types, a Sorting.Direction with a separate reverse flag, and a sort basis picked by one of three
 * setters: default, selection, or an info object's presentation. A predefined members order comes
 * back as a modifiable list of IInfoObjectMember. Several predefined-sorting members carry
 * System.Obsolete, so callers get a warning at each use.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
	[ImplementsAttribute(new string[] {
		"dramevel.ip.bi.base.event.IEventSource"})]
	public interface ISorting : global::dramevel.ip.bi.@base.@event.IEventSource
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type getType();

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTypes();

		// Obsolete, along with the other predefined-sorting-type members below. getTypes above
		// records the same element type, Sorting.Type.
		[System.Obsolete]
		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedPredefinedSortingTypes();

		[System.Obsolete]
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.PredefinedSortingType getPredefinedSortingType();

		[System.Obsolete]
		void setPredefinedSortingType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.PredefinedSortingType spst);

		// Not marked obsolete, unlike the predefined setters around it. hasPredefinedMembersOrder
		// is its bool companion.
		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getPredefinedMembersOrder();

		[System.Obsolete]
		void setPredefinedSearchPattern(string s);

		bool hasPredefinedMembersOrder();

		void setSortByDefault();

		void setSortBySelection();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirection();

		void setDirection(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction sd);

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAttribute;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributes();

		// Takes the IInfoObject whose presentations are listed. setSortByMembersPresentation takes
		// an info object and one Presentation, and getInfoObject and getPresentation are the
		// getters for those same two types.
		[SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObject;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getPresentations(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject iio);

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject getInfoObject();

		void setSortByMembersPresentation(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject iio, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();

		// Holds a bool that is separate from the Sorting.Direction set through setDirection.
		void setReverseSortingDirection(bool b);

		bool getReverseSortingDirection();
	}
}
