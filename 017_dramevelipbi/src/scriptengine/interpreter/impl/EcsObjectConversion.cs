using System;
using System.Linq;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
    /// <summary>
    /// Static helpers only; the private constructor keeps the class from being instantiated.
    /// </summary>
    public class EcsObjectConversion : java.lang.Object
    {
        private EcsObjectConversion()
        {
        }

        /// <summary>
        /// This method translates native Java objects into the equivalent script objects.
        /// The script engine works natively with subclasses of IEcsObject which are quite heavy-weighted. To keep
        /// the performance values passed into and returned from a script should be primitive Java objects if
        /// possible. The script API automatically handles any required translations using this method.
        /// </summary>
        /// <param name="nativeObject">A native Java object</param>
        /// <returns>The corresponding script object.This will be:
        ///<ul>
        /// <li> A subclass of EcsAtomicValue for all native Java values (Double, Integer, etc.)</li>
        /// <li> An unmodified native object for all other cases. Native objects pass through the script engine unchanged.</li>
        /// </ul>
        /// </returns>
        public static object convertNativeToScript(object nativeObject)
        {
            // Only boxed Boolean, Integer, Long, Double and Float become atomic script values;
            // strings and all other objects, null included, are returned unchanged.
            if (nativeObject is java.lang.Boolean)
            {
                return EcsAtomicValue.createBoolean(((java.lang.Boolean)nativeObject).booleanValue());
            }
            else if (nativeObject is java.lang.Integer)
            {
                return EcsAtomicValue.createInt(((java.lang.Integer)nativeObject).intValue());
            }
            else if (nativeObject is java.lang.Long)
            {
                return EcsAtomicValue.createLong(((java.lang.Long)nativeObject).longValue());
            }
            else if (nativeObject is java.lang.Double)
            {
                return EcsAtomicValue.createDouble(((java.lang.Double)nativeObject).doubleValue());
            }
            else if (nativeObject is java.lang.Float)
            {
                return EcsAtomicValue.createFloat(((java.lang.Float)nativeObject).floatValue());
            }
            else
            {
                return nativeObject;
            }
        }

        /// <summary>
        /// Converts a script object into a native Java Double object.
        /// The method is able to convert any IEcsAtomicValue, double, Double or IEcsVariable containing on of the former into a Double. If it cannot convert the passed object a RuntimeException is thrown using the passed error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns>The native Java Double</returns>
        public static java.lang.Double convertScriptObjectToDoubleObject(object scriptObject, string errorMsg)
        {
            // Null stands for no conversion, so an unsupported type and an atomic value whose
            // conversion yields null both end in the same exception.
            java.lang.Double result = null;
            if (scriptObject is IEcsAtomicValue)
            {
                // The atomic value does its own conversion, so a value of another numeric type may
                // still convert to Double here.
                result = ((IEcsAtomicValue)scriptObject).convertToDoubleObject();
            }
            else if (scriptObject is IEcsVariable)
            {
                // A variable is read through getValueByRegister, and its value must offer the
                // conversion; a null input matches no branch and ends in the exception below.
                result = ((IEcsVariable)scriptObject).getValueByRegister().convertToDoubleObject();
            }
            else if (scriptObject is java.lang.Double)
            {
                result = (java.lang.Double)scriptObject;
            }
            if (result == null)
            {
                throw new java.lang.RuntimeException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Converts a script object into a native Java Float object.
        /// The method is able to convert any IEcsAtomicValue, float, Float or IEcsVariable containing on 
        /// of the former into a Float. If it cannot convert the passed object a RuntimeException is thrown using the passed
        /// error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns>The native Java Float</returns>
        public static java.lang.Float convertScriptObjectToFloatObject(object scriptObject, string errorMsg)
        {
            java.lang.Float result = null;
            if (scriptObject is IEcsAtomicValue)
            {
                result = ((IEcsAtomicValue)scriptObject).convertToFloatObject();
            }
            else if (scriptObject is IEcsVariable)
            {
                result = ((IEcsVariable)scriptObject).getValueByRegister().convertToFloatObject();
            }
            else if (scriptObject is java.lang.Float)
            {
                result = (java.lang.Float)scriptObject;
            }
            if (result == null)
            {
                throw new java.lang.RuntimeException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Converts a script object into a native Java Boolean object.
        /// The method is able to convert any IEcsAtomicValue, boolean, Boolean or IEcsVariable containing on of the former into a Boolean. If it cannot convert the passed object a RuntimeException is thrown using the passed error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns>The native Java Boolean</returns>
        public static java.lang.Boolean convertScriptObjectToBooleanObject(object scriptObject, string errorMsg)
        {
            java.lang.Boolean result = null;
            if (scriptObject is IEcsAtomicValue)
            {
                result = ((IEcsAtomicValue)scriptObject).convertToBooleanObject();
            }
            else if (scriptObject is IEcsVariable)
            {
                result = ((IEcsVariable)scriptObject).getValueByRegister().convertToBooleanObject();
            }
            else if (scriptObject is java.lang.Boolean)
            {
                result = (java.lang.Boolean)scriptObject;
            }
            if (result == null)
            {
                throw new java.lang.RuntimeException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Converts a script object into a native Java atomic boolean value.
        /// The method is able to convert any IEcsAtomicValue containing a boolean into a boolean. 
        /// If it cannot convert the passed object a RuntimeException is thrown using the passed error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns>The native Java boolean atomic value</returns>
        public static bool convertScriptObjectToBoolean(object scriptObject, string errorMsg)
        {
            // Unlike the object converters, null is rejected before any type test.
            if (scriptObject == null)
            {
                throw new java.lang.RuntimeException(errorMsg);
            }

            bool value;
            if (scriptObject is IEcsVariable)
            {
                // A variable is unwrapped once with getValue, not getValueByRegister, and the
                // result then goes through the checks below.
                scriptObject = ((IEcsVariable)scriptObject).getValue();
            }
            if (scriptObject is IEcsAtomicValue)
            {
                IEcsAtomicValue scriptAtomicValue = (IEcsAtomicValue)scriptObject;
                // The atomic type must be exactly BOOLEAN; there is no conversion, and the error
                // message gets the actual type in brackets.
                if (scriptAtomicValue.getType() == EcsAtomicType.BOOLEAN)
                {
                    value = scriptAtomicValue.getBooleanValue();
                }
                else
                {
                    throw new java.lang.RuntimeException(errorMsg + " [" + scriptAtomicValue.getType().ToString() + "]");
                }
            }
            else if (scriptObject is java.lang.Boolean)
            {
                value = ((java.lang.Boolean)scriptObject).booleanValue();
            }
            else
            {
                throw new java.lang.RuntimeException(errorMsg);
            }
            return value;
        }

        /// <summary>
        /// Converts a script object into a native Java Integer object.
        /// The method is able to convert any IEcsAtomicValue, int, Integer or IEcsVariable containing on of the former into a Integer. If it cannot convert the passed object a RuntimeException is thrown using the passed error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns> The native Java Integer</returns>
        public static java.lang.Integer convertScriptObjectToIntegerObject(object scriptObject, string errorMsg)
        {
            java.lang.Integer result = null;
            if (scriptObject is IEcsAtomicValue)
            {
                result = ((IEcsAtomicValue)scriptObject).convertToIntegerObject();
            }
            else if (scriptObject is IEcsVariable)
            {
                result = ((IEcsVariable)scriptObject).getValueByRegister().convertToIntegerObject();
            }
            else if (scriptObject is java.lang.Integer)
            {
                result = (java.lang.Integer)scriptObject;
            }
            // Only this converter appends detail to its error: "[null]" for a null input,
            // otherwise the full .NET type name of the object.
            if (result == null)
            {
                if (scriptObject == null)
                {
                    throw new java.lang.RuntimeException(errorMsg + " [null]");
                }
                else
                {
                    throw new java.lang.RuntimeException(errorMsg + " [" + scriptObject.GetType().FullName + "]");
                }
            }
            return result;
        }


        /// <summary>
        /// Converts a script object into a native Java atomic int value.
        /// The method is able to convert any IEcsAtomicValue containing an int into an int. 
        /// If it cannot convert the passed object a RuntimeException is thrown using the passed error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns> The native Java int atomic value</returns>
        public static int convertScriptObjectToInteger(object scriptObject, string errorMsg)
        {
            if (scriptObject == null)
            {
                throw new java.lang.RuntimeException(errorMsg);
            }

            int value;
            if (scriptObject is IEcsVariable)
            {
                scriptObject = ((IEcsVariable)scriptObject).getValue();
            }
            if (scriptObject is IEcsAtomicValue)
            {
                IEcsAtomicValue scriptAtomicValue = (IEcsAtomicValue)scriptObject;
                // The type must be exactly INT, so a LONG or DOUBLE atomic value is rejected
                // rather than narrowed.
                if (scriptAtomicValue.getType() == EcsAtomicType.INT)
                {
                    value = scriptAtomicValue.getIntValue();
                }
                else
                {
                    throw new java.lang.RuntimeException(errorMsg + " [" + scriptAtomicValue.getType().ToString() + "]");
                }
            }
            else if (scriptObject is java.lang.Integer)
            {
                value = ((java.lang.Integer)scriptObject).intValue();
            }
            else
            {
                throw new java.lang.RuntimeException(errorMsg);
            }
            return value;
        }

        /// <summary>
        /// Converts a script object into a native Java Long object.
        /// The method is able to convert any IEcsAtomicValue, long, Long or IEcsVariable containing on of the former into a Long. If it cannot convert the passed object a RuntimeException is thrown using the passed error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns> The native Java Long</returns>
        public static java.lang.Long convertScriptObjectToLongObject(object scriptObject, string errorMsg)
        {
            java.lang.Long result = null;
            if (scriptObject is IEcsAtomicValue)
            {
                result = ((IEcsAtomicValue)scriptObject).convertToLongObject();
            }
            else if (scriptObject is IEcsVariable)
            {
                result = ((IEcsVariable)scriptObject).getValueByRegister().convertToLongObject();
            }
            else if (scriptObject is java.lang.Long)
            {
                result = (java.lang.Long)scriptObject;
            }
            if (result == null)
            {
                throw new java.lang.RuntimeException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Converts a script object into a native Java atomic long value.
        /// The method is able to convert any IEcsAtomicValue containing an long into a long. 
        /// If it cannot convert the passed object a RuntimeException is thrown using the passed error message.
        /// </summary>
        /// <param name="scriptObject">The script object to be converted</param>
        /// <param name="errorMsg">Type specific error message</param>
        /// <returns> The native Java long atomic value</returns>
        public static long convertScriptObjectToLong(object scriptObject, string errorMsg)
        {
            // No explicit null check: null matches neither branch and reaches the plain error at
            // the end.
            long value;
            if (scriptObject is IEcsVariable)
            {
                scriptObject = ((IEcsVariable)scriptObject).getValue();
            }
            if (scriptObject is IEcsAtomicValue)
            {
                IEcsAtomicValue scriptAtomicValue = (IEcsAtomicValue)scriptObject;
                // The type must be exactly LONG; an INT atomic value is rejected, not widened.
                if (scriptAtomicValue.getType() == EcsAtomicType.LONG)
                {
                    value = scriptAtomicValue.getLongValue();
                }
                else
                {
                    throw new java.lang.RuntimeException(errorMsg + " [" + scriptAtomicValue.getType().ToString() + "]");
                }
            }
            else if (scriptObject is java.lang.Long)
            {
                value = ((java.lang.Long)scriptObject).longValue();
            }
            else
            {
                throw new java.lang.RuntimeException(errorMsg);
            }
            return value;
        }
    }
}
