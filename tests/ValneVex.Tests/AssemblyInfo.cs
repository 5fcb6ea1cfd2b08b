using Xunit;

// The program's classes share one settings file, one database and one language store.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
