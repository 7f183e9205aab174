using System;
using IKVM.Attributes;
using java;

using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	/// <summary>
	/// Read-only meta data representation of an info object.
	/// </summary>
	/// <seealso cref= InfoObjectUtil </seealso>
	public interface IMdInfoObject : dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation
	{
		/// <summary>
		/// Lists the presentations this info object supports. The Signature attribute records the
		/// element type, Presentation.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getPresentations();
		/// <summary>
		/// Only valid next to result set context and means that every context presentation of the member is just
		/// a string. If the info object was created in ABAP, the value type of this info object is currently not available.
		/// </summary>
		dramevel.ip.bi.@base.application.@base.ValueType getMemberNameValueType();
		/// <summary>
		/// Gives the display length for the given presentation of this info object.
		/// </summary>
		int getPresentationLength(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
		/// <summary>
		/// Checks if this info object is document relevant.
		/// </summary>
		bool isDocumentRelevant();
		/// <summary>
		/// Gets the name of the based on info object for info objects that are a remodeling of bases. For presentation
		/// purpose only. These info objects shouldn't be used as derivation source for new info objects, but instead their
		/// base info object shall be taken.
		/// </summary>
		/// <returns> the name of the based on info object in upper case letters, if available, otherwise <code>null</code> </returns>
		string getBaseInfoObjectName();
		/// <summary>
		/// Gets the information, if this Info Object is flagged as a compounding helper attribute
		/// </summary>
		/// <returns> <code> true </code> if this Info Object is a Compounding Help Attribute, <code> false </code> otherwise </returns>
		bool isCompound();
		/// <summary>
		/// Gets the default selector presentation, that is most likely the presentation used in Analytics Selectors.
		/// Extends IDocument.type with information that can not be gathered through the document interface.
		/// </summary>
		/// <returns> the default selector presentation, that is most likely the presentation used in Analytics Selectors.
		/// Extends IDocument.type with information that can not be gathered through the document interface. </returns>
		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation();
		/// <summary>
		/// Checks for a business object context. </summary>
		/// <returns> true if this info object contains a business object context, false otherwise. </returns>
		bool hasBusinessObjectContext();
		/// <summary>
		/// Gets the business object context. </summary>
		/// <returns> the business object context or null. </returns>
		IMdBusinessObjectContext getBusinessObjectContext();
		/// <summary>
		/// Gets the default visualization level.
		/// </summary>
		/// <returns> the default visualization level. </returns>
		dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel getDefaultVisualizationLevel();
	}
}
