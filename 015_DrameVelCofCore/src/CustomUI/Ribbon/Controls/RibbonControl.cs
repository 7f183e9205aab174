/*
 * Root of the ribbon control hierarchy. It wraps a RibbonId and gives subclasses a default Office
 * 2010 XML path, which simply returns GetXML. It also provides a helper that writes attributes
 * while dropping the keys the 2010 output leaves out.
 */
using System.Text;
using System.Collections.Generic;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// This is the parent class of all controls that are shown in the menubar 
    /// Each RibbonControl node is encapsulated in a &lt;ribbon> node.
    /// </summary>
    public abstract class RibbonControl : CustomUiElement
    {
        ///////////////////////////////////////////////////////////////////////
        protected RibbonControl(RibbonId iId)
          :base(iId)
        {

        }

        ///////////////////////////////////////////////////////////////////////
        public virtual string GetOffice2010XML(bool iAddIsDefinitive)
        {
            // The iAddIsDefinitive flag is ignored here; only overrides such as
            // RibbonButtonControl use it.
            return GetXML();
        }

        ///////////////////////////////////////////////////////////////////////
        protected void ConcatenateOffice2010Properties(StringBuilder sb, Dictionary<string, string> iProperties)
        {
            foreach (KeyValuePair<string, string> keyValuePair in iProperties)
            {
                // Example: {getLabel: GetLabel, getShowLabel: GetShowLabel} becomes
                // getLabel="GetLabel". Each kept pair gets a leading space, and its value is
                // appended as given.
                if ((keyValuePair.Key != "insertAfterMso") &&
                    (keyValuePair.Key != "getShowImage") &&
                    (keyValuePair.Key != "getShowLabel")  &&
                    (keyValuePair.Key != "getDescription"))
                {
                    sb.Append(" ");
                    sb.Append(keyValuePair.Key);
                    sb.Append("=\"");
                    sb.Append(keyValuePair.Value);
                    sb.Append("\"");
                }
            }
        }

    }
}
