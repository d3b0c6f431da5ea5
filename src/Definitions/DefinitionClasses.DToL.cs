/*
 * Links each definition class to its object-builder type through the MyDefinitionType attribute,
 * and gives each class a private nested DefinitionActivator that creates a blank instance of
 * exactly that class. Every activator implements both the untyped IActivator, which returns
 * object, and the generic IActivator<T>, which returns the concrete class. Both methods call the
 * same parameterless constructor and return a new object on each call. The activators hold no
 * fields and share no state, so they can be called in any order and any number of times. Where one
 * class here derives from another, as in the fueled producer, gas-fueled producer and hydrogen
 * engine chain, each level keeps its own activator, so a builder type is never turned into its
 * base or into a subclass.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Definitions.Animations;
using VRage.Data;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRage.Utils;
using VRageMath;
using VRage.Game.Definitions;
using VRage.ObjectBuilders;

namespace Sandbox.Definitions
{
    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_DefensiveCombatBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_DefensiveCombatBlockDefinition))]
    public class MyDefensiveCombatBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Builds blank MyDefensiveCombatBlockDefinition objects. The enclosing class is not
        /// partial and declares nothing beyond this activator, so an instance carries only what
        /// MyFunctionalBlockDefinition and its bases give it.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyDefensiveCombatBlockDefinition>
        {
            /// <summary>
            /// Takes no arguments and sets nothing. The activator has no fields, so any two
            /// instances of it behave the same.
            /// </summary>
            public DefinitionActivator()
            {
            }

            /// <summary>
            /// Untyped path. A caller that knows only IActivator gets the definition as object and
            /// must cast it back. Because this is an explicit interface member, it can be called
            /// only through an IActivator reference.
            /// </summary>
            object IActivator.CreateInstance()
            {
                // The definition is a reference type, so returning it as object involves no
                // boxing. A cast to MyFunctionalBlockDefinition or to the concrete class succeeds
                // on the result.
                return new MyDefensiveCombatBlockDefinition();
            }

            /// <summary>
            /// Typed path for callers that hold IActivator&lt;MyDefensiveCombatBlockDefinition&gt;.
            /// It builds the same class as the untyped method, so both paths give the same kind of
            /// object.
            /// </summary>
            MyDefensiveCombatBlockDefinition IActivator<MyDefensiveCombatBlockDefinition>.CreateInstance()
            {
                // Creates a new object on every call and never returns a cached one, so
                // definitions made by two calls never share fields.
                return new MyDefensiveCombatBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_DestructionDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_DestructionDefinition))]
    public partial class MyDestructionDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Factory for MyDestructionDefinition. It has no fields and keeps no state, so one activator
        /// can serve any number of calls.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyDestructionDefinition>
        {
            public DefinitionActivator()
            {
            }

            /// <summary>
            /// Part of the activator described above. The object it returns has only what the
            /// class's parameterless constructor sets.
            /// </summary>
            object IActivator.CreateInstance()
            {
                // MyDestructionDefinition derives directly from MyDefinitionBase, and no other
                // class in this file derives from it.
                return new MyDestructionDefinition();
            }

            /// <summary>
            /// Must stay in step with the untyped method above. If the two built different classes,
            /// the result would depend on which interface the caller held.
            /// </summary>
            MyDestructionDefinition IActivator<MyDestructionDefinition>.CreateInstance()
            {
                return new MyDestructionDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_DoorDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_DoorDefinition))]
    public partial class MyDoorDefinition : MyFunctionalBlockDefinition
    {

        /// <summary>
        /// Activator for door block definitions. It only creates the object; it reads no builder
        /// data and sets no field.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyDoorDefinition>
        {
            public DefinitionActivator()
            {
            }

            /// <summary>
            /// Returns the door definition typed as object. A cast to MyDoorDefinition,
            /// MyFunctionalBlockDefinition or MyCubeBlockDefinition succeeds on it.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyDoorDefinition();
            }

            MyDoorDefinition IActivator<MyDoorDefinition>.CreateInstance()
            {
                // This method does not store the new object anywhere, so the caller alone holds
                // the reference.
                return new MyDoorDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_DropContainerDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_DropContainerDefinition))]
    public partial class MyDropContainerDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Creates MyDropContainerDefinition, which derives directly from MyDefinitionBase. Each
        /// instance it returns starts from the state set by the parameterless constructor.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyDropContainerDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // A failure inside the definition's constructor would propagate from here
                // unchanged, because this method has no try or catch.
                return new MyDropContainerDefinition();
            }

            MyDropContainerDefinition IActivator<MyDropContainerDefinition>.CreateInstance()
            {
                return new MyDropContainerDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Medieval.ObjectBuilders.Definitions.MyObjectBuilder_Dx11VoxelMaterialDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_Dx11VoxelMaterialDefinition))]
    public partial class MyDx11VoxelMaterialDefinition : MyVoxelMaterialDefinition
    {
        /// <summary>
        /// Activator for MyDx11VoxelMaterialDefinition, a subclass of MyVoxelMaterialDefinition. It
        /// builds the subclass, not the base, so a type check for the Dx11 class succeeds on the
        /// result.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyDx11VoxelMaterialDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The result is still usable wherever a MyVoxelMaterialDefinition is expected,
                // because the subclass inherits from it.
                return new MyDx11VoxelMaterialDefinition();
            }

            MyDx11VoxelMaterialDefinition IActivator<MyDx11VoxelMaterialDefinition>.CreateInstance()
            {
                return new MyDx11VoxelMaterialDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_EdgesDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EdgesDefinition))]
    public partial class MyEdgesDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Creates MyEdgesDefinition, a direct MyDefinitionBase subclass mapped to its own builder
        /// type by the attribute above.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEdgesDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Each call gives a separate, blank edges definition. Calling twice yields two
                // distinct objects, never the same reference.
                return new MyEdgesDefinition();
            }

            MyEdgesDefinition IActivator<MyEdgesDefinition>.CreateInstance()
            {
                return new MyEdgesDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_EmoteDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EmoteDefinition))]
    public partial class MyEmoteDefinition : MyDefinitionBase
    {

        /// <summary>
        /// Factory for MyEmoteDefinition. It follows the same two-interface pattern as every
        /// activator in this file.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEmoteDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                return new MyEmoteDefinition();
            }

            /// <summary>
            /// The typed form spares the caller a cast. It returns exactly the class that the
            /// untyped form returns as object.
            /// </summary>
            MyEmoteDefinition IActivator<MyEmoteDefinition>.CreateInstance()
            {
                return new MyEmoteDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_EmotionControllerBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EmotionControllerBlockDefinition))]
    public partial class MyEmotionControllerBlockDefinition : MyFunctionalBlockDefinition
    {

        /// <summary>
        /// Creates the emotion controller block definition. It is a functional block subclass, so
        /// the result can also be handled as MyFunctionalBlockDefinition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEmotionControllerBlockDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // New blank instance; no builder values are copied in by this call.
                return new MyEmotionControllerBlockDefinition();
            }

            MyEmotionControllerBlockDefinition IActivator<MyEmotionControllerBlockDefinition>.CreateInstance()
            {
                return new MyEmotionControllerBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_EngineerToolBaseDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EngineerToolBaseDefinition))]
    public partial class MyEngineerToolBaseDefinition : MyHandItemDefinition
    {
        /// <summary>
        /// Factory for MyEngineerToolBaseDefinition. The class is itself a base for
        /// MyHandDrillDefinition, so this activator must keep building the base type. Each subclass has
        /// its own activator for its own type.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEngineerToolBaseDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Builds exactly MyEngineerToolBaseDefinition, which is itself a
                // MyHandItemDefinition. A hand drill builder needs MyHandDrillDefinition's
                // activator instead.
                return new MyEngineerToolBaseDefinition();
            }

            MyEngineerToolBaseDefinition IActivator<MyEngineerToolBaseDefinition>.CreateInstance()
            {
                // The typed result can be handled as MyHandItemDefinition, its direct base,
                // without a cast.
                return new MyEngineerToolBaseDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_EntityStatDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EntityStatDefinition))]
    public partial class MyEntityStatDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Activator for MyEntityStatDefinition, a direct MyDefinitionBase subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEntityStatDefinition>
        {
            public DefinitionActivator()
            {
            }

            /// <summary>
            /// Returns the new entity stat definition as object; the caller must cast it back to
            /// MyEntityStatDefinition to use its own members.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyEntityStatDefinition();
            }

            MyEntityStatDefinition IActivator<MyEntityStatDefinition>.CreateInstance()
            {
                return new MyEntityStatDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_EnvironmentDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EnvironmentDefinition), typeof(MyEnvironmentDefinition.Postprocessor))]
    public partial class MyEnvironmentDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Factory for MyEnvironmentDefinition. The type attribute also names
        /// MyEnvironmentDefinition.Postprocessor, which is declared in another part of this partial
        /// class. The activator only creates the blank object and takes no part in that postprocessing.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEnvironmentDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The new object has only what its parameterless constructor sets. No
                // postprocessing happens in this call.
                return new MyEnvironmentDefinition();
            }

            MyEnvironmentDefinition IActivator<MyEnvironmentDefinition>.CreateInstance()
            {
                // The typed path returns the same blank object type as the untyped path above.
                // Neither path applies the postprocessor.
                return new MyEnvironmentDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_EnvironmentItemDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EnvironmentItemDefinition))]
    public partial class MyEnvironmentItemDefinition : MyPhysicalModelDefinition
    {
        /// <summary>
        /// Creates MyEnvironmentItemDefinition, which derives from MyPhysicalModelDefinition.
        /// MyEnvironmentItemsDefinition below is a different class, with its own builder type and
        /// activator.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEnvironmentItemDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns the single-item definition, not the collection type. Swapping this with
                // the plural activator would give a definition of the wrong type for its builder.
                return new MyEnvironmentItemDefinition();
            }

            MyEnvironmentItemDefinition IActivator<MyEnvironmentItemDefinition>.CreateInstance()
            {
                return new MyEnvironmentItemDefinition();
            }
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_EnvironmentItemsDefinition))]
    public partial class MyEnvironmentItemsDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Builds the plural MyEnvironmentItemsDefinition, which derives from MyDefinitionBase and
        /// not from MyEnvironmentItemDefinition. The class carries no remarks block, but its
        /// activator works like the others.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEnvironmentItemsDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                return new MyEnvironmentItemsDefinition();
            }

            MyEnvironmentItemsDefinition IActivator<MyEnvironmentItemsDefinition>.CreateInstance()
            {
                // Returns a fresh environment items definition each time; instances are never
                // reused between calls.
                return new MyEnvironmentItemsDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_EventControllerBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_EventControllerBlockDefinition))]
    public partial class MyEventControllerBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Factory for the event controller block definition, a functional block subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyEventControllerBlockDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // As with every activator here, the untyped method returns the concrete class, so
                // a later cast to MyEventControllerBlockDefinition does not fail.
                return new MyEventControllerBlockDefinition();
            }

            MyEventControllerBlockDefinition IActivator<MyEventControllerBlockDefinition>.CreateInstance()
            {
                return new MyEventControllerBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_ExhaustBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_ExhaustBlockDefinition))]
    public partial class MyExhaustBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Creates the exhaust block definition, a functional block. MyExhaustEffectDefinition
        /// below is a separate, MyDefinitionBase-derived class with its own activator.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyExhaustBlockDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Produces the block definition only. Nothing here links it to an exhaust effect
                // definition.
                return new MyExhaustBlockDefinition();
            }

            MyExhaustBlockDefinition IActivator<MyExhaustBlockDefinition>.CreateInstance()
            {
                return new MyExhaustBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_ExhaustEffectDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_ExhaustEffectDefinition))]
    public partial class MyExhaustEffectDefinition : MyDefinitionBase
    {

        /// <summary>
        /// Activator for MyExhaustEffectDefinition. Because it derives directly from
        /// MyDefinitionBase, the result cannot be cast to any block definition type.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyExhaustEffectDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Blank effect definition; its fields hold whatever the parameterless constructor
                // leaves in them.
                return new MyExhaustEffectDefinition();
            }

            MyExhaustEffectDefinition IActivator<MyExhaustEffectDefinition>.CreateInstance()
            {
                return new MyExhaustEffectDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_ExtendedPistonBaseDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_ExtendedPistonBaseDefinition))]
    public partial class MyExtendedPistonBaseDefinition : MyPistonBaseDefinition
    {
        /// <summary>
        /// Builds MyExtendedPistonBaseDefinition, a subclass of MyPistonBaseDefinition. Returning
        /// the base class here would lose the subclass type for any check that tests for it.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyExtendedPistonBaseDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                return new MyExtendedPistonBaseDefinition();
            }

            MyExtendedPistonBaseDefinition IActivator<MyExtendedPistonBaseDefinition>.CreateInstance()
            {
                // The typed result converts implicitly to MyPistonBaseDefinition for code that
                // works with pistons in general.
                return new MyExtendedPistonBaseDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_FactionDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_FactionDefinition))]
    public partial class MyFactionDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Creates MyFactionDefinition. The faction name and faction type definitions below are
        /// separate classes, each with its own builder type and activator.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFactionDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // New faction definition per call; this method keeps no list of the definitions it
                // creates.
                return new MyFactionDefinition();
            }

            MyFactionDefinition IActivator<MyFactionDefinition>.CreateInstance()
            {
                return new MyFactionDefinition();
            }
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_FactionNameDefinition))]
    public partial class MyFactionNameDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Activator for MyFactionNameDefinition. Like MyEnvironmentItemsDefinition it has no
        /// remarks block, but it follows the same pattern.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFactionNameDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns a blank faction name definition typed as object.
                return new MyFactionNameDefinition();
            }

            MyFactionNameDefinition IActivator<MyFactionNameDefinition>.CreateInstance()
            {
                return new MyFactionNameDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_FactionTypeDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_FactionTypeDefinition))]
    public partial class MyFactionTypeDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Builds MyFactionTypeDefinition, which derives directly from MyDefinitionBase like the
        /// other two faction classes here.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFactionTypeDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                return new MyFactionTypeDefinition();
            }

            /// <summary>
            /// Typed path; its result and the untyped path's result are instances of the same
            /// class.
            /// </summary>
            MyFactionTypeDefinition IActivator<MyFactionTypeDefinition>.CreateInstance()
            {
                return new MyFactionTypeDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_FlareDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_FlareDefinition))]
    public partial class MyFlareDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Factory for MyFlareDefinition, a direct MyDefinitionBase subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFlareDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // A fresh flare definition on each call, so changing one instance never affects
                // another.
                return new MyFlareDefinition();
            }

            MyFlareDefinition IActivator<MyFlareDefinition>.CreateInstance()
            {
                return new MyFlareDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_FlightMovementBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_FlightMovementBlockDefinition))]
    public partial class MyFlightMovementBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Creates the flight movement block definition, a MyFunctionalBlockDefinition subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFlightMovementBlockDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns the new definition typed as object. It can be cast to
                // MyFlightMovementBlockDefinition, MyFunctionalBlockDefinition or
                // MyCubeBlockDefinition.
                return new MyFlightMovementBlockDefinition();
            }

            MyFlightMovementBlockDefinition IActivator<MyFlightMovementBlockDefinition>.CreateInstance()
            {
                return new MyFlightMovementBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_FracturedBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_FracturedBlockDefinition))]
    internal partial class MyFracturedBlockDefinition : MyCubeBlockDefinition
    {
        /// <summary>
        /// Factory for MyFracturedBlockDefinition. The definition class is internal, so the typed
        /// interface can only be named inside this assembly. Outside code reaches this activator only
        /// through the untyped IActivator path.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFracturedBlockDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The result derives from MyCubeBlockDefinition, so even code that cannot name the
                // internal class can use it through that public base.
                return new MyFracturedBlockDefinition();
            }

            MyFracturedBlockDefinition IActivator<MyFracturedBlockDefinition>.CreateInstance()
            {
                return new MyFracturedBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_FueledPowerProducerDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_FueledPowerProducerDefinition))]
    public partial class MyFueledPowerProducerDefinition : MyPowerProducerDefinition
    {
        /// <summary>
        /// Factory for MyFueledPowerProducerDefinition. This type is the base of
        /// MyGasFueledPowerProducerDefinition, which in turn is the base of
        /// MyHydrogenEngineDefinition. Each level has its own activator, so each builder type produces
        /// its own class.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFueledPowerProducerDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Builds only this first level of the chain. A hydrogen engine builder needs the
                // activator nested in MyHydrogenEngineDefinition.
                return new MyFueledPowerProducerDefinition();
            }

            MyFueledPowerProducerDefinition IActivator<MyFueledPowerProducerDefinition>.CreateInstance()
            {
                // Returns the plain fueled producer. It can be handled as
                // MyPowerProducerDefinition, its direct base.
                return new MyFueledPowerProducerDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_FunctionalBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_FunctionalBlockDefinition))]
    public partial class MyFunctionalBlockDefinition : MyCubeBlockDefinition
    {
        /// <summary>
        /// Factory for MyFunctionalBlockDefinition. Many block definitions in this file derive from
        /// it, but this activator builds only the base class itself.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyFunctionalBlockDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // A plain functional block definition. Builders mapped to a subclass, such as the
                // door, gyro or jump drive, go through their own activators instead.
                return new MyFunctionalBlockDefinition();
            }

            MyFunctionalBlockDefinition IActivator<MyFunctionalBlockDefinition>.CreateInstance()
            {
                // The typed result converts implicitly to MyCubeBlockDefinition, the base named in
                // the class declaration.
                return new MyFunctionalBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_GasFueledPowerProducerDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GasFueledPowerProducerDefinition))]
    public partial class MyGasFueledPowerProducerDefinition : MyFueledPowerProducerDefinition
    {
        /// <summary>
        /// Middle level of the fueled power producer chain. It builds this level only, neither
        /// MyFueledPowerProducerDefinition above it nor MyHydrogenEngineDefinition below it.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGasFueledPowerProducerDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The new object is also a MyFueledPowerProducerDefinition by inheritance, but its
                // runtime type is the gas-fueled class.
                return new MyGasFueledPowerProducerDefinition();
            }

            MyGasFueledPowerProducerDefinition IActivator<MyGasFueledPowerProducerDefinition>.CreateInstance()
            {
                return new MyGasFueledPowerProducerDefinition();
            }
        }
    }
    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_GasProperties" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GasProperties))]
    public partial class MyGasProperties : MyDefinitionBase
    {
        /// <summary>
        /// Activator for MyGasProperties, a MyDefinitionBase subclass mapped to its own builder
        /// type by the attribute above.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGasProperties>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns a blank gas properties definition; this call sets no property values.
                return new MyGasProperties();
            }

            MyGasProperties IActivator<MyGasProperties>.CreateInstance()
            {
                return new MyGasProperties();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GasTankDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GasTankDefinition))]
    public partial class MyGasTankDefinition : MyProductionBlockDefinition
    {
        /// <summary>
        /// Creates MyGasTankDefinition, which derives from MyProductionBlockDefinition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGasTankDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The result can be handled as a MyProductionBlockDefinition because of that
                // inheritance.
                return new MyGasTankDefinition();
            }

            MyGasTankDefinition IActivator<MyGasTankDefinition>.CreateInstance()
            {
                return new MyGasTankDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_GhostCharacterDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GhostCharacterDefinition))]
    public partial class MyGhostCharacterDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Factory for MyGhostCharacterDefinition, a direct MyDefinitionBase subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGhostCharacterDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns a new ghost character definition typed as object. It is a new object,
                // not shared with any earlier call.
                return new MyGhostCharacterDefinition();
            }

            MyGhostCharacterDefinition IActivator<MyGhostCharacterDefinition>.CreateInstance()
            {
                return new MyGhostCharacterDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_GlobalEventDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GlobalEventDefinition))]
    public partial class MyGlobalEventDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Creates MyGlobalEventDefinition. The activator takes no input, so every definition it
        /// returns starts the same.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGlobalEventDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns the blank global event definition as object.
                return new MyGlobalEventDefinition();
            }

            MyGlobalEventDefinition IActivator<MyGlobalEventDefinition>.CreateInstance()
            {
                return new MyGlobalEventDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_GpsCollectionDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GpsCollectionDefinition))]
    public partial class MyGpsCollectionDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Activator for MyGpsCollectionDefinition, a direct MyDefinitionBase subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGpsCollectionDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // A new, empty collection definition per call; this call fills in no entries.
                return new MyGpsCollectionDefinition();
            }

            MyGpsCollectionDefinition IActivator<MyGpsCollectionDefinition>.CreateInstance()
            {
                return new MyGpsCollectionDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GravityGeneratorBaseDefinition" />.
    /// </remarks>
    /// <summary>
    /// Defines hierarchy of gravity blocks.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_GravityGeneratorBaseDefinition))]
    public partial class MyGravityGeneratorBaseDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Factory for the gravity generator base definition. The box and sphere generator
        /// definitions derive from it, and each has its own activator.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGravityGeneratorBaseDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Builds the base class itself, not the box or sphere subclass. The result's
                // runtime type is exactly MyGravityGeneratorBaseDefinition.
                return new MyGravityGeneratorBaseDefinition();
            }

            MyGravityGeneratorBaseDefinition IActivator<MyGravityGeneratorBaseDefinition>.CreateInstance()
            {
                return new MyGravityGeneratorBaseDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GravityGeneratorDefinition" />.
    /// </remarks>
    /// <summary>
    /// Definition of gravity generator block.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_GravityGeneratorDefinition))]
    public partial class MyGravityGeneratorDefinition : MyGravityGeneratorBaseDefinition
    {
        /// <summary>
        /// Builds MyGravityGeneratorDefinition, one of the two subclasses of the gravity generator
        /// base here. The sphere variant below has its own activator.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGravityGeneratorDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The result is a MyGravityGeneratorBaseDefinition and a
                // MyFunctionalBlockDefinition by inheritance.
                return new MyGravityGeneratorDefinition();
            }

            MyGravityGeneratorDefinition IActivator<MyGravityGeneratorDefinition>.CreateInstance()
            {
                return new MyGravityGeneratorDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GravityGeneratorSphereDefinition" />.
    /// </remarks>
    /// <summary>
    /// Definition of gravity generator sphere block.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_GravityGeneratorSphereDefinition))]
    public partial class MyGravityGeneratorSphereDefinition : MyGravityGeneratorBaseDefinition
    {
        /// <summary>
        /// Activator for MyGravityGeneratorSphereDefinition, the second subclass of the gravity
        /// generator base.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGravityGeneratorSphereDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns the sphere variant. A type check against MyGravityGeneratorDefinition is
                // false on it, because the two are sibling classes.
                return new MyGravityGeneratorSphereDefinition();
            }

            MyGravityGeneratorSphereDefinition IActivator<MyGravityGeneratorSphereDefinition>.CreateInstance()
            {
                return new MyGravityGeneratorSphereDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_GridCreateToolDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GridCreateToolDefinition))]
    public partial class MyGridCreateToolDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Creates MyGridCreateToolDefinition. Although the name suggests a tool, it derives
        /// directly from MyDefinitionBase, not from the hand item classes here.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGridCreateToolDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // New blank grid creation tool definition, typed as object.
                return new MyGridCreateToolDefinition();
            }

            MyGridCreateToolDefinition IActivator<MyGridCreateToolDefinition>.CreateInstance()
            {
                return new MyGridCreateToolDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GyroDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_GyroDefinition))]
    public partial class MyGyroDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Factory for MyGyroDefinition, a MyFunctionalBlockDefinition subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyGyroDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns the gyro definition. It can be cast to MyFunctionalBlockDefinition
                // without error.
                return new MyGyroDefinition();
            }

            MyGyroDefinition IActivator<MyGyroDefinition>.CreateInstance()
            {
                return new MyGyroDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_HandDrillDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_HandDrillDefinition))]
    public partial class MyHandDrillDefinition : MyEngineerToolBaseDefinition
    {
        /// <summary>
        /// Bottom of the chain MyHandItemDefinition, then MyEngineerToolBaseDefinition, then
        /// MyHandDrillDefinition. This activator returns the most derived of the three.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyHandDrillDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The result passes type checks for all three classes in that chain.
                return new MyHandDrillDefinition();
            }

            MyHandDrillDefinition IActivator<MyHandDrillDefinition>.CreateInstance()
            {
                return new MyHandDrillDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_HandItemDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_HandItemDefinition))]
    public partial class MyHandItemDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Top of the hand item chain here. It derives directly from MyDefinitionBase and builds
        /// only the plain hand item definition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyHandItemDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // A plain hand item; a type check for MyEngineerToolBaseDefinition or
                // MyHandDrillDefinition is false on it.
                return new MyHandItemDefinition();
            }

            MyHandItemDefinition IActivator<MyHandItemDefinition>.CreateInstance()
            {
                return new MyHandItemDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_HeatVentBlockDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_HeatVentBlockDefinition))]
    public partial class MyHeatVentBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Creates MyHeatVentBlockDefinition, a functional block subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyHeatVentBlockDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns a fresh heat vent definition as object.
                return new MyHeatVentBlockDefinition();
            }

            MyHeatVentBlockDefinition IActivator<MyHeatVentBlockDefinition>.CreateInstance()
            {
                return new MyHeatVentBlockDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:VRage.Game.MyObjectBuilder_HumanoidBotDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_HumanoidBotDefinition))]
    public partial class MyHumanoidBotDefinition : MyAgentDefinition
    {
        /// <summary>
        /// Activator for MyHumanoidBotDefinition, which derives from MyAgentDefinition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyHumanoidBotDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The result can be handled as a MyAgentDefinition through its base class.
                return new MyHumanoidBotDefinition();
            }

            MyHumanoidBotDefinition IActivator<MyHumanoidBotDefinition>.CreateInstance()
            {
                return new MyHumanoidBotDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_HydrogenEngineDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_HydrogenEngineDefinition))]
    public partial class MyHydrogenEngineDefinition : MyGasFueledPowerProducerDefinition
    {
        /// <summary>
        /// Last level of the fueled producer chain. The result is a gas-fueled producer and a
        /// fueled producer by inheritance.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyHydrogenEngineDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Builds the hydrogen engine class itself; the two base-level activators never
                // produce this type.
                return new MyHydrogenEngineDefinition();
            }

            MyHydrogenEngineDefinition IActivator<MyHydrogenEngineDefinition>.CreateInstance()
            {
                return new MyHydrogenEngineDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_JukeboxDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_JukeboxDefinition))]
    public partial class MyJukeboxDefinition : MySoundBlockDefinition
    {
        /// <summary>
        /// Creates MyJukeboxDefinition, a subclass of MySoundBlockDefinition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyJukeboxDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns the jukebox definition. It can be cast to MySoundBlockDefinition.
                return new MyJukeboxDefinition();
            }

            MyJukeboxDefinition IActivator<MyJukeboxDefinition>.CreateInstance()
            {
                return new MyJukeboxDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_JumpDriveDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_JumpDriveDefinition))]
    public partial class MyJumpDriveDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Factory for MyJumpDriveDefinition, a MyFunctionalBlockDefinition subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyJumpDriveDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // New jump drive definition per call; this method keeps no reference to it.
                return new MyJumpDriveDefinition();
            }

            MyJumpDriveDefinition IActivator<MyJumpDriveDefinition>.CreateInstance()
            {
                return new MyJumpDriveDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_KitchenDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_KitchenDefinition))]
    public partial class MyKitchenDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Activator for MyKitchenDefinition, another direct subclass of
        /// MyFunctionalBlockDefinition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyKitchenDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns a blank kitchen definition typed as object.
                return new MyKitchenDefinition();
            }

            MyKitchenDefinition IActivator<MyKitchenDefinition>.CreateInstance()
            {
                return new MyKitchenDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_LandingGearDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_LandingGearDefinition))]
    public partial class MyLandingGearDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Creates MyLandingGearDefinition, a functional block subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyLandingGearDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // A new landing gear definition; this call sets none of its values.
                return new MyLandingGearDefinition();
            }

            MyLandingGearDefinition IActivator<MyLandingGearDefinition>.CreateInstance()
            {
                return new MyLandingGearDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_LargeTurretBaseDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_LargeTurretBaseDefinition))]
    public partial class MyLargeTurretBaseDefinition : MyWeaponBlockDefinition
    {
        /// <summary>
        /// Factory for MyLargeTurretBaseDefinition, which derives from MyWeaponBlockDefinition.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyLargeTurretBaseDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // The result can be handled as a MyWeaponBlockDefinition through inheritance.
                return new MyLargeTurretBaseDefinition();
            }

            MyLargeTurretBaseDefinition IActivator<MyLargeTurretBaseDefinition>.CreateInstance()
            {
                return new MyLargeTurretBaseDefinition();
            }
        }
    }

    /// <remarks>
    /// Extend with <see cref="T:Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_LaserAntennaDefinition" />.
    /// </remarks>
    [MyDefinitionType(typeof(MyObjectBuilder_LaserAntennaDefinition))]
    public partial class MyLaserAntennaDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Activator for MyLaserAntennaDefinition, a MyFunctionalBlockDefinition subclass, built
        /// the same way as the other activators in this file.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyLaserAntennaDefinition>
        {
            public DefinitionActivator()
            {
            }

            object IActivator.CreateInstance()
            {
                // Returns a fresh laser antenna definition typed as object; the caller casts it
                // back.
                return new MyLaserAntennaDefinition();
            }

            MyLaserAntennaDefinition IActivator<MyLaserAntennaDefinition>.CreateInstance()
            {
                // The typed path gives the same class without a cast and, like the untyped path, a
                // new object on every call.
                return new MyLaserAntennaDefinition();
            }
        }
    }
}
