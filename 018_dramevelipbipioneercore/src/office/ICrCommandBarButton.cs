using System;
using stdole;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// CrCommandBarButton wrapper updated to match the MSO button API.
    /// Essential parts of Microsoft.Office.Core.CommandBarButton are available here.
    /// http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbarbutton%28v=office.12%29.aspx
    /// </summary>
    public interface ICrCommandBarButton
        : ICrCommandBarControl, IDisposable
    {
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/aa264846%28v=office.11%29.aspx
        /// </summary>
        event ICommandBarButtonClickEventHandler Click;

        /// <summary>
        /// A string constant that can identify the control or be processed by an application's macro code.
        /// </summary>
        string Parameter
        { get; set; }

        /// <summary>
        /// Returns or sets a value indicating what is displayed on the button.
        /// In initial release of PE800 always CrMsoButtonStyleEnum.msoButtonIcon.
        /// </summary>
        CrMsoButtonStyleEnum Style
        { get; set; }

        /// <summary>
        /// Returns or sets the state of a button.
        /// http://msdn.microsoft.com/en-us/library/microsoft.office.core.commandbarbutton.state%28v=office.12%29.aspx
        /// </summary>
        CrMsoButtonStateEnum State
        { get; set; }

        /// <summary>
        /// Returns a copy of the specified control's image for use in another command bar button.
        /// </summary>
        IPictureDisp Picture
        { get; set; }

        /// <summary>
        /// The watermark image for a custom image.
        /// </summary>
        IPictureDisp Mask
        { get; set; }

    }
}
