/*
 * Maps an index to a chart color: indices 0 to 18 return the matching entry of a fixed
 * nineteen-color palette, and any other index, including a negative one, gets a random opaque RGB
 * color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LinearProgramming.Helpers
{
	public static class DefaultColors
	{
		private static List<Color> defaultColors { get; set; } =
			[
				Color.FromArgb(60, 180, 75),
				Color.FromArgb(255, 225, 25),
				Color.FromArgb(0, 130, 200),
				Color.FromArgb(245, 130, 48),
				Color.FromArgb(145, 30, 180),
				Color.FromArgb(70, 240, 240),
				Color.FromArgb(240, 50, 230),
				Color.FromArgb(210, 245, 60),
				Color.FromArgb(250, 190, 190),
				Color.FromArgb(0, 128, 128),
				Color.FromArgb(230, 190, 255),
				Color.FromArgb(170, 110, 40),
				Color.FromArgb(255, 250, 200),
				Color.FromArgb(128, 0, 0),
				Color.FromArgb(170, 255, 195),
				Color.FromArgb(128, 128, 0),
				Color.FromArgb(255, 215, 180),
				Color.FromArgb(0, 0, 128),
				Color.FromArgb(230, 25, 75),
			];

		public static Color GetDefaultColor(int index)
		{
			if (index < defaultColors.Count && index >= 0)
			{
				return defaultColors[index];
			}
			else
			{
				// A new Random on each call gives a different color for every out-of-range
				// request, so two calls with the same such index won't match.
				Random random = new Random();
				return Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
			}
		}
	}
}
