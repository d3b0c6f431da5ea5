/*
 * A bindable entry for one gas tank: its display name, its entity id and an icon taken from the
 * tank's definition. The icon is a new BitmapImage whose texture is the first icon the definition
 * lists.
 */
using EmptyKeys.UserInterface.Media.Imaging;
using EmptyKeys.UserInterface.Mvvm;
using Sandbox.Definitions;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Screens.ViewModels;
using VRage;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;

namespace Sandbox.Game.Screens.Models
{
    public class MyGasTankModel : BindableBase
    {
        private string m_name;
        private BitmapImage m_icon;

        public string Name { 
            get { return m_name; } 
            set { SetProperty(ref m_name, value); } 
        }
        public BitmapImage Icon { 
            get { return m_icon; }
            set { SetProperty(ref m_icon, value); } 
        }
        public long EntityId { get; set; }

        public MyGasTankModel(string name, long entityId, MyGasTankDefinition gasTankDefinition)
        {
            Name = name;
            EntityId = entityId;
            var icon = new BitmapImage();
            // When Icons is null or empty, this test is false and the image keeps no texture. Only
            // the first icon is used.
            if (gasTankDefinition.Icons?.Length > 0)
                icon.TextureAsset = gasTankDefinition.Icons[0];
            Icon = icon;
        }
    }
}
