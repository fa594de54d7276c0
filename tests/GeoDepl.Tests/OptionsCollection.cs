using Xunit;

// The window tests and the tests that set the static CDonnees.Options share that state: none run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeoDepl.Tests
{
    // Tests that set the static CDonnees.Options fields join this collection, so they never run in parallel.
    [CollectionDefinition("Options", DisableParallelization = true)]
    public class OptionsCollection { }
}
