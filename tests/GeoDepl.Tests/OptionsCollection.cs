using Xunit;

namespace GeoDepl.Tests
{
    // Tests that set the static CDonnees.Options fields join this collection, so they never run in parallel.
    [CollectionDefinition("Options", DisableParallelization = true)]
    public class OptionsCollection { }
}
