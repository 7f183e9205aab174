/*
 * Result set of a blended query view. Beyond the full IResultSet contract, including state
 * serialization, alerts and variable requests, it reports which blending sources have duplicate
 * measures.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet" })]
	public interface IResultSetBlended : IResultSet, IStateSerializer, IStateDomReader, IStateDomWriter, IQvContext, IContext, IEventSource, IDocumentsEnabled, IRsAlertContext, IVariableRequestor
	{
		// Read-only list of IQvBlendingSource or a subtype, per the Signature attribute. It is the
		// subset of sources flagged for duplicate measures.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvBlendingSource;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSourcesWithDuplicateMeasures();
	}
}
