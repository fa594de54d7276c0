/*
 * Checks that a freshly created ProtectionHL refuses login and that its message reports no
 * protection key.
 */
using ProtectionHLname;
using Xunit;

namespace GeoDepl.Tests
{
    public class ProtectionTests
    {
        [Fact]
        public void LoginRefusesWithoutKey()
        {
            var protection = new ProtectionHL();
            string message;
            Assert.False(protection.Login(out message));
            Assert.Contains("aucune clé de protection", message);
        }
    }
}
