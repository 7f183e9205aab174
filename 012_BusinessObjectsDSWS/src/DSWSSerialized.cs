/*
 * Describes the XML form of a service error for XmlSerializer. The root element is DSWSException
 * in the class's namespace, and each field maps to an unqualified child element of the same name.
 * ID, Message and Operation are written only when they are set. CallStackTrace and the four Cause
 * fields are written as nil elements when null, so those five elements are always present in the
 * output.
 */
using System.Xml.Serialization;

namespace BusinessObjects.DSWS
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dsws.businessobjects.com/2007/06/01")]
    [System.Xml.Serialization.XmlRootAttribute("DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01", IsNullable=false)]
    public class DSWSSerialized {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Operation;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string CallStackTrace;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string CauseException;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string CauseID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string CauseMessage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string CauseDetail;

        /// <summary>
        /// A new instance has every field null, which is also the default for string fields;
        /// serialized as is, it yields the root element holding only the five nil elements.
        /// </summary>
        public DSWSSerialized() {
            this.ID = null;
            this.Message = null;
            this.Operation = null;
            this.CallStackTrace = null;
            this.CauseException = null;
            this.CauseID = null;
            this.CauseMessage = null;
            this.CauseDetail = null;
        }
    }
}
