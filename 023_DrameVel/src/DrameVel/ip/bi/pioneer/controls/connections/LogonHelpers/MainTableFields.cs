/*
 * Names the sections of the main logon table, top to bottom panel.
 */
namespace dramevel.ip.bi.pioneer.controls.connections.LogonHelpers
{
    internal enum MainTableFields
    {
        TopPanel,
        InnerTable,
        SingleSignOn,
        ValidatingWebService,
        BottomPanel
    }
}
