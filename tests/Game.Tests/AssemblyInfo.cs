using Xunit;

// The game's state (definitions, session, screens) is static, as in the game: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
