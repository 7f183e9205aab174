using System;
using JetBrains.Annotations;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// Indicates that the marked parameter is the name of a method parameter.
    /// </summary>
    [AttributeUsage (AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        public InvokerParameterNameAttribute () {}
    }

    /// <summary>
    /// Indicates whether the marked element requires localization.
    /// </summary>
    [AttributeUsage (AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        public LocalizationRequiredAttribute () : this (true) {}
        /// <summary>
        /// Required is fixed at construction; the parameterless form means true.
        /// </summary>
        public LocalizationRequiredAttribute (bool required)
        {
            Required = required;
        }

        /// <summary>
        /// Indicates that string should be localized
        /// </summary>
        public bool Required { get; private set; }
    }

    /// <summary>
    /// Indicates type that should not be equality checked
    /// </summary>
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute {}

    /// <summary>
    /// When applied to a target attribute, specifies a requirement for any type marked
    /// with the target attribute to implement or inherit specific type or types.
    /// </summary>
    /// <example><code>
    /// [BaseTypeRequired(typeof(IComponent)] // Specify requirement
    /// public class ComponentAttribute : Attribute {}
    ///  
    /// [Component] // ComponentAttribute requires implementing IComponent interface
    /// public class MyComponent : IComponent {}
    /// </code></example>
    [BaseTypeRequired(typeof(Attribute))]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Callers are expected to pass a non-null type; the constructor stores it without
        /// checking.
        /// </summary>
        public BaseTypeRequiredAttribute ([NotNull] Type baseType)
        {
            BaseType = baseType;
        }

        [NotNull]
        public Type BaseType { get; private set; }
    }

    /// <summary>
    /// Indicates that method doesn't contain observable side effects.
    /// The same as <see cref="System.Diagnostics.Contracts.PureAttribute"/>
    /// </summary>
    /// <example><code>
    /// [Pure] int Multiply (int x, int y) => x * y;
    /// 
    /// void M () {
    ///   Multiply(123, 42); // Warning: Return value of pure method is not used
    /// }
    /// </code></example>
    [AttributeUsage (AttributeTargets.Method)]
    public sealed class PureAttribute : Attribute {}

    /// <summary>
    /// Marker attributes with no members; they carry meaning only for tools that read them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InstantHandleAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SourceTemplateAttribute : Attribute { }
}
