/*
 * Java-style unchecked exception base class; each constructor hands its message and cause straight
 * to the base Exception.
 */
using System;

namespace java.lang {

public class RuntimeException : Exception {
  /// <summary>
  /// Resolves the Class by its namespace-prefixed name through Class.forName on each access, with
  /// no stored field.
  /// </summary>
  public static Class @class => Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.RuntimeException");

  public RuntimeException() {
  }

  public RuntimeException(string message) : base(message) {
  }

  public RuntimeException(string message, Throwable cause) : base(message, cause) {
  }

  public RuntimeException(Throwable cause) : base(cause) {
  }
}

}
