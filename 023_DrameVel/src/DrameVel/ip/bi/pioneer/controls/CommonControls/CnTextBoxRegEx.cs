/*
 * Validates a text box against a list of regular expressions. Non-empty text is valid if any
 * expression matches or if the list is empty, and empty text is governed by AllowsEmptyValue.
 * IsValid runs Validate afresh on every read, and subclasses override Validate with their own
 * rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnTextBoxRegEx : CnTextBox
    {
        protected bool mAllowsEmptyValue = true;

        protected List<string> mRegularExpressions;
        [Browsable(true), Category("P4O")]
        public List<string> RegularExpressions
        {
            get
            {
                return mRegularExpressions;
            }
            set
            {
                mRegularExpressions = value;
            }
        }

        [Browsable(true), Category("P4O"), DefaultValue(true)]
        public bool AllowsEmptyValue
        {
            get { return mAllowsEmptyValue; }
            set { mAllowsEmptyValue = value; }
        }

        public bool IsValid
        {
            // Recomputed on each access, so it reflects the current Text without any caching.
            get { return Validate(); }
        }

        #region Constructors

        public CnTextBoxRegEx()
            : base()
        {
            mRegularExpressions = new List<string>();
        }

        #endregion

        #region public Methods


        public void AddRegEx(string iRegularExpression)
        {
            // Duplicates are ignored by string equality, so each pattern is tried only once.
            if (!mRegularExpressions.Contains(iRegularExpression))
            {
                mRegularExpressions.Add(iRegularExpression);
            }
        }

        public void RemoveRegEx(string iRegularExpression)
        {
            // Removing a pattern that is not in the list does nothing.
            if (mRegularExpressions.Contains(iRegularExpression))
            {
                mRegularExpressions.Remove(iRegularExpression);
            }
        }


        #endregion

        #region Protected methods

        /// <summary>
        /// Validates if the text matches one of the regular expressions
        /// </summary>
        /// <returns></returns>
        protected virtual bool Validate()
        {
            bool valid = true;

            string text = Text;

            if (string.IsNullOrEmpty(text))
            {
                //Validate empty text
                if (AllowsEmptyValue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // With no expressions registered, any non-empty text stays valid.
            if (mRegularExpressions.Count > 0)
            {
                valid = false;
                foreach (string regEx in mRegularExpressions)
                {
                    try
                    {
                        // A pattern that fails to compile makes the whole check false, but only
                        // when it is reached. An earlier matching pattern breaks out of the loop
                        // first, so list order can decide the outcome.
                        Regex checkFunc = new Regex(regEx);

                        if (checkFunc.IsMatch(text))
                        {
                            valid = true;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            return valid;

        }

        #endregion
    }
}
