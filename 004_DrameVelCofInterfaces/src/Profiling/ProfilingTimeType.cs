/*
 * Names the categories that a profiling time measurement can be filed under.
 */
namespace DrameVel.Cof.Interfaces.Profiling
{
    public enum ProfilingTimeType
    {
        /// <summary>
        /// NONE is the first member and so equals zero, which means an unset ProfilingTimeType
        /// field holds NONE.
        /// </summary>
        NONE,
        AsyncMixed,
        Root,
        Rfc,
        WebService,
        CommandExecution,
        Rendering,
        AtDialog,
        ClientMarker,
        UserClick,
        HttpIna,
        CallingVBA,
        CalledByVBA,
        AsyncTaskRoot,
        AsyncBracket,
        EPM_ServerCall,
        Bpc_Http,
        NetCpuTime,
        WaitFor,
        Measurable,
        NestedMeasurable,
        Performance,
        NetworkCommunication,
        UserCode
    }
}
