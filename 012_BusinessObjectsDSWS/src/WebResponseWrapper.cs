/*
 * Buffers a web response in memory so its body can be read more than once. The constructor copies
 * the wrapped response's stream into a byte array and closes that stream. After that, each
 * GetResponseStream call returns a fresh MemoryStream over the same bytes. Metadata properties and
 * Close pass through to the wrapped response. Serialization saves both the byte copy and the
 * wrapped response under two fixed keys.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.Serialization;

namespace BusinessObjects.DSWS
{
    public class WebResponseWrapper : WebResponse
    {
        /// <summary>
        /// GetObjectData and the serialization constructor must use the same key names, or saved
        /// data cannot be read back.
        /// </summary>
        private const string SERIALIZATION_RESP = "copiedResponse";
        private const string SERIALIZATION_SOURCE = "source";

        /// <summary>
        /// Stays null if the source response returns no stream.
        /// </summary>
        private byte[] m_copiedResponse = null;
        private WebResponse m_src = null;

        #region Constructors/Destructors

        public WebResponseWrapper(WebResponse source) : base()
        {
            m_src = source;

            Stream ispOriginalResp = source.GetResponseStream();
            {
                if (ispOriginalResp != null)
                {
                    // 2048 is only the initial capacity; the buffer grows as bytes arrive.
                    MemoryStream bufResponse = new MemoryStream(2048);

                    int data;
                    
                    // ReadByte returns -1 at end of stream, which ends the loop, so each value
                    // written fits in a byte.
                    while ((data = ispOriginalResp.ReadByte()) >= 0)
                    {
                        bufResponse.WriteByte((byte)data);
                    }

                    ispOriginalResp.Close();

                    // ToArray copies the whole buffer regardless of Position, so the array holds
                    // every byte read.
                    bufResponse.Position = 0;
                    m_copiedResponse = bufResponse.ToArray();
                }
            }
        }

        protected WebResponseWrapper(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            if (serializationInfo == null) throw new ArgumentNullException("serializationInfo");

            m_copiedResponse = (byte[])serializationInfo.GetValue(SERIALIZATION_RESP, typeof(byte[]));
            
            m_src = (WebResponse)serializationInfo.GetValue(SERIALIZATION_SOURCE, typeof(WebResponse));
        }

        #endregion Constructors/Destructors

        #region Properties

        public override long ContentLength
        {
            get
            {
                return m_src.ContentLength;
            }
            set
            {
                m_src.ContentLength = value;
            }
        }


        public override string ContentType
        {
            get
            {
                return m_src.ContentType;
            }
            set
            {
                m_src.ContentType = value;
            }
        }


        public override WebHeaderCollection Headers
        {
            get
            {
                return m_src.Headers;
            }
        }


        public override bool IsFromCache
        {
            get
            {
                return m_src.IsFromCache;
            }
        }


        public override bool IsMutuallyAuthenticated
        {
            get
            {
                return m_src.IsMutuallyAuthenticated;
            }
        }


        public override Uri ResponseUri
        {
            get
            {
                return m_src.ResponseUri;
            }
        }


        #endregion Properties


        #region Methods

        /// <summary>
        /// Closes only the wrapped response; the buffered bytes stay readable afterwards.
        /// </summary>
        public override void Close()
        {         
            m_src.Close();         
        }


        protected override void GetObjectData(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            if (serializationInfo == null) throw new ArgumentNullException("serializationInfo");

            serializationInfo.AddValue(SERIALIZATION_RESP, m_copiedResponse);
            serializationInfo.AddValue(SERIALIZATION_SOURCE, m_src);
        }


        /// <summary>
        /// Length of the buffered body, not the ContentLength header; a 5000-byte body gives 5000.
        /// </summary>
        public int GetResponseLength()
        {
            return this.m_copiedResponse.Length;
        }


        /// <summary>
        /// Each call starts at offset 0, so callers can read the body independently.
        /// </summary>
        public override Stream GetResponseStream()
        {
            return new MemoryStream(m_copiedResponse);
        }
        #endregion Methods
    }

}
