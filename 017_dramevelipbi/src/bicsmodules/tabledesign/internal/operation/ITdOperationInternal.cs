/*
 * Extends the public ITdOperation with the internal steps of an operation. These are converting to
 * a TableDesignOperation, writing itself to an IDomWriter with a string argument, transforming a
 * TdMxGridMatrixEngine, and reporting its parent add-line operations and its ITdAddress.
 */
using java;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{

	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdOperation" })]
	public interface ITdOperationInternal : ITdOperation
	{
		// Per the signature, the result is typed on a subtype of ITdOperation and a subtype of
		// Object.
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdOperation;+Ljava/lang/Object;>;")]
		TableDesignOperation toTableDesignOperation(TableDesignManager tdm);
		void serializeOperation(IDomWriter idw, string s);
		void transform(TdMxGridMatrixEngine tmgme);
		// The raw List holds ITdOperationAddLine entries of any type argument, as the Java
		// signature states.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		List getParents();
		ITdAddress getAddress();
	}
}
