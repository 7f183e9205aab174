/*
 * Declares parameterless void delegates that the chart interface uses for its activation and
 * deactivation events.
 */
namespace dramevel.ip.bi.pioneer.excel.xl
{
    public delegate void ActivateHandler();

    public delegate void DeActivateHandler();
}
