/*
 * Wraps a record object behind IRfcStructure, offering typed reads and writes by field name or by
 * field accessor, plus XML state capture and restore through IServerCallStateSerializer. Accessor
 * overloads cast the accessor to Jco3FieldAccessor, resolve an index against this structure, and
 * delegate to private index overloads, which first run setFocus when supportsFocus is set. The
 * constructor binds the structure to a proxy, which supplies a component id and later builds new
 * instances by dictionary name. setStateByXml walks FIELD, STRUCTURE and TABLE child nodes, picks
 * a setter from a numeric type attribute, and recurses into nested structures and tables.
 * getFields and hasField answer for a null record without touching it.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3
{
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using IServerCallStateSerializer = dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer;
	using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
	using ApplicationProgramErrorException = dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException;
	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
	using TimeUtils = dramevel.ip.bi.util.TimeUtils;
	using StringUtils = dramevel.ip.bi.util.StringUtils;
	using OutputStream = java.io.OutputStream;
	using NameSigAttribute = IKVM.Attributes.NameSigAttribute;

	public partial class Jco3Structure : java.lang.Object, IRfcStructure, IServerCallStateSerializer
	{
		/// <summary>
		/// Record wrapped by this structure, held as object; the constructor checks it against
		/// JCoRecord. getFields and hasField test it for null before any other use.
		/// </summary>
		[NameSig("jcoRecord", "Ldramevel.conn.jco.JCoRecord;")]
		internal object jcoRecord;

		/// <summary>
		/// Starts false in the constructor; when true, each index-based accessor, toString,
		/// getStateXml and setCorrespondingFields call setFocus before reading or writing.
		/// </summary>
		protected internal bool supportsFocus;

		/// <summary>
		/// Set once in the constructor: -1 when there is no proxy, otherwise a fresh id drawn from
		/// the proxy.
		/// </summary>
		private int componentId;

		/// <summary>
		/// May be null; createNewInstance and getRfcProxy depend on it.
		/// </summary>
		internal Jco3Proxy rfcProxy;

		/// <summary>
		/// Text pair for flag values: X for set and a single space for unset.
		/// </summary>
		public const string TRUE = "X";

		public const string FALSE = " ";

		/// <summary>
		/// Order matters: the record is checked and stored first, then the proxy, and the id is
		/// taken last. For example, a structure built with a null proxy reports getComponentId() ==
		/// -1 and never asks any proxy for an id.
		/// </summary>
		[NameSig("<init>", "(Ldramevel.conn.jco.JCoRecord;Ldramevel.ip.bi.base.application.service.rfcproxy.impl.jco3.Jco3Proxy;)V")]
		internal Jco3Structure(object jcoRecord, Jco3Proxy rfcProxy)
		{
			// A record of another type fails this check before any field is assigned; a null
			// record passes and later makes getFields return an empty array.
			IKVM.Runtime.ByteCodeHelper.DynamicCast(jcoRecord, typeof(Jco3Structure).TypeHandle, "dramevel.conn.jco.JCoRecord");
			this.jcoRecord = jcoRecord;
			this.rfcProxy = rfcProxy;
			supportsFocus = false;
			if((object) rfcProxy == null)
			{
				componentId = -1;
			}
			else
			{
				componentId = rfcProxy.getNewComponentId();
			}
		}

		/// <summary>
		/// Empty hook run before record access when supportsFocus is true; being virtual, an
		/// override can position the record first.
		/// </summary>
		protected internal virtual void setFocus()
		{
		}

		/// <summary>
		/// Every private index overload follows the same order: the focus step when enabled, then
		/// the record access, which raises NoClassDefFoundError naming JCoRecord.
		/// </summary>
		private bool getBoolean(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private void @set(int index, bool value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private string getString(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private void @set(int index, string value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private int getInt(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private void @set(int index, int value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private void @set(int index, double value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private byte[] getBytes(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Unlike the other index setters, this one is internal and virtual, so it can be called
		/// from elsewhere in the assembly and overridden.
		/// </summary>
		internal virtual void @set(int index, byte[] value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private char[] getChars(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private void @set(int index, char[] value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private double getDouble(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private void @set(int index, IRfcStructure value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			// A value that is not a Jco3Structure fails this cast with InvalidCastException; a
			// null value passes the cast.
			Jco3Structure otherStructure = (Jco3Structure) value;
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private IRfcStructure getStructure(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private IRfcTable getTable(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// A null record yields an empty array, so loops over the result in toString, getStateXml
		/// and setCorrespondingFields run zero times.
		/// </summary>
		public virtual string[] getFields()
		{
			if(jcoRecord == null)
			{
				return new string[0];
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// A null record reports no fields, so setCorrespondingFields copies nothing into a
		/// structure without a record.
		/// </summary>
		public virtual bool hasField(string name)
		{
			if(jcoRecord == null)
			{
				return false;
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Name-based members go to the record directly and, unlike the index overloads, never run
		/// the focus step.
		/// </summary>
		public virtual string getString(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, string value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual IRfcStructure getStructure(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, IRfcStructure value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual IRfcTable getTable(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, IRfcTable value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual int getInt(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, int value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual double getDouble(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, double value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual java.util.Date getCalendarDay(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, java.util.Date value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual long getTimeSpan(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Takes the span as a number of milliseconds, while the accessor overload converts the
		/// span to 24-hour text before writing.
		/// </summary>
		public virtual void setTimeSpan(string name, long millis)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual byte[] getBytes(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, byte[] value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Splits the date into year, month and day in GMT before writing; null and out-of-range
		/// years each take their own branch.
		/// </summary>
		private void @set(int index, java.util.Date value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			// The null check comes before the calendar, so setTime never receives null.
			if((object) value == null)
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
			}
			// Using the GMT zone means the parts come from GMT, so an instant shortly after local
			// midnight east of GMT can still yield the previous day.
			java.util.Calendar dateLocal = java.util.Calendar.getInstance(dramevel.ip.bi.util.TimeUtils.gmtTimeZone);
			dateLocal.setTime(value);
			int yr = dateLocal.get(1);
			// Calendar months start at zero: a March date gives get(2) == 2, so month becomes 3.
			int month = 1 + dateLocal.get(2);
			int date = dateLocal.get(5);
			// Years below 0 or above 9999 rebuild a calendar in the default zone from the
			// extracted parts before raising.
			if(yr < 0 || yr > 9999)
			{
				dateLocal = java.util.Calendar.getInstance();
				dateLocal.set(1, yr);
				dateLocal.set(2, month);
				dateLocal.set(5, date);
				dateLocal.getTime();
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
			}
			if(yr == 0)
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
			}
			// The normal path formats the 1-based month together with year and day into the stored
			// text.
			string stringValue = TimeUtils.getDateForYMD(yr, month, date);
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private java.util.Date getDate(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Pure conversion through TimeUtils.timeSpanToString24h; setTimeSpan(accessor, ...) writes
		/// the resulting text through the string setter.
		/// </summary>
		private string getTimeSpanString(long timeSpan)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			return TimeUtils.timeSpanToString24h(timeSpan);
		}

		private long getTimeSpan(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual string getDDicName()
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Appends into the caller's builder under the given prefix; with a null record the field
		/// list is empty and nothing is appended.
		/// </summary>
		public virtual void toString(string prefix, BiStringBuilder sb)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			string[] fieldNames = getFields();
			for(int i = 0, n = fieldNames.Length; i < n; i++)
			{
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
			}
		}

		private byte getByte(int index)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		private void @set(int index, byte value)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Maps a numeric field code to RfcFieldDataType; several codes share one result, e.g. 8, 9
		/// and 10 all give INTEGER.
		/// </summary>
		private RfcFieldDataType jcoTypeToDataType(int jcoType)
		{
			switch(jcoType)
			{
				case 3:
				{
					return RfcFieldDataType.TIME;
				}

				case 1:
				{
					return RfcFieldDataType.DATE;
				}

				case 0:
				{
					return RfcFieldDataType.STRING;
				}

				case 10:
				case 9:
				case 8:
				{
					return RfcFieldDataType.INTEGER;
				}

				case 7:
				case 2:
				{
					return RfcFieldDataType.DOUBLE;
				}

				case 5:
				{
					return RfcFieldDataType.TABLE;
				}

				case 4:
				{
					return RfcFieldDataType.BYTES;
				}

				case 17:
				{
					return RfcFieldDataType.STRUCTURE;
				}

				// Code 30 shares BYTES with code 4, and code 99 shares TABLE with code 5.
				case 30:
				{
					return RfcFieldDataType.BYTES;
				}

				case 6:
				case 29:
				{
					return RfcFieldDataType.STRING;
				}

				case 99:
				{
					return RfcFieldDataType.TABLE;
				}

				// Any other code, e.g. 11, raises ApplicationProgramErrorException with message
				// "Invalid JCO field type:11".
				default:
				{
					ApplicationProgramErrorException.cvh();
					throw java.lang.Throwable.__unmap(new ApplicationProgramErrorException(new java.lang.StringBuilder("Invalid JCO field type:").append(jcoType).ToString()));
				}
			}
		}

		/// <summary>
		/// Borrows a builder from the factory and returns its text through resolveAndRelease, so
		/// the borrowed builder is handed back on the normal return path.
		/// </summary>
		public virtual string getStateXml(long timestamp)
		{
			// The builder is obtained per class with a starting size of 100.
			BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Jco3Structure).TypeHandle), 100);
			if(supportsFocus)
			{
				setFocus();
			}
			// With a null record the field list is empty and the loop is skipped.
			string[] flds = getFields();
			for(int i = 0, n = flds.Length; i < n; i++)
			{
				string name = flds[i];
				throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
			}
			return sb.resolveAndRelease();
		}

		/// <summary>
		/// Restores values from the reader's current node: each child node is handled in turn, and
		/// nested structures and tables read their own children from the same reader.
		/// </summary>
		public virtual void setStateByXml(IDomReader xmlParser)
		{
			// A node without children leaves every field unchanged.
			if(xmlParser.hasChildren())
			{
				// firstChild must run before the first getName so that the loop starts on a child
				// node.
				xmlParser.firstChild();
				do
				{
					string xmlName = xmlParser.getName();
					if(java.lang.String.instancehelper_equals(xmlName, "FIELD"))
					{
						// The type attribute chooses the setter, using the same codes as
						// jcoTypeToDataType; e.g. 17 restores a nested structure and 5 or 99 a
						// nested table.
						int type = (int) xmlParser.getAttributeInt("type");
						string name = xmlParser.getAttributeString("name");
						switch(type)
						{
							// Recursion passes the same reader positioned on this FIELD node, so
							// the nested structure iterates that node's children.
							case 17:
							{
								((Jco3Structure) getStructure(name)).setStateByXml(xmlParser);
								break;
							}

							case 99:
							case 5:
							{
								((Jco3Table) getTable(name)).setStateByXml(xmlParser);
								break;
							}

							// The integer read is narrowed by the cast to the int setter.
							case 10:
							case 9:
							case 8:
							{
								@set(name, (int) xmlParser.getInt());
								break;
							}

							case 7:
							{
								@set(name, xmlParser.getDouble());
								break;
							}

							case 1:
							{
								@set(name, xmlParser.getCalendarDay());
								break;
							}

							// The integer value is passed on as the time span, so this code
							// arrives as a number rather than as text.
							case 3:
							{
								setTimeSpan(name, xmlParser.getInt());
								break;
							}

							// Text is Base64-decoded and the bytes go to the byte-array setter.
							case 30:
							{
								@set(name, StringUtils.decodeBase64(xmlParser.getString()));
								break;
							}

							// Codes not listed above, e.g. 0, 6 and 29, are written back as plain
							// text.
							default:
							{
								@set(name, xmlParser.getString());
								break;
							}
						}
					}
					else
					{
						// Unlike the FIELD path, these nodes are dispatched through the
						// IServerCallStateSerializer interface instead of a cast to a concrete
						// class.
						if(java.lang.String.instancehelper_equals(xmlName, "STRUCTURE"))
						{
							string name = xmlParser.getAttributeString("name");
							IRfcStructure s = getStructure(name);
							((IServerCallStateSerializer) s).setStateByXml(xmlParser);
						}
						else
						{
							if(java.lang.String.instancehelper_equals(xmlName, "TABLE"))
							{
								string name = xmlParser.getAttributeString("name");
								// continue inside a do-while jumps to the next() condition, so
								// this table's node is skipped and the loop moves on instead of
								// repeating it.
								if(java.lang.String.instancehelper_equals(name, "I_T_STATISTIC_INFO"))
								{
									continue;
								}
								IRfcTable t = getTable(name);
								((IServerCallStateSerializer) t).setStateByXml(xmlParser);
							}
							else
							{
								// Any node name other than FIELD, STRUCTURE or TABLE stops the
								// restore with BIBaseRuntimeException.
								BIBaseRuntimeException.ne();
								throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("incorrect node for deserialize"));
							}
						}
					}
				}
				while(xmlParser.next());
				// Runs only after a matching firstChild, once next() reports no further siblings.
				xmlParser.childrenCompleted();
			}
		}

		internal virtual int getComponentId()
		{
			return this.componentId;
		}

		public virtual void clear()
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// The accessor keeps this structure and the field name; accessor overloads later resolve
		/// it to an index against a given structure.
		/// </summary>
		public virtual IRfcFieldAccessor createFieldAccessor(string name)
		{
			return new Jco3FieldAccessor(this, name);
		}

		/// <summary>
		/// Each accessor overload casts to Jco3FieldAccessor and resolves the index against this
		/// structure; another IRfcFieldAccessor implementation fails the cast with
		/// InvalidCastException.
		/// </summary>
		public virtual bool getBoolean(IRfcFieldAccessor accessor)
		{
			return getBoolean(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		public virtual bool getBoolean(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(string name, bool value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(IRfcFieldAccessor accessor, bool value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		public virtual string getString(IRfcFieldAccessor accessor)
		{
			return getString(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		public virtual void @set(IRfcFieldAccessor accessor, string value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		public virtual int getInt(IRfcFieldAccessor accessor)
		{
			return getInt(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		public virtual void @set(IRfcFieldAccessor accessor, int value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		public virtual void @set(IRfcFieldAccessor accessor, double value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		public virtual byte[] getBytes(IRfcFieldAccessor accessor)
		{
			return getBytes(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		public virtual void @set(IRfcFieldAccessor accessor, byte[] value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		public virtual char[] getChars(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual char[] getChars(IRfcFieldAccessor accessor)
		{
			return getChars(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		public virtual void @set(string name, char[] value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(IRfcFieldAccessor accessor, char[] value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		public virtual double getDouble(IRfcFieldAccessor accessor)
		{
			return getDouble(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		public virtual void @set(IRfcFieldAccessor accessor, IRfcStructure value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		public virtual IRfcStructure getStructure(IRfcFieldAccessor accessor)
		{
			return getStructure(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		/// <summary>
		/// The table goes through the structure overload, so it must also pass that overload's cast
		/// to Jco3Structure.
		/// </summary>
		public virtual void @set(IRfcFieldAccessor accessor, IRfcTable value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), (IRfcStructure) value);
		}

		public virtual IRfcTable getTable(IRfcFieldAccessor accessor)
		{
			return getTable(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		/// <summary>
		/// Walks the other structure's field names and handles only those this structure also has.
		/// </summary>
		public virtual void setCorrespondingFields(IRfcStructure structure)
		{
			if(supportsFocus)
			{
				setFocus();
			}
			Jco3Structure other = (Jco3Structure) structure;
			// The source structure is focused whatever its supportsFocus value, before its field
			// list is read.
			other.setFocus();
			string[] allCommonFields = other.getFields();
			for(int i = 0, n = allCommonFields.Length; i < n; i++)
			{
				string name = allCommonFields[i];
				if(hasField(name))
				{
					throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
				}
			}
		}

		public virtual void @set(IRfcFieldAccessor accessor, java.util.Date value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		/// <summary>
		/// Calendar-day reads by accessor go through the private getDate index overload.
		/// </summary>
		public virtual java.util.Date getCalendarDay(IRfcFieldAccessor accessor)
		{
			return getDate(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		/// <summary>
		/// Converts the span to 24-hour text first, then stores it through the string index setter.
		/// </summary>
		public virtual void setTimeSpan(IRfcFieldAccessor accessor, long timeSpan)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), getTimeSpanString(timeSpan));
		}

		public virtual long getTimeSpan(IRfcFieldAccessor accessor)
		{
			return getTimeSpan(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		/// <summary>
		/// Asks the bound proxy for a fresh structure of the same dictionary name, so it needs a
		/// non-null proxy.
		/// </summary>
		public virtual IRfcStructure createNewInstance()
		{
			return rfcProxy.createStructure(getDDicName());
		}

		/// <summary>
		/// Renders through toString with an empty prefix into a borrowed builder, then returns the
		/// resolved text.
		/// </summary>
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Jco3Structure).TypeHandle));
			toString("", sb);
			return sb.resolveAndRelease();
		}

		public virtual byte getByte(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual byte getByte(IRfcFieldAccessor accessor)
		{
			return getByte(((Jco3FieldAccessor) accessor).getIndex(this));
		}

		public virtual void @set(string name, byte value)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual void @set(IRfcFieldAccessor accessor, byte value)
		{
			@set(((Jco3FieldAccessor) accessor).getIndex(this), value);
		}

		/// <summary>
		/// Returns whatever the constructor received, which may be null.
		/// </summary>
		public virtual IRfcProxy getRfcProxy()
		{
			return this.rfcProxy;
		}

		public virtual RfcFieldDataType getFieldType(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual RfcFieldDataType getFieldType(IRfcFieldAccessor accessor)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual string getFieldDescription(string name)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		public virtual string getFieldDescription(IRfcFieldAccessor accessor)
		{
			throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoRecord");
		}

		/// <summary>
		/// Among the state methods, only getStateXml(long) and setStateByXml(IDomReader) work; this
		/// overload and the stream, reader and string variants below raise "Not Supported."
		/// </summary>
		public virtual void getStateXml(OutputStream OS, long timestamp)
		{
			BIBaseRuntimeException.ne();
			throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not Supported."));
		}

		public virtual IDomReader getStateDomReader(long timestamp)
		{
			BIBaseRuntimeException.ne();
			throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not Supported."));
		}

		/// <summary>
		/// Reports restore as supported; setStateByXml(IDomReader) is the restore path that works,
		/// while the string and stream overloads raise.
		/// </summary>
		public virtual bool supportsSetState()
		{
			return true;
		}

		public virtual void setStateByXml(string xml)
		{
			BIBaseRuntimeException.ne();
			throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not Supported."));
		}

		public virtual void setStateByXml(java.io.InputStream IS)
		{
			BIBaseRuntimeException.ne();
			throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not Supported."));
		}
	}
}
