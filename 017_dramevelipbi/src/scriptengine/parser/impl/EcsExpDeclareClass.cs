/*
 * Parse-tree node for a class declaration. It adds a parent class name, instance method
 * declarations and variable declarations to the static code, static methods and nested classes
 * kept by the context base class. The public constructor sets only the name and the node type; the
 * internal one fills every part. Array getters return copies, so callers cannot reorder or replace
 * the node's own entries.
 */
using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.scriptengine.parser.impl {

    public class EcsExpDeclareClass : EcsExpDeclareContext, IEcsExpDeclareClass {

        /// <summary>
        /// Only the name is set: the base arrays and this class's method and variable arrays all
        /// stay null.
        /// </summary>
        public EcsExpDeclareClass(string name)
            : base(IEcsExpression.Type.DECLARE_CLASS, name, null, null, null) {
        }

        internal EcsExpDeclareClass(string name, string extendsClassName, IEcsExpression[] staticCode, IEcsExpDeclareMethod[] staticMethods, IEcsExpDeclareMethod[] methods, IEcsExpDeclareVariable[] variables, IEcsExpDeclareClass[] classes)
            : base(IEcsExpression.Type.DECLARE_CLASS, name, staticCode, staticMethods, classes) {
            m_extendsClassName = extendsClassName;
            m_methodDeclarations = methods;
            m_variableDeclaration = variables;
        }

        public virtual IEcsExpDeclareMethod[] getDeclaredMethods() {
            // Clone gives a shallow copy: a new array that holds the same declaration objects.
            return (IEcsExpDeclareMethod[])m_methodDeclarations.Clone();
        }

        public virtual IEcsExpDeclareVariable[] getDeclaredVariables() {
            return (IEcsExpDeclareVariable[])m_variableDeclaration.Clone();
        }

        public virtual string getExtendsClassName() {
            return m_extendsClassName;
        }

        /// <summary>
        /// Prints the header and the method names, e.g. class A extends B with methods f and g
        /// gives "class A extends B\n==================\nf\ng"; variables and static parts are not
        /// printed.
        /// </summary>
        public override string ToString() {
            BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsExpDeclareClass).TypeHandle));
            sb.append("class ");
            sb.append(getName());
            // The extends part appears only when a parent class name was given.
            if (m_extendsClassName != null) {
                sb.append(" extends ");
                sb.append(m_extendsClassName);
            }
            // When methods are null or empty, the separator line is left out as well, so the text
            // is just the header.
            if (m_methodDeclarations != null && m_methodDeclarations.Length > 0) {
                sb.append("\n==================");
                foreach (IEcsExpDeclareMethod m in m_methodDeclarations) {
                    sb.append("\n");
                    sb.append(m.getName());
                }
            }
            return sb.resolveAndRelease();
        }

        private string m_extendsClassName;

        private IEcsExpDeclareMethod[] m_methodDeclarations;

        private IEcsExpDeclareVariable[] m_variableDeclaration;
    }
}
