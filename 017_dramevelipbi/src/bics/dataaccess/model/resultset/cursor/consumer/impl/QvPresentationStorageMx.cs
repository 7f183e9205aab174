/*
 * Holds the values of one member at the current cursor position of a result-set axis: presentation
 * strings in four parallel 11-slot arrays, plus typed values (date, time span, int, long, double,
 * boolean), a name and a text. A cursor change runs in steps. prepareCursorChange empties
 * everything, the owner then fills slots through setPresentationValue and the typed setters, and
 * notifyAxisCursorChange derives the name from KEY and fills any missing display key and text from
 * ordered fallback lists. refreshData caches the member's value type, which every typed getter
 * checks before it returns a value. getValue reads the slot for one access type, then the general
 * slot, then text fallbacks.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
	[global::IKVM.Attributes.Implements(new string[]{ "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.IRsAxisC" + "ursorMx"})]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synchronized)]
	internal sealed class QvPresentationStorageMx : java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.IRsAxisCursorMx
	{
		
		// Fallback order for the text. The four text presentations come first, then the same
		// display-key and key chain as DETERMINE_ORDER_DISPLAY_KEY; notifyAxisCursorChange takes
		// the first entry that has a stored value.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] DETERMINE_ORDER_TEXT;
		
		// Fallback order for a missing DISPLAY_KEY, from the mixed compound display key down to
		// the key without compound. It equals the last five entries of DETERMINE_ORDER_TEXT.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] DETERMINE_ORDER_DISPLAY_KEY;
		
		// All four arrays are indexed by Presentation.getIndex(), so an index outside 0 to 10
		// throws. Three arrays hold values for one access type each. m_presentations holds values
		// written with any other access type and is the fallback for all three in getValue.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String[] m_presentationsMemberAccess;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String[] m_presentationsResultSet;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String[] m_presentationsSelection;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String[] m_presentations;
		
		// One Date instance is reused for every position: setDate and prepareCursorChange change
		// it in place, and getDate hands out this same object.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.util.Date m_dateValue;
		// Set only by the characteristic constructor. While it is null, refreshData never touches
		// m_isStructure.
		private QvCharacteristicMemberMx m_characteristicMember;
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember m_infoObjectMember;
		// Cached by refreshData. Each typed getter compares it with the value type it serves, so
		// while it is null every typed getter throws.
		private global::dramevel.ip.bi.@base.application.@base.ValueType m_memberNameValueType;
		// For a structure member, notifyAxisCursorChange sets only the name and skips both the
		// display-key and the text fallbacks.
		private bool m_isStructure;
		// Access type used by the one-argument getValue. It stays null until the first
		// prepareCursorChange, and while it is null getValue skips all three typed arrays and
		// reads m_presentations directly.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType m_defaultPresentationType;
		private global::System.String m_name;
		private global::System.String m_text;
		private long m_timeSpanValue;
		private int m_intValue;
		private long m_longValue;
		private double m_doubleValue;
		private bool m_booleanValue;

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 157, 63, 48, 229, 78, 63, 15, 229, 71 })]
		static QvPresentationStorageMx()
		{
			DETERMINE_ORDER_TEXT = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{ dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.LONG_TEXT, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.MIDDLE_TEXT, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.SHORT_TEXT, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND};
			DETERMINE_ORDER_DISPLAY_KEY = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{ dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND};
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void gnc()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 47, 232, 19, 173, 173, 173, 237, 69, 235, 96, 103 })]
		public QvPresentationStorageMx(QvAttributeMemberMx infoObjectMember) : base()
		{
			// Eleven slots per array, one per Presentation index; prepareCursorChange clears the
			// same count.
			m_presentationsMemberAccess = new global::System.String[11];
			m_presentationsResultSet = new global::System.String[11];
			m_presentationsSelection = new global::System.String[11];
			m_presentations = new global::System.String[11];
			m_dateValue = new global::java.util.Date();
			// An attribute member has no characteristic, so m_characteristicMember stays null and
			// m_isStructure stays false for this storage.
			m_infoObjectMember = infoObjectMember;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 53, 102, 103, 103, 103, 103 })]
		public void destroy()
		{
			// Values are cleared first, then the references are dropped. After this call
			// refreshData cannot run, because m_infoObjectMember is null.
			prepareCursorChange();
			m_memberNameValueType = null;
			m_characteristicMember = null;
			m_infoObjectMember = null;
			m_isStructure = false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 66, 107, 182, 118 })]
		public void refreshData()
		{
			// Only a storage built from a characteristic member reads the structure flag; an
			// attribute-based storage keeps false.
			if(m_characteristicMember != null)
			{
				m_isStructure = m_characteristicMember.getCharacteristic().isStructure();
			}
			// Must run before the typed getters are used, because they decide from this value type
			// whether to return or throw.
			m_memberNameValueType = m_infoObjectMember.getInfoObject().getMemberNameValueType();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 75, 107, 103, 135, 109, 104, 103, 104, 140, 103, 105, 105, 105, 233, 60, 233, 70 })]
		public void prepareCursorChange()
		{
			// Resets the default access to RESULT_SET and empties the values, so nothing from the
			// previous position is read at the next one. The date is set to 0 milliseconds instead
			// of being replaced, which keeps the shared Date instance.
			m_defaultPresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET;
			m_name = null;
			m_text = null;
			m_dateValue.setTime(0L);
			m_timeSpanValue = 0L;
			m_intValue = 0;
			m_longValue = 0L;
			m_doubleValue = 0f;
			// Empties all 11 slots of all four arrays, so a read before the next write returns
			// null or a fallback.
			for(int j = 0;j < 11;j++)
			{
				m_presentationsMemberAccess[j] = null;
				m_presentationsResultSet[j] = null;
				m_presentationsSelection[j] = null;
				m_presentations[j] = null;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 96, 145, 135, 171, 213, 117, 143, 135, 114, 229, 58, 232, 76, 171, 117, 143, 135, 104, 229, 58, 232, 75 })]
		public void notifyAxisCursorChange(int axisOrdinal, int positionIncrement)
		{
			// Expects the slots for the new position to be filled already. The name comes from the
			// result-set KEY, or from the general KEY slot when the result-set slot is empty.
			string key = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
			setName(key);
			if(!m_isStructure)
			{
				// A missing result-set display key is taken from the first candidate in
				// DETERMINE_ORDER_DISPLAY_KEY that getValue resolves, and it is written into the
				// result-set DISPLAY_KEY slot. Example: if the only stored value is KEY = "4711"
				// and the earlier candidates resolve to null, the loop reaches KEY and stores
				// "4711" as DISPLAY_KEY.
				if(getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET) == null)
				{
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] order = DETERMINE_ORDER_DISPLAY_KEY;
					int count = order.Length;
					for(int i = 0;i < count;i++)
					{
						dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation candidate = order[i];
						string value = getValue(candidate, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
						if(value != null)
						{
							setPresentationValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET, value);
							// Stops at the first hit so that a lower candidate never overwrites
							// it.
							break;
						}
					}
				}
				// Runs only when no text was set for this position. Because it follows the
				// display-key step, the text can fall back to the display key just derived.
				// Continuing the example: TEXT through DISPLAY_KEY_MIXED_COMPOUNDMENT are empty,
				// DISPLAY_KEY now holds "4711", and the text becomes "4711".
				if(getText() == null)
				{
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] order = DETERMINE_ORDER_TEXT;
					int count = order.Length;
					for(int i = 0;i < count;i++)
					{
						dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation candidate = order[i];
						// getValue is not used here because it would fall back to getText, which
						// is null at this point, and then to the display key.
						string value = getStoredResultSetValue(candidate);
						if(value != null)
						{
							setText(value);
							break;
						}
					}
				}
			}
		}

		// Reads the result-set value, then the general value, without the text fallbacks of getValue.
		private string getStoredResultSetValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			string value = m_presentationsResultSet[presentation.getIndex()];
			return value != null ? value : m_presentations[presentation.getIndex()];
		}

		public void postprocessCursorChange()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(195)]
		public string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Uses the access type set by setDefaultPresentationType, which is RESULT_SET after
			// prepareCursorChange.
			return getValue(presentation, m_defaultPresentationType);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 86, 130, 167, 107, 105, 112, 105, 112, 201, 102, 174, 134, 107, 167, 102, 236, 70 })]
		public string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType accessType)
		{
			string presValue = null;
			int index = presentation.getIndex();
			// Any access type other than these three, including null, selects no typed array and
			// falls through to the general slot.
			if(accessType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
			{
				presValue = m_presentationsSelection[index];
			}
			else
			{
				if(accessType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
				{
					presValue = m_presentationsMemberAccess[index];
				}
				else
				{
					if(accessType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET)
					{
						presValue = m_presentationsResultSet[index];
					}
				}
			}
			// The general slot backs every access type. If a text presentation is still empty, the
			// member text is tried next, then the display key under the default access type, which
			// can itself fall back to its general slot.
			if(presValue == null)
			{
				presValue = m_presentations[presentation.getIndex()];
				if(presValue == null && presentation.isTextPresentation())
				{
					presValue = getText();
					if(presValue == null)
					{
						presValue = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
					}
				}
			}
			return presValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 121, 135, 107, 105, 112, 105, 112, 105, 101, 137 })]
		internal void setPresentationValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType accessType, string value)
		{
			// Writes exactly one slot. A write with any access type other than SELECTION,
			// MEMBER_ACCESS or RESULT_SET lands in m_presentations and becomes the fallback for
			// every access type in getValue.
			int index = presentation.getIndex();
			if(accessType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
			{
				m_presentationsSelection[index] = value;
			}
			else
			{
				if(accessType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
				{
					m_presentationsMemberAccess[index] = value;
				}
				else
				{
					if(accessType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET)
					{
						m_presentationsResultSet[index] = value;
					}
					else
					{
						m_presentations[index] = value;
					}
				}
			}
		}

		internal string getName()
		{
			return m_name;
		}

		internal string getText()
		{
			return m_text;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 170, 107, 176, 112, 171 })]
		internal global::java.util.Date getDate()
		{
			// Throws IllegalStateException if refreshData has not run yet, and
			// UnsupportedOperationException if the value type is not date based.
			if(m_memberNameValueType == null)
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException("Internal error: Member name value type is not initialized"));
			}
			if(!m_memberNameValueType.isDateBased())
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			// Returns the internal instance, so a caller that keeps it sees it change on the next
			// setDate or prepareCursorChange.
			return m_dateValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 182, 108 })]
		internal void setDate(long value)
		{
			// Takes milliseconds since the epoch and changes the shared Date in place.
			m_dateValue.setTime(value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 37, 232, 29, 173, 173, 173, 237, 69, 235, 86, 103, 103 })]
		public QvPresentationStorageMx(QvCharacteristicMemberMx characteristicMember) : base()
		{
			m_presentationsMemberAccess = new global::System.String[11];
			m_presentationsResultSet = new global::System.String[11];
			m_presentationsSelection = new global::System.String[11];
			m_presentations = new global::System.String[11];
			m_dateValue = new global::java.util.Date();
			// Both fields point at the same object, so refreshData reads the structure flag and
			// the value type from one member.
			m_characteristicMember = characteristicMember;
			m_infoObjectMember = characteristicMember;
		}

		internal global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType getDefaultPresentationType()
		{
			return m_defaultPresentationType;
		}

		internal void setDefaultPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			m_defaultPresentationType = presentationType;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 223, 112, 104, 127, 1, 171 })]
		internal double getDouble()
		{
			// INTEGER values are widened; for example, a stored int 7 is returned as 7.0. DOUBLE
			// and PERCENT return the stored double. Any other type throws, and so does a null type
			// before refreshData.
			if(m_memberNameValueType == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)
			{
				return getInt();
			}
			if(m_memberNameValueType != dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE && m_memberNameValueType != dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			return m_doubleValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 198, 112, 171 })]
		internal int getInt()
		{
			// The type check happens only on read: setInt stores the value whatever the member
			// type is.
			if(m_memberNameValueType != dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			return m_intValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 206, 112, 171 })]
		internal long getLong()
		{
			if(m_memberNameValueType != dramevel.ip.bi.@base.application.@base.ValueType.LONG)
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			return m_longValue;
		}

		internal void setInt(int value)
		{
			m_intValue = value;
		}

		internal void setDouble(double value)
		{
			m_doubleValue = value;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 186, 112, 171 })]
		internal long getTimeSpan()
		{
			// Returns the raw long stored by setTimeSpan, and only when the value type is
			// TIMESPAN.
			if(m_memberNameValueType != dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			return m_timeSpanValue;
		}

		internal void setTimeSpan(long timeSpan)
		{
			m_timeSpanValue = timeSpan;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 237, 112, 171 })]
		public bool getBoolean()
		{
			if(m_memberNameValueType != dramevel.ip.bi.@base.application.@base.ValueType.BOOLEAN)
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			return m_booleanValue;
		}

		public void setBoolean(bool value)
		{
			m_booleanValue = value;
		}

		private void setName(string key)
		{
			m_name = key;
		}

		internal void setText(string text)
		{
			m_text = text;
		}
		
		internal void setLong(long longValue)
		{
			m_longValue = longValue;
		}
	}
}
