// Stand-in of the outside control library: the style of tree nodes and the named styles of a tree.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>The look of a node: only the values set here apply, the rest comes from the base style.</summary>
    public class TreeNodeAdvStyleInfo : StyleInfoBase
    {
        public Font Font { get { return GetValue<Font>("Font", null); } set { SetValue("Font", value); } }

        public Color TextColor { get { return GetValue("TextColor", Color.Empty); } set { SetValue("TextColor", value); } }

        public BrushInfo Background { get { return GetValue<BrushInfo>("Background", null); } set { SetValue("Background", value); } }

        public bool EnsureDefaultOptionedChild { get { return GetValue("EnsureDefaultOptionedChild", false); } set { SetValue("EnsureDefaultOptionedChild", value); } }

        public bool ShowCheckBox { get { return GetValue("ShowCheckBox", false); } set { SetValue("ShowCheckBox", value); } }

        public bool ShowOptionButton { get { return GetValue("ShowOptionButton", false); } set { SetValue("ShowOptionButton", value); } }

        public bool ShowPlusMinus { get { return GetValue("ShowPlusMinus", true); } set { SetValue("ShowPlusMinus", value); } }

        public int LeftImagePadding { get { return GetValue("LeftImagePadding", 0); } set { SetValue("LeftImagePadding", value); } }

        public int RightImagePadding { get { return GetValue("RightImagePadding", 0); } set { SetValue("RightImagePadding", value); } }

        public string HelpText { get { return GetValue("HelpText", ""); } set { SetValue("HelpText", value); } }
    }

    /// <summary>A style under the name nodes refer to it by.</summary>
    public class StyleNamePair
    {
        public StyleNamePair(string name, StyleInfoBase style)
        {
            Name = name;
            Style = style;
        }

        public string Name { get; set; }

        public StyleInfoBase Style { get; set; }
    }
}
