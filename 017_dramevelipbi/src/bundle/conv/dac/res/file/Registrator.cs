/*
 * Registers the file-system and CSV classes of this bundle with the base registrator when
 * initialize runs. Each entry pairs a category string and a key with a Java class object that
 * IKVM's Util.getClassFromTypeHandle derives from the .NET type handle. Three services, two
 * implementations and one object type are added.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;

namespace dramevel.ip.bi.bundle.conv.dac.res.@file
{

    public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 164, 103 })]
        public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : base(activatorBase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 169, 122, 122, 154, 122, 154, 122 })]
        public override void initialize()
        {
            // The first three entries are services under three categories, with keys LOCAL, CSV
            // and FILE.
            addService("MASTER_SYSTEM_SETTINGS", "LOCAL", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.service.LocalMasterSystemSettingsService).TypeHandle));
            addService("BICS_PROVIDER_RELATIONAL_SOURCE", "CSV", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv.CSVRelationalProvider).TypeHandle));
            addService("BICS_PROVIDER_OBJECT_SERVICES", "FILE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices.FileSystemObjectServices).TypeHandle));
            // Two implementations share the node factory category and differ only by key, FS_CSV
            // and FS_INFOPROV, which tells their CSV and info-provider factories apart.
            addImplementation("BICS_PROVIDER_NODEFACTORY", "FS_CSV", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.types.CsvFileNodeFactory).TypeHandle));
            addImplementation("BICS_PROVIDER_NODEFACTORY", "FS_INFOPROV", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.types.CsvInfoProviderFileNodeFactory).TypeHandle));
            // The connection factory is registered through addObjectType rather than addService or
            // addImplementation, under the key FS.
            addObjectType("STANDALONE_CONNECTION_FACTORY", "FS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.connection.StandaloneConnectionFactoryFileSystem).TypeHandle));
        }
    }
}
