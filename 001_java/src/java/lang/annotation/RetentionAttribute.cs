/*
 * Exposes the Java Retention annotation as a .NET attribute. The single "value" entry is kept by
 * key in the base class, filled either from a definition array or from the .NET enum value, and
 * read back through the Retention interface.
 */
using IKVM.Attributes;
using ikvm.@internal;
namespace java.lang.annotation
{

    [
        Implements(new string[] { "java.lang.annotation.Retention" }),
        System.AttributeUsage(System.AttributeTargets.Interface),
        InnerClass("java.lang.annotation.$ProxyRetention", IKVM.Attributes.Modifiers.Final),
        ModifiersAttribute(IKVM.Attributes.Modifiers.Final)
    ]
    public sealed class RetentionAttribute : AnnotationAttributeBase, Retention, Annotation
    {
        // Reads the stored "value" entry and casts it to RetentionPolicy.
        RetentionPolicy Retention.value() => (RetentionPolicy)getValue("value");
        private RetentionAttribute() : base(IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(Retention).TypeHandle)) { }
        public RetentionAttribute(object[] definition) : this()
        {
            setDefinition(definition);
        }

        [HideFromJava]
        public RetentionAttribute(RetentionPolicy.__Enum value) : this()
        {
            // Stores the .NET enum value under the same key that Retention.value() reads.
            setValue("value", value);
        }
    }
}
