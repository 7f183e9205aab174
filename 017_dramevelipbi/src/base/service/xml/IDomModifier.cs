/*
 * Declares a cursor that walks a DOM tree and edits it. Callers move with firstChild, next and
 * restart, and supportsRestart reports whether a restart is available. At the current node they
 * read the name, the string value and attributes, and they add nodes, attributes or a node value.
 * OBJECT_FACTORY_OBJECT_TYPE binds the key DOM_MODIFIER to the interface and its description
 * class.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.xml
{
    public interface IDomModifier : IObjectTypeSupport
    {
        public static readonly ObjectType OBJECT_FACTORY_OBJECT_TYPE = ObjectType.create("DOM_MODIFIER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDomModifier).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.DomModifierObjectDescription).TypeHandle));

        /// <summary>
        /// Two overloads exist: one without arguments and one with a boolean flag.
        /// </summary>
        void childrenCompleted();

        void childrenCompleted(bool b);

        string getAttributeString(string s);

        void restart();

        bool hasChildren();

        void firstChild();

        /// <summary>
        /// The new modifier hides a member of the same name inherited from a base interface. The
        /// same applies to getCurrentNode.
        /// </summary>
        new string getName();

        bool hasMoreElements();

        bool next();

        void addNodeAttribute(string s1, string s2);

        bool remove();

        new org.w3c.dom.Node getCurrentNode();

        void setNodeValue(string s);

        bool hasAttribute(string s);

        string getString();

        bool getAttributeBoolean(string s);

        bool supportsRestart();

        void addNode(string s1, string s2);

        void nodeCompleted();

        void addNode(string s);

        [HideFromJava]
        sealed class __Fields
        {
            static __Fields()
            {
                // Reading the interface field runs its static initializer first, so the copy is
                // the same ObjectType.
                OBJECT_FACTORY_OBJECT_TYPE = IDomModifier.OBJECT_FACTORY_OBJECT_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ObjectType OBJECT_FACTORY_OBJECT_TYPE;
        }
    }
}
