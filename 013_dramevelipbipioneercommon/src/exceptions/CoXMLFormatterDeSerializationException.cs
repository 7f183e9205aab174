using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    /// <summary>
    /// This exception is thrown when a problem occurs during de-serialization.
    /// </summary>
    public class CoXMLFormatterDeSerializationException : CoException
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
                Var3 = mElementName;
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

        #endregion

        #region Memberfields

        private Type mObjectType;
        private object mObjectToSerialize;
        private string mElementName = "";

        #endregion

        #region Construction / Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="CoXMLFormatterDeSerializationException"/> class.
        /// </summary>
        /// <param name="iException">The exception.</param>
        /// <param name="iNotificationID">The notification ID.</param>
        public CoXMLFormatterDeSerializationException(Exception iException, int iNotificationID, object iObjectToSerialize, Type iObjectType, string iElementName) 
            : base(iNotificationID, iException)
        {
            // The setters run in this order, so each Var slot is filled no matter which order it
            // is shown in the text.
            ObjectToSerialize = iObjectToSerialize;
            ObjectType = iObjectType;
            // Goes through the setter, so a null element name replaces the empty default.
            ElementName = iElementName;
        }

        #endregion
    }
}
