namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    
    
    #if !FIRST_PASS
    [Signature("<S::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;T::Lcom/sap/ip/bi/bi" +
        "csmodules/tabledesign/internal/object/ITdObject<TS;>;>Lcom/sap/ip/bi/bicsmodules/" +
        "tabledesign/internal/operation/TdOperation<TS;>;")]
    #endif
    public abstract class TdOperationObject : dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperation
    {
        
        #if !FIRST_PASS
        [Signature("TT;")]
        #endif
        [Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject @object;
        
        #if !FIRST_PASS
        [Signature("Ljava/lang/Class<TT;>;")]
        #endif
        [Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        private global::java.lang.Class classType;
        
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static int[] dimensionTypeSwitchTable;
        
        #if !FIRST_PASS
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmo" +
            "dules/tabledesign/api/operation/TableDesignOperation<+Lcom/sap/ip/bi/bicsmodules/tabledesign/int" +
            "ernal/operation/TdOperationObject<TS;+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITd" +
            "Object<TS;>;>;+Ljava/lang/Object;>;")]
        #endif
        public abstract override dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation toTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm);
        
        #if !FIRST_PASS
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/UUID;Ljava/util/Map<Ljava/util/UUID;Lcom" +
            "/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;Lcom/sap/ip/bi/bicsm" +
            "odules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/intern" +
            "al/operation/TdOperationObject<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddre" +
            "ss;+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdObject<*>;>;")]
        #endif
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TdOperationObject deserialize(dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.UUID uuid, global::java.util.Map addLines, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm)
        {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType objectType = dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType.getEnum(reader.getAttributeString(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.subType.ToString()));
            bool isRange = reader.getAttributeBoolean(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.isRange.ToString());
            if ((object)objectType != null)
            {
                switch (getDimensionTypeSwitchTable()[objectType.getDimensionType().ordinal()])
                {
                    case 1:
                        return TdOperationCellObject.deserialize(reader, uuid, objectType, addLines, tdm, isRange);
                    case 2:
                        return TdOperationLineObject.deserialize(reader, uuid, objectType, addLines);
                    default:
                        throw new global::java.lang.UnsupportedOperationException("Deserialization for object dimension Type" + objectType.getDimensionType() + " not implemented");
                }
            }
            return null;
        }
        
        #if !FIRST_PASS
        [Signature("()TT;")]
        #endif
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject getObject()
        {
            return this.@object;
        }
        
        #if !FIRST_PASS
        [Signature("()Ljava/lang/Class<TT;>;")]
        #endif
        public virtual global::java.lang.Class getClassType()
        {
            return this.classType;
        }
        
        [Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] getDimensionTypeSwitchTable()
        {
            int[] cached = dimensionTypeSwitchTable;
            if (cached != null)
            {
                return cached;
            }
            int[] table = new int[dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType.TdObjectDimensionType.values().Length];
            try
            {
                table[dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType.TdObjectDimensionType.CELL_OBJECT.ordinal()] = 1;
            }
            catch (global::java.lang.NoSuchFieldError)
            {
            }
            try
            {
                table[dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType.TdObjectDimensionType.LINE_OBJECT.ordinal()] = 2;
            }
            catch (global::java.lang.NoSuchFieldError)
            {
            }
            return dimensionTypeSwitchTable = table;
        }
        
        #if !FIRST_PASS
        [Signature("(Ljava/util/UUID;TS;Ljava/lang/Class<TT;>;TT;)V")]
        #endif
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TdOperationObject(global::java.util.UUID uuid, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress address, global::java.lang.Class classType, dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject @object) : 
                base(uuid, address)
        {
            if (@object == null || (object)classType == null)
            {
                throw new global::java.lang.NullPointerException();
            }
            this.@object = @object;
            this.classType = classType;
        }
        
        #if !FIRST_PASS
        [Signature("(TS;Ljava/lang/Class<TT;>;TT;)V")]
        #endif
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TdOperationObject(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress address, global::java.lang.Class classType, dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject @object) : 
                base(address)
        {
            if (@object == null || (object)classType == null)
            {
                throw new global::java.lang.NullPointerException();
            }
            this.@object = @object;
            this.classType = classType;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void transform(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
        {
            engine.processNewLines();
            base.transform(engine);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void serializeOperation(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, string name)
        {
            base.serializeOperation(domWriter, name);
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.subType.ToString(), this.@object.getObjectType().ToString());
            domWriter.addNode(dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject.XML_TAG.ToString());
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), this.@object.getObjectType().ToString());
            this.@object.serialize(domWriter);
            domWriter.nodeCompleted();
        }
        
        #if !FIRST_PASS
        [InnerClass(null, Modifiers.Abstract | Modifiers.Static)]
        [Signature("<S::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;T::Lco" +
            "m/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdObject<TS;>;>Ljava/lang/O" +
            "bject;")]
        #endif
        public abstract class TdOperationObjectCandidate : global::java.lang.Object
        {
            
            #if !FIRST_PASS
            [Signature("TT;")]
            #endif
            [Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final)]
            protected internal dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject candidateObject;
            
            #if !FIRST_PASS
            [Signature("Ljava/lang/Class<TT;>;")]
            #endif
            [Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final)]
            protected internal global::java.lang.Class candidateClassType;
            
            #if !FIRST_PASS
            [Signature("(Ljava/util/UUID;TS;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/oper" +
                "ation/TdOperationObject<TS;TT;>;")]
            #endif
            protected internal abstract TdOperationObject deserializeTdOperation(global::java.util.UUID uuid, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress address);
            
            #if !FIRST_PASS
            [Signature("(Ljava/lang/Class<TT;>;TT;)V")]
            #endif
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TdOperationObjectCandidate(global::java.lang.Class classType, dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject @object) : 
                    base()
            {
                if (@object == null || (object)classType == null)
                {
                    throw new global::java.lang.NullPointerException();
                }
                this.candidateObject = @object;
                this.candidateClassType = classType;
            }
            
            #if !FIRST_PASS
            [Signature("()TT;")]
            #endif
            protected internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject getObject()
            {
                return this.candidateObject;
            }
            
            #if !FIRST_PASS
            [Signature("()Ljava/lang/Class<TT;>;")]
            #endif
            protected internal virtual global::java.lang.Class getClassType()
            {
                return this.candidateClassType;
            }
        }
    }
}
