/*
 * Writes a self-closing separator element, and writes menuSeparator instead when a split-button
 * container has set mIsMenuSeparator.
 */
using System;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class RibbonSeparatorControl : RibbonVisibleControl, IRibbonSeparatorControl, ISupportTagProperty
    {
        public RibbonSeparatorControl(string controId) : base(controId)
        {
        }

        internal Boolean mIsMenuSeparator;

        public Object Tag { get; set; }

        public override string GetXML()
        {
            StringBuilder sb = new StringBuilder();
            if (mIsMenuSeparator)
            {
                sb.Append("<menuSeparator");
                // This is cleared before GetProperties runs below and is never reset, so later
                // calls also leave visibility out.
                mIncludeVisible = false;
            }
            else
            {
                sb.Append("<separator");
            }
            ConcatenateProperties(sb, GetProperties());
            sb.Append("/>");
            return sb.ToString();
        }
    }
}
