using Xunit;

// The program's window, its reader and its static state are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
