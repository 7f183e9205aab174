/*
 * Declares the expression contract of the script parser, whose only member reports an expression's
 * kind as one of a fixed set of Type objects. Type arranges those kinds into a tree by giving some
 * of them a parent, so isTypeOf can tell whether a kind is a given kind or descends from it, for
 * example whether an integer literal counts as a constant. The kinds are objects made once in
 * Type's static constructor and exposed through read-only properties, so they can be compared by
 * reference, and ToString returns each kind's label.
 */
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;


namespace dramevel.ip.bi.scriptengine.parser
{
    /// <summary>
    /// Implementations return one of the shared Type instances from getType; callers test it by
    /// reference for an exact kind or with isTypeOf to also accept subkinds.
    /// </summary>
    public interface IEcsExpression
    {
        IEcsExpression.Type getType();

        /// <summary>
        /// Both constructors are private and only the static constructor calls them, so the kinds
        /// made there are the whole set.
        /// </summary>
        [InnerClass((string) null, Modifiers.Public | Modifiers.Static), SourceFile("IEcsExpression.java")]
        public class Type : Object
        {
            internal static Type __INFIX_OPERATOR;

            internal static Type __GET_MEMBER;

            internal static Type __WHILE;

            internal static Type __FOR;

            internal static Type __NEW;

            internal static Type __DECLARE_CONTEXT;

            internal static Type __DECLARE_CLASS;

            internal static Type __BLOCK;

            internal static Type __ACCESS_ARRAY;

            internal static Type __OPERATIONS;

            internal static Type __DECLARE_METHOD;

            internal static Type __DECLARE_VARIABLE;

            internal static Type __RETURN;

            internal static Type __IF;

            internal static Type __CALL_METHOD;

            internal static Type __OPERATOR;

            internal static Type __SINGLE_OPERATOR;

            internal static Type __CONSTANT;

            internal static Type __STRING;

            internal static Type __INTEGER;

            internal static Type __LONG;

            internal static Type __FLOAT;

            internal static Type __DOUBLE;

            internal static Type __BOOLEAN;

            internal static Type __TRUE;

            internal static Type __FALSE;

            /// <summary>
            /// Label returned by ToString, for example "VariableDeclaration" for DECLARE_VARIABLE
            /// and "NewObject" for NEW; labels need not match the property names.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private string m_constant;

            /// <summary>
            /// Parent kind, or null for a root. It is set only in the constructor, and every parent
            /// passed is an instance built earlier, so following parents ends at a root without
            /// looping.
            /// </summary>
            private Type m_parent;

            [LineNumberTable(new byte[] {
                159, 168, 239, 69, 239, 69, 239, 69, 239, 69,
                239, 69, 239, 69, 239, 69, 239, 69, 239, 69,
                239, 69, 239, 69, 244, 69, 244, 69, 244, 69,
                239, 69, 239, 69, 239, 69, 244, 69, 244, 69,
                244, 69, 244, 69, 244, 69, 244, 69, 244, 69,
                244, 69
            })]
            static Type()
            {
                // Order matters: a child reads its parent through a property, so the parent must
                // be assigned on an earlier line. If OPERATOR moved below INFIX_OPERATOR,
                // INFIX_OPERATOR would get a null parent and quietly become a root, making
                // INFIX_OPERATOR.isTypeOf(CALL_METHOD) false.
                __OPERATIONS = new Type("Operations");
                __BLOCK = new Type("Block");
                __FOR = new Type("For");
                __DECLARE_METHOD = new Type("DeclareMethod");
                __DECLARE_CONTEXT = new Type("DeclareContext");
                __DECLARE_CLASS = new Type("DeclareClass");
                __DECLARE_VARIABLE = new Type("VariableDeclaration");
                __RETURN = new Type("Return");
                __IF = new Type("If");
                __WHILE = new Type("While");
                __CALL_METHOD = new Type("CallMethod");
                // Operators form a chain below method calls: INFIX_OPERATOR and SINGLE_OPERATOR
                // sit under OPERATOR, which sits under CALL_METHOD.
                __OPERATOR = new Type("Operator", CALL_METHOD);
                __INFIX_OPERATOR = new Type("InfixOperator", OPERATOR);
                __SINGLE_OPERATOR = new Type("SingleOperator", OPERATOR);
                __GET_MEMBER = new Type("GetMember");
                __ACCESS_ARRAY = new Type("AccessArray");
                __CONSTANT = new Type("Constant");
                // Literal kinds sit under CONSTANT; TRUE and FALSE sit one level deeper under
                // BOOLEAN.
                __STRING = new Type("String", CONSTANT);
                __INTEGER = new Type("Integer", CONSTANT);
                __LONG = new Type("Long", CONSTANT);
                __FLOAT = new Type("Float", CONSTANT);
                __DOUBLE = new Type("Double", CONSTANT);
                __BOOLEAN = new Type("Boolean", CONSTANT);
                // TRUE and FALSE are separate kinds labelled "true" and "false"; isTypeOf(BOOLEAN)
                // accepts both.
                __TRUE = new Type("true", BOOLEAN);
                __FALSE = new Type("false", BOOLEAN);
                __NEW = new Type("NewObject");
            }

            [LineNumberTable(new byte[] {
                124, 103, 98, 107, 143
            })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual bool isTypeOf(Type type)
            {
                // Checks the kind itself by reference, then recurses up the parent chain. Tracing
                // TRUE.isTypeOf(CONSTANT): TRUE is not CONSTANT, so its parent BOOLEAN is asked;
                // BOOLEAN is not CONSTANT, so CONSTANT is asked and matches, giving true. The
                // reverse, CONSTANT.isTypeOf(TRUE), fails at once because CONSTANT has no parent.
                // A null argument matches nothing and returns false once the root is reached.
                if (type == this)
                {
                    return true;
                }
                return this.m_parent != null && this.m_parent.isTypeOf(type);
            }

            [LineNumberTable(new byte[] {
                107, 104, 103, 103
            })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Type(string constant, Type parent)
            {
                this.m_constant = constant;
                this.m_parent = parent;
            }

            /// <summary>
            /// Root form: m_parent stays null, so isTypeOf for such a kind succeeds only for the
            /// kind itself.
            /// </summary>
            [LineNumberTable(new byte[] {
                103, 104, 103
            }), MethodImpl(MethodImplOptions.NoInlining)]
            private Type(string constant)
            {
                this.m_constant = constant;
            }

            [NameSig("toString", "()Ljava.lang.String;")]
            public override string ToString()
            {
                return this.m_constant;
            }

            public static Type INFIX_OPERATOR
            {
                [HideFromJava]
                get
                {
                    return __INFIX_OPERATOR;
                }
            }

            public static Type GET_MEMBER
            {
                [HideFromJava]
                get
                {
                    return __GET_MEMBER;
                }
            }

            public static Type WHILE
            {
                [HideFromJava]
                get
                {
                    return __WHILE;
                }
            }

            public static Type FOR
            {
                [HideFromJava]
                get
                {
                    return __FOR;
                }
            }

            public static Type NEW
            {
                [HideFromJava]
                get
                {
                    return __NEW;
                }
            }

            public static Type DECLARE_CONTEXT
            {
                [HideFromJava]
                get
                {
                    return __DECLARE_CONTEXT;
                }
            }

            public static Type DECLARE_CLASS
            {
                [HideFromJava]
                get
                {
                    return __DECLARE_CLASS;
                }
            }

            public static Type BLOCK
            {
                [HideFromJava]
                get
                {
                    return __BLOCK;
                }
            }

            public static Type ACCESS_ARRAY
            {
                [HideFromJava]
                get
                {
                    return __ACCESS_ARRAY;
                }
            }

            public static Type OPERATIONS
            {
                [HideFromJava]
                get
                {
                    return __OPERATIONS;
                }
            }

            public static Type DECLARE_METHOD
            {
                [HideFromJava]
                get
                {
                    return __DECLARE_METHOD;
                }
            }

            public static Type DECLARE_VARIABLE
            {
                [HideFromJava]
                get
                {
                    return __DECLARE_VARIABLE;
                }
            }

            public static Type RETURN
            {
                [HideFromJava]
                get
                {
                    return __RETURN;
                }
            }

            public static Type IF
            {
                [HideFromJava]
                get
                {
                    return __IF;
                }
            }

            public static Type CALL_METHOD
            {
                [HideFromJava]
                get
                {
                    return __CALL_METHOD;
                }
            }

            public static Type OPERATOR
            {
                [HideFromJava]
                get
                {
                    return __OPERATOR;
                }
            }

            public static Type SINGLE_OPERATOR
            {
                [HideFromJava]
                get
                {
                    return __SINGLE_OPERATOR;
                }
            }

            public static Type CONSTANT
            {
                [HideFromJava]
                get
                {
                    return __CONSTANT;
                }
            }

            public static Type STRING
            {
                [HideFromJava]
                get
                {
                    return __STRING;
                }
            }

            public static Type INTEGER
            {
                [HideFromJava]
                get
                {
                    return __INTEGER;
                }
            }

            public static Type LONG
            {
                [HideFromJava]
                get
                {
                    return __LONG;
                }
            }

            public static Type FLOAT
            {
                [HideFromJava]
                get
                {
                    return __FLOAT;
                }
            }

            public static Type DOUBLE
            {
                [HideFromJava]
                get
                {
                    return __DOUBLE;
                }
            }

            public static Type BOOLEAN
            {
                [HideFromJava]
                get
                {
                    return __BOOLEAN;
                }
            }

            public static Type TRUE
            {
                [HideFromJava]
                get
                {
                    return __TRUE;
                }
            }

            public static Type FALSE
            {
                [HideFromJava]
                get
                {
                    return __FALSE;
                }
            }
        }
    }
}
