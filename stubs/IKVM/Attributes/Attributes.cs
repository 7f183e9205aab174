// Stand-in for IKVM's metadata attributes: they keep what the class file said; nothing reads them but reflection.
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class LineNumberTableAttribute : Attribute
    {
        public LineNumberTableAttribute(ushort lineNumber) { LineNumber = lineNumber; }
        public LineNumberTableAttribute(byte[] table) { Table = table; }
        public ushort LineNumber { get; }
        /// <summary>
        /// This stub only stores the table, while IKVM's attribute also maps an IL offset to a line
        /// number.
        /// </summary>
        public byte[] Table { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class SignatureAttribute : Attribute
    {
        public SignatureAttribute(string signature) { Signature = signature; }
        public string Signature { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ModifiersAttribute : Attribute
    {
        public ModifiersAttribute(Modifiers modifiers) { Modifiers = modifiers; }
        public ModifiersAttribute(Modifiers modifiers, bool isInternal) { Modifiers = modifiers; IsInternal = isInternal; }
        public Modifiers Modifiers { get; }
        public bool IsInternal { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(string[] interfaces) { Interfaces = interfaces; }
        public string[] Interfaces { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class HideFromJavaAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class HideFromReflectionAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NameSigAttribute : Attribute
    {
        public NameSigAttribute(string name, string sig) { Name = name; Sig = sig; }
        public string Name { get; }
        public string Sig { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class SourceFileAttribute : Attribute
    {
        public SourceFileAttribute(string file) { SourceFile = file; }
        public string SourceFile { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class InnerClassAttribute : Attribute
    {
        public InnerClassAttribute(string innerClassName, Modifiers modifiers) { InnerClassName = innerClassName; Modifiers = modifiers; }
        public string InnerClassName { get; }
        public Modifiers Modifiers { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ThrowsAttribute : Attribute
    {
        public ThrowsAttribute(params string[] classes) { Classes = classes; }
        public ThrowsAttribute(params Type[] types) { Types = types; }
        public string[] Classes { get; }
        public Type[] Types { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class EnclosingMethodAttribute : Attribute
    {
        public EnclosingMethodAttribute(string className, string methodName, string methodSig)
        {
            ClassName = className; MethodName = methodName; MethodSignature = methodSig;
        }
        public string ClassName { get; }
        public string MethodName { get; }
        public string MethodSignature { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ConstantValueAttribute : Attribute
    {
        public ConstantValueAttribute(bool value) { Value = value; }
        public ConstantValueAttribute(short value) { Value = value; }
        public ConstantValueAttribute(char value) { Value = value; }
        public ConstantValueAttribute(int value) { Value = value; }
        public ConstantValueAttribute(long value) { Value = value; }
        public ConstantValueAttribute(float value) { Value = value; }
        public ConstantValueAttribute(double value) { Value = value; }
        public ConstantValueAttribute(string value) { Value = value; }
        public object Value { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NonNestedOuterClassAttribute : Attribute
    {
        public NonNestedOuterClassAttribute(string outerClassName) { OuterClassName = outerClassName; }
        public string OuterClassName { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NonNestedInnerClassAttribute : Attribute
    {
        public NonNestedInnerClassAttribute(string innerClassName) { InnerClassName = innerClassName; }
        public string InnerClassName { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class RemappedTypeAttribute : Attribute
    {
        public RemappedTypeAttribute(Type type) { Type = type; }
        public Type Type { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExceptionIsUnsafeForMappingAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Struct)]
    public sealed class GhostInterfaceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class LineNumberAttribute : Attribute
    {
        public LineNumberAttribute(ushort lineNumber) { LineNumber = lineNumber; }
        public ushort LineNumber { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class ProcessedByAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class MultipleAttribute : Attribute { }
}
