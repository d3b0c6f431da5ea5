/*
 * Declares three parallel debug sphere definitions, each a functional block definition with its
 * own object builder type and its own private activator. They have identical structure, and the
 * shown code gives them no members beyond the activators. They differ only in which builder type
 * maps to which class, so a builder of each type produces its matching numbered class.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    /// <summary>
    /// First of the three spheres. Its activator creates only instances of this numbered class.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_DebugSphere1Definition))]
    public class MyDebugSphere1Definition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Both paths construct a new first-sphere definition each time they are called.
        /// </summary>
        private class MyDebugSphere1DefinitionActivator : IActivator, IActivator<MyDebugSphere1Definition>
        {
            object IActivator.CreateInstance()
            {
                return new MyDebugSphere1Definition();
            }

            MyDebugSphere1Definition IActivator<MyDebugSphere1Definition>.CreateInstance()
            {
                return new MyDebugSphere1Definition();
            }
        }
    }
    /// <summary>
    /// Second sphere, registered against its own builder type and independent of the first, since
    /// neither derives from the other.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_DebugSphere2Definition))]
    public class MyDebugSphere2Definition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Returns a new second-sphere definition per call, typed as object or as the class.
        /// </summary>
        private class MyDebugSphere2DefinitionActivator : IActivator, IActivator<MyDebugSphere2Definition>
        {
            object IActivator.CreateInstance()
            {
                return new MyDebugSphere2Definition();
            }

            MyDebugSphere2Definition IActivator<MyDebugSphere2Definition>.CreateInstance()
            {
                return new MyDebugSphere2Definition();
            }
        }
    }
    /// <summary>
    /// Third sphere, a sibling of the other two, bound to the third builder type.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_DebugSphere3Definition))]
    public class MyDebugSphere3Definition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Each call yields a separate third-sphere definition with default values.
        /// </summary>
        private class MyDebugSphere3DefinitionActivator : IActivator, IActivator<MyDebugSphere3Definition>
        {
            object IActivator.CreateInstance()
            {
                return new MyDebugSphere3Definition();
            }

            MyDebugSphere3Definition IActivator<MyDebugSphere3Definition>.CreateInstance()
            {
                return new MyDebugSphere3Definition();
            }
        }
    }
}
