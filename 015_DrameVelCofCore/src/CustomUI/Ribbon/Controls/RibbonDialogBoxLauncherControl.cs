/*
 * Renders a button wrapped in a dialogBoxLauncher element: its constructors pass straight to the
 * button's, and GetXML places the button's own XML, attributes and all, between the opening and
 * closing wrapper tags.
 */
#pragma warning disable 1591

using System.Text;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class RibbonDialogBoxLauncherControl : RibbonButtonControl
    {
        #region Constructor
        public RibbonDialogBoxLauncherControl(string id) : base(id) {
        }

        public RibbonDialogBoxLauncherControl(Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum id) : base(id) {
        }

        public RibbonDialogBoxLauncherControl(string id, RibbonId.IdTypeEnum iType) : base(id, iType) {
        }

        #endregion Constructor
        public override string GetXML() {
            StringBuilder lXml = new StringBuilder();
            lXml.Append("<dialogBoxLauncher>");
            lXml.Append(base.GetXML());
            lXml.Append("</dialogBoxLauncher>");
            return lXml.ToString();
        }
    }
}
