/*
 * Contract for a variant object that is also an IObject. It carries a name, a text, a user flag
 * and a default flag. It is written back through save overloads that take nothing, a collection of
 * variables, a map of string keys to variable processors, both of these, or a string. apply takes
 * the same map type as save, delete pairs with isDeleted, and getVariantXml returns the variant's
 * content as a string. save, apply and delete each report their outcome as a bool.
 */
namespace dramevel.ip.bi.@base.application.variableprocessor.variants {
    
    
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.base.application.base.IObject"})]
    public interface IVariant : global::dramevel.ip.bi.@base.application.@base.IObject {
        
        // Created once when the interface type is initialized. It binds the type key "VARIANT" to
        // IVariant as the object class and to VariantObjectDescription as its description class.
        public static readonly global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType VARIANT_OBJECT_TYPE = global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType.create("VARIANT", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariant).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.VariantObjectDescription).TypeHandle));
        
        public const string DOM_VARIANT = "VARIANT";
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        sealed class __Fields {
            /// <summary>
            /// Reads the interface field instead of calling create again, so both names refer to
            /// the same ObjectType instance.
            /// </summary>
            public static readonly global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType VARIANT_OBJECT_TYPE = dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant.VARIANT_OBJECT_TYPE;
            public const string DOM_VARIANT = "VARIANT";
            private __Fields() {
            }
        }
        void setName(string s);
        
        void setText(string s);
        
        bool isUserVariant();
        
        bool isDefaultVariant();
        
        void setDefaultVariant(bool b);
        
        bool save();
        
        // Saves only the given variables. The signature attribute keeps the generic element type,
        // which the java collection type does not carry.
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection" +
            "<+Lcom/sap/ip/bi/base/application/variables/IVariable;>;)Z")]
        bool save(global::java.util.Collection c);
        
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/" +
            "variableprocessor/IVariableProcessor;>;)Z")]
        bool save(global::java.util.Map m);
        
        // Takes both inputs, the processor map first and the variable collection second, matching
        // the order recorded in the signature attribute.
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/" +
            "variableprocessor/IVariableProcessor;>;Ljava/util/Collect" +
            "ion<+Lcom/sap/ip/bi/base/application/variables/IVariable;>;)" +
            "Z")]
        bool save(global::java.util.Map m, global::java.util.Collection c);
        
        bool save(string s);
        
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/" +
            "variableprocessor/IVariableProcessor;>;)Z")]
        bool apply(global::java.util.Map m);
        
        bool delete();
        
        bool isDeleted();
        
        string getVariantXml();
    }
}
