using Xunit;

// The program keeps its services in static fields that each test class sets up, so the classes run one
// after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
