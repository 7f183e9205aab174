/*
 * Provides the shared behaviour of a connector landscape. Concrete subclasses name the systems the
 * landscape contains, and pool creation is handed to an injected connection pool factory.
 * Subclasses answer the abstract alias queries, and getLandscapeSystemDescriptions walks those
 * aliases to gather one description for each, in alias order. The factory can come from the
 * session constructor, the obsolete constructor or setConnectionPoolFactory. It must be set before
 * createConnectionPool(ISessionSettings) is called, which throws otherwise. The object factory is
 * not held by the instance and is fetched from ObjectFactoryService on each call.
 */
namespace dramevel.ip.bi.@base.service.connection.impl {
    using System;
    using System.Runtime.CompilerServices;
    using Processing = IKVM.Attributes.ProcessedByAttribute;
    using Source = IKVM.Attributes.SourceFileAttribute;
    using LineNumberTable = IKVM.Attributes.LineNumberTableAttribute;

    /// <summary>* Default implementation of the landscape which uses a connection pool factory *
    ///  to build a new connection pool. * 
    ///  *</summary>
    /// <seealso cref="dramevel.ip.bi.base.service.connection.IConnectionPoolBase">dramevel.ip.bi.base.service.connection.IConnectionPoolBase</seealso>
    /// <seealso cref="dramevel.ip.bi.base.service.connection.IConnectionPoolFactory">dramevel.ip.bi.base.service.connection.IConnectionPoolFactory</seealso>
    [IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.base.service.connection.IConnectorLandscape"})]
    public abstract class GenericConnectorLandscape : global::dramevel.ip.bi.@base.service.connection.impl.ConnectorLandscapeService, global::dramevel.ip.bi.@base.service.connection.IConnectorLandscape {
        /// <summary>* The connection pool factory. *</summary>
        private IConnectionPoolFactory connectionPoolFactory;
        
        // Leaves the pool factory null, so setConnectionPoolFactory must be called before a pool
        // can be created.
        [LineNumberTable(new byte[] {
                159, 169, 134})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal GenericConnectorLandscape() {
        }
        
        // Passes the session anchor to the base service and keeps the factory that later builds
        // pools.
        [LineNumberTable(new byte[] {
                159, 174, 105, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal GenericConnectorLandscape(global::dramevel.ip.bi.@base.service.session.ISessionAnchor session, IConnectionPoolFactory connectionPoolFactory) : 
                base(session) {
            this.connectionPoolFactory = connectionPoolFactory;
        }
        
        // Marked obsolete; it stores the pool factory and lets the base service be built by its
        // parameterless constructor.
        [LineNumberTable(new byte[] {
                159, 184, 104, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        protected internal GenericConnectorLandscape(global::dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory) {
            this.connectionPoolFactory = connectionPoolFactory;
        }
        
        [LineNumberTable(48)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.service.objectfactory.IObjectFactory getObjectFactory() {
            // Nothing is cached on the instance; each call asks ObjectFactoryService.getInstance
            // for the factory.
            return dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance();
        }
        
        public virtual void setConnectionPoolFactory(IConnectionPoolFactory connectionPoolFactory) {
            // Can replace the factory at any time; storing null makes later
            // createConnectionPool(ISessionSettings) calls throw.
            this.connectionPoolFactory = connectionPoolFactory;
        }
        
        public virtual IConnectionPoolFactory getConnectionPoolFactory() {
            return this.connectionPoolFactory;
        }
        
        // Builds one description per alias, in the order getLandscapeAliases returns them. For
        // aliases {"A","B"} the result is a two-element array holding
        // getLandscapeSystemDescription("A") and then getLandscapeSystemDescription("B"). An empty
        // alias array yields an empty array.
        [LineNumberTable(new byte[] {
                27, 166, 167, 147, 138, 233, 60, 235, 72})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.service.connection.ISystemDescription[] getLandscapeSystemDescriptions() {
            java.util.ArrayList descriptions = (new global::java.util.ArrayList());
            string[] aliases = this.getLandscapeAliases();
            {
                string[] aliasArray = aliases;
                int aliasCount = aliasArray.Length;
                int index = 0;
                for (; index < aliasCount; index++) {
                    string lAlias = aliasArray[index];
                    global::dramevel.ip.bi.@base.service.connection.ISystemDescription desc = this.getLandscapeSystemDescription(lAlias);
                    // A null description is added as it is and keeps its slot in the result.
                    descriptions.@add((object)desc);
                }
            }
            // The zero-length typed array only fixes the element type; toArray allocates a new
            // ISystemDescription array of the list's size, so the cast succeeds.
            return (global::dramevel.ip.bi.@base.service.connection.ISystemDescription[])((object[])descriptions.toArray((object[])new dramevel.ip.bi.@base.service.connection.ISystemDescription[0]));
        }
        
        // Subclasses supply the alias list that drives getLandscapeSystemDescriptions.
        [IKVM.Attributes.HideFromReflection]
        public abstract string[] getLandscapeAliases();
        
        // Called once per alias by getLandscapeSystemDescriptions, and its return value goes into
        // the result unchanged.
        [IKVM.Attributes.HideFromReflection]
        public abstract global::dramevel.ip.bi.@base.service.connection.ISystemDescription getLandscapeSystemDescription(string alias);
        
        [IKVM.Attributes.HideFromReflection]
        public abstract string getLandscapeMasterSystemAlias();
        
        // This overload never consults the factory and always throws
        // UnsupportedOperationException; pools are built through the ISessionSettings overload.
        [LineNumberTable(99)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IConnectionPoolBase createConnectionPool(object user, global::java.util.Locale locale) {
            throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
        }
        
        [LineNumberTable(new byte[] {
                54, 107, 176})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IConnectionPoolBase createConnectionPool(global::dramevel.ip.bi.@base.service.session.ISessionSettings sessionSettings) {
            // Fails at once with a RuntimeException when neither a constructor nor the setter
            // supplied a factory.
            if (this.connectionPoolFactory == null) {
                throw java.lang.Throwable.__unmap(new global::java.lang.RuntimeException("No connection pool factory available"));
            }
            // The settings are passed through unchanged, so the factory alone decides how the pool
            // is set up.
            return this.connectionPoolFactory.createConnectionPool(sessionSettings);
        }
        
        [IKVM.Attributes.HideFromReflection]
        public abstract bool existsLandscapeAlias(string alias);
        
        // Runs once, before the type is first used, and calls a static member of the base service.
        [IKVM.Attributes.HideFromJava]
        static GenericConnectorLandscape() {
            global::dramevel.ip.bi.@base.service.connection.impl.ConnectorLandscapeService.chr();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        protected internal static void csh() {
        }
    }
}
