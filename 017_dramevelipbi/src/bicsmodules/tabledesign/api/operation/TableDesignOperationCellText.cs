/*
 * Creates a table-design point operation that places a text object into a cell. Either pass a
 * ready TdOperationCellObject, or pass an address and a string: createOperation then turns the
 * string into a TdCellText through createText and wraps it with the address and the TdCellText
 * class. Both paths finish in the TableDesignOperationPoint base constructor, together with the
 * table design manager.
 */
using System;
using System.Runtime.CompilerServices;
using JavaLangObject=java.lang.Object;
using JavaString=java.lang.String;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using LineNumberTableAttribute=IKVM.Attributes.LineNumberTableAttribute;
using ModifiersAttribute=IKVM.Attributes.ModifiersAttribute;
using MultipleAttribute=IKVM.Attributes.MultipleAttribute;
using NameSigAttribute=IKVM.Attributes.NameSigAttribute;
using Runtime=IKVM.Runtime;
using SignatureAttribute=IKVM.Attributes.SignatureAttribute;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
    #region Glue code
    /// <summary>
    /// The recorded signature parameterises the base with a String value and a TdCellText object;
    /// the .NET type carries no type arguments, so createOperation supplies the class object and
    /// cast explicitly.
    /// </summary>
    [SignatureAttribute("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperatio" +
        "nPoint<Ljava/lang/String;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/" +
        "text/TdCellText;>;")]
    public class TableDesignOperationCellText : TableDesignOperationPoint
    {
        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 166, 104})]
        [SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCel" +
            "lObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellText;" +
            ">;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V")]
        public TableDesignOperationCellText(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject
            operation, TableDesignManager tableDesignManager) : base(operation, tableDesignManager)
        {
        }
        
        /// <summary>
        /// The operation is built in a static helper because C# requires base-constructor arguments
        /// to be computed before the instance exists; value reaches TdCellText unchanged, with no
        /// null or empty check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 162, 111})]
        public TableDesignOperationCellText(TableDesignManager tableDesignManager, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress
                                                                                      address, string value)
            : base(createOperation(tableDesignManager, address, value), tableDesignManager)
        {
        }
        
        /// <summary>
        /// Builds the cell text object from raw text; TdCellText.bsm() is called first on every
        /// call, before the new instance is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(11)]
        private static dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdCellText
            createText(string text)
        {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdCellText.bsm();
            return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdCellText(text);
        }
        
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Lco" +
            "m/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Lja" +
            "va/lang/String;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOp" +
            "erationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text" +
            "/TdCellText;>;")]
        [LineNumberTable(new byte[] {159, 157, 103})]
        private static dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject
            createOperation(TableDesignManager tableDesignManager, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress
                                                       address, string value)
        {
            // Each call builds a fresh TdCellText from value, so two operations never share one
            // text object.
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdCellText cellText =
                createText(value);
            // The operation receives the target address, the runtime class of TdCellText obtained
            // from its type handle, and the text object cast to ITdCellObject.
            return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject(address,
                ikvm.runtime.Util.getClassFromTypeHandle(typeof (dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdCellText)
                    .TypeHandle), (ITdCellObject)cellText);
        }
        
    #endregion
    }
}
