using System;

namespace dramevel.ip.bi.pioneer.powerpoint.delegates
{
    /// <summary>
    /// Delegate PaTableFormatChangedEventHandler
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event args</param>
    public delegate void PaTableFormatChangedEventHandler(object sender, PaTableFormatChangedEventArgs e);

    /// <summary>
    /// Delegate PaTableFormatsChangedEventHandler
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event args</param>
    public delegate void PaTableFormatsChangedEventHandler(object sender, PaTableFormatsChangedEventArgs e);
}
