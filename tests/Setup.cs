using Xunit;

// Forms and the processors' worker threads share one display, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
