/*
 * Implements the RFC table, structure and state-serializer contracts, plus java.util.List, as an
 * abstract class in which every member body only throws DummyNotImplementedException. A subclass
 * overrides just the members its caller reaches. Any other call then fails at once with that
 * exception, rather than returning a default value that could hide the gap. The class has no
 * fields and an empty constructor, and no method calls another, so overriding one member never
 * changes what another does. Equals and GetHashCode are the only members a concrete subclass is
 * forced to supply.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.dummies {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using dramevel.ip.bi.@base.application.service.validator;
    using dramevel.ip.bi.@base.testing;
    using System;
    using dramevel.ip.bi.@base.application.service.rfcproxy;
    
    
    /// <summary>
    /// The Implements attribute names only IRfcTable, while the base list also includes
    /// IRfcStructure, the state serializer and the Java collection interfaces. Because the class is
    /// abstract, callers can only use it through a subclass.
    /// </summary>
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.service.rfcproxy.IRfcTable"})]
    public abstract class RfcTableDummy : java.lang.Object, IRfcTable, IRfcStructure, IServerCallStateSerializer, java.util.List, java.util.Collection, java.lang.Iterable {
        
        // Equals is declared abstract instead of being inherited from java.lang.Object, so each
        // concrete subclass must define its own equality. Java List operations such as contains
        // and indexOf compare elements with equals, so this keeps reference equality from applying
        // silently.
        [HideFromReflection()]
        public abstract override bool Equals(object p0);
        
        // This must agree with the subclass's Equals: two instances that compare equal have to
        // return the same hash, or hash-based sets and maps holding tables will fail to find them.
        [HideFromReflection()]
        public abstract override int GetHashCode();
        
        // There is no state to set up, so a subclass constructor only has to initialise whatever
        // its own overrides use.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(31)]
        public RfcTableDummy() {
        }
        
        // No proxy is created or stored here. A subclass that lets callers reach the proxy has to
        // create and hold it itself.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(35)]
        public virtual IRfcProxy getRfcProxy() {
            // Every body in this class follows the same shape: a new DummyNotImplementedException
            // is passed through java.lang.Throwable.__unmap and thrown. No argument is read first,
            // so null, zero, negative or unknown inputs all produce the same exception.
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // hasField throws instead of returning false. Code that checks for a field before reading
        // it therefore fails at the check, not at the read, so override this together with the
        // getters it guards.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(40)]
        public virtual bool hasField(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The accessor overloads further down take the IRfcFieldAccessor that this method would
        // hand out. When a caller builds an accessor here and then uses it, both this method and
        // the matching accessor overloads need overrides.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(45)]
        public virtual IRfcFieldAccessor createFieldAccessor(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // Each field member comes as a pair: one form takes the field name, the other an
        // IRfcFieldAccessor. They are separate virtual methods and neither forwards to the other,
        // so overriding the name form leaves the accessor form still throwing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(50)]
        public virtual string getFieldDescription(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // This accessor form of the description lookup is independent of the string form above and
        // keeps throwing even when that one is overridden.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(55)]
        public virtual string getFieldDescription(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // Nothing here ties the RfcFieldDataType reported for a field to which typed getter can
        // read it. A subclass that answers both has to keep them consistent itself.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(60)]
        public virtual RfcFieldDataType getFieldType(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(65)]
        public virtual RfcFieldDataType getFieldType(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // Boolean, string, int, byte, byte array, char array, double, date, structure and table
        // fields each get one getter pair and one setter pair. All forty of these members throw
        // until overridden.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(70)]
        public virtual bool getBoolean(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(75)]
        public virtual bool getBoolean(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The set overloads differ only by value type, so C# picks the target from the static type
        // of the argument. Overriding set(string, bool) does not catch a call that passes the
        // string "true"; that call goes to set(string, string).
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(80)]
        public virtual void set(string fieldName, bool value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(85)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, bool value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // getString and getChars are separate paths to text. A subclass that returns text through
        // one still throws from the other.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(90)]
        public virtual string getString(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(95)]
        public virtual string getString(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // A list-style set(int, object) sits beside these field setters. A call whose first
        // argument is a string can only reach the field overloads. A call whose first argument is
        // an int can only reach the list overload, because int converts neither to string nor to
        // IRfcFieldAccessor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(100)]
        public virtual void set(string fieldName, string value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(105)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, string value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // getInt returns int. A long value passed to set never lands in the int setters, because
        // long has no implicit conversion to int.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(110)]
        public virtual int getInt(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(115)]
        public virtual int getInt(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // For example, set("QTY", 5) binds here because the literal 5 is an exact int match.
        // set("QTY", (short)5) also binds here, because the conversion from short to int is
        // preferred over the one to double.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(120)]
        public virtual void set(string fieldName, int value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(125)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, int value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // getByte returns a single byte and is separate from getBytes, which returns an array.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(130)]
        public virtual byte getByte(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(135)]
        public virtual byte getByte(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // A byte argument matches this overload exactly. Byte values therefore never reach the int
        // or double setters, even though byte converts implicitly to both.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(140)]
        public virtual void set(string fieldName, byte value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(145)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, byte value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(150)]
        public virtual byte[] getBytes(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(155)]
        public virtual byte[] getBytes(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The array setters are chosen only for arguments of those array types. An untyped null as
        // the value fits the string, array, Date, IRfcStructure and IRfcTable overloads alike, so
        // it is ambiguous and does not compile without a cast.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(160)]
        public virtual void set(string fieldName, byte[] value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(165)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, byte[] value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // getChars returns a char array rather than a string and throws independently of
        // getString.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(170)]
        public virtual char[] getChars(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(175)]
        public virtual char[] getChars(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(180)]
        public virtual void set(string fieldName, char[] value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(185)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, char[] value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The double getter pair is not linked to getInt or getTimeSpan. A field stored through
        // one numeric setter is not readable through another unless the subclass makes it so.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(190)]
        public virtual double getDouble(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(195)]
        public virtual double getDouble(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // There is no set(string, long). A call such as set(name, someLong) therefore binds here
        // through the implicit long to double conversion, and values beyond 2^53 can lose
        // precision on the way.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(200)]
        public virtual void set(string fieldName, double value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(205)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, double value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(210)]
        public virtual java.util.Date getCalendarDay(string fieldName) {
            // Dates use java.util.Date, not System.DateTime, so overrides must return and accept
            // the java type.
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(215)]
        public virtual java.util.Date getCalendarDay(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The date setters take java.util.Date, matching the type the date getters return. A
        // subclass keeps whichever representation it needs behind them.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(220)]
        public virtual void set(string fieldName, java.util.Date value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(225)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, java.util.Date value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // Time spans are passed as long under their own names, getTimeSpan and setTimeSpan, rather
        // than as another get or set overload. This class does not define the unit of the long.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(230)]
        public virtual long getTimeSpan(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(235)]
        public virtual long getTimeSpan(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // Because of that naming, a set call with a long value never reaches setTimeSpan. It goes
        // to the double setter instead, so time spans have to be written through this method
        // explicitly.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(240)]
        public virtual void setTimeSpan(string fieldName, long value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(245)]
        public virtual void setTimeSpan(IRfcFieldAccessor fieldAccessor, long value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // getStructure returns an IRfcStructure. This class itself implements that interface, so a
        // subclass may return another dummy here, and that object throws on every member it does
        // not override in turn.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(250)]
        public virtual IRfcStructure getStructure(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(255)]
        public virtual IRfcStructure getStructure(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(260)]
        public virtual void set(string fieldName, IRfcStructure value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(265)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, IRfcStructure value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The nested-table getters build nothing. The IRfcTable they return comes entirely from
        // the subclass.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(270)]
        public virtual IRfcTable getTable(string fieldName) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(275)]
        public virtual IRfcTable getTable(IRfcFieldAccessor fieldAccessor) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(280)]
        public virtual void set(string fieldName, IRfcTable value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(285)]
        public virtual void set(IRfcFieldAccessor fieldAccessor, IRfcTable value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // setCorrespondingFields takes a whole IRfcStructure in one call and does not route
        // through the single-field setters. Overriding only those setters leaves this method
        // throwing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(290)]
        public virtual void setCorrespondingFields(IRfcStructure values) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // getFields throws rather than returning an empty array, so code that loops over field
        // names fails before its first pass.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(295)]
        public virtual string[] getFields() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(300)]
        public virtual string getDDicName() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // createNewInstance is separate from createNewStructureOfTableRowType further down, and
        // the two throw independently.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(305)]
        public virtual IRfcStructure createNewInstance() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // State can be read as an XML string, written to an OutputStream or read through an
        // IDomReader. Each form takes a long mode whose values nothing in this class interprets.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(310)]
        public virtual string getStateXml(long mode) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The stream form returns nothing; its output goes into the stream the caller passes in.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(315)]
        public virtual void getStateXml(java.io.OutputStream outputStream, long mode) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(320)]
        public virtual dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // supportsSetState throws instead of answering false. A caller that checks it before
        // calling setStateByXml therefore stops at the check.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(325)]
        public virtual bool supportsSetState() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // setStateByXml accepts a string, an InputStream or an IDomReader as three separate
        // overloads. A subclass that parses only strings still throws for the other two.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(330)]
        public virtual void setStateByXml(string xml) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(335)]
        public virtual void setStateByXml(java.io.InputStream inputStream) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(340)]
        public virtual void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(345)]
        public virtual bool add(object arg0) {
            // The List and Collection members come from the implemented java.util interfaces. Even
            // isEmpty and size throw, so any loop over the table fails until they are overridden.
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // add(int, object) inserts at a position and is separate from add(object). A call with an
        // int first argument and a second value binds here, while add(5) alone boxes the 5 and
        // goes to add(object).
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(350)]
        public virtual void add(int arg0, object arg1) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // addAll has the same two shapes as add, appending a collection or inserting it at an
        // index. Overriding add does not make either addAll form work.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(355)]
        public virtual bool addAll(java.util.Collection arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(360)]
        public virtual bool addAll(int arg0, java.util.Collection arg1) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // clear throws like the rest, so resetting the table through the List interface fails
        // until it is overridden.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(365)]
        public virtual void clear() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(370)]
        public virtual bool contains(object arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(375)]
        public virtual bool containsAll(java.util.Collection arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // get(int) returns a plain object, and this class fixes no element type. What the list
        // holds, and what callers must cast to, is decided by the subclass.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(380)]
        public virtual object get(int arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(385)]
        public virtual int indexOf(object arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(390)]
        public virtual bool isEmpty() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // iterator throws as well, so a for-each over this List and any library call that walks it
        // fail on the first step.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(395)]
        public virtual java.util.Iterator iterator() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(400)]
        public virtual int lastIndexOf(object arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // Both listIterator overloads throw independently of iterator, so overriding iterator
        // alone does not support bidirectional walks.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(405)]
        public virtual java.util.ListIterator listIterator() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(410)]
        public virtual java.util.ListIterator listIterator(int arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // remove(object) and remove(int) overload each other. An int argument binds to remove(int)
        // and removes by position, so removing an element that equals a number needs the argument
        // typed as object.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(415)]
        public virtual bool remove(object arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(420)]
        public virtual object remove(int arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(425)]
        public virtual bool removeAll(java.util.Collection arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(430)]
        public virtual bool retainAll(java.util.Collection arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // set(int, object) replaces a list element and is separate from every field setter above.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(435)]
        public virtual object set(int arg0, object arg1) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(440)]
        public virtual int size() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(445)]
        public virtual java.util.List subList(int arg0, int arg1) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(450)]
        public virtual object[] toArray() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // toArray(object[]) takes an array from the caller, but the body throws before looking at
        // it, whatever its length.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(455)]
        public virtual object[] toArray(object[] arg0) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // setRow and getRow form a row cursor. Nothing here stores a position, so a subclass that
        // overrides either one needs its own field to keep the two consistent.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(460)]
        public virtual void setRow(int index) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(465)]
        public virtual int getRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // getTableRow() has no index parameter, while getTableRow(int) takes one. The two throw
        // independently.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(470)]
        public virtual IRfcTableRow getTableRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(475)]
        public virtual IRfcTableRow getTableRow(int index) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // The three getTableRowByFieldValue overloads differ by value type. An int argument binds
        // to the int form, a long to the long form and a string to the string form. An int value
        // never reaches a long override, because the exact match wins.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(480)]
        public virtual IRfcTableRow getTableRowByFieldValue(string fieldName, int value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(485)]
        public virtual IRfcTableRow getTableRowByFieldValue(string fieldName, long value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(490)]
        public virtual IRfcTableRow getTableRowByFieldValue(string fieldName, string value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // createNewStructureOfTableRowType returns an IRfcStructure, and nothing in this class
        // links it to appendRow(IRfcStructure).
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(495)]
        public virtual IRfcStructure createNewStructureOfTableRowType() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // beforeFirstRow, firstRow, lastRow, nextRow and previousRow share no position here. A
        // working cursor has to be built in the subclass across all of them, together with setRow
        // and getRow.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(500)]
        public virtual void beforeFirstRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(505)]
        public virtual void firstRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(510)]
        public virtual void lastRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // hasNext and nextRow both throw, so a loop such as while (table.nextRow()) fails on its
        // first test.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(515)]
        public virtual bool hasNext() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(520)]
        public virtual bool nextRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(525)]
        public virtual bool hasPrevious() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // previousRow and hasPrevious throw the same way, so backward walks need their own
        // overrides.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(530)]
        public virtual bool previousRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // appendRow with no argument and appendRow(IRfcStructure) are separate overloads, and both
        // are independent of appendRows.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(535)]
        public virtual void appendRow() {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(540)]
        public virtual void appendRow(IRfcStructure value) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // appendRows takes a count. A zero or negative count gets no special handling, because the
        // body throws before reading it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(545)]
        public virtual void appendRows(int number) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // insertRow and insertRows take an index and, for the plural form, a count. They follow
        // the same pattern as removeRow and removeRows below.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(550)]
        public virtual void insertRow(int index) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(555)]
        public virtual void insertRows(int index, int number) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(560)]
        public virtual void removeRow(int index) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
        
        // removeRows mirrors insertRows. As everywhere in this class, both arguments are ignored
        // and the call throws.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(565)]
        public virtual void removeRows(int index, int number) {
            throw java.lang.Throwable.__unmap(new DummyNotImplementedException());
        }
    }
}
