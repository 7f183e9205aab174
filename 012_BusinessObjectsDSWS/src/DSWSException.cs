/*
 * Defines the exception the DSWS proxy raises, backed by a DSWSSerialized record that the public
 * getters read. The internal constructor builds that record from a SOAP fault detail containing a
 * DSWSException element. For any other exception, or when that parse fails, NoSoapDswsException
 * builds it from the wrapped exception instead. CompleteException takes a locale and a web service
 * method string and fills a missing operation. For a record with no ID or a legacy numeric ID, it
 * also rebuilds the message from localized text and a service code, and supplies an ID when one is
 * missing. The IXmlSerializable members carry a fault detail as raw XML nodes in m_aobjNodes,
 * which nothing here connects to the record.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Text;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace BusinessObjects.DSWS
{
    /**
     * Main exception thrown by the DSWS proxy.
     * Obeys the SOAP FaultException specification (see http://www.w3.org/TR/SOAP/#_Toc478383507)
     **/
    [Serializable,
    XmlRoot(ElementName="DSWS_EXCEPTION", Namespace="http://dsws.businessobjects.com/2007/06/01", IsNullable=false),
    XmlType(Namespace="http://dsws.businessobjects.com/2007/06/01"),
    XmlSchemaProvider("ExportSchema")]
	public class DSWSException : Exception, IXmlSerializable
    {
        #region Constants

        private const string c_strUnlocalizedPropertyFileName = "dsws.properties";

        /// <summary>
        /// Resource keys passed to Consumer.GetLocalizedMessage by GetExceptionMessage. The
        /// known-origin text follows an operation name; the unknown-origin text is used alone when
        /// no operation name can be cut from the method string.
        /// </summary>
        internal const string c_strConsumer_OriginOfException_Unknown = "UnknownOrigin";
        internal const string c_strConsumer_OriginOfException_Known = "KnownOrigin";
        /// <summary>
        /// Consumer-side IDs. Because CompleteException's legacy test accepts five-character IDs
        /// from 90000 up to but not including 99990, IDs 90000, 90001 and 90999 also get their
        /// message rebuilt when completed.
        /// </summary>
        internal const string c_strConsumer_CannotInitializeLogger = "90000";
        internal const string c_strConsumer_NoConnectionState = "90001";
        internal const string c_strConsumer_InternalError = "90999";

        /// <summary>
        /// Bounds of the legacy range checked in CompleteException, compared as strings. The upper
        /// bound is exclusive, so 99990 itself falls outside.
        /// </summary>
        internal const string c_strConsumer_MinId = "90000";
        internal const string c_strConsumer_MaxId = "99990";
        /// <summary>
        /// Appended as the error number in messages CompleteException builds for exceptions that
        /// arrived with no ID. It lies above the legacy range, so a completed message is not
        /// rebuilt a second time on that path.
        /// </summary>
        internal const string c_strConsumer_PropagationError = "99999";

        #endregion

        /**
         * Exception as defined in the Detail element defined in the
         * SOAP standard (see http://www.w3.org/TR/SOAP/#_Toc478383507)
         **/
        private DSWSSerialized m_objDSWSSerialized;

        /**
         * The nodes of a DSWSException fault detail as the server sent them; the web service
         * stubs read the fault into this form and the consumers build the thrown exception from
         * them.
         **/
        private XmlNode[] m_aobjNodes;

        #region Getters / Setters

        /**
         * Gets the message associated with the DSWS Exception.
         **/
        public override string Message
        {
            // Overrides the base message so that the text assembled by CompleteException is what
            // callers and trace output see.
            get { return m_objDSWSSerialized.Message; }
        }

        /**
         * Gets the unique identifier of the DSWS Exception.
         **/
        public string ID
        {
            get { return m_objDSWSSerialized.ID; }
        }

        /**
         * Gets the web service id associated with this DSWS Exception.
         **/
        [System.Obsolete("This property is obsolete; please check the error id given at the end of the Message instead and refer to the documentation")]
        public string WebServiceID
        {
            // Returns an empty string on every call. The service code now appears inside Message
            // instead.
            get { return ""; }
        }

        /**
         * Gets the name of the DSWS operation on which the exception
         * occured.
         **/
        public string Operation
        {
            get { return m_objDSWSSerialized.Operation; }
        }

        /**
         * Gets the call stack trace of the DSWS Exception.
         **/
        public string CallStackTrace
        {
            get { return m_objDSWSSerialized.CallStackTrace; }
        }

        /**
         * Gets the identifier of the cause of the DSWS Exception
         * (when there is one).
         **/
        public string CauseID
        {
            get { return m_objDSWSSerialized.CauseID; }
        }

        /**
         * Gets the non-localized message explaining the cause of the DSWS Exception
         * (when there is one).
         **/
        public string CauseMessage
        {
            get { return m_objDSWSSerialized.CauseMessage; }
        }

        /**
         * Gets the non-localized message explaining the cause of
         * the DSWS Exception in more details.
         **/
        public string CauseDetail
        {
            get { return m_objDSWSSerialized.CauseDetail; }
        }

        /**
         * Gets the name of the non-DSWS Exception that has occurred--and caused the
         * present DSWS Exception to be thrown.
         **/
        public string CauseException
        {
            get { return m_objDSWSSerialized.CauseException; }
        }

        /// <summary>
        /// Raw fault nodes filled by ReadXml and emitted by WriteXml. Setting them changes nothing
        /// in the DSWSSerialized record, so Message, ID and the other getters are unaffected.
        /// </summary>
        public XmlNode[] Nodes
        {
            get { return m_aobjNodes; }
            set { m_aobjNodes = value; }
        }

        #endregion

        /**
         * Constructor used when a fault detail is read (see ReadXml).
         **/
        private DSWSException()
        {
            // Gives the getters an empty record to read, since ReadXml fills only m_aobjNodes and
            // never the record.
            m_objDSWSSerialized = new DSWSSerialized();
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // Returns null because the XmlSchemaProvider attribute on the class routes schema
            // generation to ExportSchema instead.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Keeps the whole element content as nodes without interpreting it, so WriteXml can
            // write the same content back out unchanged.
            m_aobjNodes = System.Runtime.Serialization.XmlSerializableServices.ReadNodes(reader);
        }

        public void WriteXml(XmlWriter writer)
        {
            System.Runtime.Serialization.XmlSerializableServices.WriteNodes(writer, m_aobjNodes);
        }

        public static XmlQualifiedName ExportSchema(System.Xml.Schema.XmlSchemaSet schemas)
        {
            // The name and namespace must agree with the XmlType namespace on the class. The
            // method name must also stay in step with the string in the XmlSchemaProvider
            // attribute.
            XmlQualifiedName objTypeName = new XmlQualifiedName("DSWSException", "http://dsws.businessobjects.com/2007/06/01");
            // Registers a default schema under that name in the supplied set, describing the type
            // by the qualified name returned below.
            System.Runtime.Serialization.XmlSerializableServices.AddDefaultSchema(schemas, objTypeName);
            return objTypeName;
        }

        /**
         * Constructor using an internal exception, message, exception to be wrapped, etc.
         * The exception may be a DSWSException--in that case, the DSWSException is unwrapped and
         * DSWSException information is unserialized and re-used.
         * Otherwise, the exception is wrapped in a DSWSException.
         **/
        internal DSWSException(string ID, string message, Exception exception, string sessionID, TraceSwitch traceSwitch)
        {
            // Extract the dsws IDL in the SOAP exception if there is one
            if (exception is SoapException)
            {
                SoapException objSoapException = (SoapException)exception;
                // A fault with no Detail yields an empty string. IndexOf then returns -1 and
                // control falls to the wrapping branch.
                string strXmlDetail = objSoapException.Detail != null ? objSoapException.Detail.InnerXml : "";
                // Only checks that the element name occurs somewhere in the detail. The whole
                // inner XML is then handed to the deserializer, not just the matched part.
                int nDswsExceptionPosInString = strXmlDetail.IndexOf("<DSWSException");
                if (nDswsExceptionPosInString > -1)
                {
                    // unserialize the inner exception
                    StringReader objStringReader = null;
                    try
                    {
                        // Assigned before deserializing so the type can be taken from an instance.
                        // The result of Deserialize then replaces this object.
                        m_objDSWSSerialized = new DSWSSerialized();
                        Type objType = m_objDSWSSerialized.GetType();
                        XmlSerializer objDeserializer = new XmlSerializer(objType);
                        objStringReader = new StringReader(strXmlDetail);
                        XmlReaderSettings objReaderSettings = new XmlReaderSettings();
                        // DTDs are rejected and no external resources are resolved while reading
                        // the detail text.
                        objReaderSettings.DtdProcessing = DtdProcessing.Prohibit;
                        objReaderSettings.XmlResolver = null;
                        m_objDSWSSerialized = (DSWSSerialized) objDeserializer.Deserialize(XmlReader.Create(objStringReader, objReaderSettings));
                    }
                    catch (Exception)
                    {
                        // Any failure to read the detail falls back to wrapping the SOAP exception
                        // itself, so the record is always rebuilt, never left half-filled.
                        Trace.WriteLineIf(traceSwitch.TraceError, exception, sessionID);
                        NoSoapDswsException(ID, message, exception, sessionID, traceSwitch);
                    }
                    finally
                    {
                        if (objStringReader != null)
                        {
                            // Runs on both the success and failure paths, closing the reader over
                            // the detail string.
                            objStringReader.Close();
                        }
                    }
                }
                else
                {
                    // the exception comes from a Soap exception or a web exception and not from
                    // an exception from the target web service
                    Trace.WriteLineIf(traceSwitch.TraceError, exception, sessionID);
                    // The fault carried no DSWS detail, so the SOAP exception is wrapped like any
                    // other exception.
                    NoSoapDswsException(ID, message, exception, sessionID, traceSwitch);
                }
            } // it is not a SOAP exception and we need to wrap it in a DSWSException
            else
            {
                Trace.WriteLineIf(traceSwitch.TraceError, exception, sessionID);
                NoSoapDswsException(ID, message, exception, sessionID, traceSwitch);
            }

            // Set after every branch, so exceptions from this constructor carry the same Source.
            // The DSWSSerialized constructor does not set it.
            Source = "DSWS Web Service Consumer";
        }


        /**
         * Constructor using an DSWSSerialized object.
         **/
        internal DSWSException(DSWSSerialized dswsSer)
        {
            // Stores the caller's record as it is, with no tracing and no default Source. The
            // getters read this object directly.
            m_objDSWSSerialized = dswsSer;
        }


        /**
         * Constructor using exception id, exception message and an exception with no dsws content.
         * In this case, the DSWSException has no DSWS content, so we have to fill 
         * some form of DSWSException exception data.
         **/
        private void NoSoapDswsException(string strExceptionId, string strExtraMessage, 
            Exception objException, string sessionID, TraceSwitch objTraceSwitch)
        {
            // Fill the exception details
            m_objDSWSSerialized = new DSWSSerialized();
            // With a null exception the cause fields keep whatever defaults a new DSWSSerialized
            // has, and only ID and Message are set below.
            if (objException != null)
            {
                m_objDSWSSerialized.CauseException = objException.GetType().Name;
                m_objDSWSSerialized.CauseMessage = objException.Message;
                // A non-DSWS cause has no DSWS identifier, so CauseID is cleared rather than taken
                // from the wrapped exception.
                m_objDSWSSerialized.CauseID = null;
                m_objDSWSSerialized.CallStackTrace = objException.StackTrace;
                // Only one level of inner exception is recorded. Deeper inner exceptions are not
                // walked.
                if (objException.InnerException != null)
                    m_objDSWSSerialized.CauseDetail = objException.InnerException.Message;
                else
                    m_objDSWSSerialized.CauseDetail = null;
            }
            // The ID may be null or empty here, in which case CompleteException later builds both
            // message and ID from the method string.
            m_objDSWSSerialized.ID = strExceptionId;
            m_objDSWSSerialized.Message = strExtraMessage;

            // Runs after every field is filled, so the trace shows the finished record. It writes
            // only when the error level of the switch is on.
            System.Diagnostics.Trace.WriteLineIf(objTraceSwitch.TraceError, sessionID,
                    Consumer.DisplayException(this));
        }


        /// <summary>
        /// Fills an empty operation with the method string. With an empty ID it builds the message
        /// as "&lt;localized text&gt; (Error: &lt;service code&gt; 99999)" and sets the ID from
        /// GetExceptionId. For example, a method string whose last segment is GetDocumentList and
        /// which matches a GetExceptionId entry gets "GetDocumentList &lt;known-origin text&gt;
        /// (Error: &lt;code&gt; 99999)" and that entry's ID. Other non-empty IDs, such as S2 or
        /// 99999, keep their message.
        /// </summary>
        internal void CompleteException(string strLocale, string strWebServiceMethod, string sessionID, TraceSwitch objTraceSwitch)
        {
            // Fill in the exception operation
            if (m_objDSWSSerialized.Operation == null || m_objDSWSSerialized.Operation.Length == 0)
                m_objDSWSSerialized.Operation = strWebServiceMethod;

            // Fill the id, message if it is empty
            string strId = m_objDSWSSerialized.ID;
            // A null or zero-length ID marks an exception that arrived with no server identifier.
            if (strId == null || strId.Length == 0)
            {
                // Fill in the exception identifier
                StringBuilder objDSWSExceptionMessage = new StringBuilder();
                objDSWSExceptionMessage.Append(GetExceptionMessage(strLocale, strWebServiceMethod, objTraceSwitch));
                objDSWSExceptionMessage.Append(" (Error: ");
                objDSWSExceptionMessage.Append(GetWebServiceId(strWebServiceMethod, objTraceSwitch));
                objDSWSExceptionMessage.Append(" ");
                objDSWSExceptionMessage.Append(c_strConsumer_PropagationError);
                objDSWSExceptionMessage.Append(")");
                m_objDSWSSerialized.Message = objDSWSExceptionMessage.ToString();

                // Set after the message is built. An unrecognised method string becomes the ID
                // itself, and consumer setup methods give N/A.
                m_objDSWSSerialized.ID = GetExceptionId(strWebServiceMethod, objTraceSwitch);
            }
            else
            {
                // Also add the error code at the end of the message if it a legacy DSWS exception
                if ((strId.Length == 5 && 0 <= strId.CompareTo(c_strConsumer_MinId) && strId.CompareTo(c_strConsumer_MaxId) < 0)) // legacy server exception
                {
                    // Fill in the exception identifier
                    StringBuilder objDSWSExceptionMessage = new StringBuilder();
                    // Reached only for five-character IDs ordered from 90000 up to but not
                    // including 99990. For example, 90500 passes, while 99990 and four-character
                    // IDs do not. The server message is passed as a fallback when no localized
                    // text exists for this ID.
                    objDSWSExceptionMessage.Append(Consumer.GetLocalizedMessage(strLocale, strId, m_objDSWSSerialized.Message));
                    objDSWSExceptionMessage.Append(" (Error: ");
                    objDSWSExceptionMessage.Append(GetWebServiceId(strWebServiceMethod, objTraceSwitch));
                    objDSWSExceptionMessage.Append(" ");
                    // Legacy messages end with their own ID, unlike the empty-ID path, which
                    // always ends with 99999.
                    objDSWSExceptionMessage.Append(strId);
                    objDSWSExceptionMessage.Append(")");
                    m_objDSWSSerialized.Message = objDSWSExceptionMessage.ToString();
                }
            }

            // Traces the completed exception, so messages rebuilt above appear in the log in their
            // final form.
            System.Diagnostics.Trace.WriteLineIf(objTraceSwitch.TraceError, sessionID,
                    Consumer.DisplayException(this));
        }


        /**
         * Gets the web service identifier that should appear in the exception message.
         * For instance:
         *  "An unexpected system error occured during the retrieval of the document list from the catalog server. (Error: WBC 300)."
         * "WBC" is returned by the following method and "300" is the id of the DSWS main exception.
         **/
        private static string GetWebServiceId(string strWebServiceMethod, TraceSwitch objTraceSwitch)
        {
            // Checks prefixes in order, case-sensitively, and returns the first match. Some
            // entries start with a scheme and date path while others start with the bare host. A
            // method string has to start exactly as listed to get a code.
            if (strWebServiceMethod.StartsWith("http://session.dsws.businessobjects.com/2007/06/01"))
                return "WSE";
            if (strWebServiceMethod.StartsWith("http://bicatalog.dsws.businessobjects.com/2007/06/01"))
                return "WBC";
            if (strWebServiceMethod.StartsWith("http://reportengine.dsws.businessobjects.com/2005"))
                return "WRE";
            if (strWebServiceMethod.StartsWith("http://queryservice.dsws.businessobjects.com/2005"))
                return "WQR";
            if (strWebServiceMethod.StartsWith("http://publish.dsws.businessobjects.com/2007/06/01"))
                return "WPB";
            if (strWebServiceMethod.StartsWith("save.dsws.businessobjects.com"))
                return "WSA";
            if (strWebServiceMethod.StartsWith("schedule.dsws.businessobjects.com"))
                return "WSC";
            if (strWebServiceMethod.StartsWith("chartengine.dsws.businessobjects.com"))
                return "WCH";
            if (strWebServiceMethod.StartsWith("consumer.dsws.businessobjects.com"))
                return "WC0";
            if (strWebServiceMethod.StartsWith("http://biplatform.dsws.businessobjects.com/2007/06/01"))
                return "WBP";
            if (strWebServiceMethod.StartsWith("liveoffice.dsws.businessobjects.com"))
                return "WLO";
            // Any method string matching no prefix, including an empty one, yields N/A in the
            // message.
            return "N/A";
        }


        /**
         * Gets the relevant exception identifier in the exception message.
         **/
        private static string GetExceptionId(string strWebServiceMethod, TraceSwitch objTraceSwitch)
        {
            // Exact, case-sensitive equality against full method strings. A string that differs in
            // case or date path from every entry below falls through to the end.
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/GetVersion")
                return "S1";
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/Login")
                return "S2";
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/Logout")
                return "S3";
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/GetUserRights")
                return "S4";
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/ChangePassword")
                return "S5";
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/GetDictionary")
                return "S6";
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/SetDictionary")
                return "S7";
            if (strWebServiceMethod == "http://session.dsws.businessobjects.com/2007/06/01/ResetSessionTimeOut")
                return "S8";

            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/openDocument")
                return "L1";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/getPage")
                return "L2";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/getTotaller")
                return "L3";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/findGroup")
                return "L4";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/findText")
                return "L5";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/refresh")
                return "L6";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/drillGraph")
                return "L7";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/export")
                return "L8";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/getReportInfo")
                return "L9";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/lookupFromCache")
                return "L10";
            if (strWebServiceMethod == "liveOffice.dsws.businessobjects.com/returnToCache")
                return "L11";

            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/GetCatalog")
                return "B1";
            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/GetDocumentList")
                return "B2";
            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/GetCategoryList")
                return "B3";
            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/GetFolderList")
                return "B4";
            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/Search")
                return "B5";
            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/SetDefaultProperties")
                return "B6";
            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/SetDefaultResourceRights")
                return "B7";
            if (strWebServiceMethod == "http://bicatalog.dsws.businessobjects.com/2007/06/01/GetResourceRights")
                return "B8";

            if (strWebServiceMethod == "http://reportengine.dsws.businessobjects.com/2005/GetDocumentInformation")
                return "R1";
            if (strWebServiceMethod == "http://reportengine.dsws.businessobjects.com/2005/GetImage")
                return "R2";

            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/GetDataSourceList")
                return "Q1";
            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/GetDataSource")
                return "Q2";
            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/GetDataSourceObjectLOV")
                return "Q3";
            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/GetDataProviderList")
                return "Q4";
            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/GetDataProviderInformation")
                return "Q5";
            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/CreateDataProvider")
                return "Q6";
            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/ModifyDataProvider")
                return "Q7";
            if (strWebServiceMethod == "http://queryservice.dsws.businessobjects.com/2005/DeleteDataProvider")
                return "Q8";

            if (strWebServiceMethod == "http://publish.dsws.businessobjects.com/2007/06/01/Add")
                return "P1";
            if (strWebServiceMethod == "http://publish.dsws.businessobjects.com/2007/06/01/Delete")
                return "P2";
            if (strWebServiceMethod == "http://publish.dsws.businessobjects.com/2007/06/01/Copy")
                return "P3";
            if (strWebServiceMethod == "http://publish.dsws.businessobjects.com/2007/06/01/Move")
                return "P4";
            if (strWebServiceMethod == "http://publish.dsws.businessobjects.com/2007/06/01/Update")
                return "P5";

            if (strWebServiceMethod == "save.dsws.businessobjects.com/Save")
                return "A1";
            if (strWebServiceMethod == "save.dsws.businessobjects.com/SaveAs")
                return "A2";

            if (strWebServiceMethod == "chartengine.dsws.businessobjects.com/GetImage")
                return "C1";

            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/BatchCheckRights")
                return "X1";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/ChangeUserPassword")
                return "X2";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/CheckLimits")
                return "X3";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/CheckRights")
                return "X4";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/CleanInstances")
                return "X5";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/Copy")
                return "X6";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/Create")
                return "X7";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/Delete")
                return "X8";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/DownloadFile")
                return "X9";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/FinishDownload")
                return "X10";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/FinishImportUpload")
                return "X11";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/FinishSingleUpload")
                return "X12";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/FinishUploadWithObjects")
                return "X13";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GenerateCuids")
                return "X14";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/Get")
                return "X15";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetCategories")
                return "X16";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetFolders")
                return "X17";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetKnownRights")
                return "X18";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetMyFavoritesFolder")
                return "X19";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetMyInbox")
                return "X20";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetMyPersonalCategory")
                return "X21";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetNoProfileUsers")
                return "X22";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetResourceBundleString")
                return "X23";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetServerMetrics")
                return "X24";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetSystemInfoProperties")
                return "X25";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetTopCategories")
                return "X26";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/GetTopFolders")
                return "X27";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/IsSubscribed")
                return "X28";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/ManageServer")
                return "X29";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/Move")
                return "X30";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/Schedule")
                return "X31";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/SendTo")
                return "X32";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/SetLimits")
                return "X33";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/SetRights")
                return "X34";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/StartExport")
                return "X35";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/StartSingleDownload")
                return "X36";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/StartUpload")
                return "X37";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/SubscribePub")
                return "X38";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/TriggerEvent")
                return "X39";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/UnSubscribePub")
                return "X40";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/Update")
                return "X41";
            if (strWebServiceMethod == "http://biplatform.dsws.businessobjects.com/2006/03/01/UploadFile")
                return "X42";

            // Consumer setup methods, and any method string containing the getInstance or
            // constructor path, have no operation ID and get N/A.
            if (strWebServiceMethod == "consumer.dsws.businessobjects.com/GetConnection" ||
                strWebServiceMethod == "consumer.dsws.businessobjects.com/GetConsumer" ||
                strWebServiceMethod.IndexOf(".dsws.businessobjects.com/getInstance") != -1 ||
                strWebServiceMethod.IndexOf(".dsws.businessobjects.com/constructor") != -1)
                return "N/A";

            // An unrecognised method string is returned unchanged and ends up as the exception ID.
            // For example, x/Foo yields the ID x/Foo.
            return strWebServiceMethod;
        }


        /**
         * Gets the localized message that should appear in the exception message.
         * For instance:
         *  "An unexpected system error occured during the retrieval of the document list from the catalog server. (Error: WBC 300)."
         * "An unexpected system error occured during the retrieval of the document list" is returned by the following method.
         **/
        private static string GetExceptionMessage(string strLocale, string strWebServiceMethod, TraceSwitch objTraceSwitch)
        {
            // Finds the operation name as the part after the last slash. For example, a/Login
            // gives "Login " followed by the localized known-origin text.
            int nPosLastSlash = strWebServiceMethod.LastIndexOf('/');
            // A slash at position 0, or no slash at all, is treated as having no usable operation
            // name, so the unknown-origin text is returned alone.
            if (nPosLastSlash > 0)
            {
                StringBuilder objStrOperation = new StringBuilder(strWebServiceMethod.Substring(nPosLastSlash + 1));
                objStrOperation.Append(" ");
                objStrOperation.Append(Consumer.GetLocalizedMessage(strLocale, c_strConsumer_OriginOfException_Known));
                return objStrOperation.ToString();
            }

            // The localized text alone, with no operation name in front, for method strings
            // without a usable slash.
            return Consumer.GetLocalizedMessage(strLocale, c_strConsumer_OriginOfException_Unknown);
        }
    }
}
