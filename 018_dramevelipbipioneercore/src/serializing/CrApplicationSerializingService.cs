/*
 * Connects the application serializer to a persistence storage. Saving serializes the model and
 * writes to storage only when the result is null or differs from the stored text. Loading reads
 * the stored text and, if it is not empty, assigns the connectivity context, deserializes, takes a
 * missing platform system from the session and applies the transports. Failures are wrapped in
 * CoException with code 105006 on save and 105007 on load. On save, one specific COMException
 * error code is instead logged and reported as false.
 */
using System;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.Transport;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.serializing
{
    public class CrApplicationSerializingService
    {
        private readonly ICrApplicationPersistenceStorage _storage;
        private readonly CrApplicationSerializing _serializing;
        private readonly CrModelApplication _application;

        public CrApplicationSerializingService(CrModelApplication application, ICrApplicationPersistenceStorage storage, CrApplicationSerializing serializing)
        {
            _serializing = serializing;
            _storage = storage;
            _application = application;
        }

        public bool SerializeApplication()
        {
            try
            {
                var xmlDocumentString = _serializing.Serialize();
                var storeData = _storage.Read();
                // Storage is always read first, so an unchanged document skips the write but still
                // returns true.
                if (xmlDocumentString == null || !xmlDocumentString.Equals(storeData))
                {
                    _storage.Write(xmlDocumentString);
                }
                return true;
            }
            catch (COMException e)
            {
                // Only this COM error code is logged and turned into a false return; any other COM
                // error is wrapped like every other exception.
                if (e.ErrorCode == -536602600)
                {
                    CoLogger.Write(e.Message, CoLogger.Severity.Error);
                    return false;
                }
                throw new CoException(105006, e);
            }
            catch (Exception e)
            {
                throw new CoException(105006, e);
            }
        }

        public void DeSerializeApplication()
        {
            DeSerializeApplication(WorkingModes.Unknown);
        }

        public void DeSerializeApplication(WorkingModes openingPlatform)
        {
            try
            {
                var storeData = _storage.Read();

                if (!string.IsNullOrEmpty(storeData))
                {
                    // The connectivity context is assigned before Deserialize runs, and the
                    // platform system is filled in after it, so the transport helpers see both.
                    _application.AssignConnectivityContext(true);

                    _serializing.Deserialize(storeData);

                    if (_application.PlatformSystem == null)
                    {
                        _application.PlatformSystem = CrSession.Instance.PlatformSystem;
                    }
                    TlogoTransportHelper.TlogoApplyTransport(_application, openingPlatform);

                    // Cloud system info is passed only when opening in Sac mode and the platform
                    // system implements ICloudSystemInfo; otherwise null is passed.
                    var cloudSystem = openingPlatform == WorkingModes.Sac ? _application.PlatformSystem as ICloudSystemInfo : null;
                    SystemTransportHelper.ApplySystemTransport(_application, null, cloudSystem);
                }
            }
            catch (Exception e)
            {
                throw new CoException(105007, e);
            }
        }

    }
}
