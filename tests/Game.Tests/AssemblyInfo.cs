// The game's parts are singletons, as in a Unity scene: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
