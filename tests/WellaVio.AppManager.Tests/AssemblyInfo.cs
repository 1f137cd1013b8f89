using Xunit;

// The tests share the registry (under a HOME of their own) and the program's singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
