using System;

namespace dramevel.ip.bi.formulas
{
	/// <summary>
	/// This Class represents a integer Parameter
	/// !!!WARNING!!! This Class is used to represent Index-Parameters
	/// Meaning, this Class represents naked 1-BASED indices
	/// UNLIKE the Application API (model) where it is 0-BASED
	/// </summary>
	[Serializable]
	public class EaIntParameter : EaUdfParameter
	{
		/// <summary>
		/// Initialize new Instance
		/// Type of this parameter is Int
		/// </summary>
		public EaIntParameter() 
			: base(EaUdfParameterType.Int)
		{	
			
		}
		/// <summary>
		/// Initialize the new instance with a int value
		/// Type of this parameter is Int
		/// </summary>
		/// <param name="value">Value to set</param>
		public EaIntParameter(int value) 
			: base(EaUdfParameterType.Int)
		{
			_value = value;
		}
		/// <summary>
		/// Returns the int representation of this parameter
		/// !!!WARNING!!! If this Parameter represents an index, it is 1-BASED like 
		/// in UDF-FunctionWizard or in ExcelCell Referation, NOT 0-BASED like in the
		/// application API!
		/// </summary>
		public int? IntValue
		{
			// The unboxing cast throws if _value holds something other than an int or null.
			get { return (int?) _value; }
			set
			{
				// Values are 1-based like worksheet references; subtract 1 before passing one to a
				// 0-based model API.
				if (_value == null && value != null)
				{
					_value = value;
				}
				else if (_value != null && !_value.Equals(value) )
				{
					_value = value;
				}
			}
		}
		/// <summary />
		public override bool Equals(object obj)
		{
			var equals = true;
			var parameter = obj as EaIntParameter ;
			if (parameter != null)
			{
				// When both values are null neither branch applies, so the parameters are
				// treated as equal.
				if (_value == null && parameter._value != null)
				{
					equals = false;
				}
				else if (_value != null && !_value.Equals(parameter._value))
				{
					equals = false;
				}	
			}
			else
			{
				equals = false;
			}

			return equals;
		}
		/// <summary />
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
