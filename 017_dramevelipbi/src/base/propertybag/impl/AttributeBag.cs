/*
 * Keeps a per-instance map from string names to values and puts typed getters and setters on top
 * of it. Each typed getter reads the raw entry and returns it only when it has the expected
 * runtime type. Otherwise it returns a fallback (null, TriStateBool.DEFAULT or the caller's
 * default), so a type mismatch never throws. Each setter first drops any existing entry for the
 * name, then stores the new value, boxing primitives into Integer, Character or TriStateBool.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.propertybag.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.propertybag.IAttributeBag"
	})]
	public class AttributeBag : java.lang.Object, IAttributeBag, IAttributeBagReader
	{
		// Backed by a java.util.Hashtable, which rejects null keys and values. That is why setters
		// skip the put for null, and why a null name fails in lookups.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		private Map attributes;

		[LineNumberTable(new byte[] { 159, 161, 141 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getAttribute(string name)
		{
			object value = this.attributes.get(name);
			return value;
		}

		[LineNumberTable(new byte[]
		{
			38,
			109
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeAttribute(string name)
		{
			this.attributes.remove(name);
		}

		[LineNumberTable(new byte[]
		{
			159,
			152,
			232,
			69,
			235,
			59
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeBag()
		{
			this.attributes = new Hashtable();
		}

		[LineNumberTable(new byte[]
		{
			159,
			168,
			141,
			107,
			167
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAttributeString(string name)
		{
			object value = this.attributes.get(name);
			string result;
			// Example: an entry stored through setAttribute(name, 5) is an Integer, so this
			// returns null rather than "5".
			if (value is string)
			{
				result = (string)value;
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			159,
			179,
			141,
			107,
			167
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TriStateBool getAttributeBool(string name)
		{
			object value = this.attributes.get(name);
			TriStateBool result;
			// DEFAULT doubles as "absent": a missing name and a value of another type both yield
			// it. PropertyBag relies on that to decide when to fall back to parameters.
			if (value is TriStateBool)
			{
				result = (TriStateBool)value;
			}
			else
			{
				result = TriStateBool.DEFAULT;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			159,
			131,
			163,
			141,
			107,
			174
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getAttributeBoolWithDefalut(string name, bool defaultValue)
		{
			object value = this.attributes.get(name);
			bool result;
			// A stored TriStateBool is converted by its getBoolean(). defaultValue is used only
			// when the entry is missing or of another type.
			if (value is TriStateBool)
			{
				result = ((TriStateBool)value).getBoolean();
			}
			else
			{
				result = defaultValue;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			7,
			141,
			107,
			167
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Integer getAttributeInt(string name)
		{
			object value = this.attributes.get(name);
			Integer result;
			if (value is Integer)
			{
				result = (Integer)value;
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			17,
			141,
			107,
			179
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Double getAttributeDouble(string name)
		{
			object value = this.attributes.get(name);
			Double result;
			if (value is Integer)
			{
				result = Double.valueOf(((Integer)value).doubleValue());
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			27,
			141,
			107,
			174
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getAttributeIntWithDefalut(string name, int defaultValue)
		{
			object value = this.attributes.get(name);
			int result;
			// Example: after setAttribute("n", 7) this returns 7. After setAttribute("n", "7") the
			// string fails the Integer test and defaultValue comes back.
			if (value is Integer)
			{
				result = ((Integer)value).intValue();
			}
			else
			{
				result = defaultValue;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			44,
			104,
			134,
			167,
			102,
			174
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object setAttribute(string name, object value)
		{
			// The old entry is removed before the put. So a null value leaves the name absent
			// instead of trying to store null, which Hashtable would reject.
			object attribute = this.getAttribute(name);
			if (attribute != null)
			{
				this.removeAttribute(name);
			}
			if (value != null)
			{
				this.attributes.put(name, value);
			}
			// Returns the argument, so callers such as PropertyBag.getValue can cache and return
			// in one expression.
			return value;
		}

		[LineNumberTable(new byte[]
		{
			60,
			104,
			134,
			167,
			102,
			174
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string setAttribute(string name, string value)
		{
			// Same replace-or-remove rule as the object overload. It is picked at compile time for
			// string arguments, so a null string clears the entry and returns null.
			object attribute = this.getAttribute(name);
			if (attribute != null)
			{
				this.removeAttribute(name);
			}
			if (value != null)
			{
				this.attributes.put(name, value);
			}
			return value;
		}

		[LineNumberTable(new byte[]
		{
			159,
			111,
			131,
			104,
			134,
			167,
			134,
			102,
			102,
			101,
			166,
			142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TriStateBool setAttribute(string name, bool value)
		{
			object attribute = this.getAttribute(name);
			if (attribute != null)
			{
				this.removeAttribute(name);
			}
			// Always ends up storing TRUE or FALSE, never DEFAULT, so a value set here counts as
			// present for getAttributeBool.
			TriStateBool triStateBool = TriStateBool.DEFAULT;
			if (value)
			{
				triStateBool = TriStateBool.TRUE;
			}
			else
			{
				triStateBool = TriStateBool.FALSE;
			}
			this.attributes.put(name, triStateBool);
			return triStateBool;
		}

		[LineNumberTable(new byte[]
		{
			97,
			104,
			134,
			167,
			135,
			142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Integer setAttribute(string name, int value)
		{
			object attribute = this.getAttribute(name);
			if (attribute != null)
			{
				this.removeAttribute(name);
			}
			Integer integer = new Integer(value);
			this.attributes.put(name, integer);
			return integer;
		}

		[LineNumberTable(new byte[]
		{
			127,
			107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clear()
		{
			this.attributes.clear();
		}

		[LineNumberTable(new byte[]
		{
			159,
			97,
			163,
			104,
			134,
			167,
			135,
			142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Character setAttribute(string name, char value)
		{
			object attribute = this.getAttribute(name);
			if (attribute != null)
			{
				this.removeAttribute(name);
			}
			Character character = new Character(value);
			this.attributes.put(name, character);
			return character;
		}

		[LineNumberTable(new byte[]
		{
			160,
			84,
			141,
			107,
			167
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Character getAttributeChar(string name)
		{
			object value = this.attributes.get(name);
			Character result;
			if (value is Character)
			{
				result = (Character)value;
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			94,
			134,
			127,
			3,
			108,
			8,
			232,
			69,
			120,
			45,
			168
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clear(string prefix)
		{
			// Matching keys are gathered first and removed in a second pass. Removing from the map
			// while its fail-fast keySet iterator is running would throw
			// ConcurrentModificationException. Example: keys "a.x", "a.y", "b" with prefix "a."
			// remove the first two; an empty prefix matches and removes every key.
			ArrayList arrayList = new ArrayList();
			Iterator iterator = this.attributes.keySet().iterator();
			while (iterator.hasNext())
			{
				string name = (string)iterator.next();
				if (java.lang.String.instancehelper_startsWith(name, prefix))
				{
					arrayList.add(name);
				}
			}
			iterator = arrayList.iterator();
			while (iterator.hasNext())
			{
				string key = (string)iterator.next();
				this.attributes.remove(key);
			}
		}
	}
}
