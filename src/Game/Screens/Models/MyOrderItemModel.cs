using EmptyKeys.UserInterface.Media.Imaging;
using Sandbox.Definitions;

namespace Sandbox.Game.Screens.Models
{
    /// <summary>
    /// Entry of the market watch's item picker: an item or a gas that can be searched for.
    /// </summary>
    public class MyOrderItemModel
    {
        public string Name { get; }

        public BitmapImage Icon { get; }

        public MyPhysicalItemDefinition ItemDefinition { get; }

        public MyGasProperties GasDefinition { get; }

        public MyOrderItemModel(MyPhysicalItemDefinition itemDefinition)
        {
            ItemDefinition = itemDefinition;
            Name = itemDefinition.DisplayNameText;
            Icon = new BitmapImage { TextureAsset = itemDefinition.Icons?.Length > 0 ? itemDefinition.Icons[0] : null };
        }

        public MyOrderItemModel(MyGasProperties gasDefinition, string icon)
        {
            GasDefinition = gasDefinition;
            Name = gasDefinition.DisplayNameText;
            Icon = new BitmapImage { TextureAsset = icon };
        }
    }
}
