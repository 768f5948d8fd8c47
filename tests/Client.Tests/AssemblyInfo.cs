// The client keeps its state in statics (Game.role, HandleMessage.listMsg, the engine's scene), so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
