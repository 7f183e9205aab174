/*
 * Registers module services and implementations with the bundle base class under fixed string keys
 * when initialize is called.
 */
namespace dramevel.ip.bi.bundle.bics.modules
{
    using java;
    using dramevel.ip.bi.bicsmodules.export.impl;
    using dramevel.ip.bi.bicsmodules.modulemanager;
    using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
    using dramevel.ip.bi.@base.bundle;
    using dramevel.ip.bi.@base.bundle.impl;
    using ikvm.runtime;

    public class Registrator : RegistratorBase
    {
        public Registrator(IActivatorBase activatorBase) : base(activatorBase)
        {
        }

        public override void initialize()
        {
            // The CSV exporter is registered as a service, while the table design and module
            // manager are registered as implementations, each under its own key.
            this.addService("CSV_EXPORTER", ClassLiteral<CSVExporterService>.Value);
            this.addBicsImplemenation("TABLE_DESIGN", ClassLiteral<TableDesignManagerCandidate>.Value);
            this.addBicsImplemenation("MODULE_MANAGER", ClassLiteral<ModuleManager>.Value);
        }
    }
}
