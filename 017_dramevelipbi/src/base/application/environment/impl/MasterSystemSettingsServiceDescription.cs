/*
 * Describes a master system settings service: the constructor hands the master settings service
 * type to the base system service description, and this class adds two cache flags. Equality and
 * hashing depend only on the system alias from the base, so descriptions for the same alias match
 * even when their cache flags differ. The flags are plain state, read and written through accessor
 * pairs with no checks or side effects.
 */
namespace dramevel.ip.bi.@base.application.environment.impl
{


    [global::IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.base.application.environment.IMasterSystemSettingsServiceDescripti" +
            "on"})]
    [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<" +
        "Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsService;>;Lcom/" +
        "sap/ip/bi/base/application/environment/IMasterSystemSettingsServiceDescription;" +
        "")]
    public class MasterSystemSettingsServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {

        // Starts true in the constructor, so static caching is used unless a caller turns it off
        // with setUseStaticCache.
        private bool useStaticCache;

        // Starts false; set and read through resetStaticCachesOnce and isResetStaticCachesOnce.
        private bool resetStaticCaches;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 166, 237, 56, 135, 231, 71})]
        public MasterSystemSettingsServiceDescription() 
            : base(IMasterSystemSettingsService.SERVICE_TYPE)
        {
            // Both defaults are assigned after the base constructor has run with the service type.
            this.useStaticCache = true;
            this.resetStaticCaches = false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 174, 113, 130, 107, 153, 112, 130})]
        public override bool equals(object obj)
        {
            // Any object implementing the description interface can match, not only this class, so
            // the comparison uses the interface's getSystemAlias.
            if (obj == null || !(obj is global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription))
            {
                return false;
            }
            // A null alias matches only another null alias, for example null with null gives true
            // and null with "X" gives false.
            if (this.getSystemAlias() == null)
            {
                return ((global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription)obj).getSystemAlias() == null;
            }
            string systemAlias = this.getSystemAlias();
            // Compares alias strings by content, so two separate strings "ERP" and "ERP" give
            // true.
            return java.lang.String.instancehelper_equals(systemAlias, ((global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription)obj).getSystemAlias());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 191, 107, 142})]
        public override int hashCode()
        {
            // Mirrors equals: null aliases hash to 0, and equal aliases give equal hashes because
            // only the alias is hashed.
            if (this.getSystemAlias() == null)
            {
                return 0;
            }
            else
            {
                return this.getSystemAlias().GetHashCode();
            }
        }

        public virtual bool getUseStaticCache()
        {
            return this.useStaticCache;
        }

        public virtual void setUseStaticCache(bool useStaticCache)
        {
            this.useStaticCache = useStaticCache;
        }

        // Despite the verb-like name, this only stores the flag; it does not reset anything
        // itself.
        public virtual void resetStaticCachesOnce(bool resetStaticCachesOnce)
        {
            this.resetStaticCaches = resetStaticCachesOnce;
        }

        public virtual bool isResetStaticCachesOnce()
        {
            return this.resetStaticCaches;
        }

    }
}
