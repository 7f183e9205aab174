/*
 * Defines a closed set of two action values, CREATE and DELETE, each carrying a one-letter code
 * that both ToString and getName return. The constructor is private and is called only from the
 * static constructor. These two objects are therefore the only instances, and they can be compared
 * by reference.
 */
using System;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public class OsMasterAction : java.lang.Object
    {
        static internal OsMasterAction createAction;
        
        static internal OsMasterAction deleteAction;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string m_constant;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 172, 104, 103})]
        private OsMasterAction(string constant) {
            m_constant = constant;
        }
        
        public static OsMasterAction CREATE {
            [IKVM.Attributes.HideFromJava]
            get {
                return createAction;
            }
        }

        public static OsMasterAction DELETE {
            [IKVM.Attributes.HideFromJava]
            get {
                return deleteAction;
            }
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {159, 160, 239, 69})]
        static OsMasterAction() {
            // CREATE carries the code C and DELETE carries D. These letters are what getName and
            // ToString return.
            createAction = new OsMasterAction("C");
            deleteAction = new OsMasterAction("D");
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            return m_constant;
        }

        public virtual string getName() {
            return m_constant;
        }
    }
}
