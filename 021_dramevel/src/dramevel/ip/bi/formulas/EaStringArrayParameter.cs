/*
 * Wraps a string array as a StringArray UDF parameter kept in the base _value field. The setter
 * and Equals both compare contents element by element through CoUtils.AreEqual, so the setter
 * leaves _value untouched when the new array has the same contents.
 */
using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.formulas
{
	/// <summary>
	/// This Class represents a string-Array Parameter
	/// </summary>
	[Serializable]
	public class EaStringArrayParameter : EaUdfParameter
	{
		/// <summary />
		public EaStringArrayParameter()
			: base(EaUdfParameterType.StringArray)
		{
		}
		/// <summary />
		public EaStringArrayParameter(string[] iValue) 
			: base(EaUdfParameterType.StringArray)
		{
			_value = iValue;
		}
		/// <summary />
		public string[] ArrayValue
		{
			get { return (string[])_value; }
			set
			{
				if (!CoUtils.AreEqual((string[]) _value, value))
				{
					_value = value;
				}
			}
		}
		/// <summary />
		public override bool Equals(object obj)
		{
			EaStringArrayParameter parameter;
			if ((parameter = obj as EaStringArrayParameter) != null)
			{
              return CoUtils.AreEqual((string[])_value, (string[])parameter._value);
			}
			return false;
		}

		/// <summary />
		public override int GetHashCode()
		{
            int hash = 0;
            // A null array hashes like an empty one, giving 0. Null elements add 0, and XOR
            // ignores order, so {"a","b"} and {"b","a"} get the same hash.
            string[] strArray = (string[])(this._value != null ? this._value : new string[0]);
            for (int index = 0; index < strArray.Length; ++index)
            hash = hash ^ (strArray[index] != null ? strArray[index].GetHashCode() : 0);
          return hash;
		}
	}
}
