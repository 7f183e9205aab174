using dramevel.ip.bi.@base.testing;
using java.io;
using java.lang;
using dramevel.ip.bi.@base.application.service.validator;
using dramevel.ip.bi.@base.service.xml;
using java.util;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.dummies
{
    ///  A dummy implementation of a SAP RfcStructure.<p>
public abstract class RfcStructureDummy : Object, IRfcStructure, IServerCallStateSerializer
{
    //[JAVA2CS-GENERATED]
    /// Constructor for the RfcStructureDummy class.
    public RfcStructureDummy() : base()
    {
    }
    
    //[JAVA2CS-GENERATED]
    /// Gets the state of this callable, represented as a Xerces DOM.
    public virtual string getStateXml(long mode)
    {
        // Every member of this dummy throws DummyNotImplementedException, so a test must override
        // each member it expects to be called. Any member left alone fails loudly instead of
        // returning a default value.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Gets the state of this callable, represented as a Xerces DOM.
    public virtual void getStateXml(OutputStream outputStream, long mode)
    {
        // The stream is neither written to nor closed here. The exception is thrown before
        // outputStream is touched.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Gets the state of this callable, represented as a Xerces DOM.
    public virtual IDomReader getStateDomReader(long mode)
    {
        // This throws rather than returning null, so code that checks the reader for null never
        // gets the chance to.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Checks wheter this object supports the set state operations.
    public virtual bool supportsSetState()
    {
        // Callers probing this capability get an exception, not false. A subclass used where
        // setState support is queried must override this to answer either way.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Sets the state of this object represented as an XML string.
    public virtual void setStateByXml(string xml)
    {
        // The three setStateByXml overloads are independent. Overriding one does not route the
        // string or stream forms through it.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Sets the state of this object represented as an input stream of a XML file.
    public virtual void setStateByXml(InputStream inputStream)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Sets the state of this object represented as a Xerces DOM.
    public virtual void setStateByXml(IDomReader reader)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Gets the IRfcProxy object associated with this value object.
    public virtual IRfcProxy getRfcProxy()
    {
        // Overrides of this and createNewInstance decide what object a test sees. Nothing in this
        // base links the returned proxy or clone back to this instance.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns whether the field exist in the dictionary or not.
    public virtual bool hasField(string fieldName)
    {
        // This throws rather than returning false, so code that checks hasField before reading a
        // field still fails unless this is overridden.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Create a new fieldaccessor of this PrxyObj.
    public virtual IRfcFieldAccessor createFieldAccessor(string fieldName)
    {
        // Accessor-based overloads below are separate virtual members. Overriding only the
        // string-name form leaves the accessor form throwing.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the description for a given field of from the dictionary.
    public virtual string getFieldDescription(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual string getFieldDescription(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the type of the content of the field.
    public virtual RfcFieldDataType getFieldType(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual RfcFieldDataType getFieldType(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the boolean value of a field.
    public virtual bool getBoolean(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual bool getBoolean(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a boolean value.
    public virtual void set(string fieldName, bool value)
    {
        // A call like set(name, null) is ambiguous among the reference-typed set overloads
        // (string, byte[], char[], Date, IRfcStructure, IRfcTable) and will not compile without a
        // cast.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void set(IRfcFieldAccessor fieldAccessor, bool value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the String value of a field.
    public virtual string getString(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual string getString(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a String value.
    public virtual void set(string fieldName, string value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index Sets the content of the field to a String value.
    public virtual void set(IRfcFieldAccessor fieldAccessor, string value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the int value of a field. 
    public virtual int getInt(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual int getInt(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a int value. 
    public virtual void set(string fieldName, int value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    ///  Field Index Sets the content of the field to a int value. 
    public virtual void set(IRfcFieldAccessor fieldAccessor, int value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the byte value of a field. 
    public virtual byte getByte(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual byte getByte(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a byte value. 
    public virtual void set(string fieldName, byte value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void set(IRfcFieldAccessor fieldAccessor, byte value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the byte array value of a field. 
    public virtual byte[] getBytes(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual byte[] getBytes(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a byte array value. 
    public virtual void set(string fieldName, byte[] value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index Sets the content of the field to a byte array value. 
    public virtual void set(IRfcFieldAccessor fieldAccessor, byte[] value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the char array value of a field. 
    public virtual char[] getChars(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index Returns the char array value of a field. 
    public virtual char[] getChars(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a char value. 
    public virtual void set(string fieldName, char[] value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void set(IRfcFieldAccessor fieldAccessor, char[] value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the double value of a field. 
    public virtual double getDouble(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual double getDouble(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a double value. 
    public virtual void set(string fieldName, double value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void set(IRfcFieldAccessor fieldAccessor, double value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the Date value of a field. 
    public virtual Date getCalendarDay(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual Date getCalendarDay(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a Date value. 
    public virtual void set(string fieldName, Date value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void set(IRfcFieldAccessor fieldAccessor, Date value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the timespan(long-value) of a field. 
    public virtual long getTimeSpan(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual long getTimeSpan(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a timeSpan value. 
    public virtual void setTimeSpan(string fieldName, long value)
    {
        // Time spans use setTimeSpan rather than set. A set(long) call would resolve to
        // set(double) instead of reaching this member.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void setTimeSpan(IRfcFieldAccessor fieldAccessor, long value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the Structure value of a field. 
    public virtual IRfcStructure getStructure(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual IRfcStructure getStructure(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a Structure value. 
    public virtual void set(string fieldName, IRfcStructure value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void set(IRfcFieldAccessor fieldAccessor, IRfcStructure value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Returns the Table value of a field. 
    public virtual IRfcTable getTable(string fieldName)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual IRfcTable getTable(IRfcFieldAccessor fieldAccessor)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// FieldName: Sets the content of the field to a Table value. 
    public virtual void set(string fieldName, IRfcTable value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Field Index 
    public virtual void set(IRfcFieldAccessor fieldAccessor, IRfcTable value)
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Set corresponding fields of this structure, from data of matching-named fields in the specified structure. Other fields will be unchanged.
    public virtual void setCorrespondingFields(IRfcStructure values)
    {
        // A meaningful override would copy only fields whose names match and leave the rest
        // unchanged. This base does neither.
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Returns all fields of this structure as a string array, whose elements correspond to the fields contained (in order).
    public virtual string[] getFields()
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Returns the DDIC name of this structure (if available).
    public virtual string getDDicName()
    {
        throw new DummyNotImplementedException();
    }
    
    //[JAVA2CS-GENERATED]
    /// Returns a new instance (a clone) of this RfcStructure.
    public virtual IRfcStructure createNewInstance()
    {
        // The clone contract comes from the summary only; this base creates nothing.
        throw new DummyNotImplementedException();
    }
}
}
