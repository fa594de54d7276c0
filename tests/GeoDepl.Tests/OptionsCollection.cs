using Xunit;

namespace GeoDepl.Tests
{
    [CollectionDefinition("Options", DisableParallelization = true)]
    public class OptionsCollection
    {
    }
}
