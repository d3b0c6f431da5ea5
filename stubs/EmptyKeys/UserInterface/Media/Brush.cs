// Stand-in for the UI framework's brushes and colour: the colour that the view would paint with.
namespace EmptyKeys.UserInterface.Media
{
	public abstract class Brush
	{
	}

	public class SolidColorBrush : Brush
	{
		public SolidColorBrush(ColorW color)
		{
			Color = color;
		}

		public ColorW Color { get; }
	}

	public struct ColorW
	{
		public byte R;
		public byte G;
		public byte B;
		public byte A;

		public ColorW(int r, int g, int b, int a)
		{
			R = (byte)r;
			G = (byte)g;
			B = (byte)b;
			A = (byte)a;
		}
	}
}
