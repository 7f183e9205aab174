namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using System.Collections.Generic;
    using System.Text;
    using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

    /// <summary>
    /// Represents a label control for ribbon. This Control is only available for Excel with Office 2010 and higher,
    /// Word with Office 2010 and higher and Outlook with Office 2010 and higher.
    /// </summary>
    public class RibbonLabelControl : RibbonBaseControl, ISupportShowLabelProperty
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonLabelControl"/> class.
        /// </summary>
        /// <param name="id">
        ///     Unique SAP tag that should be used for the "labelControl"-attribute in the ribbon xml markup.<br/>
        ///     This tag can be used to search for a specific control in an xml document.<br/>
        ///     e.g.: "idWindow23Sheet1.localProject.SyncGroup.inputFieldHan1"
        /// </param>
        public RibbonLabelControl(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonLabelControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        public RibbonLabelControl(IdMsoEnum id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonLabelControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="iType">
        /// The type.
        /// </param>
        public RibbonLabelControl(string id, RibbonId.IdTypeEnum iType)
            : base(id, iType)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The get properties.
        /// </summary>
        /// <returns>
        /// The properties.
        /// </returns>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> returner = base.GetProperties();
            // The label's visibility is always fetched through a callback, so a change to
            // ShowLabel must invalidate the control.
            returner.Add("getShowLabel", "GetShowLabel");
            return returner;
        }

        /// <summary>
        /// The get xml.
        /// </summary>
        /// <returns>
        /// The xml.
        /// </returns>
        public override string GetXML()
        {
            StringBuilder returner = new StringBuilder();
            returner.Append("<labelControl");
            this.ConcatenateProperties(returner, this.GetProperties());
            returner.Append("/>");
            return returner.ToString();
        }

        #endregion

        /// <summary>
        /// The label is shown by default.
        /// </summary>
        private bool mShowLabel = true;

        /// <summary>
        /// Gets or sets a value indicating whether show or hide label.
        /// </summary>
        public bool ShowLabel
        {
            get => this.mShowLabel;
            set
            {
                // When the value is unchanged, no refresh happens.
                if (this.mShowLabel == value)
                {
                    return;
                }
                this.mShowLabel = value;
                this.FireInvalidationRequiredEvent();
            }
        }
    }
}
