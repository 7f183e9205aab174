/*
 * Declares the contract for an assignment of members to a characteristic: which characteristic it
 * belongs to, what kind of assignment it is, containment checks against a component or a component
 * list, a membership check for a single member, and access to a single member. The nested Type
 * enumeration names five assignment kinds. Each kind is one shared static instance, built once
 * when that class initializes.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment {
	using System;
	using IKVM.Attributes;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
	using System.Runtime.CompilerServices;
	using java;
	using dramevel.ip.bi.km.@base;

    #region Attributes

    public interface ICharacteristicAssignment {
        
        #region Methods

        ICharacteristic getCharacteristic();

        /// <summary>
        /// Type here is the nested enumeration declared below, not System.Type, because a nested
        /// type name is found before the imported namespace.
        /// </summary>
        Type getType();

        bool isContained(IComponentList icl);

        bool isContained(IComponent ic);

        bool contains(ICharacteristicMember icm);

        ICharacteristicMember getSingleMember();

        #endregion

        #region Secondary Types

        #region ICharacteristicAssignment.Type

        [SourceFile("ICharacteristicAssignment.java"), InnerClass((string)null, Modifiers.Public | Modifiers.Static)]
        public class Type : Enumeration {
            /// <summary>
            /// Backing fields for the five kinds; each is set once in the static constructor and
            /// exposed through the read-only property of the same name.
            /// </summary>
            internal static Type Type_MEMBER;

            internal static Type Type_MEMBER_LIST;

            internal static Type Type_INTERVAL;

            internal static Type Type_HIERARCHY;

            internal static Type Type_HIERARCHY_NODE;

            /// <summary>
            /// Passes the numeric id to Enumeration; being protected internal, the constructor can
            /// only be called from this assembly or from subclasses.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 4, 103 })]
            protected internal Type(int id) : base(id) {
            }

            public static Type MEMBER {
                [HideFromJava]
                get {
                    return Type_MEMBER;
                }
            }

            public static Type MEMBER_LIST {
                [HideFromJava]
                get {
                    return Type_MEMBER_LIST;
                }
            }

            public static Type INTERVAL {
                [HideFromJava]
                get {
                    return Type_INTERVAL;
                }
            }

            public static Type HIERARCHY {
                [HideFromJava]
                get {
                    return Type_HIERARCHY;
                }
            }

            public static Type HIERARCHY_NODE {
                [HideFromJava]
                get {
                    return Type_HIERARCHY_NODE;
                }
            }

            /// <summary>
            /// Ids follow declaration order: MEMBER 0, MEMBER_LIST 1, INTERVAL 2, HIERARCHY 3,
            /// HIERARCHY_NODE 4.
            /// </summary>
            [LineNumberTable(new byte[] { 159, 170, 235, 69, 235, 69, 235, 69, 235, 69 })]
            static Type() {
                Type_MEMBER = new Type(0);
                Type_MEMBER_LIST = new Type(1);
                Type_INTERVAL = new Type(2);
                Type_HIERARCHY = new Type(3);
                Type_HIERARCHY_NODE = new Type(4);
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
