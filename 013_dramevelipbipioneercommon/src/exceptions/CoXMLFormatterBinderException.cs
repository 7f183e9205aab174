using System;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    /// <summary>
    /// This exception is thrown when a problem occurs during resolving type / assembly names.
    /// </summary>
    public class CoXMLFormatterBinderException : CoException
    {
        #region Properties

        /// <summary>
        /// Gets or sets the type name.
        /// </summary>
        /// <value>The type name.</value>
        public string TypeName
        {
            get { return mTypeName; }
            set
            {
                mTypeName = value;
                Var1 = mTypeName;
            }
        }

        /// <summary>
        /// Gets or sets the name of the assembly.
        /// </summary>
        /// <value>The name of the assembly.</value>
        public string AssemblyName
        {
            get { return mAssemblyName; }
            set
            {
                mAssemblyName = value;
                Var2 = mAssemblyName;
            }
        }

        #endregion

        #region Memberfields

        /// <summary>
        /// Starts empty, but the constructor always overwrites it, so a null type name still ends
        /// up as null.
        /// </summary>
        private string mTypeName = "";
        private string mAssemblyName;

        #endregion

        #region Construction / Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="CoXMLFormatterBinderException"/> class.
        /// </summary>
        /// <param name="iException">The exception.</param>
        /// <param name="iNotificationID">The notification ID.</param>
        /// <param name="iTypeName">Name of the type.</param>
        /// <param name="iAssemblyName">Name of the assembly.</param>
        public CoXMLFormatterBinderException(Exception iException, int iNotificationID, string iTypeName, string iAssemblyName) 
            : base(iNotificationID, iException)
        {
            // Goes through the setters, so the message variables are filled at construction.
            TypeName = iTypeName;
            AssemblyName = iAssemblyName;
        }

        #endregion
    }
}
