using System;
using java;
using java.lang;
using dramevel.ip.bi;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.bics;
using dramevel.ip.bi.scriptengine;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{

	/// <summary>
	/// This class is consisted of stateless functions that are included in the ecma calculation engine.
	/// </summary>
	public partial class EcsOperations : java.lang.Object
	{

		/// <summary>
		/// The class has static members only and is never instantiated.
		/// </summary>
		private EcsOperations()
		{
		}

		/// <summary>
		/// Run an operator when Source can be EcsAtomic/String, OutputTarget is in IEcsAtomicValue, and parameter can be both IEcsVariable or IEcsAtomicValue </summary>
		/// <param name="source">  </param>
		/// <param name="operator">  </param>
		/// <param name="parameter">  
		/// @return </param>
		/// <exception cref = "EcsActivationException"> </exception>
		/// <exception cref = "EcsParametersException"> </exception>
		public static IEcsAtomicValue runOperator(IEcsAtomicValue source, EcsOperatorType @operator, object parameter)
		{
			// Dispatch is by the source's own type only; the parameter is converted afterwards to
			// that type, so the left operand decides the arithmetic. Text and any other type end
			// in UnsupportedOperationException here.
			if (!source.getType().Equals(EcsAtomicType.BOOLEAN))
			{
				if (!source.getType().Equals(EcsAtomicType.INT))
				{
					if (!source.getType().Equals(EcsAtomicType.LONG))
					{
						if (!source.getType().Equals(EcsAtomicType.FLOAT))
						{
							if (!source.getType().Equals(EcsAtomicType.DOUBLE))
							{
								throw new UnsupportedOperationException();
							}
							else
							{
								return runOperatorAgainstDouble(source, @operator, parameter);
							}
						}
						else
						{
							return runOperatorAgainstFloat(source, @operator, parameter);
						}
					}
					else
					{
						return runOperatorAgainstLong(source, @operator, parameter);
					}
				}
				else
				{
					return runOperatorAgainstInt(source, @operator, parameter);
				}
			}
			else
			{
				return runOperatorAgainstBoolean(source, @operator, parameter);
			}
		}

		/// <summary>
		/// Run the operator when the source is a Boolean and parameter can be both IEcsVariable or IEcsAtomicValue
		/// @return </summary>
		/// <exception cref = "EcsParametersException"> </exception>
		private static IEcsAtomicValue runOperatorAgainstBoolean(IEcsAtomicValue a, EcsOperatorType b, object c)
		{
			//Convert the scriptengine object to int
			int ti2 = EcsObjectConversion.convertScriptObjectToBoolean(c, "Cannot cast to boolean") ? 1 : 0;
			// Both operands become 0 or 1, so AND, OR and equality are plain integer tests. Both
			// sides are always evaluated, with no short-circuit.
			int ti1 = a.getBooleanValue() ? 1 : 0;
			if (b.Equals(EcsOperatorType.BOOLEAN_AND))
			{
				if (ti1 != 0 && ti2 != 0)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.BOOLEAN_OR))
			{
				if (ti1 != 0 || ti2 != 0)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.EQUAL))
			{
				if (ti1 == ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.NOT_EQUAL))
			{
				if (ti1 != ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else
			{
				// Ordering and arithmetic operators are rejected for booleans.
				throw new RuntimeException("Boolean does not support operator " + b.ToString());
			}
		}

		/// <summary>
		/// Runs the operator when the source is an int and parameter can be both IEcsVariable or IEcsAtomicValue
		/// @return </summary>
		/// <exception cref = "EcsParametersException"> </exception>
		private static IEcsAtomicValue runOperatorAgainstInt(IEcsAtomicValue a, EcsOperatorType b, object c)
		{
			//Convert the scriptengine object to int
			int ti2 = EcsObjectConversion.convertScriptObjectToInteger(c, "Cannot cast to int");
			int ti1 = a.getIntValue();

			if (b.Equals(EcsOperatorType.GREATER))
			{
				if (ti1 > ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.GREATER_EQUAL))
			{
				if (ti1 >= ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER))
			{
				if (ti1 < ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER_EQUAL))
			{
				if (ti1 <= ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.EQUAL))
			{
				if (ti1 == ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.NOT_EQUAL))
			{
				if (ti1 != ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.PLUS))
			{
				// Int arithmetic wraps on overflow unless the build checks arithmetic, for example
				// int.MaxValue + 1 gives int.MinValue.
				return EcsAtomicValue.createInt(ti1 + ti2);
			}
			else if (b.Equals(EcsOperatorType.MINUS))
			{
				return EcsAtomicValue.createInt(ti1 - ti2);
			}
			else if (b.Equals(EcsOperatorType.MULT))
			{
				return EcsAtomicValue.createInt(ti1 * ti2);
			}
			else if (b.Equals(EcsOperatorType.DIV))
			{
				int dividend = ti1;
				int divisor = ti2;
				// Dividing by -1 is done by negation, so int.MinValue / -1 gives int.MinValue
				// instead of throwing OverflowException. Any other divisor goes through integer
				// division, so 7 / 2 gives 3, -7 / 2 gives -3, and a zero divisor still throws.
				int quotient = divisor == -1 ? -dividend : dividend / divisor;
				return EcsAtomicValue.createInt(quotient);
			}
			else
			{
				throw new RuntimeException("Integer does not support operator " + b.ToString());
			}
		}

		/// <summary>
		/// Runs the operator when the source is a long and parameter can be both IEcsVariable or IEcsAtomicValue
		/// @return </summary>
		/// <exception cref = "EcsParametersException"> </exception>
		private static IEcsAtomicValue runOperatorAgainstLong(IEcsAtomicValue a, EcsOperatorType b, object c)
		{
			//Convert the scriptengine object to long
			long ti2 = EcsObjectConversion.convertScriptObjectToLong(c, "Cannot cast to long");
			long ti1 = a.getLongValue();

			if (b.Equals(EcsOperatorType.GREATER))
			{
				if (ti1 > ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.GREATER_EQUAL))
			{
				if (ti1 >= ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER))
			{
				if (ti1 < ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER_EQUAL))
			{
				if (ti1 <= ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.EQUAL))
			{
				if (ti1 == ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.NOT_EQUAL))
			{
				if (ti1 != ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.PLUS))
			{
				return EcsAtomicValue.createLong(ti1 + ti2);
			}
			else if (b.Equals(EcsOperatorType.MINUS))
			{
				return EcsAtomicValue.createLong(ti1 - ti2);
			}
			else if (b.Equals(EcsOperatorType.MULT))
			{
				return EcsAtomicValue.createLong(ti1 * ti2);
			}
			else if (b.Equals(EcsOperatorType.DIV))
			{
				long dividend = ti1;
				long divisor = ti2;
				// Same rule as the int path: long.MinValue / -1 wraps to long.MinValue by negation
				// instead of throwing.
				long div = divisor == -1L ? -dividend : dividend / divisor;
				return EcsAtomicValue.createLong(div);
			}
			else
			{
				// The message says Integer even though this is the long path.
				throw new RuntimeException("Integer does not support operator " + b.ToString());
			}
		}

		/// <summary>
		/// Runs the operator when the source is a double and the parameter is a variable or an
		/// atomic value holding a double, a float, an int or a long.
		/// </summary>
		private static IEcsAtomicValue runOperatorAgainstDouble(IEcsAtomicValue a, EcsOperatorType b, object c)
		{
			double ti1 = a.getDoubleValue();
			double ti2;
			if (c is IEcsVariable || c is IEcsAtomicValue)
			{
				IEcsAtomicValue parameterValue = c is IEcsVariable ? ((IEcsVariable) c).getValueByRegister() : (IEcsAtomicValue) c;
				if (parameterValue.getType().Equals(EcsAtomicType.DOUBLE))
				{
					ti2 = parameterValue.getDoubleValue();
				}
				else if (parameterValue.getType().Equals(EcsAtomicType.FLOAT))
				{
					ti2 = parameterValue.getFloatValue();
				}
				else if (parameterValue.getType().Equals(EcsAtomicType.INT))
				{
					ti2 = parameterValue.getIntValue();
				}
				else if (parameterValue.getType().Equals(EcsAtomicType.LONG))
				{
					ti2 = parameterValue.getLongValue();
				}
				else
				{
					throw new RuntimeException("Cannot cast to double");
				}
			}
			else
			{
				throw new RuntimeException("Cannot cast to double");
			}

			if (b.Equals(EcsOperatorType.GREATER))
			{
				return ti1 > ti2 ? EcsAtomicValue.TRUE : EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.GREATER_EQUAL))
			{
				return ti1 >= ti2 ? EcsAtomicValue.TRUE : EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER))
			{
				return ti1 < ti2 ? EcsAtomicValue.TRUE : EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER_EQUAL))
			{
				return ti1 <= ti2 ? EcsAtomicValue.TRUE : EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.EQUAL))
			{
				return ti1 == ti2 ? EcsAtomicValue.TRUE : EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.NOT_EQUAL))
			{
				return ti1 != ti2 ? EcsAtomicValue.TRUE : EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.PLUS))
			{
				return EcsAtomicValue.createDouble(ti1 + ti2);
			}
			else if (b.Equals(EcsOperatorType.MINUS))
			{
				return EcsAtomicValue.createDouble(ti1 - ti2);
			}
			else if (b.Equals(EcsOperatorType.MULT))
			{
				return EcsAtomicValue.createDouble(ti1 * ti2);
			}
			else if (b.Equals(EcsOperatorType.DIV))
			{
				return EcsAtomicValue.createDouble(ti1 / ti2);
			}
			else
			{
				throw new RuntimeException("Double does not support operator " + b.ToString());
			}
		}

		/// <summary>
		/// Runs the operator when the source is a float and parameter can be both IEcsVariable or IEcsAtomicValue
		/// @return </summary>
		/// <exception cref = "EcsParametersException"> </exception>
		private static IEcsAtomicValue runOperatorAgainstFloat(IEcsAtomicValue a, EcsOperatorType b, object c)
		{
			float ti1 = (float) a.getFloatValue();
			float ti2;

			// A variable or a plain atomic value is accepted here, as on the double path; the other
			// paths pass the parameter to a conversion helper.
			IEcsAtomicValue parameterValue;
			if (c is IEcsVariable)
			{
				parameterValue = ((IEcsVariable) c).getValueByRegister();
			}
			else if (c is IEcsAtomicValue)
			{
				parameterValue = (IEcsAtomicValue) c;
			}
			else
			{
				throw new RuntimeException("Cannot cast to float");
			}
			if (parameterValue.getType().Equals(EcsAtomicType.FLOAT))
			{
				ti2 = parameterValue.getFloatValue();
			}
			else if (parameterValue.getType().Equals(EcsAtomicType.DOUBLE))
			{
				ti2 = (float) parameterValue.getDoubleValue();
			}
			else if (parameterValue.getType().Equals(EcsAtomicType.INT))
			{
				// Narrowed to float, ints above 2^24 can lose precision, so 16777217 becomes 16777216.
				ti2 = parameterValue.getIntValue();
			}
			else if (parameterValue.getType().Equals(EcsAtomicType.LONG))
			{
				ti2 = parameterValue.getLongValue();
			}
			else
			{
				throw new RuntimeException("Cannot cast to float");
			}

			if (b.Equals(EcsOperatorType.GREATER))
			{
				if (ti1 > ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.GREATER_EQUAL))
			{
				if (ti1 >= ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER))
			{
				if (ti1 < ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.SMALLER_EQUAL))
			{
				if (ti1 <= ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.EQUAL))
			{
				// Exact float equality, so values from different rounding paths can compare
				// unequal, and NaN is never equal to itself.
				if (ti1 == ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.NOT_EQUAL))
			{
				if (ti1 != ti2)
				{
					return EcsAtomicValue.TRUE;
				}
				return EcsAtomicValue.FALSE;
			}
			else if (b.Equals(EcsOperatorType.PLUS))
			{
				// Float results are stored as double but computed in float precision. Division by
				// zero gives infinity or NaN rather than an exception.
				return EcsAtomicValue.createDouble(ti1 + ti2);
			}
			else if (b.Equals(EcsOperatorType.MINUS))
			{
				return EcsAtomicValue.createDouble(ti1 - ti2);
			}
			else if (b.Equals(EcsOperatorType.MULT))
			{
				return EcsAtomicValue.createDouble(ti1 * ti2);
			}
			else if (b.Equals(EcsOperatorType.DIV))
			{
				return EcsAtomicValue.createDouble(ti1 / ti2);
			}
			else
			{
				throw new RuntimeException("Float does not support operator " + b.ToString());
			}
		}

		/// <summary>
		/// Run an operator when Source can be both EcsAtomic/String, OutputTarget is in Object, and parameter can be both IEcsVariable or IEcsAtomicValue </summary>
		/// <param name="source">  </param>
		/// <param name="operator">  </param>
		/// <param name="parameter">  
		/// @return </param>
		/// <exception cref = "EcsActivationException"> </exception>
		/// <exception cref = "EcsVariableTypeException"> </exception>
		/// <exception cref = "EcsWrongAccessRightsException"> </exception>
		/// <exception cref = "EcsIllegalWriteException"> </exception>
		/// <exception cref = "EcsUnsupportedOperatorException"> </exception>
		/// <exception cref = "EcsParametersException"> </exception>
		public static object runOperator(object source, EcsOperatorType @operator, object parameter)
		{
			if (source is string)
			{
				string ti1 = (string) source;

				if (@operator.Equals(EcsOperatorType.PLUS))
				{
					// Concatenation turns the parameter into text through String.valueOf, so a
					// non-string parameter is concatenated by its text form.
					return java.lang.String.valueOf(ti1) + java.lang.String.valueOf(parameter);
				}
				else if (@operator.Equals(EcsOperatorType.EQUAL))
				{
					// string.Equals(object) is true only for another string with the same
					// characters, so a variable or atomic value holding equal text compares
					// unequal.
					if (ti1.Equals(parameter))
					{
						return EcsAtomicValue.TRUE;
					}
					return EcsAtomicValue.FALSE;
				}
				else if (@operator.Equals(EcsOperatorType.NOT_EQUAL))
				{
					if (!ti1.Equals(parameter))
					{
						return EcsAtomicValue.TRUE;
					}
					return EcsAtomicValue.FALSE;
				}
			}

			// Reached for non-string sources and for string operators other than PLUS, EQUAL and
			// NOT_EQUAL.
			throw new UnsupportedOperationException();
		}
	}

}
