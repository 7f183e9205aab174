/*
 * Keeps the access mode for two contexts, member reads and result-set reads. Each context has a
 * fixed default, a current value and a list of supported modes. The constructor turns the given
 * PolyReadMode values into MokuAccessMode objects for each context and starts each current mode
 * equal to its default. The setters check a requested mode against the supported list, as returned
 * by getMemberAccessModes or getResultSetAccessModes, and then store its MokuAccessMode form. The
 * getters return either the default or the current value.
 */
namespace dramevel.ip.bi.bics.poly.provider.type {
    public class MokuAccessModeManager : java.lang.Object {
        
        /// <summary>
        /// Keeps the value from construction even after setMemberAccessMode has changed
        /// memberAccessMode.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private MokuAccessMode defaultMemberAccessMode;
        
        /// <summary>
        /// Current member mode. It starts equal to the default and changes only through
        /// setMemberAccessMode.
        /// </summary>
        private MokuAccessMode memberAccessMode;
        
        /// <summary>
        /// Supported member modes. They are built from the same supportedReadModes list as the
        /// result-set list, but converted in the MEMBER context.
        /// </summary>
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessMode;>;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private java.util.List supportedMemberAccessModes;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private MokuAccessMode defaultResultSetAccessMode;
        
        /// <summary>
        /// Current result-set mode. It starts equal to defaultResultSetAccessMode and changes only
        /// through setResultSetAccessMode.
        /// </summary>
        private MokuAccessMode resultSetAccessMode;
        
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessMode;>;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private java.util.List supportedResultSetAccessModes;
        
        public virtual MokuAccessMode getDefaultMemberAccessMode() {
            return defaultMemberAccessMode;
        }
        
        public virtual MokuAccessMode getDefaultResultSetAccessMode() {
            return defaultResultSetAccessMode;
        }
        
        public virtual MokuAccessMode getMokuMemberAccessMode() {
            return memberAccessMode;
        }
        
        public virtual MokuAccessMode getMokuResultSetAccessMode() {
            return resultSetAccessMode;
        }
        
        /// <summary>
        /// Converts the supported list to IAccessMode form on each call. setMemberAccessMode tests
        /// requests against this result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAccessMode;>;")]
        [IKVM.Attributes.LineNumberTable(46)]
        public virtual java.util.List getMemberAccessModes() {
            return MokuAccessMode.getBicsAccessModesOf(supportedMemberAccessModes);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(50)]
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAccessMode;>;")]
        public virtual java.util.List getResultSetAccessModes() {
            return MokuAccessMode.getBicsAccessModesOf(supportedResultSetAccessModes);
        }
        
        /// <summary>
        /// Rejects a mode missing from getMemberAccessModes with an IllegalArgumentException naming
        /// the mode, and leaves memberAccessMode unchanged. Otherwise it stores
        /// MokuAccessMode.of(mode) as the current member mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                4, 113, 159, 11, 113})]
        public virtual void setMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode) {
            if ((!getMemberAccessModes().contains(((object)(mode))))) {
                throw java.lang.Throwable.__unmap(((System.Exception)(new java.lang.IllegalArgumentException(new java.lang.StringBuilder(java.lang.String.valueOf(((object)(mode.getName())))).append(" is an unsupported access mode in a member context").ToString()))));
            }
            memberAccessMode = MokuAccessMode.of(((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAccessMode)(mode)));
        }
        
        /// <summary>
        /// Same check and store as setMemberAccessMode, but against the result-set list; the error
        /// message names the result set context.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                11, 113, 159, 11, 113})]
        public virtual void setResultSetAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode mode) {
            if ((!getResultSetAccessModes().contains(((object)(mode))))) {
                throw java.lang.Throwable.__unmap(((System.Exception)(new java.lang.IllegalArgumentException(new java.lang.StringBuilder(java.lang.String.valueOf(((object)(mode.getName())))).append(" is an unsupported access mode in a result set context").ToString()))));
            }
            resultSetAccessMode = MokuAccessMode.of(((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAccessMode)(mode)));
        }
        
        /// <summary>
        /// Builds both contexts from the same arguments. memberAccessMode and resultSetAccessMode
        /// each become both the default and the current mode of their context. supportedReadModes
        /// feeds both supported lists, each converted with its matching context.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;>;)V")]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 164, 104, 124, 113, 124, 113})]
        public MokuAccessModeManager(dramevel.ip.bi.bics.poly.api.types.PolyReadMode memberAccessMode, dramevel.ip.bi.bics.poly.api.types.PolyReadMode resultSetAccessMode, java.util.List supportedReadModes) {
            MokuAccessMode memberMode = MokuAccessMode.of(memberAccessMode, MokuAccessModeContext.MEMBER);
            this.defaultMemberAccessMode = memberMode;
            this.memberAccessMode = memberMode;
            this.supportedMemberAccessModes = MokuAccessMode.getMokuAccessModesOf(supportedReadModes, MokuAccessModeContext.MEMBER);
            MokuAccessMode resultSetMode = MokuAccessMode.of(resultSetAccessMode, MokuAccessModeContext.RESULT_SET);
            this.defaultResultSetAccessMode = resultSetMode;
            this.resultSetAccessMode = resultSetMode;
            supportedResultSetAccessModes = MokuAccessMode.getMokuAccessModesOf(supportedReadModes, MokuAccessModeContext.RESULT_SET);
        }
    }
}
