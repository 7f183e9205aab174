/*
 * Adapts a connector structure, or a table's current row, to the engine's RFC structure interface.
 * Each typed getter and setter goes through the live connector container, which calls setFocus
 * first when a subclass asks for it, and converts between engine types and connector values by
 * field name. Field-accessor overloads turn the accessor into a name through the metadata and
 * delegate to the name overloads, so both paths share one conversion. Nested structures and tables
 * come back as new wrappers on the same proxy. One walk over the metadata's fields drives both the
 * text dump and the XML state output.
 */
using System;
using System.Globalization;
using System.Text;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.service.validator;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.util;
using SAP.Middleware.Connector;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;

/// <summary>
/// Wraps a connector structure, or a table whose current row is read and written, and exposes its
/// fields by name or by field accessor.
/// </summary>
public class Nco3Structure : dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure, IServerCallStateSerializer
{
  /// <summary>
  /// Boolean fields are stored as "X" for true and a blank for false.
  /// </summary>
  public const string TRUE = "X";
  public const string FALSE = " ";

  /// <summary>
  /// The two internal constructors set exactly one of ncoRecord and ncoTable. The table takes
  /// precedence in container and metadata.
  /// </summary>
  internal readonly SAP.Middleware.Connector.IRfcStructure ncoRecord;
  internal readonly SAP.Middleware.Connector.IRfcTable ncoTable;
  internal readonly Nco3Proxy mNco3Proxy;
  /// <summary>
  /// Set by subclasses that share one container across rows; every field access then calls
  /// setFocus first.
  /// </summary>
  protected bool supportsFocus;
  /// <summary>
  /// Identifies this wrapper to the proxy. It is drawn once at construction, so every new wrapper
  /// gets its own id.
  /// </summary>
  private readonly int componentId;

  /// <summary>
  /// Whether a value read for a call is the field's initial value, which was never set.
  /// </summary>
  public enum IsDefault
  {
    TRUE,
    FALSE,
  }

  internal Nco3Structure(SAP.Middleware.Connector.IRfcStructure ncoRecord, Nco3Proxy nco3Proxy)
    : this(nco3Proxy)
  {
    this.ncoRecord = ncoRecord;
  }

  internal Nco3Structure(SAP.Middleware.Connector.IRfcTable ncoTable, Nco3Proxy nco3Proxy)
    : this(nco3Proxy)
  {
    this.ncoTable = ncoTable;
  }

  private Nco3Structure(Nco3Proxy nco3Proxy)
  {
    this.mNco3Proxy = nco3Proxy;
    // Without a proxy the id is -1, which field accessors cannot index.
    this.componentId = nco3Proxy == null ? -1 : nco3Proxy.getNewComponentId();
  }

  /// <summary>
  /// The base does nothing. Subclasses that set supportsFocus override it to move the shared
  /// container to the row this wrapper stands for.
  /// </summary>
  protected virtual void setFocus()
  {
  }

  /// <summary>
  /// Resolved on every access so that focus is reapplied before each read or write. For a table,
  /// the connector reads and writes its current row.
  /// </summary>
  private IRfcDataContainer container
  {
    get
    {
      if (this.supportsFocus)
        this.setFocus();
      return this.ncoTable != null ? (IRfcDataContainer) this.ncoTable : (IRfcDataContainer) this.ncoRecord;
    }
  }

  /// <summary>
  /// For a table this is the row type's metadata, so field names, counts and types describe one
  /// row, not the table.
  /// </summary>
  private RfcStructureMetadata metadata => this.ncoTable != null ? this.ncoTable.Metadata.LineType : this.ncoRecord.Metadata;

  internal int getComponentId() => this.componentId;

  /// <summary>
  /// A negative position means no such field, which hasField relies on.
  /// </summary>
  internal int findPosition(string name) => this.metadata.TryNameToIndex(name);

  /// <summary>
  /// The accessor computes its field's index for this wrapper, and the metadata maps that index
  /// back to a name. A name-based overload then does the work.
  /// </summary>
  private string nameAt(IRfcFieldAccessor accessor) => this.metadata[((Nco3FieldAccessor) accessor).getIndex(this)].Name;

  public virtual string[] getFields()
  {
    // Names come in metadata order, which also fixes the order of ToString and getStateXml output.
    string[] names = new string[this.metadata.FieldCount];
    for (int index = 0; index < names.Length; ++index)
      names[index] = this.metadata[index].Name;
    return names;
  }

  public virtual bool hasField(string name) => this.findPosition(name) >= 0;

  /// <summary>
  /// For a table wrapper this is the row type's name, because metadata is the line type.
  /// </summary>
  public virtual string getDDicName() => this.metadata.Name;

  public virtual IRfcProxy getRfcProxy() => (IRfcProxy) this.mNco3Proxy;

  public virtual IRfcFieldAccessor createFieldAccessor(string name) => (IRfcFieldAccessor) new Nco3FieldAccessor(this, name);

  /// <summary>
  /// The raw value of a field; null for a field that was never set.
  /// </summary>
  internal object getObject(string name, out Nco3Structure.IsDefault defaultMode)
  {
    object value = this.container.GetValue(name);
    defaultMode = value == null ? Nco3Structure.IsDefault.TRUE : Nco3Structure.IsDefault.FALSE;
    return value;
  }

  /// <summary>
  /// Same as getObject. Both report IsDefault.TRUE exactly when the connector returns null.
  /// </summary>
  internal object getValue(string name, out Nco3Structure.IsDefault defaultMode) => this.getObject(name, out defaultMode);

  internal void setNCoTable(string name, SAP.Middleware.Connector.IRfcTable table) => this.container.SetValue(name, (object) table);

  public virtual string getString(string name) => this.container.GetString(name);

  public virtual void set(string name, string value) => this.container.SetValue(name, (object) value);

  public virtual int getInt(string name) => this.container.GetInt(name);

  public virtual void set(string name, int value) => this.container.SetValue(name, (object) value);

  /// <summary>
  /// Only "X" reads as true; a blank, an empty string or any other text reads as false.
  /// </summary>
  public virtual bool getBoolean(string name) => "X".Equals(this.getString(name));

  /// <summary>
  /// Writes the same markers as the TRUE and FALSE constants, so getBoolean reads back what was
  /// set.
  /// </summary>
  public virtual void set(string name, bool value) => this.set(name, value ? "X" : " ");

  public virtual double getDouble(string name)
  {
    object value = this.container.GetValue(name);
    // A null or empty value reads as 0.0. Other values convert with the invariant culture, so
    // "3.5" gives 3.5 whatever the local decimal separator.
    return value == null || value as string == "" ? 0.0 : Convert.ToDouble(value, (IFormatProvider) CultureInfo.InvariantCulture);
  }

  public virtual void set(string name, double value) => this.container.SetValue(name, (object) value);

  public virtual byte getByte(string name) => (byte) this.getInt(name);

  /// <summary>
  /// The byte is widened to int before it is stored, matching getByte, which reads an int and casts
  /// it back to byte.
  /// </summary>
  public virtual void set(string name, byte value) => this.container.SetValue(name, (object) (int) value);

  /// <summary>
  /// Gives null for any value that is not a byte array, null included.
  /// </summary>
  public virtual byte[] getBytes(string name) => this.container.GetValue(name) as byte[];

  public virtual void set(string name, byte[] value) => this.container.SetValue(name, (object) value);

  public virtual char[] getChars(string name) => this.getString(name).ToCharArray();

  /// <summary>
  /// A null array writes null, not an empty string.
  /// </summary>
  public virtual void set(string name, char[] value) => this.set(name, value == null ? (string) null : new string(value));

  /// <summary>
  /// Dates are read as "yyyyMMdd" or "yyyy-MM-dd"; an initial date gives null.
  /// </summary>
  public virtual java.util.Date getCalendarDay(string name)
  {
    return TimeUtils.stringToCalendarDay(this.getString(name).Replace("-", ""));
  }

  /// <summary>
  /// The day is taken in GMT so it does not shift with the local zone; null writes the initial
  /// date.
  /// </summary>
  public virtual void set(string name, java.util.Date value)
  {
    if (value == null)
    {
      // The all-zero date is the initial date, which getCalendarDay reads back as null.
      this.set(name, "00000000");
      return;
    }
    // A GMT calendar takes the day from the instant as GMT sees it, so the stored day does not
    // depend on the machine's zone.
    java.util.Calendar calendar = java.util.Calendar.getInstance(TimeUtils.gmtTimeZone);
    calendar.setTime(value);
    // Calendar field 1 is the year, 2 the zero-based month (hence +1) and 5 the day of the month.
    this.set(name, TimeUtils.getDateForYMD(calendar.get(1), calendar.get(2) + 1, calendar.get(5)));
  }

  public virtual long getTimeSpan(string name) => TimeUtils.stringToTimeSpan(this.getString(name));

  /// <summary>
  /// The span in milliseconds is written as a 24-hour time string, and getTimeSpan parses it back
  /// through the same utility class.
  /// </summary>
  public virtual void setTimeSpan(string name, long millis) => this.set(name, TimeUtils.timeSpanToString24h(millis));

  /// <summary>
  /// Each call builds a new wrapper, which draws a fresh component id from the proxy.
  /// </summary>
  public virtual IRfcStructure getStructure(string name) => (IRfcStructure) new Nco3Structure(this.container.GetStructure(name), this.mNco3Proxy);

  /// <summary>
  /// Stores the connector structure behind the wrapper, so the value has to be an Nco3Structure.
  /// </summary>
  public virtual void set(string name, IRfcStructure value) => this.container.SetValue(name, (object) ((Nco3Structure) value).ncoRecord);

  public virtual IRfcTable getTable(string name) => (IRfcTable) new Nco3Table(this.container.GetTable(name), this.mNco3Proxy);

  /// <summary>
  /// Stores the connector table behind the wrapper, so the value has to wrap a table.
  /// </summary>
  public virtual void set(string name, IRfcTable value) => this.container.SetValue(name, (object) ((Nco3Structure) value).ncoTable);

  public virtual RfcFieldDataType getFieldType(string name)
  {
    // Maps connector types onto the engine's smaller set. CHAR, NUM and STRING all read as
    // strings, BCD and FLOAT as doubles, and every integer width as an integer.
    switch (this.metadata[this.metadata.NameToIndex(name)].DataType)
    {
      case RfcDataType.CHAR:
      case RfcDataType.NUM:
      case RfcDataType.STRING:
        return RfcFieldDataType.STRING;
      case RfcDataType.DATE:
        return RfcFieldDataType.DATE;
      case RfcDataType.TIME:
        return RfcFieldDataType.TIME;
      case RfcDataType.BCD:
      case RfcDataType.FLOAT:
        return RfcFieldDataType.DOUBLE;
      case RfcDataType.INT:
      case RfcDataType.INT1:
      case RfcDataType.INT2:
      case RfcDataType.INT8:
        return RfcFieldDataType.INTEGER;
      case RfcDataType.BYTE:
      case RfcDataType.XSTRING:
        return RfcFieldDataType.BYTES;
      case RfcDataType.STRUCTURE:
        return RfcFieldDataType.STRUCTURE;
      case RfcDataType.TABLE:
        return RfcFieldDataType.TABLE;
      default:
        // Any connector type not listed above has no engine counterpart and throws.
        throw new ApplicationProgramErrorException("Invalid NCO field type:" + this.metadata[this.metadata.NameToIndex(name)].DataType);
    }
  }

  public virtual string getFieldDescription(string name) => this.metadata[this.metadata.NameToIndex(name)].Documentation;

  /// <summary>
  /// All accessor overloads from here down resolve the name first and delegate, so conversions and
  /// focus handling stay in the name-based methods.
  /// </summary>
  public virtual string getString(IRfcFieldAccessor accessor) => this.getString(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, string value) => this.set(this.nameAt(accessor), value);

  public virtual int getInt(IRfcFieldAccessor accessor) => this.getInt(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, int value) => this.set(this.nameAt(accessor), value);

  public virtual bool getBoolean(IRfcFieldAccessor accessor) => this.getBoolean(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, bool value) => this.set(this.nameAt(accessor), value);

  public virtual double getDouble(IRfcFieldAccessor accessor) => this.getDouble(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, double value) => this.set(this.nameAt(accessor), value);

  public virtual byte getByte(IRfcFieldAccessor accessor) => this.getByte(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, byte value) => this.set(this.nameAt(accessor), value);

  public virtual byte[] getBytes(IRfcFieldAccessor accessor) => this.getBytes(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, byte[] value) => this.set(this.nameAt(accessor), value);

  public virtual char[] getChars(IRfcFieldAccessor accessor) => this.getChars(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, char[] value) => this.set(this.nameAt(accessor), value);

  public virtual java.util.Date getCalendarDay(IRfcFieldAccessor accessor) => this.getCalendarDay(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, java.util.Date value) => this.set(this.nameAt(accessor), value);

  public virtual long getTimeSpan(IRfcFieldAccessor accessor) => this.getTimeSpan(this.nameAt(accessor));

  public virtual void setTimeSpan(IRfcFieldAccessor accessor, long millis) => this.setTimeSpan(this.nameAt(accessor), millis);

  public virtual IRfcStructure getStructure(IRfcFieldAccessor accessor) => this.getStructure(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, IRfcStructure value) => this.set(this.nameAt(accessor), value);

  public virtual IRfcTable getTable(IRfcFieldAccessor accessor) => this.getTable(this.nameAt(accessor));

  public virtual void set(IRfcFieldAccessor accessor, IRfcTable value) => this.set(this.nameAt(accessor), value);

  public virtual RfcFieldDataType getFieldType(IRfcFieldAccessor accessor) => this.getFieldType(this.nameAt(accessor));

  public virtual string getFieldDescription(IRfcFieldAccessor accessor) => this.getFieldDescription(this.nameAt(accessor));

  /// <summary>
  /// Copies the values of the fields both structures have; the source supplies its current row.
  /// </summary>
  public virtual void setCorrespondingFields(IRfcStructure structure)
  {
    // Both sides read through their containers, so each applies its own focus. The source
    // contributes its current row.
    Nco3Structure other = (Nco3Structure) structure;
    foreach (string name in other.getFields())
    {
      // Fields the source has and this structure lacks are skipped, and fields only this structure
      // has keep their values.
      if (this.hasField(name))
        this.container.SetValue(name, other.container.GetValue(name));
    }
  }

  /// <summary>
  /// Builds a fresh empty structure through the proxy by type name. For a table wrapper that name
  /// is the row type's.
  /// </summary>
  public virtual IRfcStructure createNewInstance() => this.mNco3Proxy.createStructure(this.getDDicName());

  /// <summary>
  /// One line a field; structures and tables follow on indented lines.
  /// </summary>
  public virtual void ToString(string prefix, StringBuilder output)
  {
    foreach (string name in this.getFields())
    {
      // The type decides the layout: a structure gets a header line and its fields indented two
      // more spaces; a table gets "name: " and its own output continues on that line.
      RfcDataType dataType = this.metadata[this.metadata.NameToIndex(name)].DataType;
      if (dataType == RfcDataType.STRUCTURE)
      {
        output.Append(prefix + name + ":\n");
        ((Nco3Structure) this.getStructure(name)).ToString(prefix + "  ", output);
      }
      else if (dataType == RfcDataType.TABLE)
      {
        output.Append(prefix + name + ": ");
        ((Nco3Structure) this.getTable(name)).ToString(prefix + "  ", output);
      }
      else
        output.Append(prefix + name + " = " + this.getString(name) + "\n");
    }
  }

  /// <summary>
  /// With an empty prefix, a structure holding field A with value 1 prints "A = 1" and a newline.
  /// </summary>
  public override string ToString()
  {
    StringBuilder output = new StringBuilder();
    this.ToString("", output);
    return output.ToString();
  }

  /// <summary>
  /// Writes FIELD, STRUCTURE and TABLE elements, one a field, in the order of the metadata.
  /// </summary>
  public virtual string getStateXml(long mode)
  {
    StringBuilder output = new StringBuilder();
    foreach (string name in this.getFields())
    {
      // Structures recurse into this method and tables use their own serializer. Plain fields
      // carry the connector type's name in the type attribute, and their string value is
      // XML-escaped, so "<" becomes "&lt;".
      RfcDataType dataType = this.metadata[this.metadata.NameToIndex(name)].DataType;
      if (dataType == RfcDataType.STRUCTURE)
        output.Append($"<STRUCTURE name=\"{name}\">\n{((Nco3Structure) this.getStructure(name)).getStateXml(mode)}</STRUCTURE>\n");
      else if (dataType == RfcDataType.TABLE)
        output.Append($"<TABLE name=\"{name}\">\n{((IServerCallStateSerializer) this.getTable(name)).getStateXml(mode)}</TABLE>\n");
      else
        output.Append($"<FIELD name=\"{name}\" type=\"{dataType}\">{System.Security.SecurityElement.Escape(this.getString(name))}</FIELD>\n");
    }
    return output.ToString();
  }

  public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
  {
    // Only the string form of getStateXml is produced; the stream and DOM forms throw.
    throw new BIBaseRuntimeException("Not Supported.");
  }

  public virtual IDomReader getStateDomReader(long mode) => throw new BIBaseRuntimeException("Not Supported.");

  /// <summary>
  /// Returns false so callers can check before calling any setStateByXml overload, all of which
  /// throw.
  /// </summary>
  public virtual bool supportsSetState() => false;

  public virtual void setStateByXml(IDomReader domReader) => throw new BIBaseRuntimeException("Not Supported.");

  public virtual void setStateByXml(java.io.InputStream inputStream) => throw new BIBaseRuntimeException("Not Supported.");

  public virtual void setStateByXml(string xml) => throw new BIBaseRuntimeException("Not Supported.");
}
