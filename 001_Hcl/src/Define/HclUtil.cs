/*
 * Extension methods convert between WPF Color and an integer with red in the low byte and blue in
 * bits 16–23. IntToColor treats alpha 0 as opaque. ColorToInt drops alpha, so a round trip always
 * gives an opaque colour.
 */
using System.Windows.Media;

namespace Hcl.Define
{
	public static class HclUtil
	{
		public static Color IntToColor(this int colorValue)
		{
			byte alpha = (byte)((colorValue >> 24) & 0xFF);
			if (alpha == 0)
				alpha = 0xFF;
			byte blue = (byte)((colorValue >> 16) & 0xFF);
			byte green = (byte)((colorValue >> 8) & 0xFF);
			byte red = (byte)(colorValue & 0xFF);
			return Color.FromArgb(alpha, red, green, blue);
		}

		public static Color IntToColor(this uint colorValue)
		{
			return IntToColor((int)colorValue);
		}

		public static uint ColorToInt(this Color colorValue)
		{
			uint blue = (uint)colorValue.B << 16;
			uint green = (uint)colorValue.G << 8;
			uint red = colorValue.R;
			return blue + green + red;
		}
	}
}
