/*
 * Represents a cell comment in the table design module as an immutable string value. serialize
 * writes an instance to XML as one VALUE element, and deserialize rebuilds it from a reader.
 * deserializeTdOperation wraps an instance in a cell-object operation for a point address.
 * convertToTableDesignOperation turns such an operation into the API-level cell comment operation
 * for a manager. The two explicit interface methods forward to the public ones, so the value is
 * also reachable through the generic interfaces.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text
{
    using IKVM.Attributes;

    [Implements(new string[] {"dramevel.ip.bi.bicsmodules.tabledesign.internal.object.ITdCellObject", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue"})]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellComment;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<Ljava/lang/String;>;")]
    public class TdCellComment : java.lang.Object, ITdCellObject, ITdObject, bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue
    {
        // Has no body; calling it runs this class's static initialization first.
        internal static void esm()
        {
        }

        // Assigned once in the static constructor, so every instance reports the same CELL_COMMENT
        // type.
        private static TdObjectType TYPE;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string cellComment;

        [LineNumberTable(new byte[] { 159, 162, 104, 103 })]
        public TdCellComment(string cellComment) : base()
        {
            this.cellComment = cellComment;
        }

        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellComment;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationCellComment;")]
        [LineNumberTable(40)]
        public virtual api.operation.TableDesignOperationCellComment convertToTableDesignOperation(operation.TdOperationCellObject operation, api.manager.TableDesignManager tableDesignManager)
        {
            // Builds a new API operation around the given internal operation and manager; this
            // instance's own comment text is not read here.
            return new api.operation.TableDesignOperationCellComment(operation, tableDesignManager);
        }

        public virtual string getValue()
        {
            return this.cellComment;
        }

        [LineNumberTable(16)]
        static TdCellComment()
        {
            TYPE = TdObjectType.CELL_COMMENT;
        }

        public virtual TdObjectType getObjectType()
        {
            return TYPE;
        }

        [LineNumberTable(new byte[] { 159, 173, 113 })]
        public virtual void serialize(bi.@base.service.xml.IDomWriter domWriter)
        {
            // Writes the comment text under the element name VALUE; deserialize is the reading
            // counterpart.
            domWriter.addElement("VALUE", this.cellComment);
        }

        [LineNumberTable(35)]
        public static TdCellComment deserialize(bi.@base.service.xml.IDomReader domReader)
        {
            // Takes the string straight from the reader without naming the VALUE element that
            // serialize writes.
            return new TdCellComment(domReader.getString());
        }

        [Signature("(Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellComment;>;")]
        [LineNumberTable(45)]
        public virtual operation.TdOperationCellObject deserializeTdOperation(java.util.UUID uuid, @internal.address.point.ITdPointAddress address)
        {
            // Tags the operation with this class as its object type and this instance as its
            // payload, under the given id and address.
            return new operation.TdOperationCellObject(uuid, address, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCellComment).TypeHandle), this);
        }

        [HideFromJava]
        api.operation.TableDesignOperationPoint ITdCellObject.convertToTableDesignOperation(operation.TdOperationCellObject a, api.manager.TableDesignManager b)
        {
            // Returns the concrete cell comment operation through the interface's more general
            // TableDesignOperationPoint return type.
            return convertToTableDesignOperation(a, b);
        }

        [HideFromJava]
        object bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue.getValue()
        {
            // Exposes the comment string as an object for the untyped value interface.
            return getValue();
        }
    }
}
