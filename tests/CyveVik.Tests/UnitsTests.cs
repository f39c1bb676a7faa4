using GenerelFunctions;
using Xunit;

namespace CyveVik.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ConvertsToChosenUnitAndBack()
        {
            var unit = new Units("m", 3, "Axis");
            unit.ChangeUnit("mm", 0);
            Assert.Equal("250mm", unit.ConvertToUnit(0.25, true));
            Assert.Equal(0.25, unit.ConvertToSI(250), 9);
        }
    }
}
