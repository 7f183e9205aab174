// ReSharper disable CheckNamespace
using System;

// same namespace as in an eclipse projects, to be compatible with the eclipse findbug annotations
namespace DrameVel.Cof.Framework.Properties {

  /// <summary>
  /// Indicates that the value of he marked element could be <c>null</c> sometimes, so checking is required
  /// before every usage.
  /// </summary>
  /// <example><code>
  /// [CanBeNull] public object Test()
  /// { return null; }
  /// public void UseTest()
  /// {
  /// [CanBeNull] var a = Test();
  /// if (a != null)
  /// Console.WriteLine(a);
  /// }
  /// </code></example>
  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter |
    AttributeTargets.Delegate, AllowMultiple = false, Inherited = true)]
  public sealed class CanBeNullAttribute : Attribute { }

  /// <summary>
  /// Indicates that the value of the marked element could never be <c>null</c>.
  /// </summary>
  /// <example><code>
  /// [NotNull] public object Foo()
  /// {
  /// return null; // Warning: Possible 'null' assignment
  /// }
  /// </code></example>
  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter |
    AttributeTargets.Delegate, AllowMultiple = false, Inherited = true)]
  public sealed class NotNullAttribute : Attribute { }

  /// <summary>
  /// Indicates that the marked method builds string by format pattern and (optional) arguments.
  /// Parameter, which contains format string, should be given in constructor. The format string
  /// should be in <see cref="string.Format(IFormatProvider,string,object[])"/> -like form
  /// </summary>
  /// <example><code>
  /// [StringFormatMethod("message")]
  /// public void ShowError(string message, params object[] args)
  /// { /* do something */ }
  /// public void Foo()
  /// {
  /// ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
  /// }
  /// </code></example>
  [AttributeUsage(
    AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class StringFormatMethodAttribute : Attribute {
    /// <param name="formatParameterName">
    /// Specifies which parameter of an annotated method should be treated as format-string
    /// </param>
    public StringFormatMethodAttribute(string formatParameterName) {
      FormatParameterName = formatParameterName;
    }

    public string FormatParameterName { get; private set; }
  }

  // ReShaper disable InconsistentNaming

  /// <summary>
  /// Indicates that the parameter of automatic resource management attribute
  /// (like Autofac's <c>UsingAttribute</c>) is the name of the parameter or property that is
  /// used as the invocation target.
  /// If the target is a method with single enumerable/params parameter and you
  /// need to specify the target, use <c>params new[] { "a", "b", "c" }</c> syntax.
  /// </summary>
  /// <example><code>
  /// [UsedImplicitly]
  /// public class AutofacManager
  /// {
  /// [Autofac.Core.Registration.Using("consumer")]
  /// public void Process(IConsumer consumer)
  /// {
  /// consumer.Invoke();
  /// }
  /// }
  /// </code></example>
  [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
  public sealed class InvokerParameterNameAttribute : Attribute {
  }
}
