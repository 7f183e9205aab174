/*
 * Client-side wrapper for the BI platform web service. Most public methods trace entry, call
 * CheckConnectionState, forward their arguments with SessionID to the WCF stub built in
 * CreateWCFStub, trace exit, and raise whatever PropagateAsDSWSException returns for any
 * exception. The constructor gathers type names from two configuration sources; when any are found
 * and the XmlSerializer builds, it is stored in m_serializer, which switches the
 * InfoObjects-carrying methods into a late-binding mode. In that mode outgoing InfoObjects are
 * serialized into the objectsXML field of a fresh carrier object, incoming carriers are
 * deserialized back, and Get-style options get LateBinding set. Static helpers read and write
 * localized strings either by reflected field name or through custom-locale entries.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Configuration;
using System.Reflection;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;

using BusinessObjects.DSWS;

namespace BusinessObjects.DSWS.BIPlatform
{
    /// <summary>
    /// Serializable consumer whose per-instance state is m_serializer, which is null in plain mode,
    /// and m_stub, which CreateWCFStub creates; every service method depends on m_stub having been
    /// set before it runs. The constructor taking SerializationInfo does not run the extra-type
    /// setup, so an instance built through it keeps m_serializer null and uses plain mode.
    /// </summary>
    [Serializable]
    public class BIPlatform : Consumer
    {
        /// <summary>
        /// Any appSettings key that begins with this text names an extra type. The StartsWith test
        /// is case-sensitive, so both InfoObject_ExtraType-1 and InfoObject_ExtraTypeA match, while
        /// the same text in different casing does not.
        /// </summary>
        private const string INFOOBJECT_EXTRATYPE_PREFIX = "InfoObject_ExtraType";

        /// <summary>
        /// Set only in addExtraTypesFromAllConfigurations. It stays null when no prefixed entry was
        /// found or when the XmlSerializer constructor threw. Each InfoObjects-carrying method
        /// tests it for null to choose between the plain stub call and the serialize/deserialize
        /// path.
        /// </summary>
        private System.Xml.Serialization.XmlSerializer m_serializer;

        // the PEP WCF stub
        private BIPlatformPortClient m_stub;

        #region public methods
        /// <summary>
        /// Returns null for a null consumer instead of throwing. Otherwise it asks the consumer for
        /// the service registered under the name BIPlatform at the given URL. The explicit cast
        /// throws InvalidCastException if that object is not a BIPlatform, and it passes a null
        /// result through as null.
        /// </summary>
        public static BIPlatform GetInstance(Consumer consumer, string bipwsURL)
        {
            if (consumer == null) return null;
            return (BIPlatform)consumer.GetConsumer("BIPlatform", bipwsURL);
        }

        /// <summary>
        /// Passes the constructor action URI to the base, then builds the extra-type list in a
        /// fixed order: application settings first, then the settings file beside this assembly.
        /// Last, it creates the serializer from the combined list. Duplicates across the two
        /// sources are not removed, so a type named in both appears twice in the array.
        /// </summary>
        public BIPlatform(Connection connection, ConnectionState connectionState)
            : base(connection, connectionState, "http://biplatform.dsws.businessobjects.com/2007/06/01/constructor")
        {
            //set up the extra types for serializer by reading from the configuration
            ArrayList extraTypeList = new ArrayList();
            // Type.GetType returns null rather than throwing when a name cannot be resolved, so
            // unresolved entries still add a null element to this list.
            getExtraTypesFromAppConfiguration(extraTypeList);
            // Appends after the application entries, so its types follow them in the list and in
            // the serializer's extra-type array.
            getExtraTypesFromPlatformConfiguration(extraTypeList);
            // m_serializer can become non-null only at this step; an empty list leaves the
            // instance in plain mode for its whole lifetime.
            addExtraTypesFromAllConfigurations(extraTypeList);
        }


 
        /// <summary>
        /// Override of the base stub hook, relying on the base fields m_httpBinding and
        /// m_endpointAddress already holding the binding and address. The receive limit, 2147483647
        /// or Int32.MaxValue bytes, is raised before the client is constructed because the stub is
        /// built from this binding object.
        /// </summary>
        protected override void CreateWCFStub()
        {
            // set httpbinding's MaxReceivedMessageSize to max value to
            // avoid the error caused by messages that are larger than 64kb
            m_httpBinding.MaxReceivedMessageSize = 2147483647;

            // Each call replaces m_stub with a new client over the current binding and address,
            // and the certificate check below reads the connection's certificate at this moment.
            m_stub = new BIPlatformPortClient(m_httpBinding, this.m_endpointAddress);

            // client cert authentication
            if (base.Connection.X509Certificate != null)
            {
                // Wraps the connection's certificate in an X509Certificate2 so the stub presents
                // it as its client certificate; a connection without one leaves the stub without a
                // client certificate.
                m_stub.ClientCredentials.ClientCertificate.Certificate =
                    new X509Certificate2(base.Connection.X509Certificate);
            }

            // add cookie/trace behavior
            base.addCookieBehaviour(m_stub.Endpoint);
            // WCF applies endpoint behaviours when the channel factory opens, so the cookie and
            // trace behaviours are attached here, before any service method makes its first call
            // through the stub.
            base.addTraceBehaviour(m_stub.Endpoint);
        }        

        /// <summary>
        /// Deserialization constructor: only the base restores state, so m_serializer stays null
        /// and every method takes the plain path.
        /// </summary>
        public BIPlatform(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }




        /// <summary>
        /// The count is sent as given, with no range check here, so zero or negative values are
        /// left to the service. The sequence used here (Enter trace, connection check, stub call,
        /// Leave trace) is repeated by the forwarding methods below.
        /// </summary>
        public string[] GenerateCuids(int numCuids)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GenerateCuids";
            try
            {
                // The third argument is the trace category, so every Enter and Leave line is
                // tagged with the session ID; nothing is written unless the switch's level
                // includes Info.
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                // Runs inside the try, so a failed connection check is wrapped by the same catch
                // as a failed service call.
                CheckConnectionState();

                var retVal = m_stub.GenerateCuids(SessionID, numCuids);

                // Written only on success, so a failing call leaves an Enter line with no matching
                // Leave line.
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                
                // The base helper's result is cast back to string[]. The cast succeeds for a
                // string[] or for null and throws otherwise, and the catch below would then wrap
                // that error.
                retVal = (string[])FixAxisNullTableBug(retVal);
                
                return retVal;
            }
            catch (Exception e)
            {
                // PropagateAsDSWSException returns the exception to raise and the throw sits here,
                // so the catch never falls through. The original exception is passed in together
                // with the locale, action URI and session ID.
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Get has two modes, chosen by m_serializer. In late-binding mode
        /// updateOptionsToLateBinding alters the caller's options object itself, so the caller sees
        /// LateBinding set after the call, and a null options is replaced by a fresh GetOptions.
        /// The response's InfoObjects is then replaced by the deserialized objects, or by null when
        /// the carrier is null or has no objectsXML.
        /// </summary>
        public ResponseHolder Get(string pathURI, GetOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/Get";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                ResponseHolder viewResponse = null;

                // A non-null serializer means extra types were configured, so the objects in the
                // reply are read from objectsXML with that serializer, which can build the
                // configured types.
                if (m_serializer != null)
                {
                    //1. if so, update options to late binding mode
                    GetOptions clonedOptions = updateOptionsToLateBinding(options);

                    //2. call stub's Get
                    viewResponse = m_stub.Get(SessionID, pathURI, clonedOptions);

                    //3. if so, pseudoToReal on viewResponse.InfoObjects
                    viewResponse.InfoObjects = pseudoToRealInfoObjects(viewResponse.InfoObjects);
                }
                else
                {
                    //1. call stub's Get
                    viewResponse = m_stub.Get(SessionID, pathURI, options);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return viewResponse;
            }
            catch (FaultException<DSWSException> e)
            {
                // Service faults carrying DSWSException detail are passed on as their detail nodes
                // through a different overload. C# requires this more specific clause to come
                // before the general one, which would otherwise catch them too.
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                // Everything else is wrapped from the exception object itself, including transport
                // errors, XML deserialization errors and a failed connection check.
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// In late-binding mode the stub receives a new carrier that holds only the objects' XML,
        /// so the caller's InfoObjects is not changed. A null argument reaches the stub as null in
        /// both modes.
        /// </summary>
        public void Update(Desktop.InfoObjects infoObjects)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/Update";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                if (m_serializer != null)
                {
                    //1. realToPseudoInfoObjects(infoObjects)
                    Desktop.InfoObjects transferredInfoObjects = realToPseudoInfoObjects(infoObjects);

                    //2. call stub's Update
                    m_stub.Update(SessionID, transferredInfoObjects);
                }
                else
                {
                    // Plain mode sends the caller's object unchanged.
                    m_stub.Update(SessionID, infoObjects);
                }
                
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Uses the same conversion as Update. The options are forwarded unchanged in both modes,
        /// and the method returns nothing.
        /// </summary>
        public void Create(Desktop.InfoObjects infoObjects, CreateOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/Create";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                if (m_serializer != null)
                {
                    //1. realToPseudoInfoObjects(infoObjects)
                    Desktop.InfoObjects transferredInfoObjects = realToPseudoInfoObjects(infoObjects);

                    //2. call stub's Create 
                    m_stub.Create(SessionID, transferredInfoObjects, options);
                }
                else
                {
                    m_stub.Create(SessionID, infoObjects, options);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Returns the integer the service reports. The local count starts at 0, but one of the two
        /// stub calls overwrites it before it is returned whenever no exception occurs.
        /// </summary>
        public int Delete(Desktop.InfoObjects infoObjects)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/Delete";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                int count = 0;

                if (m_serializer != null)
                {
                    //1. realToPseudoInfoObjects(infoObjects)
                    Desktop.InfoObjects transferredInfoObjects = realToPseudoInfoObjects(infoObjects);

                    //2. call stub's Delete 
                    count = m_stub.Delete(SessionID, transferredInfoObjects);
                }
                else
                {
                    count = m_stub.Delete(SessionID, infoObjects);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return count;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// In late-binding mode the conversion runs both ways: the request goes out as XML in a
        /// carrier, and the reply carrier is deserialized back. If the reply is null or has no
        /// objectsXML, null is returned even though the call succeeded; in plain mode the stub's
        /// result is returned as is.
        /// </summary>
        public Desktop.InfoObjects Schedule(Desktop.InfoObjects infoObjects)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/Schedule";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.InfoObjects retObjs = null;
                if (m_serializer != null)
                {
                    //1. realToPseudoInfoObjects(infoObjects)
                    Desktop.InfoObjects transferredInfoObjects = realToPseudoInfoObjects(infoObjects);

                    //2. call stub's Schedule
                    Desktop.InfoObjects objs = m_stub.Schedule(SessionID, transferredInfoObjects);

                    //3. if stub's return isn't null then pseudoToRealInfoObjects
                    retObjs = pseudoToRealInfoObjects(objs);
                }
                else
                {
                    retObjs = m_stub.Schedule(SessionID, infoObjects);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return retObjs;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Follows the same two-way conversion as Schedule, including a null result when the reply
        /// carries no XML.
        /// </summary>
        public Desktop.InfoObjects SendTo(Desktop.InfoObjects infoObjects)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/SendTo";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.InfoObjects retObjs = null;
                if (m_serializer != null)
                {
                    //1. realToPseudoInfoObjects(infoObjects)
                    Desktop.InfoObjects transferredInfoObjects = realToPseudoInfoObjects(infoObjects);

                    //2. call stub's SendTo
                    Desktop.InfoObjects objs = m_stub.SendTo(SessionID, transferredInfoObjects);

                    //3. if stub's return isn't null then pseudoToRealInfoObjects
                    retObjs = pseudoToRealInfoObjects(objs);
                }
                else
                {
                   retObjs = m_stub.SendTo(SessionID, infoObjects);
                }
                
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return retObjs;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }
        /// <summary>
        /// Older overload kept for existing callers. It forwards null options, which the newer
        /// overload replaces with a default FileOptions, so both overloads send the same request.
        /// </summary>
        [Obsolete("Use StartSingleDownload(string cuid, int fileIndex, FileOptions fileOptions)")]
        public string StartSingleDownload(string cuid, int fileIndex)
        {
            return this.StartSingleDownload(cuid, fileIndex, null);
        }

        /// <summary>
        /// Only the file options are defaulted; cuid and fileIndex go to the service unchanged, and
        /// the returned string is the identifier the service issues.
        /// </summary>
        public string StartSingleDownload(string cuid, int fileIndex, FileOptions fileOptions)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/StartSingleDownload";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                //For back-compat, if the fileOptions was not set, then call the default constructor.
                if (fileOptions == null)
                    fileOptions = new FileOptions();

                // call stub
                string downloadID = m_stub.StartSingleDownload(this.SessionID, cuid, fileIndex, fileOptions);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return downloadID;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Forwards the path and export options without a late-binding branch, since no InfoObjects
        /// cross this call; the returned ID comes straight from the service.
        /// </summary>
        public string StartExport(string path, ExportOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/StartExport";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                // call stub
                string ID = m_stub.StartExport(SessionID, path, options);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ID;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// referencePosition is nullable and forwarded as is, so null reaches the stub unchanged.
        /// The returned DownloadStatus is not inspected here, so any repetition of calls belongs to
        /// the caller.
        /// </summary>
        public DownloadStatus DownloadFile(string downloadID, long? referencePosition)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/DownloadFile";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                // call stub
                DownloadStatus downloadStatus = m_stub.DownloadFile(this.SessionID, downloadID, referencePosition);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return downloadStatus;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Only signals the service with the download ID; no local state is kept or released.
        /// </summary>
        public void FinishDownload(string downloadID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/FinishDownload";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                // call stub
                m_stub.FinishDownload(SessionID, downloadID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Sends nothing but the session and returns the upload ID string issued by the service.
        /// </summary>
        public string StartUpload()
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/StartUpload";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                // call stub
                string uploadID = m_stub.StartUpload(this.SessionID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return uploadID;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The data and checksum go to the service exactly as given, with no chunking, checksum
        /// calculation or size check here, so each call sends the whole array in one message.
        /// </summary>
        public UploadStatus UploadFile(string uploadID, CheckSumInfo checkSum, byte[] data)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/UploadFile";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                // call stub
                UploadStatus uploadStatus = m_stub.UploadFile(this.SessionID, uploadID, checkSum, data);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return uploadStatus;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Older overload: forwards null file options, which the newer overload replaces with a
        /// default FileOptions.
        /// </summary>
        [Obsolete("Use FinishSingleUpload(string uploadID, string fileName, string cuid, int fileIndex, FileOptions fileOptions)")]
        public UploadStatus FinishSingleUpload(string uploadID, string fileName, string cuid, int fileIndex)
        {
            return this.FinishSingleUpload(uploadID, fileName, cuid, fileIndex, null);
        }

        /// <summary>
        /// Defaults null file options the same way StartSingleDownload does. Service faults are
        /// mapped through their detail nodes before the general handler runs.
        /// </summary>
        public UploadStatus FinishSingleUpload(string uploadID, string fileName, string cuid, int fileIndex, FileOptions fileOptions)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/FinishSingleUpload";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                //For back-compat, if the fileOptions was not set, then call the default constructor.
                if (fileOptions == null)
                    fileOptions = new FileOptions();

                // call stub
                UploadStatus uploadStatus = m_stub.FinishSingleUpload(this.SessionID,
                    uploadID, fileName, cuid, fileIndex, fileOptions);
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return uploadStatus;
            }
            catch (FaultException<DSWSException> e)
            {
                // The fault's detail nodes are passed on instead of the fault object.
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Older overload: forwards null file options, which the newer overload replaces with a
        /// default FileOptions.
        /// </summary>
        [Obsolete("Use FinishUploadWithObject(string uploadID, string fileName, InfoObjects objects, CreateOptions options, FileOptions fileOptions)")]
        public UploadStatus FinishUploadWithObject(string uploadID, string fileName, Desktop.InfoObjects objects, 
            CreateOptions options)
        {
            return this.FinishUploadWithObject(uploadID, fileName, objects, options, null);
        }

        /// <summary>
        /// Combines the file-options default with the InfoObjects conversion. In late-binding mode
        /// the objects travel as XML in a carrier, while options and fileOptions are forwarded
        /// unchanged in both modes. The returned UploadStatus is not converted in either mode.
        /// </summary>
        public UploadStatus FinishUploadWithObject(string uploadID, string fileName, Desktop.InfoObjects objects, 
            CreateOptions options, FileOptions fileOptions)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/FinishUploadWithObject";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                //For back-compat, if the fileOptions was not set, then call the default constructor.
                if (fileOptions == null)
                    fileOptions = new FileOptions();

                UploadStatus uploadStatus = null;
                if (m_serializer != null)
                {
                    //1. realToPseudoInfoObjects(infoObjects)
                    Desktop.InfoObjects transferredInfoObjects = realToPseudoInfoObjects(objects);

                    //2. call stub's FinishUploadWithObject 
                    uploadStatus = m_stub.FinishUploadWithObject(SessionID, uploadID, fileName, transferredInfoObjects, options, fileOptions);
                }
                else
                {
                    uploadStatus = m_stub.FinishUploadWithObject(SessionID, uploadID, fileName, objects, options, fileOptions);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return uploadStatus;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// No InfoObjects are sent or returned, so there is no late-binding branch. Faults are
        /// mapped through their detail nodes, as in the other Finish methods.
        /// </summary>
        public UploadStatus FinishImportUpload(string uploadID, string importFolderCUID, ImportOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/FinishImportUpload";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                // call stub
                UploadStatus uploadStatus = m_stub.FinishImportUpload(SessionID, uploadID, importFolderCUID, options);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return uploadStatus;
            }
            catch (FaultException<DSWSException> e)
            {
                throw PropagateAsDSWSException(e.Detail.Nodes, Locale, actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Returns the "Top" Folders
        /// </summary>
        /// <param name="options">defines the options to apply to the view</param>
        public ResponseHolder GetTopFolders(GetOptions options)
        {
            // There is no late-binding branch here: the options are forwarded unchanged even when
            // m_serializer is set, and the response is returned without deserialization.
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetTopFolders";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                ResponseHolder viewResponse = m_stub.GetTopFolders(SessionID, options);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return viewResponse;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Returns the "Top" Categories
        /// </summary>
        /// <param name="options">defines the options to apply to the view</param>
        public ResponseHolder GetTopCategories(GetOptions options)
        {
            // Uses the same plain forwarding as GetTopFolders; a configured serializer has no
            // effect on this response.
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetTopCategories";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                ResponseHolder viewResponse = m_stub.GetTopCategories(SessionID, options);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return viewResponse;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The search pattern and options are forwarded unchanged. Unlike Get, this method never
        /// switches to late binding, so a configured serializer has no effect on its response.
        /// </summary>
        public ResponseHolder GetFolders(SearchPattern sp, GetOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetFolders";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                ResponseHolder viewResponse = m_stub.GetFolders(SessionID, sp, options);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return viewResponse;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Uses the same plain forwarding as GetFolders, with no late-binding handling.
        /// </summary>
        public ResponseHolder GetCategories(SearchPattern sp, GetOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetCategories";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                ResponseHolder viewResponse = m_stub.GetCategories(SessionID, sp, options);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return viewResponse;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Works like Get, except the stub returns InfoObjects directly, so the deserialized
        /// objects are the result, or null for a carrier without XML. In late-binding mode the
        /// caller's options object is altered.
        /// </summary>
        public Desktop.InfoObjects GetMyFavoritesFolder(GetOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyFavoritesFolder";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.InfoObjects ret = null;
                if (m_serializer != null)
                {
                    //1. if so, update options to late binding mode
                    GetOptions clonedOptions = updateOptionsToLateBinding(options);

                    //2. call stub's GetMyFavoritesFolder
                    Desktop.InfoObjects infoObjects = m_stub.GetMyFavoritesFolder(SessionID, clonedOptions);

                    //3. if so, pseudoToReal on viewResponse.InfoObjects
                    ret = pseudoToRealInfoObjects(infoObjects);
                }
                else
                {
                    //1. call stub's GetMyFavoritesFolder
                    ret = m_stub.GetMyFavoritesFolder(SessionID, options);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Uses the same two-mode pattern as GetMyFavoritesFolder, including the in-place change to
        /// the caller's options.
        /// </summary>
        public Desktop.InfoObjects GetMyPersonalCategory(GetOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyPersonalCategory";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.InfoObjects ret = null;
                if (m_serializer != null)
                {
                    //1. if so, update options to late binding mode
                    GetOptions clonedOptions = updateOptionsToLateBinding(options);

                    //2. call stub's GetMyPersonalCategory
                    Desktop.InfoObjects infoObjects = m_stub.GetMyPersonalCategory(SessionID, clonedOptions);

                    //3. if so, pseudoToReal on viewResponse.InfoObjects
                    ret = pseudoToRealInfoObjects(infoObjects);
                }
                else
                {
                    //1. call stub's GetMyPersonalCategory
                    ret = m_stub.GetMyPersonalCategory(SessionID, options);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Uses the same two-mode pattern as GetMyFavoritesFolder, including the in-place change to
        /// the caller's options.
        /// </summary>
        public Desktop.InfoObjects GetMyInbox(GetOptions options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyInbox";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.InfoObjects ret = null;
                if (m_serializer != null)
                {
                    //1. if so, update options to late binding mode
                    GetOptions clonedOptions = updateOptionsToLateBinding(options);

                    //2. call stub's GetMyInbox
                    Desktop.InfoObjects infoObjects = m_stub.GetMyInbox(SessionID, clonedOptions);

                    //3. if so, pseudoToReal on viewResponse.InfoObjects
                    ret = pseudoToRealInfoObjects(infoObjects);
                }
                else
                {
                    //1. call stub's GetMyInbox
                    ret = m_stub.GetMyInbox(SessionID, options);
                }

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Both IDs go to the service unchanged. Nothing is returned, so success shows only as the
        /// absence of an exception.
        /// </summary>
        public void SubscribePub(string publicationID, string userID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/SubscribePub";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                m_stub.SubscribePub(SessionID, publicationID, userID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Mirrors SubscribePub: unchanged IDs, no result, and failures reported only through the
        /// wrapped exception.
        /// </summary>
        public void UnSubscribePub(string publicationID, string userID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/UnSubscribePub";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                m_stub.UnSubscribePub(SessionID, publicationID, userID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Returns the service's bool answer unchanged.
        /// </summary>
        public bool IsSubscribed(string publicationID, string userID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/IsSubscribed";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                bool ret = m_stub.IsSubscribed(SessionID, publicationID, userID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The server path is forwarded unchanged, and the metrics object is returned without
        /// post-processing.
        /// </summary>
        public ServerMetrics GetServerMetrics(string serverPath)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetServerMetrics";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                ServerMetrics ret = m_stub.GetServerMetrics(SessionID, serverPath);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Forwards the command, timeout and credentials in one call. Only the action URI and
        /// session ID are traced, so the username and password do not reach the trace output from
        /// this method. The timeout is passed as given, with no unit conversion or range check
        /// here.
        /// </summary>
        public bool ManageServer(string serverCUID, ServerCommand operation, int timeout, string username, string password)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/ManageServer";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                bool ret = m_stub.ManageServer(SessionID, serverCUID, operation, timeout, username, password);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// As in ManageServer, only the action URI is traced, not the passwords; the bool result is
        /// the service's answer.
        /// </summary>
        public bool ChangeUserPassword(string userID, string oldPassword, string newPassword)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/ChangeUserPassword";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                bool ret = m_stub.ChangeUserPassword(SessionID, userID, oldPassword, newPassword);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The user list goes through the same base helper as GenerateCuids after the Leave trace,
        /// then it is cast back to string[].
        /// </summary>
        public string[] GetNoProfileUsers(string publicationID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetNoProfileUsers";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                string[] users = m_stub.GetNoProfileUsers(SessionID, publicationID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                
                users = (string[])FixAxisNullTableBug(users);
                
                return users;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }

        }

        /// <summary>
        /// Sends the rights to test and returns the service's array after the base helper has
        /// processed it. The cast back to Right[] requires the helper to return that array type or
        /// null.
        /// </summary>
        public Desktop.Right[] CheckRights(string objectCuid, string principalID, Desktop.Right[] rights)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/CheckRights";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.Right[] ret = m_stub.CheckRights(SessionID, objectCuid, principalID, rights);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                
                ret = (Desktop.Right[])FixAxisNullTableBug(ret);
                
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Sends all requests in one call; the response array goes through the same base helper and
        /// typed cast as CheckRights.
        /// </summary>
        public BatchRightsResponse[] BatchCheckRights(BatchRightsRequest[] rightsRequests)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/BatchCheckRights";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                BatchRightsResponse[] ret = m_stub.BatchCheckRights(SessionID, rightsRequests);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                
                ret = (BatchRightsResponse[])FixAxisNullTableBug(ret);
                
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// rightIDs and rightValues are forwarded as two separate arrays, unchanged; any rule about
        /// their lengths or pairing is applied by the service, not here.
        /// </summary>
        public void SetRights(string objectCuid, string principalID, Desktop.Right[] rightIDs, RightValue[] rightValues)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/SetRights";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                m_stub.SetRights(SessionID, objectCuid, principalID, rightIDs, rightValues);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Same shape as CheckRights, applied to limits: one service call, then the base helper and
        /// a cast back to Limit[].
        /// </summary>
        public Desktop.Limit[] CheckLimits(string objectCuid, string principalID, Desktop.Limit[] limits)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/CheckLimits";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.Limit[] ret = m_stub.CheckLimits(SessionID, objectCuid, principalID, limits);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                
                ret = (Desktop.Limit[])FixAxisNullTableBug(ret);
                
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Forwards the limits unchanged and returns nothing, so success shows only as the absence
        /// of an exception.
        /// </summary>
        public void SetLimits(string objectCuid, string principalID, Desktop.Limit[] limits)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/SetLimits";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                m_stub.SetLimits(SessionID, objectCuid, principalID, limits);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Returns the service's rights descriptions after the base helper and the cast back to
        /// RightInfo[].
        /// </summary>
        public Desktop.RightInfo[] GetKnownRights(string objectCUID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetKnownRights";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.RightInfo[] ret = m_stub.GetKnownRights(SessionID, objectCUID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                
                ret = (Desktop.RightInfo[])FixAxisNullTableBug(ret);
                
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Both paths are forwarded as text with no local validation; failures from the service
        /// come back through the catch.
        /// </summary>
        public void Copy(string sourcePath, string destinationFolderPath)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/Copy";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                m_stub.Copy(SessionID, sourcePath, destinationFolderPath);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Same forwarding as Copy; the move happens entirely on the service side.
        /// </summary>
        public void Move(string sourcePath, string destinationFolderPath)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/Move";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                m_stub.Move(SessionID, sourcePath, destinationFolderPath);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Returns the integer the service reports for the given path and deletion criteria.
        /// </summary>
        public int CleanInstances(string sourceObjectPath, DeletionCriteria criteria)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/CleanInstances";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                int ret = m_stub.CleanInstances(SessionID, sourceObjectPath, criteria);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The event ID goes to the service unchanged, and its bool answer is returned.
        /// </summary>
        public bool TriggerEvent(string eventID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/TriggerEvent";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                bool ret = m_stub.TriggerEvent(SessionID, eventID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// No locale argument is sent with this call; Locale is used here only when wrapping an
        /// exception.
        /// </summary>
        public string GetResourceBundleString(string resourceID)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetResourceBundleString";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                string ret = m_stub.GetResourceBundleString(SessionID, resourceID);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// The array is post-processed by the base helper before the Leave trace is written, then
        /// returned.
        /// </summary>
        public SystemProperty[] GetSystemInfoProperties()
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetSystemInfoProperties";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                SystemProperty[] ret = m_stub.GetSystemInfoProperties(SessionID);
                ret = (SystemProperty[])FixAxisNullTableBug(ret);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Plug-in kinds and options are forwarded unchanged; the result goes through the same base
        /// helper and cast as the other array results.
        /// </summary>
        public Desktop.PluginInfo[] GetPluginInfo(string[] ObjectKind, GetPluginInfoOptions Options)
        {
            string actionURI = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetPluginInfo";
            try
            {
                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Enter " + actionURI, SessionID);
                CheckConnectionState();

                Desktop.PluginInfo[] ret = m_stub.GetPluginInfo(SessionID, ObjectKind, Options);
                ret = (Desktop.PluginInfo[])FixAxisNullTableBug(ret);

                Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Leave " + actionURI, SessionID);
                return ret;
            }
            catch (Exception e)
            {
                throw PropagateAsDSWSException(e, Locale, actionURI, SessionID);
            }
        }

        /// <summary>
        /// Looks up a value in two places: first a public field whose name equals the locale, then
        /// the CustomLocale entries. The first place that matches decides the result.
        /// </summary>
        public static string GetLocalizedValue(Desktop.LocalizedProperties property, string locale)
        {
            // GetField with one argument finds only public fields and matches the name
            // case-sensitively. A null locale makes it throw ArgumentNullException, and a null
            // property throws NullReferenceException at GetType.
            System.Reflection.FieldInfo field = property.GetType().GetField(locale);
            if (field != null)
            {
                // The cast assumes the matched field holds a string; a field of another type makes
                // it throw InvalidCastException.
                string ret = (string)field.GetValue(property);
                return ret;
            }
            else
            {
                // Fallback for locales with no matching field: a linear scan in which the first
                // match wins and null slots are skipped. For example, with entries [null, {nameID
                // A, Value x}], locale A skips slot 0 and returns x, while locale B returns null.
                if (property.CustomLocale != null)
                {
                    for (int i = 0; i < property.CustomLocale.Length; i++)
                    {
                        // An entry whose nameID is null throws NullReferenceException here,
                        // because Equals is called on it; the comparison is ordinal and
                        // case-sensitive.
                        if (property.CustomLocale[i] != null && property.CustomLocale[i].nameID.Equals(locale))
                        {
                            return property.CustomLocale[i].Value;
                        }
                    }
                }
                // Null means neither a field nor a custom entry matched; it is also returned when
                // the CustomLocale array is null.
                return null;
            }
        }

        /// <summary>
        /// Writes to the same place GetLocalizedValue would read from: a matching public field,
        /// then the first matching custom entry. Otherwise it appends a new custom entry, so a
        /// later read with the same locale finds the stored string.
        /// </summary>
        public static void SetLocalizedValue(Desktop.LocalizedProperties property, string locale, string stringValue)
        {
            System.Reflection.FieldInfo field = property.GetType().GetField(locale);
            if (field != null)
            {
                // FieldInfo.SetValue throws ArgumentException if the field's type cannot hold a
                // string.
                field.SetValue(property, stringValue);
            }
            else
            {
                // Updates the first matching custom entry in place and returns, so any later
                // duplicate entry keeps its old value.
                if (property.CustomLocale != null)
                {
                    for (int i = 0; i < property.CustomLocale.Length; i++)
                    {
                        if (property.CustomLocale[i] != null && property.CustomLocale[i].nameID.Equals(locale))
                        {
                            property.CustomLocale[i].Value = stringValue;
                            return;
                        }
                    }
                }
                // With no match, the array is grown by one. For example, with 2 entries a 3-slot
                // array receives copies of slots 0 and 1 and the new entry goes into slot 2; with
                // a null array, a 1-slot array is made.
                Desktop.LocalizedPropertiesCustomLocale[] newValues = null;
                if (property.CustomLocale != null)
                {
                    newValues = new Desktop.LocalizedPropertiesCustomLocale[property.CustomLocale.Length + 1];
                    property.CustomLocale.CopyTo(newValues, 0);
                }
                else
                {
                    newValues = new Desktop.LocalizedPropertiesCustomLocale[1];
                }

                Desktop.LocalizedPropertiesCustomLocale newValue = new Desktop.LocalizedPropertiesCustomLocale();
                newValue.nameID = locale;
                newValue.Value = stringValue;
                // The last slot is the only one the copy did not fill, so the new entry goes
                // there.
                newValues[newValues.Length - 1] = newValue;

                // Replaces the array reference on the property, so a caller still holding the old
                // array does not see the new entry.
                property.CustomLocale = newValues;
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Serializes with m_serializer into an in-memory string, so it must be reached only when
        /// m_serializer is set; realToPseudoInfoObjects calls it only on that path. Null input
        /// gives null output.
        /// </summary>
        private string getObjectsXML(Desktop.InfoObjects infoObjects)
        {
            if (infoObjects == null) return null;
            
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            StringWriter temp = new StringWriter(buffer);
            // The XmlTextWriter writes through the StringWriter into buffer, which is read once
            // the writer is closed.
            XmlTextWriter tempWriter = new XmlTextWriter(temp);
            m_serializer.Serialize(tempWriter, infoObjects);
            // Closing flushes the writer; reading buffer before this could miss text still held in
            // the writer.
            tempWriter.Close();
            return buffer.ToString();
        }

        /// <summary>
        /// Builds the carrier sent in late-binding mode: a new InfoObjects whose only set member is
        /// objectsXML, holding the serialized originals. The originals are not altered, and a null
        /// input yields null, so the stub then receives null.
        /// </summary>
        private Desktop.InfoObjects realToPseudoInfoObjects(Desktop.InfoObjects infoObjects)
        {
            if (infoObjects == null) return null;
            
            // xmlSerialize infoObjects
            string objectsXML = getObjectsXML(infoObjects);

            // new up a pseudo Desktop.InfoObjects
            Desktop.InfoObjects transferredInfoObjects = new Desktop.InfoObjects();
            transferredInfoObjects.objectsXML = objectsXML;

            return transferredInfoObjects;
        }

        /// <summary>
        /// Reverses realToPseudoInfoObjects by parsing objectsXML with m_serializer, which can
        /// create the configured extra types. Null is returned both for a null carrier and for a
        /// carrier without objectsXML, so callers cannot tell these cases apart from the result.
        /// </summary>
        private Desktop.InfoObjects pseudoToRealInfoObjects(Desktop.InfoObjects infoObjects)
        {
            if (infoObjects == null || infoObjects.objectsXML == null) return null;
            
            // xmldeserialize infoObjects.objectsXML
            StringReader tempReader = new StringReader(infoObjects.objectsXML);
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are prohibited and no resolver is set, so a DOCTYPE in the reply raises
            // XmlException, and no external resource is resolved while reading.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            XmlReader xmlReader = XmlReader.Create(tempReader, readerSettings);
            // Deserialization errors propagate to the calling method's catch and are wrapped
            // there.
            Desktop.InfoObjects realInfoObjects = (Desktop.InfoObjects)m_serializer.Deserialize(xmlReader);
            xmlReader.Close();
            tempReader.Close();

            return realInfoObjects;
        }

        /// <summary>
        /// No copy is made: the given options object is altered and returned, and only null input
        /// produces a new GetOptions. The paired Specified flag is set as well, following the
        /// XmlSerializer convention in which a value is written only when its Specified member is
        /// true.
        /// </summary>
        private GetOptions updateOptionsToLateBinding(GetOptions options)
        {
            if (options == null) options = new GetOptions();
            options.LateBinding = true;
            options.LateBindingSpecified = true;
            return options;
        }

        /// <summary>
        /// Reads the configuration file belonging to the assembly that holds this class, which can
        /// differ from the running application's file. The File.Exists test skips this step when
        /// Location is empty or the file is missing. Only errors while resolving a type are caught;
        /// errors opening or reading the configuration propagate out of the constructor.
        /// </summary>
        private void getExtraTypesFromPlatformConfiguration(ArrayList extraTypeList)
        {
            System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            string thisPath = thisExe.Location;
            if (File.Exists(thisPath))
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(thisPath);
                if (config != null)
                {
                    KeyValueConfigurationCollection settings = config.AppSettings.Settings;
                    if (settings != null)
                    {
                        foreach (KeyValueConfigurationElement kvp in settings)
                        {
                            // Uses the same case-sensitive prefix test as the application
                            // settings; entries whose key lacks the prefix are ignored.
                            if (kvp.Key.StartsWith(INFOOBJECT_EXTRATYPE_PREFIX))
                            {
                                try
                                {
                                    // An unresolved name yields null, which is still added to the
                                    // list. Only load or format errors throw; the catch traces the
                                    // message and moves on to the next entry.
                                    Type extraType = Type.GetType(kvp.Value);
                                    extraTypeList.Add(extraType);
                                }
                                catch (Exception e)
                                {
                                    // The message is traced only at Info level, so a bad entry can
                                    // be skipped without visible output.
                                    Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, e.Message, SessionID);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the running application's appSettings and adds the resolved type of every prefixed
        /// entry to the list. Before that it adds a console trace listener on every call, without
        /// checking for listeners already registered, so each construction of this class adds one
        /// more.
        /// </summary>
        private void getExtraTypesFromAppConfiguration(ArrayList extraTypeList)
        {
            // get the AppSettings (all key/value pairs) from the application config file
            System.Collections.Specialized.NameValueCollection settings = System.Configuration.ConfigurationManager.AppSettings;
            
            //if the Trace Listener is not set by the calling application, we set it here
            //so that we'll be able to see the message in the case that the value is not set properly, or the assembly cannot be loaded
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Console.Out));

            // A null collection skips the scan and leaves the list unchanged.
            if (settings != null)
            {
                // Keys are visited in the collection's own order, which sets the order of these
                // types in the list.
                foreach (string key in settings)
                {
                    // get the key/value pair for your SDK 
                    if (key.StartsWith(INFOOBJECT_EXTRATYPE_PREFIX))
                    {
                        // e.g.
                        // key =  "InfoObject_ExtraType-1"
                        // value = assemblyName1
                        // key =  "InfoObject_ExtraType-2"
                        // value = assemblyName2

                        string extraTypeValue = settings[key];
                        try
                        {
                            // An unresolved name yields null, which is still added to the list;
                            // load or format errors are caught below and the scan continues.
                            Type extraType = Type.GetType(extraTypeValue);
                            extraTypeList.Add(extraType);
                        }
                        catch (Exception e)
                        {
                            // Traced only at Info level, so with a quieter switch a failing entry
                            // leaves no visible message.
                            Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, e.Message, SessionID);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies the untyped list into the Type[] that the XmlSerializer constructor needs, in
        /// list order; a list of two entries gives a two-slot array. A null or empty list leaves
        /// m_serializer null, which keeps plain mode.
        /// </summary>
        private void addExtraTypesFromAllConfigurations(ArrayList extraTypeList)
        {
            if (extraTypeList != null && extraTypeList.Count > 0)
            {
                Type[] extraTypes = new Type[extraTypeList.Count];
                int i = 0;
                // The foreach cast to Type passes null entries through, so unresolved names reach
                // the array as nulls.
                foreach (Type t in extraTypeList)
                {
                    extraTypes[i++] = t;
                }

                try
                {
                    // Builds a serializer for InfoObjects plus the extra types. On success the
                    // instance uses late-binding mode for its whole lifetime.
                    m_serializer = new System.Xml.Serialization.XmlSerializer(typeof(Desktop.InfoObjects), extraTypes);
                }
                catch (System.ArgumentException ae)
                {
                    // An ArgumentException is reported as a bad entry. m_serializer stays null and
                    // plain mode is used, and only an Info-level trace shows this happened.
                    Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "At least one of the assembly entries is incorrect.  Error: " + ae.Message, SessionID);
                }
                catch (System.Exception e)
                {
                    // Any other failure is also traced and leaves plain mode in place, so
                    // construction itself still succeeds.
                    Trace.WriteLineIf(s_objTraceSwitch.TraceInfo, "Fail to create an XmlSerializer instance.  Error: " + e.Message, SessionID);
                }
            }
        }
        #endregion

    }
}
