/*
 * Builds a Java Properties table that maps service and object-type keys to implementation class
 * names, and caches it for the whole process. BicsDefaultProperties creates the table on first
 * read by running every Add method of ApplicationPropertiesBuilder in turn; later reads return
 * that same instance. Each Add method only calls setProperty. The nine methods write 26 keys in
 * total and all of them are distinct, so the call order does not change the result.
 */
using java.util;

using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.pioneer.core.main.Utils
{
    public class ApplicationProperties
    {
        /// <summary>
        /// Null until BicsDefaultProperties is first read. After that every caller gets the same
        /// Properties object, so a change made by one caller is seen by all.
        /// </summary>
        private static Properties _bicsDefaultProperties;
        
        public static Properties BicsDefaultProperties
        {
            get
            {
                // The builder runs only while the field is null, so a table that has been built is
                // never rebuilt.
                if (_bicsDefaultProperties == null)
                {
                    InitBicsDefaultProperties();
                }
                return _bicsDefaultProperties;
            }
        }

        /// <summary>
        /// Every provider group is registered here. Leaving out a call removes that group's keys
        /// from the shared table, because nothing else adds them.
        /// </summary>
        private static void InitBicsDefaultProperties()
        {
            ApplicationPropertiesBuilder builder = new ApplicationPropertiesBuilder();
            builder.AddFormatterFactory();
            builder.AddBwRfcProvider();
            builder.AddFileProvider();
            builder.AddHanaInaProvider();
            builder.AddJsonService();
            builder.AddHttpService();
            builder.AddPolyProvider();
            builder.AddBwInaProvider();
            builder.AddStreamBasedTransportLayers();

            _bicsDefaultProperties = builder.GetProperties();
        }
    }

    /// <summary>
    /// Collects entries in one Properties table, and each Add method writes fixed key/value pairs.
    /// setProperty replaces the value of an existing key, so calling a method twice leaves the same
    /// content.
    /// </summary>
    public class ApplicationPropertiesBuilder
    {
        /// <summary>
        /// Created with the builder and never replaced, so GetProperties always returns this same
        /// object.
        /// </summary>
        private Properties props = new Properties();

        /// <summary>
        /// Returns the live table, not a copy, so Add calls made afterwards still change what the
        /// caller holds.
        /// </summary>
        public Properties GetProperties()
        {
            return props;
        }

        /// <summary>
        /// Values are stored exactly as written; some, like this one, end in an @ and a DLL file
        /// name, while others in this class are bare class names.
        /// </summary>
        public void AddJsonService()
        {
            // json service
            props.setProperty("OBJECT_TYPE.JSON_SERVICE",
                "dramevel.ip.bi.pioneer.core.Connections.Json.Bics.BicsJsonService@BiCore.dll");

        }

        internal void AddHttpService()
        {
            // http service
            props.setProperty("OBJECT_TYPE.HTTP_SERVICE",
                "dramevel.ip.bi.pioneer.core.Connections.Http.Bics.BicsHttpService@BiCore.dll");
        }

        /// <summary>
        /// Writes six keys for the file-based provider. Their suffixes FILE, FS_CSV, FS_INFOPROV,
        /// RELATIONAL and CSV sit on different prefixes, so none overwrites another.
        /// </summary>
        internal void AddFileProvider()
        {
            // StandaloneConnectionFactory
            props.setProperty("OBJECT_TYPE.STANDALONE_CONNECTION_FACTORY.FILE",
                    "dramevel.ip.bi.pioneer.core.Connections.CrStandaloneConnectionFactory@BiCore.dll");

            // object service
            props.setProperty("SERVICE.BICS_PROVIDER_OBJECT_SERVICES.FILE",
                    "dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileSystemObjectServices");

            // CSV object service
            props.setProperty("IMPLEMENTATION.BICS_PROVIDER_NODEFACTORY.FS_CSV",
                    "dramevel.ip.bi.bics.dataaccess.resource.impl.file.types.CsvFileNodeFactory");

            // Fileprovider info provider
            props.setProperty("IMPLEMENTATION.BICS_PROVIDER_OBJECT_SERVICES.FS_INFOPROV",
                    "dramevel.ip.bi.bics.dataaccess.resource.impl.file.types.CsvInfoProviderFileNodeFactory");

            // query view
            props.setProperty("SERVICE.BICS_PROVIDER_QUERY_VIEW.RELATIONAL",
                    "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView");

            // csv data source
            props.setProperty("SERVICE.BICS_PROVIDER_RELATIONAL_SOURCE.CSV",
                    "dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVRelationalProvider");
        }

        /// <summary>
        /// The NCO connection factory key gets the same class name as the FILE factory key written
        /// by AddFileProvider, under a different key.
        /// </summary>
        public void AddBwRfcProvider()
        {
            // rfc proxy (nco3)
            props.setProperty("OBJECT_TYPE.RFC_PROXY.NCO", "dramevel.ip.bi.base.application.service.rfcproxy.impl.nco3.Nco3Proxy@JavaBicsImpl.dll");

            // nco3 connection
            props.setProperty("OBJECT_TYPE.STANDALONE_CONNECTION_FACTORY.NCO", "dramevel.ip.bi.pioneer.core.Connections.CrStandaloneConnectionFactory@BiCore.dll");
        }

        public void AddFormatterFactory()
        {
            // formatter
            props.setProperty("OBJECT_TYPE.FORMATTER_FACTORY",
                    "dramevel.ip.bi.base.application.formatter.impl.FormatterFactory@JavaBicsImpl.dll");
        }

        /// <summary>
        /// Five of these keys end in INA; the thread-executor consumer entry uses the DEFAULT
        /// suffix instead.
        /// </summary>
        public void AddHanaInaProvider()
        {
            //object service
            props.setProperty("SERVICE.BICS_PROVIDER_OBJECT_SERVICES.INA",
                    "dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices.INAObjectServices");

            //queryview
            props.setProperty("SERVICE.BICS_PROVIDER_QUERY_VIEW.INA",
                    "dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView");

            // BAE migration service
            props.setProperty("SERVICE.BICS_BAE_MIGRATION_SERVICE.INA",
                    "dramevel.ip.bi.bics.service.baemigration.BAEMigrationService");

            //selector
            props.setProperty("SERVICE.BICS_PROVIDER_SELECTOR.INA",
                    "dramevel.ip.bi.bics.dataaccess.resource.impl.ina.selector.INASelectionObject");

            //executor service
            props.setProperty("SERVICE.THREAD_EXECUTOR_SERVICE.INA",
                    "dramevel.ip.bi.pioneer.core.concurrent.CrThreadExecutorService@BiCore.dll");

            // service that provides ThreadExecutorConsumerService
            props.setProperty("SERVICE.THREAD_EXECUTOR_CONSUMER_SERVICE.DEFAULT",
                    "dramevel.ip.bi.pioneer.core.concurrent.CrThreadExecutorConsumerService@BiCore.dll");
        }

        /// <summary>
        /// Adds the single BW_INA gateway key, separate from the BOC gateway key written by
        /// AddPolyProvider.
        /// </summary>
        internal void AddBwInaProvider()
        {
            //connection gateway
            props.setProperty("IPOLY_SERVICE_GATEWAY.IPOLY_CONNECTION_SERVICE.BW_INA",
                     "dramevel.ip.bi.bics.poly.service.bw.service.ProvisionedBwlyServiceGateway");
        }

        /// <summary>
        /// The VELOCITY selector and query view keys point to the same class name. The BOC gateway
        /// and SAC entries do not use the VELOCITY suffix.
        /// </summary>
        public void AddPolyProvider()
        {
            // StandaloneConnectionFactory
            props.setProperty("OBJECT_TYPE.STANDALONE_CONNECTION_FACTORY.VELOCITY",
                    "dramevel.ip.bi.bics.poly.provider.conn.MokuStandaloneConnectionFactory");

            // object service
            props.setProperty("SERVICE.BICS_PROVIDER_OBJECT_SERVICES.VELOCITY",
                    "dramevel.ip.bi.bics.poly.provider.feat.objectServices.MokuObjectServices");

            // selector
            props.setProperty("SERVICE.BICS_PROVIDER_SELECTOR.VELOCITY",
                    "dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewService");

            // query view
            props.setProperty("SERVICE.BICS_PROVIDER_QUERY_VIEW.VELOCITY",
                    "dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewService");

            // gateway for connections
            props.setProperty("IPOLY_SERVICE_GATEWAY.IPOLY_CONNECTION_SERVICE.BOC",
                    "dramevel.ip.bi.bics.poly.service.boc.service.ProvisionedBoclyServiceGateway");

            // SAC service
            props.setProperty("OBJECT_TYPE.SAC_SERVICE",
                    "dramevel.ip.bi.bics.poly.boc.sac.impl.service.SacService");
        }

        /// <summary>
        /// Registers the plain and the HTTP stream-based transport layer types under two separate
        /// keys.
        /// </summary>
        internal void AddStreamBasedTransportLayers()
        {
            // object type for stream based transportlayer
            props.setProperty("OBJECT_TYPE.RC_TRANSPORT_LAYER_STREAM_BASED",
                    "dramevel.ip.bi.base.proxy.transport.impl.TransportLayerStreamBased@JavaBicsImpl.dll");
            // object type for http stream based transportlayer
            props.setProperty("OBJECT_TYPE.RC_TRANSPORT_LAYER_STREAM_BASED_HTTP",
                    "dramevel.ip.bi.base.proxy.transport.impl.TransportLayerStreamBasedHttp@JavaBicsImpl.dll");
        }
    }
}
