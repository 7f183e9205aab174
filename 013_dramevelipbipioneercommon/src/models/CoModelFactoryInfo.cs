/*
 * Pairs a key with a type string and gives the pair value equality: two instances are equal when
 * both strings match, and the hash comes from both strings.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoModelFactoryInfo

    [Serializable]
    public class CoModelFactoryInfo
    {
        #region Fields
       
        private string mTypeString;
        private string mKey;

        #endregion
        #region Properties

        public string TypeString
        {
            get { return mTypeString; }
            set { mTypeString = value; }
        }

        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        #endregion

        #region Constructors and Destructors
        public CoModelFactoryInfo(String iKey, String iTypeString)
        {
            mKey = iKey;
            mTypeString = iTypeString;
        }
        #endregion

        #region Methods
        public override bool Equals(object obj)
        {
            var val = false;
            if (obj is CoModelFactoryInfo)
            {
                var val1 = (CoModelFactoryInfo)obj;
                // String == compares content and treats two nulls as equal, so instances with the
                // same null fields also match.
                if (val1.TypeString == TypeString && val1.Key == Key)
                {
                    val = true;
                }
            }
            return val;
        }

        public override int GetHashCode()
        {
            // A null TypeString or Key is replaced with the empty string through the setters, so
            // calling this method changes the object.
            if (TypeString == null)
            {
                TypeString = "";
            }
            if (Key == null)
            {
                Key = "";
            }
            // Averages the two string hashes and rounds up: hashes 3 and 4 give 7 / 2.0 = 3.5,
            // then 4.
            return (int)Math.Ceiling((TypeString.GetHashCode() + Key.GetHashCode()) / 2.0);
        }
        #endregion
    }

    #endregion
}
