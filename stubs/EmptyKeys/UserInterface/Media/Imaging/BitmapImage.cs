// Stand-in for the UI framework's image: names the texture that the view would draw.
namespace EmptyKeys.UserInterface.Media.Imaging
{
	public class BitmapImage
	{
		public string TextureAsset { get; set; }
	}
}
