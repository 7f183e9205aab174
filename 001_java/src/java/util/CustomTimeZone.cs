/*
 * Represents a time zone with a fixed offset and no daylight time. It keeps an ID and a raw offset
 * in milliseconds, uses the ID as its display name, and returns the raw offset for every date.
 * Equality and hashing both depend on the ID and the offset together.
 */
using System;
using IKVM.Attributes;

namespace java.util {
	class CustomTimeZone : TimeZone {
		public CustomTimeZone(string ID, int rawOffsetMillis) {
			// setID throws NullPointerException on a null ID, so a null ID makes construction
			// fail.
			setID(ID);
			setRawOffset(rawOffsetMillis);
		}

		/// <summary>
		/// The daylight flag, style and locale are all ignored.
		/// </summary>
		public override string getDisplayName(bool daylight, int style, Locale locale) {
			return getID();
		}

		public override int getOffset(int era, int year, int month, int day, int dayOfWeek, int milliseconds) {
			// No daylight adjustment applies, so the offset is the same for every date.
			return rawOffsetMillis;
		}

		public override void setRawOffset(int rawOffsetMillis) {
			this.rawOffsetMillis = rawOffsetMillis;
		}

		public override int getRawOffset() {
			return rawOffsetMillis;
		}

		public override bool useDaylightTime() {
			return false;
		}

		public override bool inDaylightTime(Date date) {
			return false;
		}

		[NameSig("equals", "(Ljava.lang.Object;)Z")]
		[Modifiers(Modifiers.Public)]
		public override bool Equals(object obj) {
			// This check also rejects null before the cast.
			if (!(obj is CustomTimeZone)) {
				return false;
			}
			if (obj==this) {
				return true;
			}
			CustomTimeZone l = (CustomTimeZone) obj;
			// Two zones with the same ID but different offsets are not equal.
			return getID().Equals(l.getID()) && getRawOffset()==l.getRawOffset();
		}

		[NameSig("hashCode", "()I")]
		[Modifiers(Modifiers.Public)]
		public override int GetHashCode()
		{
			// The hash uses the ID and the offset, like Equals.
			return getID().GetHashCode() * 31 + getRawOffset();
			}
	}
}
