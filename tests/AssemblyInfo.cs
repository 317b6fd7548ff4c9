// The parts share process-wide state (the reader singletons, the files beside the test host and the
// working folder), so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
