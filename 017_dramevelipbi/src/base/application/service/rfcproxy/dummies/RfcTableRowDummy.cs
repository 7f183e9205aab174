using System;
namespace dramevel.ip.bi.@base.application.service.rfcproxy.dummies {
  using System.Runtime.CompilerServices;
  using java;
  using java.lang;
  using String = System.String;
  using java.io;
  using java.util;
  using IKVM.Attributes;
  using dramevel.ip.bi.@base.service.xml;
  using dramevel.ip.bi.@base.testing;
  
  
  /// <summary>
  /// Members come in pairs, one taking a field name and one taking an IRfcFieldAccessor. Overriding
  /// the name form does not redirect the accessor form, so a subclass reached through both must
  /// override both.
  /// </summary>
  [Implements(new String[] {
    "dramevel.ip.bi.base.application.service.rfcproxy.IRfcTableRow"})]
  public abstract class RfcTableRowDummy : Object, IRfcTableRow {
    
    // Does nothing beyond the base constructor, so constructing a subclass never throws; failures
    // appear only when a member is called.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(27)]
    public RfcTableRowDummy() : base() {
    }
    
    // Every member carries NoInlining, which keeps it as its own frame, so a stack trace from the
    // exception names the exact member that was reached.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(31)]
    public virtual IRfcProxy getRfcProxy() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Throws rather than returning false, so a caller cannot use it to probe for a field before
    // reading. An override must answer for every name the caller checks.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(36)]
    public virtual bool hasField(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Because this throws, the row cannot hand out accessors for its own fields unless a subclass
    // overrides it, even if the accessor overloads below are overridden.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(41)]
    public virtual IRfcFieldAccessor createFieldAccessor(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(46)]
    public virtual String getFieldDescription(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(51)]
    public virtual String getFieldDescription(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(56)]
    public virtual RfcFieldDataType getFieldType(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(61)]
    public virtual RfcFieldDataType getFieldType(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Getters for value types such as bool, int, byte, double and long have no null result to fall
    // back on. Here they throw instead of yielding false or 0, so an unprepared field shows up
    // immediately.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(66)]
    public virtual bool getBoolean(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(71)]
    public virtual bool getBoolean(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // The set overloads share one name and differ by value type, so the compile-time type of the
    // argument picks the member. For example, set(name, true) binds here, and overriding a
    // different set overload has no effect on it.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(76)]
    public virtual void set(String fieldName, bool value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(81)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, bool value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(86)]
    public virtual String getString(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(91)]
    public virtual String getString(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // A literal null value, as in set(name, null), matches the String, byte[], char[], Date,
    // IRfcStructure and IRfcTable overloads equally and does not compile. The caller must cast
    // null to the intended type.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(96)]
    public virtual void set(String fieldName, String value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(101)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, String value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(106)]
    public virtual int getInt(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(111)]
    public virtual int getInt(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Integer literals bind here: set(name, 5) picks this member over the byte and double
    // overloads. A subclass that expects byte writes must be called with a byte-typed argument
    // such as (byte)5.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(116)]
    public virtual void set(String fieldName, int value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(121)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, int value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(126)]
    public virtual byte getByte(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(131)]
    public virtual byte getByte(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // A byte-typed argument binds here as an exact match, so a byte variable never reaches the int
    // overload unless it is cast.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(136)]
    public virtual void set(String fieldName, byte value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(141)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, byte value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(146)]
    public virtual byte[] getBytes(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(151)]
    public virtual byte[] getBytes(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Getters and setters are unrelated members with no shared storage. A subclass that stores a
    // value through one setter must also override the getter the caller reads it back with.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(156)]
    public virtual void set(String fieldName, byte[] value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(161)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, byte[] value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(166)]
    public virtual char[] getChars(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(171)]
    public virtual char[] getChars(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(176)]
    public virtual void set(String fieldName, char[] value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(181)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, char[] value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(186)]
    public virtual double getDouble(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(191)]
    public virtual double getDouble(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // set(name, 5L) binds here. A long converts implicitly to double but not to int or byte, and
    // no set overload takes long, so time spans must go through setTimeSpan.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(196)]
    public virtual void set(String fieldName, double value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(201)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, double value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(206)]
    public virtual Date getCalendarDay(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(211)]
    public virtual Date getCalendarDay(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Date resolves to java.util.Date through the java.util using, not to System.DateTime.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(216)]
    public virtual void set(String fieldName, Date value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(221)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, Date value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(226)]
    public virtual long getTimeSpan(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(231)]
    public virtual long getTimeSpan(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Has its own name and a long parameter, so a time-span write is never confused with the
    // double set overload; an int argument widens to long here.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(236)]
    public virtual void setTimeSpan(String fieldName, long value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(241)]
    public virtual void setTimeSpan(IRfcFieldAccessor fieldAccessor, long value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(246)]
    public virtual IRfcStructure getStructure(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(251)]
    public virtual IRfcStructure getStructure(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(256)]
    public virtual void set(String fieldName, IRfcStructure value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(261)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, IRfcStructure value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(266)]
    public virtual IRfcTable getTable(String fieldName) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(271)]
    public virtual IRfcTable getTable(IRfcFieldAccessor fieldAccessor) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(276)]
    public virtual void set(String fieldName, IRfcTable value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(281)]
    public virtual void set(IRfcFieldAccessor fieldAccessor, IRfcTable value) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Takes a whole structure in one call and is not built from the per-field set members, so
    // overriding those does not make this work.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(286)]
    public virtual void setCorrespondingFields(IRfcStructure values) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Throws like the per-field members, so code that walks the row by first listing field names
    // fails here before any individual read is attempted.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(291)]
    public virtual String[] getFields() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(296)]
    public virtual String getDDicName() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Returns an IRfcStructure rather than a row and throws; it does not construct another
    // instance of the subclass.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(301)]
    public virtual IRfcStructure createNewInstance() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // The state members come as independent string, stream and IDomReader forms. The mode argument
    // has no meaning assigned in this class.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(306)]
    public virtual String getStateXml(long mode) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(311)]
    public virtual void getStateXml(OutputStream outputStream, long mode) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(316)]
    public virtual IDomReader getStateDomReader(long mode) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Throws instead of returning false, so a caller that checks this before setStateByXml gets
    // the exception from the check itself.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(321)]
    public virtual bool supportsSetState() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // The three setStateByXml overloads take a string, an InputStream and an IDomReader. None
    // reads or closes the given stream or reader before throwing.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(326)]
    public virtual void setStateByXml(String xml) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(331)]
    public virtual void setStateByXml(InputStream inputStream) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(336)]
    public virtual void setStateByXml(IDomReader reader) {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // The parameterless getTable and getRow describe where this row sits in its table. They are
    // separate from getTable(String), which reads a table-valued field, so overriding one leaves
    // the other throwing.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(341)]
    public virtual IRfcTable getTable() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(346)]
    public virtual int getRow() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Throws, so teardown code that calls this on every row must use a subclass that overrides it
    // or catch the exception.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(351)]
    public virtual void destroy() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
    
    // Throws rather than reporting false, so it cannot detect a destroyed row unless overridden.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(356)]
    public virtual bool isValid() {
      throw Throwable.__unmap(new DummyNotImplementedException());
    }
  }
}
