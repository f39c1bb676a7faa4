/*
 * Sizes two-way shear reinforcement from a shear force. Each of the four inputs (x and y diameter,
 * x and y spacing) is either given or null, which means automatic, and Calculate fills in the
 * automatic ones from fixed candidate lists before rating the result. Given values are first
 * copied to a missing partner, and then the NaN pattern of the four values picks one sizing
 * branch. The chosen bars give reinforcement areas per unit length, which set cotθ, the resistance
 * VRd and the utilisation U on the returned instance. The candidate spacing list is static and is
 * rebuilt at the start of each Calculate call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LinearProgramming.Reinforcement
{
	public class ShearReinforcementCalculator
	{
		/// <summary>
		/// Candidate bar diameters in ascending order; automatic diameters are always picked from
		/// this list.
		/// </summary>
		private static List<double> AutoRebarDiameters = new List<double> { 0.006, 0.008, 0.010, 0.012, 0.016, 0.020, 0.025, 0.032 };
		/// <summary>
		/// Shared by all calls; SetAutoRebarSpacings replaces it at the start of each Calculate,
		/// and the all-automatic branch and the spacing picker read it.
		/// </summary>
		private static List<double> AutoRebarSpacings = new List<double>();

		public double Øx { get; set; } = double.NaN;
		public double Øy { get; set; } = double.NaN;
		public double SpacingX { get; set; } = double.NaN;
		public double SpacingY { get; set; } = double.NaN;

		public double CotTheta { get; set; } = default!;
		public double Asx { get; set; } = default!;
		public double Asy { get; set; } = default!;
		public double VRd { get; set; } = default!;
		public double U { get; set; } = default!;

		public static ShearReinforcementCalculator Calculate(
			double? Øx,
			double? Øy,
			double? SpacingX,
			double? SpacingY,
			double n,
			double ShearForce,
			double Fyd,
			double CotThetaMin,
			double CotThetaMax,
			double MinShearRebarDiameter,
			double MaxRebarSpacing)
		{
			ShearReinforcementCalculator shearReinforcementCalculator = new ShearReinforcementCalculator();

			SetAutoRebarSpacings(MaxRebarSpacing);

			// A diameter given in only one direction is used for both, so after these two lines
			// the diameters are either both set or both NaN.
			shearReinforcementCalculator.Øx = GetØ1(Øx, Øy);
			shearReinforcementCalculator.Øy = GetØ1(Øy, Øx);
			// A single given spacing is copied to the other direction only when the diameters
			// match or are both automatic, so differing diameters leave the other spacing to be
			// sized.
			shearReinforcementCalculator.SpacingX = GetSpacing1(SpacingX, SpacingY, shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy);
			shearReinforcementCalculator.SpacingY = GetSpacing1(SpacingY, SpacingX, shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy);

			// With everything given nothing is sized, and the values go straight to the rating
			// below.
			if (IsAllParametersSet(shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy, shearReinforcementCalculator.SpacingX, shearReinforcementCalculator.SpacingY))
			{

			}
			else if (IsAllParametersAuto(shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy, shearReinforcementCalculator.SpacingX, shearReinforcementCalculator.SpacingY))
			{
				// The diameter is sized for the smallest candidate spacing, then the widest
				// spacing that diameter allows is chosen, and both directions get the same pair.
				shearReinforcementCalculator.Øx = GetMinRebarLargerThanNecessary(ShearForce, n, Fyd, AutoRebarSpacings.Min(), MinShearRebarDiameter);
				shearReinforcementCalculator.SpacingX = GetMaxRebarSpacingLessThanNecessary(ShearForce, n, Fyd, shearReinforcementCalculator.Øx, MaxRebarSpacing);
				shearReinforcementCalculator.Øy = shearReinforcementCalculator.Øx;
				shearReinforcementCalculator.SpacingY = shearReinforcementCalculator.SpacingX;
			}
			else if (IsØAutoAndSpacingsSet(shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy, shearReinforcementCalculator.SpacingX, shearReinforcementCalculator.SpacingY))
			{
				shearReinforcementCalculator.Øx = GetMinRebarLargerThanNecessary(ShearForce, n, Fyd, shearReinforcementCalculator.SpacingX, MinShearRebarDiameter);
				shearReinforcementCalculator.Øy = GetMinRebarLargerThanNecessary(ShearForce, n, Fyd, shearReinforcementCalculator.SpacingY, MinShearRebarDiameter);
			}
			else if (IsSpacingAutoAndØSet(shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy, shearReinforcementCalculator.SpacingX, shearReinforcementCalculator.SpacingY))
			{
				shearReinforcementCalculator.SpacingX = GetMaxRebarSpacingLessThanNecessary(ShearForce, n, Fyd, shearReinforcementCalculator.Øx, MaxRebarSpacing);
				shearReinforcementCalculator.SpacingY = GetMaxRebarSpacingLessThanNecessary(ShearForce, n, Fyd, shearReinforcementCalculator.Øy, MaxRebarSpacing);
			}
			else if (IsSpacingXAutoAndAllOtherSet(shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy, shearReinforcementCalculator.SpacingX, shearReinforcementCalculator.SpacingY))
			{
				// The given y direction fixes the cotθ it needs (capped at CotThetaMax), and x is
				// then sized with 1/cotθ, which shifts demand between the two directions.
				double cotTheta = GetCotThetaNecessary(ShearForce, shearReinforcementCalculator.SpacingY, n, shearReinforcementCalculator.Øy, Fyd, CotThetaMax);
				shearReinforcementCalculator.SpacingX = GetMaxRebarSpacingLessThanNecessary(ShearForce, n, Fyd, shearReinforcementCalculator.Øx, MaxRebarSpacing, 1 / cotTheta);
			}
			else if (IsSpacingYAutoAndAllOtherSet(shearReinforcementCalculator.Øx, shearReinforcementCalculator.Øy, shearReinforcementCalculator.SpacingX, shearReinforcementCalculator.SpacingY))
			{
				double cotTheta = GetCotThetaNecessary(ShearForce, shearReinforcementCalculator.SpacingX, n, shearReinforcementCalculator.Øx, Fyd, CotThetaMax);
				shearReinforcementCalculator.SpacingY = GetMaxRebarSpacingLessThanNecessary(ShearForce, n, Fyd, shearReinforcementCalculator.Øy, MaxRebarSpacing, 1 / cotTheta);
			}
			else
			{
				// Reached for any other mix of set and NaN values, such as a NaN passed in
				// explicitly for only one diameter.
				throw new Exception();
			}

			shearReinforcementCalculator.Asx = GetAs(n, shearReinforcementCalculator.Øx, shearReinforcementCalculator.SpacingX);
			shearReinforcementCalculator.Asy = GetAs(n, shearReinforcementCalculator.Øy, shearReinforcementCalculator.SpacingY);

			// Taking both ratios makes cotθ at least 1 before clamping; for example, Asx = 4·Asy
			// gives max(0.5, 2) = 2.
			shearReinforcementCalculator.CotTheta = GetCotTheta(shearReinforcementCalculator.Asx, shearReinforcementCalculator.Asy, CotThetaMin, CotThetaMax);

			// VRd1 and VRd2 apply cotθ to one direction's area and 1/cotθ to the other's, in turn;
			// each takes its weaker direction, and VRd takes the better arrangement. With Asx = 4,
			// Asy = 1 and cotθ = 2: VRd1 = min(8, 0.5)·Fyd, VRd2 = min(2, 2)·Fyd, so VRd = 2·Fyd.
			double VRd1x = n * Math.PI * Math.Pow(shearReinforcementCalculator.Øx, 2) / (4 * shearReinforcementCalculator.SpacingX) * Fyd * shearReinforcementCalculator.CotTheta;
			double VRd1y = n * Math.PI * Math.Pow(shearReinforcementCalculator.Øy, 2) / (4 * shearReinforcementCalculator.SpacingY) * Fyd * 1 / shearReinforcementCalculator.CotTheta;
			double VRd1 = Math.Min(VRd1x, VRd1y);
			double VRd2x = n * Math.PI * Math.Pow(shearReinforcementCalculator.Øy, 2) / (4 * shearReinforcementCalculator.SpacingY) * Fyd * shearReinforcementCalculator.CotTheta;
			double VRd2y = n * Math.PI * Math.Pow(shearReinforcementCalculator.Øx, 2) / (4 * shearReinforcementCalculator.SpacingX) * Fyd * 1 / shearReinforcementCalculator.CotTheta;
			double VRd2 = Math.Min(VRd2x, VRd2y);

			shearReinforcementCalculator.VRd = Math.Max(VRd1, VRd2);
			// A U above 1 means the shear force exceeds the resistance, and a zero shear force
			// gives U = 0.
			shearReinforcementCalculator.U = ShearForce / shearReinforcementCalculator.VRd;

			return shearReinforcementCalculator;
		}

		private static double GetAs(double n, double Ø, double S)
		{
			// Area per unit length: n bars of diameter Ø at each spacing S.
			return n * Math.PI / 4 * Math.Pow(Ø, 2) / S;
		}

		private static double GetCotTheta(double Asx, double Asy, double CotThetaMin, double CotThetaMax)
		{
			double tmpCotTheta = Math.Max(Math.Sqrt(Asy / Asx), Math.Sqrt(Asx / Asy));
			return Math.Max(Math.Min(tmpCotTheta, CotThetaMax), CotThetaMin);
		}

		private static void SetAutoRebarSpacings(double MaxRebarSpacing)
		{
			List<double> autoRebarSpacings = new List<double>();

			double autoRebarSpacing = 0.05;

			// Counts whole 0.05 steps up to MaxRebarSpacing, with at least one. For example, 0.22
			// gives 4.4, so the steps are 0.05, 0.10, 0.15 and 0.20, and 0.22 is appended after
			// them.
			double arsMax = Math.Round(Math.Max(MaxRebarSpacing / autoRebarSpacing, 1), 8);

			for (int i = 1; i <= arsMax; i++)
			{
				// Rounding stores 0.05·3 as 0.15 rather than 0.15000000000000002, which keeps the
				// Contains check below exact; 0.20 therefore matches and is not appended twice.
				autoRebarSpacings.Add(Math.Round(autoRebarSpacing * i, 8));
			}

			// The maximum is always a candidate; below 0.05 the list becomes 0.05 plus the
			// maximum, so its Min is the maximum itself.
			if (!autoRebarSpacings.Contains(MaxRebarSpacing)) autoRebarSpacings.Add(MaxRebarSpacing);

			AutoRebarSpacings = autoRebarSpacings;
		}

		private static double GetMinRebarLargerThanNecessary(double ShearForce, double n, double Fyd, double spacing, double MinShearRebarDiameter, double CotTheta = 1)
		{
			// Solves n·π·Ø²/4·Fyd·CotTheta/spacing = ShearForce for Ø.
			double minDiameterHalfArea = Math.Sqrt(ShearForce * 4 * spacing / (n * Math.PI * Fyd * CotTheta));

			return GetMinRebarLargerThanNecessary(minDiameterHalfArea, MinShearRebarDiameter);
		}
		private static double GetMinRebarLargerThanNecessary(double Øness, double MinRebarSize)
		{
			// Takes the smallest candidate that meets both the minimum size and the required
			// diameter; when even 0.032 is too small, 0.032 is returned anyway.
			List<double>? autoRebarDiameters = AutoRebarDiameters.Where(item => item >= MinRebarSize && item >= Øness).ToList();

			if (autoRebarDiameters != null && autoRebarDiameters.Any())
			{
				return autoRebarDiameters.Min();
			}
			else
			{
				return AutoRebarDiameters.Max();
			}
		}

		private static double GetMaxRebarSpacingLessThanNecessary(double ShearForce, double n, double Fyd, double Ø, double MaxRebarSpacing, double CotTheta = 1)
		{
			// Solves the same capacity equation for spacing; for example, n = 2, Ø = 0.010, Fyd =
			// 435e6 and ShearForce = 200e3 give about 0.342, so with a MaxRebarSpacing of 0.25 the
			// pick is 0.25.
			double spacingNess = n * Math.PI * Math.Pow(Ø, 2) / (4 * ShearForce) * Fyd * CotTheta;
			return GetMaxRebarSpacingLessThanNecessary(spacingNess, MaxRebarSpacing);
		}
		private static double GetMaxRebarSpacingLessThanNecessary(double SpacingNess, double MaxRebarSpacing)
		{
			// Takes the largest candidate not above the limit or the required spacing; if none
			// fits, the smallest candidate is used even though it exceeds the requirement.
			List<double>? autoSpacingX = AutoRebarSpacings.Where(item => item <= MaxRebarSpacing && item <= SpacingNess).ToList();

			if (autoSpacingX != null && autoSpacingX.Any())
			{
				return autoSpacingX.Max();
			}
			else
			{
				return AutoRebarSpacings.Min();
			}
		}

		private static double GetCotThetaNecessary(double ShearForce, double spacing, double n, double Ø, double Fyd, double CotThetaMax)
		{
			// The cotθ at which the given bars carry ShearForce, clamped to 0..CotThetaMax; a zero
			// force yields 0, so the caller's 1/cotθ becomes infinity and the other spacing goes
			// to its largest allowed candidate.
			double cotThetaNess = ShearForce * 4 * spacing / (n * Math.PI * Math.Pow(Ø, 2) * Fyd);
			return GetCotThetaNecessary(cotThetaNess, 0, CotThetaMax);
		}
		private static double GetCotThetaNecessary(double cotThetaNess, double CotThetaMin, double CotThetaMax)
		{
			if (cotThetaNess < CotThetaMin) return CotThetaMin;
			else if (cotThetaNess > CotThetaMax) return CotThetaMax;
			else return cotThetaNess;
		}

		private static double GetØ1(double? Ø1, double? Ø2)
		{
			if (Ø1.HasValue)
			{
				return Ø1.Value;
			}
			else if (!Ø1.HasValue && Ø2.HasValue)
			{
				return Ø2.Value;
			}
			else
				return double.NaN;
		}
		private static double GetSpacing1(double? Spacing1, double? Spacing2, double shearReinforcementCalculatorØx, double shearReinforcementCalculatorØy)
		{
			if (Spacing1.HasValue)
			{
				return Spacing1.Value;
			}
			else if (!Spacing1.HasValue && Spacing2.HasValue && (shearReinforcementCalculatorØx == shearReinforcementCalculatorØy || (double.IsNaN(shearReinforcementCalculatorØx) && double.IsNaN(shearReinforcementCalculatorØy))))
			{
				return Spacing2.Value;
			}
			else
				return double.NaN;
		}

		private static bool IsAllParametersAuto(double shearReinforcementCalculatorØx, double shearReinforcementCalculatorØy, double shearReinforcementCalculatorSpacingX, double shearReinforcementCalculatorSpacingY)
		{
			return double.IsNaN(shearReinforcementCalculatorØx) && double.IsNaN(shearReinforcementCalculatorØy) && double.IsNaN(shearReinforcementCalculatorSpacingX) && double.IsNaN(shearReinforcementCalculatorSpacingY);
		}
		private static bool IsØAutoAndSpacingsSet(double shearReinforcementCalculatorØx, double shearReinforcementCalculatorØy, double shearReinforcementCalculatorSpacingX, double shearReinforcementCalculatorSpacingY)
		{
			return double.IsNaN(shearReinforcementCalculatorØx) && double.IsNaN(shearReinforcementCalculatorØy) && !double.IsNaN(shearReinforcementCalculatorSpacingX) && !double.IsNaN(shearReinforcementCalculatorSpacingY);
		}
		private static bool IsAllParametersSet(double shearReinforcementCalculatorØx, double shearReinforcementCalculatorØy, double shearReinforcementCalculatorSpacingX, double shearReinforcementCalculatorSpacingY)
		{
			return !double.IsNaN(shearReinforcementCalculatorSpacingX) && !double.IsNaN(shearReinforcementCalculatorSpacingY) && !double.IsNaN(shearReinforcementCalculatorØx) && !double.IsNaN(shearReinforcementCalculatorØy);
		}
		private static bool IsSpacingAutoAndØSet(double shearReinforcementCalculatorØx, double shearReinforcementCalculatorØy, double shearReinforcementCalculatorSpacingX, double shearReinforcementCalculatorSpacingY)
		{
			return double.IsNaN(shearReinforcementCalculatorSpacingX) && double.IsNaN(shearReinforcementCalculatorSpacingY) && !double.IsNaN(shearReinforcementCalculatorØx) && !double.IsNaN(shearReinforcementCalculatorØy);
		}
		private static bool IsSpacingXAutoAndAllOtherSet(double shearReinforcementCalculatorØx, double shearReinforcementCalculatorØy, double shearReinforcementCalculatorSpacingX, double shearReinforcementCalculatorSpacingY)
		{
			return double.IsNaN(shearReinforcementCalculatorSpacingX) && !double.IsNaN(shearReinforcementCalculatorSpacingY) && !double.IsNaN(shearReinforcementCalculatorØx) && !double.IsNaN(shearReinforcementCalculatorØy);
		}
		private static bool IsSpacingYAutoAndAllOtherSet(double shearReinforcementCalculatorØx, double shearReinforcementCalculatorØy, double shearReinforcementCalculatorSpacingX, double shearReinforcementCalculatorSpacingY)
		{
			return !double.IsNaN(shearReinforcementCalculatorSpacingX) && double.IsNaN(shearReinforcementCalculatorSpacingY) && !double.IsNaN(shearReinforcementCalculatorØx) && !double.IsNaN(shearReinforcementCalculatorØy);
		}
	}
}
