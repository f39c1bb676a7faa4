/*
 * Reads each name listed in Overview.ConcreteTypes and ReinforcementTypes as a static property of
 * Overview. It checks that the property's Name matches the name and that its strength fits.
 */
using System;
using Concrete;
using Xunit;

namespace CyveVik.Tests.Build
{
    public class ConcreteTests
    {
        [Fact]
        public void EveryListedTypeHasItsStrength()
        {
            foreach (string name in Overview.ConcreteTypes)
            {
                var type = (ConcreteType)typeof(Overview).GetProperty(name).GetValue(null);
                Assert.Equal(name, type.Name);
                // The text after the first character, times 1E6, gives fck: a name ending in 30
                // needs fck 30E6.
                Assert.Equal(double.Parse(name.Substring(1)) * 1E6, type.fck);
            }
            foreach (string name in Overview.ReinforcementTypes)
            {
                var type = (ReinforcementType)typeof(Overview).GetProperty(name).GetValue(null);
                Assert.Equal(name, type.Name);
                // Every listed reinforcement type has fy 550E6.
                Assert.Equal(550E6, type.fy);
            }
        }
    }
}
