namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;

    using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

    /// <summary>
    /// Represents an item control for ribbon.
    /// </summary>
    public class RibbonItemControl : RibbonControl, IRibbonItemControl
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonItemControl"/> class.
        /// </summary>
        /// <param name="id">
        /// Id of control.
        /// </param>
        public RibbonItemControl(string id)
            : base(new RibbonId(id, RibbonId.IdTypeEnum.Addin))
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Gets or sets the image mso.
        /// </summary>
        public ImageMsoProperty ImageMso { get; set; }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the screentip.
        /// </summary>
        public string Screentip { get; set; }

        /// <summary>
        /// Gets or sets the super tip.
        /// </summary>
        public string Supertip { get; set; }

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

            // ImageMso has no default instance, so an item that was never given one is skipped here.
            if (this.ImageMso != null && this.ImageMso.Initialized)
            {
                returner.Add("imageMso", this.ImageMso.Value.ToString());
            }

            // Empty label and tip strings are left out entirely rather than written as empty
            // attributes.
            if (!string.IsNullOrEmpty(this.Label))
            {
                returner.Add("label", this.Label);
            }

            if (!string.IsNullOrEmpty(this.Screentip))
            {
                returner.Add("screentip", this.Screentip);
            }

            if (!string.IsNullOrEmpty(this.Supertip))
            {
                returner.Add("supertip", this.Supertip);
            }

            return returner;
        }

        /// <summary>
        /// Gets the xml code for this button.
        /// </summary>
        /// <returns>
        /// The xml code for this button.
        /// </returns>
        public override string GetXML()
        {
            StringBuilder returner = new StringBuilder();
            returner.Append("<item");
            this.ConcatenateProperties(returner, this.GetProperties());
            returner.Append("/>");
            return returner.ToString();
        }

        #endregion
    }
}
