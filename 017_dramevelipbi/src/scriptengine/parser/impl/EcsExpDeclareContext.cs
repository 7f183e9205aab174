/*
 * Named parse-tree node holding what a script context and the classes declared in it share:
 * top-level static code, static method declarations and class declarations. The public constructor
 * builds an unnamed DECLARE_CONTEXT node. Subclasses such as EcsExpDeclareClass use the protected
 * constructor to set their own type and name. Getters hand out shallow copies of the arrays.
 */
using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.scriptengine.parser.impl {

    public class EcsExpDeclareContext : EcsExpName, IEcsExpDeclareContext {

        /// <summary>
        /// The arrays are kept as passed, not copied, so later changes the caller makes to them
        /// show through this node.
        /// </summary>
        protected internal EcsExpDeclareContext(IEcsExpression.Type type, string name, IEcsExpression[] staticCode, IEcsExpDeclareMethod[] staticMethods, IEcsExpDeclareClass[] classes)
            : base(type, name) {
            m_staticCode = staticCode;
            m_staticMethodDeclarations = staticMethods;
            m_classDeclaration = classes;
        }

        public EcsExpDeclareContext(IEcsExpression[] staticCode, IEcsExpDeclareMethod[] staticMethods, IEcsExpDeclareClass[] classes)
            : this(IEcsExpression.Type.DECLARE_CONTEXT, null, staticCode, staticMethods, classes) {
        }

        public virtual IEcsExpDeclareMethod[] getStaticMethodDeclarations() {
            return (IEcsExpDeclareMethod[])m_staticMethodDeclarations.Clone();
        }

        public virtual IEcsExpDeclareClass[] getClassDeclarations() {
            return (IEcsExpDeclareClass[])m_classDeclaration.Clone();
        }

        public virtual IEcsExpression[] getStaticCode() {
            return (IEcsExpression[])m_staticCode.Clone();
        }

        /// <summary>
        /// Prints the node type, a "Classes:" heading and then one class name per line, each
        /// followed by a newline; static code and static methods are not printed.
        /// </summary>
        public override string ToString() {
            BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsExpDeclareContext).TypeHandle));
            sb.append(getType().ToString());
            sb.append("\nClasses:\n");
            foreach (IEcsExpDeclareClass c in m_classDeclaration) {
                sb.append(c.getName());
                sb.append("\n");
            }
            return sb.resolveAndRelease();
        }

        private readonly IEcsExpression[] m_staticCode;

        private readonly IEcsExpDeclareMethod[] m_staticMethodDeclarations;

        private readonly IEcsExpDeclareClass[] m_classDeclaration;
    }
}
