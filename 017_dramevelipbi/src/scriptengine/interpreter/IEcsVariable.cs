/*
 * Declares a script variable with a name, a constant flag and a value that can be read or set, and
 * a kind given by the nested Type. It also gives an atomic type, a script class or a native class,
 * and runs operators with an optional index array and operand.
 */
using java;

using dramevel.ip.bi.scriptengine.parser;

namespace dramevel.ip.bi.scriptengine.interpreter {
  public interface IEcsVariable {
    IEcsAtomicValue getValueByRegister();
    object getValue();

    string getName();
    bool isConstant();

    IEcsVariable.Type getType();

    EcsAtomicType getAtomicType();

    IEcsClass getScriptClass();

    java.lang.Class getNativeClass();

    void setValue(object o);

    object runOperator(EcsOperatorType eot, object o);

    object runOperator(EcsOperatorType eot, int[] iarr, object o);

    object runOperator(EcsOperatorType eot, int[] iarr);

    void runOperator(EcsOperatorType eot);
    
    /// <summary>
    /// Constant which typifies a <tt>IEcsVariable</tt>
    /// @since LRG 1.1, Release 2.10
    /// </summary>
    public sealed class Type {
      private string m_name;

      /// <summary>
      /// The private constructor limits instances to the three built in the static constructor, so
      /// kinds can be compared by reference.
      /// </summary>
      private Type(string name) {
        m_name = name;
      }

      public static Type ATOMIC {
        get {
          return s_atomic;
        }
      }

      public static Type NATIVE_CLASS {
        get {
          return s_nativeClass;
        }
      }

      public static Type SCRIPT_CLASS {
        get {
          return s_scriptClass;
        }
      }

      /// <summary>
      /// Returns the label given at construction, for example Atomic.
      /// </summary>
      public override string ToString() {
        return m_name;
      }

      internal static Type s_atomic;
      internal static Type s_nativeClass;
      internal static Type s_scriptClass;

      static Type() {
        s_atomic = new Type("Atomic");
        s_nativeClass = new Type("NativeClass");
        s_scriptClass = new Type("ScriptClass");
      }
    }
  }
}
