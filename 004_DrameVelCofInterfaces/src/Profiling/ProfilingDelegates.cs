namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// The ProfileMeasurementStartedDelegate is launched when the profile 
    /// measurement structure starts a new measurement.
    /// </summary>
    /// <param name="sender">The sender is the Profiling.</param>
    /// <param name="args">Args "supplies some additional info to the event to the receiver".</param>
    public delegate void ProfilingMeasurementStartedDelegate(object sender, IProfilingEventArgs args);

    /// <summary>
    /// The ProfileMeasurementEndedDelegate is launched when the profile 
    /// measurement structure starts a new measurement.
    /// </summary>
    /// <param name="sender">The sender is the Profiling.</param>
    /// <param name="args">Args "supplies some additional info to the event to the receiver".</param>
    public delegate void ProfilingMeasurementEndedDelegate(object sender, IProfilingEventArgs args);

    /// <summary>
    /// The ProfileMeasurementAsyncIdDelegate is launched when the profile 
    /// measurement structure starts or destroys a measurement for asynchronous communication.
    /// </summary>
    /// <param name="sender">The sender is the Profiling.</param>
    /// <param name="args">Args "supplies some additional info to the event to the receiver".</param>
    public delegate void ProfilingMeasurementAsyncIdCreatedDelegate(object sender, IProfilingMeasurementAsyncIdEventArgs args);
}
