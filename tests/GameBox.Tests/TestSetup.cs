using Xunit;

// The tests share the program's folder, its database and its config files: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
