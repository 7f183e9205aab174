using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// A menu separator that can carry a title heading; it inherits the separator's id, tag and
    /// visible handling.
    /// </summary>
    public class RibbonMenuSeparatorControl : RibbonSeparatorControl, IRibbonMenuSeparatorControl, ISupportTitleProperty, ISupportTagProperty
    {
        private String mTitle;

        public RibbonMenuSeparatorControl(string controId) : base(controId)
        {
        }

        /// <summary>
        /// Text that appears in gallery (within the list of menu items, as a non-interactive heading))
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            set
            {
                // An unchanged title returns early without requesting a refresh.
                if (mTitle == value)
                    return;
                mTitle = value;
                FireInvalidationRequiredEvent();
            }
        }

        /// <summary>
        /// The menuSeparator element shall only support the id, idMso, title, and visible attributes
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> dic = base.GetProperties();
            // getVisible is removed because menuSeparator takes no visible callback here; Remove
            // is a no-op when the key is absent.
            dic.Remove("getVisible");
            // getTitle is emitted only for a non-empty title, so a null or empty Title produces a
            // plain separator line.
            if (!String.IsNullOrEmpty(Title))
            {
                dic.Add("getTitle", "GetTitle");
            }
            return dic;
        }

        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<menuSeparator");
            ConcatenateProperties(sb, GetProperties());
            sb.Append("/>");
            return sb.ToString();
        }
    }
}
