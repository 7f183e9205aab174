using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    /// <summary>
    /// This exception is thrown during the serialization process.
    /// </summary>
    public class CoXMLFormatterSerializationException : CoException
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name of the element.
        /// </summary>
        /// <value>The name of the element.</value>
        public string ElementName
        {
            get { return mElementName; }
            set
            {
                mElementName = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the object.
        /// </summary>
        /// <value>The type of the object.</value>
        public Type ObjectType
        {
            get { return mObjectType; }
            set
            {
                mObjectType = value;
                // Object type becomes Var1 and the object Var2, the same slots as in the
                // deserialization exception.
                Var1 = mObjectType;
            }
        }

        /// <summary>
        /// Gets or sets the object to serialize.
        /// </summary>
        /// <value>The object to serialize.</value>
        public object ObjectToSerialize
        {
            get { return mObjectToSerialize; }
            set
            {
                mObjectToSerialize = value;
                Var2 = mObjectToSerialize;
            }
        }

        /// <summary>
        /// Gets or sets the serialization entry.
        /// </summary>
        /// <value>The serialization entry.</value>
        public CoXmlFormatter.CoSerializationEntry SerializationEntry
        {
            get { return mSerializationEntry; }
            set
            {
                mSerializationEntry = value;
                // Var3 stays null when the entry is null; this setter is also reached from the
                // constructor.
                Var3 = mSerializationEntry != null ? mSerializationEntry.Name : null;
            }
        }

        #endregion

        #region Memberfields

        private Type mObjectType;
        private object mObjectToSerialize;
        private CoXmlFormatter.CoSerializationEntry mSerializationEntry;
        private string mElementName = "";

        #endregion

        #region Construction / Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="CoXMLFormatterSerializationException"/> class.
        /// </summary>
        /// <param name="iException">The exception.</param>
        /// <param name="iNotificationID">The notification ID.</param>
        public CoXMLFormatterSerializationException(Exception iException, int iNotificationID, object iObjectToSerialize, Type iObjectType, string iElementName, CoXmlFormatter.CoSerializationEntry iSerializationEntry) 
            : base(iNotificationID, iException)
        {
            ObjectToSerialize = iObjectToSerialize;
            ObjectType = iObjectType;
            ElementName = iElementName;
            // Set last; a null entry is allowed, and the other fields are already assigned.
            SerializationEntry = iSerializationEntry;
        }

        #endregion
    }
}
