using Xunit;

// The tests build Windows Forms controls; under Mono they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
