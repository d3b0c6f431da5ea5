/*
 * Stores a type name with a list of cached strings for a debug screen search. Init builds a new
 * list and fills it from the builder's collection. GetObjectBuilder converts that list back into
 * an array on the builder from the base class. The definition and the builder therefore never
 * share storage for the strings.
 */
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Game;
using VRage.ObjectBuilders;
using VRage.Game.ObjectBuilders.Definitions;
using System.Collections.Generic;

namespace Sandbox.Definitions
{
    using System.Linq;
    using VRage.Game.Components;
    using VRage.Game.ModAPI;

    [MyDefinitionType(typeof(MyObjectBuilder_DebugScreenSearchCacheDefinition))]
    public class MyDebugScreenSearchCacheDefinition : MyDefinitionBase
    {
        private class MyDebugScreenSearchCacheDefinitionActivator : IActivator, IActivator<MyDebugScreenSearchCacheDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyDebugScreenSearchCacheDefinition();
            }

            MyDebugScreenSearchCacheDefinition IActivator<MyDebugScreenSearchCacheDefinition>.CreateInstance()
            {
                return new MyDebugScreenSearchCacheDefinition();
            }
        }

        public string TypeName;
        public List<string> CachedStrings;

        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            MyObjectBuilder_DebugScreenSearchCacheDefinition ob = builder as MyObjectBuilder_DebugScreenSearchCacheDefinition;
            // ob and ob.CachedStrings are read without null checks, so both must be present.
            CachedStrings = new List<string>();
            TypeName = ob.TypeName;
            foreach (string s in ob.CachedStrings)
            {
                CachedStrings.Add(s);
            }
        }

        public override MyObjectBuilder_DefinitionBase GetObjectBuilder()
        {
            var ob = (MyObjectBuilder_DebugScreenSearchCacheDefinition)base.GetObjectBuilder();
            // ToArray takes a snapshot, so later edits to CachedStrings do not reach the returned
            // builder.
            ob.CachedStrings = CachedStrings.ToArray();
            ob.TypeName = TypeName;
            return ob;
        }
    }
}
