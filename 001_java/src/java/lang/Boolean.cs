/*
 * Wraps a single bool as an object. The static constructor creates the shared TRUE and FALSE
 * instances that valueOf hands back, while each constructor call makes a new instance. Text
 * becomes a value through a case-insensitive comparison with "true", so null and any other text
 * give false. getBoolean applies the same rule to a system property looked up by name, and gives
 * false if the lookup throws.
 */
using System;
using IKVM.Attributes;

namespace java.lang
{
	public sealed class Boolean : Object
	{
		public static Class @class
		{
			get
			{
			    // Looks the class up by name on every read; nothing is cached.
			    return Class.forName("java.lang.Boolean");
			}
		}

		public static Class TYPE;

		public static Boolean TRUE;

		public static Boolean FALSE;

		private bool value;

		/// <summary>
		/// TRUE and FALSE are the shared instances that valueOf returns.
		/// </summary>
		static Boolean() {
            TRUE = new Boolean(true);
            FALSE = new Boolean(false);
			
			TRUE = new java.lang.Boolean(true);
			FALSE = new java.lang.Boolean(false);
            // TYPE comes from the primitive lookup for "boolean", not from the name lookup used by
            // @class.
            TYPE = (Class)(Class.getPrimitiveClass("boolean"));
		}

		public Boolean()
		{
		}

		public Boolean(bool value)
		{
			this.value = value;
		}


		/// <summary>
		/// Only "true" in any letter case gives true; null and all other text give false.
		/// </summary>
		public Boolean(System.String value)
				: this(toBoolean(value))
		{
		}

		public bool booleanValue()
		{
			return value;
		}

		public static Boolean valueOf(bool b)
		{
			if(b)
			{
				return Boolean.TRUE;
			}

			return Boolean.FALSE;
		}

		public static Boolean valueOf(System.String s)
		{
	        if (toBoolean(s))
			{
			    return Boolean.TRUE;
			}
			
			return Boolean.FALSE;
		}

		[NameSig("toString", "(Z)Ljava.lang.String;")
         , Modifiers(Modifiers.Public | Modifiers.Static)]
		public static System.String ToString(bool b)
		{
		    if(b)
			{
			    return "true";
			}
			
		    return "false";
		}

		[NameSig("toString", "()Ljava.lang.String;")
         , Modifiers(Modifiers.Public)]
		public override System.String ToString()
		{
	        if (value)
		    {
			    return "true";
		    }
			
		    return "false";
		}

		[NameSig("hashCode", "()I")
         , Modifiers(Modifiers.Public)]
		public override int GetHashCode()
		{
	        // Fixed hash values: 1231 for true and 1237 for false.
	        if(value)
		    {
			    return 1231;
    		}
			
	        return 1237;
		}

		[NameSig("equals", "(Ljava.lang.Object;)Z")
         , Modifiers(Modifiers.Public)]
		public override bool Equals(System.Object obj)
		{
            // Compares values, not identity, so new Boolean(true) equals Boolean.TRUE; null or any
            // non-Boolean gives false.
            return (obj is Boolean) && value == ((Boolean)obj).booleanValue();
		}

		public static bool getBoolean(System.String name)
		{
			bool result = false;

			try
			{
				// A missing property arrives as null here, and toBoolean returns false for it.
				result = toBoolean(System2.getProperty(name));
			}
			catch(IllegalArgumentException)
			{
			}
			catch(NullPointerException)
			{
			}

			return result;
		}

		public static bool parseBoolean(System.String s)
		{
			// Lower-cases before comparing, so "TRUE" and "True" both parse to true.
			if((s != null) &&
				(s.ToLower().Equals("true")))
			{
				return true;
			}

			return false;
		}

		private static bool toBoolean(System.String value)
		{
			return (value != null) &&
					value.ToUpper().Equals("TRUE");
		}	
	}
}
