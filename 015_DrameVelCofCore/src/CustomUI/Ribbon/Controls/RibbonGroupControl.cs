namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using System.Collections.Generic;
    using System.Text;
    using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

    /// <summary>
    /// Represents the ribbon group.
    /// </summary>
    public class RibbonGroupControl : RibbonBaseContainerExControl, IRibbonGroupControl
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonGroupControl"/> class.
        /// Create a new Ribbon Group
        /// </summary>
        /// <param name="id">
        /// The control id.
        /// </param>
        public RibbonGroupControl(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonGroupControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        public RibbonGroupControl(IdMsoEnum id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonGroupControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="iType">
        /// The type.
        /// </param>
        public RibbonGroupControl(string id, RibbonId.IdTypeEnum iType)
            : base(id, iType)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether AutoScale.
        /// </summary>
        public bool AutoScale { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Add this control to this group control. Overload 1.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(RibbonBoxControl iControl)
        {
            // Every overload adds the control without firing a state change. The caller has to
            // invalidate if the ribbon is already loaded.
            this.AddControl(iControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 2.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonButtonControl iControl)
        {
            // Interface overloads cast with "as", so a foreign implementation is passed on as
            // null.
            RibbonButtonControl buttonControl = iControl as RibbonButtonControl;
            this.AddControl(buttonControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 3.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonCheckBoxControl iControl)
        {
            RibbonCheckboxControl checkboxControl = iControl as RibbonCheckboxControl;
            this.AddControl(checkboxControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 4.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(RibbonButtonGroupControl iControl)
        {
            this.AddControl(iControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 5.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(RibbonCheckboxControl iControl)
        {
            this.AddControl(iControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 6.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(RibbonComboBoxControl iControl)
        {
            this.AddControl(iControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 7.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(RibbonDialogBoxLauncherControl iControl)
        {
            this.AddControl(iControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 8.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonDropDownControl iControl)
        {
            RibbonDropDownControl dropDownControl = iControl as RibbonDropDownControl;
            this.AddControl(dropDownControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 9.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonDynamicMenuControl iControl)
        {
            RibbonDynamicMenuControl ribbonMenuControl = iControl as RibbonDynamicMenuControl;
            this.AddControl(ribbonMenuControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 10.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(RibbonEditBoxControl iControl)
        {
            this.AddControl(iControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 11.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonGalleryControl iControl)
        {
            RibbonGalleryControl ribbonGalleryControl = iControl as RibbonGalleryControl;
            this.AddControl(ribbonGalleryControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 12.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(RibbonLabelControl iControl)
        {
            this.AddControl(iControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 13.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonMenuControl iControl)
        {
            this.AddControl(iControl as RibbonMenuControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 14.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added. Seperator Control
        /// </param>
        public void AddControl(IRibbonSeparatorControl iControl)
        {
            this.AddControl(iControl as RibbonSeparatorControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 15.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonSplitButtonControl iControl)
        {
            RibbonSplitButtonControl splitButtonControl = iControl as RibbonSplitButtonControl;
            this.AddControl(splitButtonControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 16.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonDynamicSplitButtonControl iControl)
        {
            RibbonDynamicSplitButtonControl splitButtonControl = iControl as RibbonDynamicSplitButtonControl;
            this.AddControl(splitButtonControl, false);
        }

        /// <summary>
        /// Add this control to this group control. Overload 17.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void AddControl(IRibbonToggleButtonControl iControl)
        {
            RibbonToggleButtonControl toggleButtonControl = iControl as RibbonToggleButtonControl;
            this.AddControl(toggleButtonControl, false);
        }

        /// <summary>
        /// Gets the xml code for this control group.
        /// </summary>
        /// <returns>
        /// The xml code for this group.
        /// </returns>
        public override string GetXML()
        {
            StringBuilder returner = new StringBuilder();
            returner.Append("<group");
            Dictionary<string, string> properties = this.GetProperties();
            // Groups do not accept these callbacks, so the inherited attributes are removed before
            // writing.
            properties.Remove("getShowLabel");
            properties.Remove("getShowImage");
            properties.Remove("getEnabled");
            this.ConcatenateProperties(returner, properties);
            returner.Append(">");
            foreach (KeyValuePair<string, RibbonControl> pair in this.mControls)
            {
                returner.Append(pair.Value.GetXML());
            }

            returner.Append("</group>");
            return returner.ToString();
        }

        /// <summary>
        /// Gets the xml 2010.
        /// </summary>
        /// <param name="iAddIsDefinitive">
        /// The i add is definitive.
        /// </param>
        /// <returns>
        /// The xml 2010.
        /// </returns>
        public override string GetOffice2010XML(bool iAddIsDefinitive)
        {
            StringBuilder returner = new StringBuilder();
            returner.Append("<group");
            Dictionary<string, string> properties = this.GetProperties();
            // autoScale is written only in the Office 2010 markup. In the plain GetXML output it
            // is left out.
            if (this.AutoScale)
            {
                properties.Add("autoScale", "true");
            }

            properties.Remove("getShowLabel");
            properties.Remove("getShowImage");
            properties.Remove("getEnabled");
            this.ConcatenateProperties(returner, properties);
            returner.Append(">");
            foreach (KeyValuePair<string, RibbonControl> pair in this.mControls)
            {
                // Children use GetXML here as well, not the Office 2010 variant.
                returner.Append(pair.Value.GetXML());
            }

            returner.Append("</group>");
            return returner.ToString();
        }

        /// <summary>
        /// Add this control to this group control.
        /// </summary>
        /// <param name="iControl">
        /// Control that should be added.
        /// </param>
        public void Add(ICustomUiElement iControl)
        {
            // A direct cast is used here, unlike the typed overloads, so an element that is not a
            // RibbonControl throws an InvalidCastException instead of being passed as null.
            this.AddControl((RibbonControl)iControl, false);
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public override void Dispose()
        {
            // Children are disposed first, then the collection is cleared, so disposing twice does
            // nothing to the children.
            foreach (KeyValuePair<string, RibbonControl> control in this.mControls)
            {
                control.Value.Dispose();
            }

            this.mControls.Clear();
        }

        #endregion
    }
}
