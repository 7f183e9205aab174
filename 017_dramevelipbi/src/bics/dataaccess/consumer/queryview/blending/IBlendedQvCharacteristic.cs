/*
 * Extends a query-view characteristic with blending. It tells whether it is blended, lists the
 * sources it draws on, and gives the name it has inside one of those sources. The long base list
 * brings in metadata, attributes, transient hierarchies, events, documents and custom texts
 * unchanged.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic" })]
	public interface IBlendedQvCharacteristic : IQvCharacteristic, IQvInfoObject, IQvContext, IContext, IInfoObject, IEventSource, IMdInfoObject, IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, IMetaObject, ILifeCycleInformation, IInfoObjectMemberAccessor, ICustomParameterContainer, ISessionBoundObject, IQvAttributeContainer, IAttributeContainer, IMdAttributeContainer, ICharacteristic, IInfoObjectAttributeContainer, IMdCharacteristic, ITransientHierarchyManager, ICustomTextSupport, ICustomTextModifiable, ICustomTextSupportability
	{
		bool isBlended();

		// Takes one of the sources from getSources and returns this characteristic's name within
		// that source.
		string getSourceCharacteristicName(IQvBlendingSource iqbs);

		// Read-only list of IQvBlendingSource or a subtype, per the Signature attribute.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvBlendingSource;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSources();
	}
}
