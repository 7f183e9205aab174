/*
 * Builds objects for a service identified by a group and a type, which together form a dotted name
 * such as group.type. Either create overload stores the two parts. On the first call,
 * instantiateObject asks the shared factory from ObjectFactoryService for the class name
 * registered under the two parts and resolves that name to a class, which it keeps. Each call then
 * has the factory instantiate the kept class for the given session anchor. ToString rebuilds the
 * dotted name from the stored parts.
 */
namespace dramevel.ip.bi.@base.service.objectfactory {
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java.lang;
	using dramevel.ip.bi.@base.service.session;

	#region Attributes

	[Signature("<S:Ljava/lang/Object;>Ljava/lang/Object;")]
    public sealed class CustomObjectFactory : Object {
        
        #region Fields

        /// <summary>
        /// Group and type are fixed at construction and together form the lookup key passed to
        /// getClassName.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string m_group;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string m_type;

        /// <summary>
        /// Resolved class, null until the first instantiateObject call fills it; later calls reuse
        /// it and skip the name lookup.
        /// </summary>
        [Signature("Ljava/lang/Class<TS;>;")]
        private Class m_serviceClass;

        #endregion Fields
        
        #region Methods

        [Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;)TS;")]
        [LineNumberTable(new byte[] { 31, 134, 107, 115, 173 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object instantiateObject(ISessionAnchor sessionAnchor) {
            IObjectFactory objectFactory = ObjectFactoryService.getInstance();

            // The lookup runs only while the kept class is null, so a registration change after
            // the first call is not seen by this instance.
            if (m_serviceClass == null) {
                string className = objectFactory.getClassName(m_group, m_type);
                m_serviceClass = objectFactory.getClass(className);
            }

            return objectFactory.instantiateObject(sessionAnchor, m_serviceClass);
        }

        [LineNumberTable(59), MethodImpl(MethodImplOptions.NoInlining), Signature("<A:Ljava/lang/Object;>(Ljava/lang/String;Ljava/lang/String;)Lcom/sap/ip/bi/base/se" +
            "rvice/objectfactory/CustomObjectFactory<TA;>;")]
        public static CustomObjectFactory create(string group, string type) {
            return new CustomObjectFactory(group, type);
        }

        [LineNumberTable(new byte[] { 18, 104, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CustomObjectFactory(string group, string type) {
            m_group = group;
            m_type = type;
        }

        [MethodImpl(MethodImplOptions.NoInlining), Signature("<A:Ljava/lang/Object;>(Ljava/lang/String;)Lcom/sap/ip/bi/base/service/objectfactory/Cus" +
            "tomObjectFactory<TA;>;")]
        [LineNumberTable(new byte[] { 159, 182, 105, 105, 170 })]
        public static CustomObjectFactory create(string name) {
            // Splits at the first '.' (code 46): "a.b.c" gives group "a" and type "b.c". The name
            // must contain a dot; with none, indexOf returns -1 and the first substring throws.
            int dotIndex = String.instancehelper_indexOf(name, 46);
            string group = String.instancehelper_substring(name, 0, dotIndex);
            string type = String.instancehelper_substring(name, dotIndex + 1);
            return new CustomObjectFactory(group, type);
        }

        [LineNumberTable(93)]
        [MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            // String.valueOf turns a null group into "null"; group "a" and type "b" yield "a.b",
            // the same form create(string) splits again.
            return new StringBuilder(String.valueOf((object)m_group)).append(".").append(m_type).ToString();
        }

        #endregion
    }

    #endregion
}
