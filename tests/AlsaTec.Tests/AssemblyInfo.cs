using Xunit;

// The tests share one settings file and one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
