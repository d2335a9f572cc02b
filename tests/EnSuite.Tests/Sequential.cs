// Mono's WinForms is not thread-safe: forms made by test classes running side by side crash the test host now
// and then. The test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
