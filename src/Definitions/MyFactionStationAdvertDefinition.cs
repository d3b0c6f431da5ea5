/*
 * Describes a station advert layout: background and foreground sprite names, plus text entries
 * with a position, a localization id and a font size. Init copies each builder text entry into a
 * new AdvertTextEntry, so the definition owns its array. Init stops after the base setup when the
 * builder has another type. When TextEntries is null, it sets the sprites and leaves TextEntries
 * null.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRageMath;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_FactionStationAdvertDefinition))]
    public class MyFactionStationAdvertDefinition : MyDefinitionBase
    {
        private class MyFactionStationAdvertDefinitionActivator : IActivator, IActivator<MyFactionStationAdvertDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyFactionStationAdvertDefinition();
            }

            MyFactionStationAdvertDefinition IActivator<MyFactionStationAdvertDefinition>.CreateInstance()
            {
                return new MyFactionStationAdvertDefinition();
            }
        }

        /// <summary>
        /// One instance per builder text entry, kept at the same index as in the builder.
        /// </summary>
        public class AdvertTextEntry
        {
            public Vector2 Position;
            public string LocalizationId;
            public float FontSize;
        }
        
        public string BackgroundSprite;
        public string ForegroundSprite;
        public AdvertTextEntry[] TextEntries;


        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            if (!(builder is MyObjectBuilder_FactionStationAdvertDefinition advertDefinition))
                return;

            BackgroundSprite = advertDefinition.BackgroundSprite;
            ForegroundSprite = advertDefinition.ForegroundSprite;
            // A null builder list leaves TextEntries null rather than empty, so readers must check
            // for null.
            if (advertDefinition.TextEntries == null)
                return;

            // The array length matches the builder's; for example, three builder entries give
            // three AdvertTextEntry objects at indexes 0 to 2.
            TextEntries = new AdvertTextEntry[advertDefinition.TextEntries.Length];
            for (int i = 0; i < advertDefinition.TextEntries.Length; i++)
                TextEntries[i] = new AdvertTextEntry {
                    Position = advertDefinition.TextEntries[i].Position,
                    LocalizationId =  advertDefinition.TextEntries[i].LocalizationId,
                    FontSize = advertDefinition.TextEntries[i].FontSize
                };
        }
    }
}
