/*
 * Wraps the library's value types in a fixed set of instances and indexes them both by library
 * value type and by string key. Values can thus be translated from the library or looked up from a
 * stored key. Each private constructor registers its instance in the static dictionaries while the
 * static fields above are initialized; UNSPECIFIED has no library type and is indexed only by its
 * string key. IsNumber and IsString delegate to the library type and answer false when there is
 * none.
 */
using System;
using System.Collections.Generic;


namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrValueType
    {


        public static readonly CrValueType BOOLEAN = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.BOOLEAN);
        public static readonly CrValueType INTEGER = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.INTEGER);
        public static readonly CrValueType DOUBLE = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE);
        public static readonly CrValueType DATE_TIME = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME);
        public static readonly CrValueType CALENDAR_DAY = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY);
        public static readonly CrValueType TIMESPAN = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN);
        public static readonly CrValueType PERCENT = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.PERCENT);
        public static readonly CrValueType STRING = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.STRING);
        public static readonly CrValueType LOWER_CASE_STRING = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.LOWER_CASE_STRING);
        public static readonly CrValueType UPPER_CASE_STRING = new CrValueType(dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING);




        /// <summary>
        /// Must stay after the library-backed instances: the string constructor adds to
        /// msDicByString without creating it, relying on an earlier instance having done so.
        /// </summary>
        public static readonly CrValueType UNSPECIFIED = new CrValueType("UNSPECIFIED");


        /// <summary>
        /// Not serialized, so a deserialized copy has a null library type while its key survives.
        /// </summary>
        [NonSerialized]
        private dramevel.ip.bi.@base.application.@base.ValueType mBicsValueType;

        private String mKey;



        /// <summary>
        /// Static field initializers run in textual order, and these fields have none, so the
        /// entries registered by the instances above are kept; an initializer would run after those
        /// instances and discard the entries.
        /// </summary>
        static Dictionary<dramevel.ip.bi.@base.application.@base.ValueType, CrValueType> msDicByBics;
        static Dictionary<String, CrValueType> msDicByString;


 
        /// <summary>
        /// Key of this value type in external format.
        /// </summary>
        public String Key
        {
            get
            {
                return mKey;
            }
        }



        public dramevel.ip.bi.@base.application.@base.ValueType ValueType
        {
            get 
            { 
                return mBicsValueType; 
            }
        }

 


        private CrValueType(dramevel.ip.bi.@base.application.@base.ValueType iBicsValueType)
        {
            mBicsValueType = iBicsValueType;
            // The key is the library type's own name, which also serves as the string index below.
            mKey = iBicsValueType.getName();

            if (msDicByBics == null)
            {
                msDicByBics = new Dictionary<dramevel.ip.bi.@base.application.@base.ValueType, CrValueType>();
                msDicByString = new Dictionary<string, CrValueType>();
            }
            if (iBicsValueType != null)
            {
                // Dictionary.Add throws on a duplicate, so each library type and each name can
                // back only one instance.
                msDicByBics.Add(iBicsValueType, this);
                msDicByString.Add(iBicsValueType.getName(), this);
            }
        }

        private CrValueType(String iKey)
        {
            mBicsValueType = null;
            mKey = iKey;

            msDicByString.Add(iKey, this);
        }




        /// <summary>
        /// Null or unregistered types map to UNSPECIFIED, never to null.
        /// </summary>
        public static CrValueType Translate(dramevel.ip.bi.@base.application.@base.ValueType iBicsValueType)
        {
            CrValueType rtnMode = null;
            if (iBicsValueType != null)
            {
                msDicByBics.TryGetValue(iBicsValueType, out rtnMode);
            }
            if (rtnMode == null)
            {
                rtnMode = UNSPECIFIED;
            }


            return rtnMode;
        }


        /// <summary>
        /// Unlike Translate, an unknown key returns null rather than UNSPECIFIED, while the key
        /// "UNSPECIFIED" returns that instance; a null key makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        public static CrValueType FindFromKey(String iKey)
        {
            CrValueType rtnMode = null;

            msDicByString.TryGetValue(iKey, out rtnMode);

            return rtnMode;
        }

        /// <summary>
        /// Indicates whether this value type contains a number.
        /// </summary>
        /// <returns>TRUE if this value type is a number, otherwise FALSE</returns>
        public bool IsNumber()
        {
            bool rtnBool = false;

            // UNSPECIFIED and deserialized instances have no library type and report false.
            if (mBicsValueType != null)
            {
                rtnBool = mBicsValueType.isNumber();
            }

            return rtnBool;
        }


        /// <summary>
        /// Indicates whether this value type contains a string.
        /// </summary>
        /// <returns>TRUE if this value type is a string, otherwise FALSE.</returns>
        public bool IsString()
        {
            bool rtnBool = false;

            // Same rule as IsNumber: without a library type the answer is false.
            if (mBicsValueType != null)
            {
                rtnBool = mBicsValueType.isString();
            }

            return rtnBool;
        }
    }
}
