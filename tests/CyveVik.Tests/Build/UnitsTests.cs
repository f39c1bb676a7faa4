/*
 * Checks that units convert values to their display unit and back to SI, both for the shared X
 * unit and for standalone units, and that lb/ft reads as force or mass per length depending on the
 * unit's SI base. The first test changes static settings through Save and Load, and its finally
 * block restores metres with 3 decimals for the other tests.
 */
using GenerelFunctions;
using Xunit;

namespace CyveVik.Tests.Build
{
    public class UnitsTests
    {
        [Fact]
        public void ValueIsShownInTheChosenUnitAndReadBack()
        {
            var saved = VariablesCyveVik.Save();
            try
            {
                Assert.Equal("1.25m", VariablesCyveVik.UnitX.ConvertToUnit(1.25, true));
                saved.UnitX = "mm";
                saved.DecimalsX = 0;
                VariablesCyveVik.Load(saved);
                // 1.25 m shown in mm with 0 decimals is 1250, written with a thousands separator.
                Assert.Equal("1,250mm", VariablesCyveVik.UnitX.ConvertToUnit(1.25, true));
                Assert.Equal(1.25, VariablesCyveVik.UnitX.ConvertToSI(1250), 9);
                // After Load, UnitX is still the first entry of AllUnits.
                Assert.Same(VariablesCyveVik.UnitX, VariablesCyveVik.AllUnits[0]);
            }
            finally
            {
                saved.UnitX = "m";
                saved.DecimalsX = 3;
                VariablesCyveVik.Load(saved);
            }
        }

        [Fact]
        public void AnUnknownUnitKeepsThePreviousFactor()
        {
            var unit = new Units("kN", 0, "Force");
            // kip-furlong is not a known unit, so the kN factor stays: 1 kN converts to 1000.
            unit.ChangeUnit("kip-furlong", 2);
            Assert.Equal(1000.0, unit.ConvertToSI(1), 9);
        }

        [Fact]
        public void LbPerFootIsAForcePerLengthOrForAUnitBasedOnKgPerMetreAMassPerLength()
        {
            var shear = new Units("kN/m", 1, "Shear Force");
            var mass = new Units("kg/m", 1, "Mass");
            var shearModel = new GalmeVo.Library.Models.UnitModel("kN/m", 1, "Shear Force");
            var massModel = new GalmeVo.Library.Models.UnitModel("kg/m", 1, "Mass");
            shear.ChangeUnit("lb/ft", 2);
            mass.ChangeUnit("lb/ft", 2);
            shearModel.ChangeUnit("lb/ft", 2);
            massModel.ChangeUnit("lb/ft", 2);

            // On a force-per-length unit, 1000 N/m / (4.448 N / 0.3048 m) = 68.52; on kg/m the
            // unit is mass per length, so 1 / (0.4536 / 0.3048) = 0.67.
            Assert.Equal("68.52", shear.ConvertToUnit(1000, false));
            Assert.Equal("0.67", mass.ConvertToUnit(1, false));
            Assert.Equal("68.52", shearModel.ConvertToUnit(1000));
            Assert.Equal("0.67", massModel.ConvertToUnit(1));
        }
    }
}
