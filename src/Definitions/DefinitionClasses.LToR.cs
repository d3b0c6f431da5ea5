/*
 * Links each definition class in Sandbox.Definitions to the object builder type named in its
 * MyDefinitionType attribute, and gives each class a private nested activator that can create it.
 * Each activator implements both the non-generic IActivator and the typed IActivator<T>. Both of
 * its CreateInstance methods return a new, default-constructed instance of exactly the enclosing
 * class. Nothing here reads an object builder or keeps state, so the returned object carries only
 * what its constructor sets. Several classes here derive from others in the same file, such as the
 * motor stator chain, the production block family and the physical item family.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_LCDPanelsBlockDefinition))]
    public partial class MyLCDPanelsBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The activator is nested inside the class it builds, so it can call that class's
        /// parameterless constructor whatever its access level. Because the activator is private,
        /// no other type can name it, and any outside use must go through IActivator or
        /// IActivator&lt;MyLCDPanelsBlockDefinition&gt;.
        /// </summary>
        private class MyLCDPanelsBlockDefinitionActivator : IActivator, IActivator<MyLCDPanelsBlockDefinition>
        {
            /// <summary>
            /// The non-generic form returns the new definition typed as object. A caller holding
            /// only IActivator must cast it, and casts to MyLCDPanelsBlockDefinition or
            /// MyFunctionalBlockDefinition both succeed.
            /// </summary>
            object IActivator.CreateInstance() => new MyLCDPanelsBlockDefinition();

            /// <summary>
            /// The typed form builds the same kind of object but returns it as
            /// MyLCDPanelsBlockDefinition, so no cast is needed. Each of the two forms constructs
            /// its own object, so two calls give two distinct instances.
            /// </summary>
            MyLCDPanelsBlockDefinition IActivator<MyLCDPanelsBlockDefinition>.CreateInstance() => new MyLCDPanelsBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_LCDTextureDefinition))]
    public partial class MyLCDTextureDefinition : MyDefinitionBase
    {
        /// <summary>
        /// MyLCDTextureDefinition derives directly from MyDefinitionBase rather than from a block
        /// definition. What this activator returns therefore fails a cast to
        /// MyFunctionalBlockDefinition.
        /// </summary>
        private class MyLCDTextureDefinitionActivator : IActivator, IActivator<MyLCDTextureDefinition>
        {
            object IActivator.CreateInstance() => new MyLCDTextureDefinition();

            /// <summary>
            /// The typed result can be assigned to a MyDefinitionBase variable without a cast,
            /// because that is its direct base.
            /// </summary>
            MyLCDTextureDefinition IActivator<MyLCDTextureDefinition>.CreateInstance() => new MyLCDTextureDefinition();
        }
    }

    /// <summary>
    /// MyReflectorBlockDefinition, further down, extends this class, so a reflector instance also
    /// passes an "is MyLightingBlockDefinition" check.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_LightingBlockDefinition))]
    public class MyLightingBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// This activator returns a plain MyLightingBlockDefinition and never a reflector subclass.
        /// The reflector therefore declares an activator of its own.
        /// </summary>
        private class MyLightingBlockDefinitionActivator : IActivator, IActivator<MyLightingBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyLightingBlockDefinition();

            MyLightingBlockDefinition IActivator<MyLightingBlockDefinition>.CreateInstance() => new MyLightingBlockDefinition();
        }
    }

    /// <summary>
    /// The builder type is mapped to a class based on MyDefinitionBase, not to any block
    /// definition.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_MainMenuInventorySceneDefinition))]
    public class MyMainMenuInventorySceneDefinition : MyDefinitionBase
    {
        private class MyMainMenuInventorySceneDefinitionActivator : IActivator, IActivator<MyMainMenuInventorySceneDefinition>
        {
            /// <summary>
            /// The object result casts to MyMainMenuInventorySceneDefinition or MyDefinitionBase. A
            /// cast to a block definition type throws InvalidCastException.
            /// </summary>
            object IActivator.CreateInstance() => new MyMainMenuInventorySceneDefinition();

            MyMainMenuInventorySceneDefinition IActivator<MyMainMenuInventorySceneDefinition>.CreateInstance() => new MyMainMenuInventorySceneDefinition();
        }
    }

    /// <summary>
    /// This class roots the mechanical connection family here. MyMotorStatorDefinition and
    /// MyPistonBaseDefinition derive from it, and the advanced stator and the suspension derive in
    /// turn from the stator.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_MechanicalConnectionBlockBaseDefinition))]
    public class MyMechanicalConnectionBlockBaseDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// This activator yields only the base mechanical connection definition. A subclass cannot
        /// be obtained through it, so each derived class declares its own activator.
        /// </summary>
        private class MyMechanicalConnectionBlockBaseDefinitionActivator : IActivator, IActivator<MyMechanicalConnectionBlockBaseDefinition>
        {
            object IActivator.CreateInstance() => new MyMechanicalConnectionBlockBaseDefinition();

            MyMechanicalConnectionBlockBaseDefinition IActivator<MyMechanicalConnectionBlockBaseDefinition>.CreateInstance() => new MyMechanicalConnectionBlockBaseDefinition();
        }
    }

    /// <summary>
    /// MyObjectBuilder_MedicalRoomDefinition is bound to a direct subclass of
    /// MyFunctionalBlockDefinition.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_MedicalRoomDefinition))]
    public class MyMedicalRoomDefinition : MyFunctionalBlockDefinition
    {
        private class MyMedicalRoomDefinitionActivator : IActivator, IActivator<MyMedicalRoomDefinition>
        {
            /// <summary>
            /// Nothing here reads a builder, so the instance returned carries only what the
            /// constructor and field initializers give it.
            /// </summary>
            object IActivator.CreateInstance() => new MyMedicalRoomDefinition();

            MyMedicalRoomDefinition IActivator<MyMedicalRoomDefinition>.CreateInstance() => new MyMedicalRoomDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_MergeBlockDefinition))]
    public partial class MyMergeBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The product is a direct subclass of MyFunctionalBlockDefinition, like
        /// MyMissileLauncherDefinition and MyOreDetectorDefinition.
        /// </summary>
        private class MyMergeBlockDefinitionActivator : IActivator, IActivator<MyMergeBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyMergeBlockDefinition();

            MyMergeBlockDefinition IActivator<MyMergeBlockDefinition>.CreateInstance() => new MyMergeBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_MissileLauncherDefinition))]
    public partial class MyMissileLauncherDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// This activator builds a MyMissileLauncherDefinition, which sits directly under
        /// MyFunctionalBlockDefinition.
        /// </summary>
        private class MyMissileLauncherDefinitionActivator : IActivator, IActivator<MyMissileLauncherDefinition>
        {
            object IActivator.CreateInstance() => new MyMissileLauncherDefinition();

            MyMissileLauncherDefinition IActivator<MyMissileLauncherDefinition>.CreateInstance() => new MyMissileLauncherDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_MotorAdvancedStatorDefinition))]
    public partial class MyMotorAdvancedStatorDefinition : MyMotorStatorDefinition
    {
        /// <summary>
        /// This class sits two levels under MyMechanicalConnectionBlockBaseDefinition, by way of
        /// MyMotorStatorDefinition. The returned instance passes type checks for all three; for
        /// example, "is MyMotorStatorDefinition" is true.
        /// </summary>
        private class MyMotorAdvancedStatorDefinitionActivator : IActivator, IActivator<MyMotorAdvancedStatorDefinition>
        {
            object IActivator.CreateInstance() => new MyMotorAdvancedStatorDefinition();

            MyMotorAdvancedStatorDefinition IActivator<MyMotorAdvancedStatorDefinition>.CreateInstance() => new MyMotorAdvancedStatorDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_MotorStatorDefinition))]
    public partial class MyMotorStatorDefinition : MyMechanicalConnectionBlockBaseDefinition
    {
        /// <summary>
        /// This activator builds only the plain stator. The advanced stator and the suspension
        /// derive from this class but are never produced here.
        /// </summary>
        private class MyMotorStatorDefinitionActivator : IActivator, IActivator<MyMotorStatorDefinition>
        {
            object IActivator.CreateInstance() => new MyMotorStatorDefinition();

            MyMotorStatorDefinition IActivator<MyMotorStatorDefinition>.CreateInstance() => new MyMotorStatorDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_MotorSuspensionDefinition))]
    public partial class MyMotorSuspensionDefinition : MyMotorStatorDefinition
    {
        /// <summary>
        /// The suspension shares MyMotorStatorDefinition as a base with the advanced stator, but
        /// neither derives from the other. A suspension instance cast to
        /// MyMotorAdvancedStatorDefinition therefore fails.
        /// </summary>
        private class MyMotorSuspensionDefinitionActivator : IActivator, IActivator<MyMotorSuspensionDefinition>
        {
            object IActivator.CreateInstance() => new MyMotorSuspensionDefinition();

            MyMotorSuspensionDefinition IActivator<MyMotorSuspensionDefinition>.CreateInstance() => new MyMotorSuspensionDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_MultiBlockDefinition))]
    public partial class MyMultiBlockDefinition : MyDefinitionBase
    {
        /// <summary>
        /// MyMultiBlockDefinition derives from MyDefinitionBase, so its instances hold none of the
        /// block definition members.
        /// </summary>
        private class MyMultiBlockDefinitionActivator : IActivator, IActivator<MyMultiBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyMultiBlockDefinition();

            MyMultiBlockDefinition IActivator<MyMultiBlockDefinition>.CreateInstance() => new MyMultiBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_OffensiveCombatBlockDefinition))]
    public partial class MyOffensiveCombatBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The product is a direct subclass of MyFunctionalBlockDefinition, built with its
        /// parameterless constructor.
        /// </summary>
        private class MyOffensiveCombatBlockDefinitionActivator : IActivator, IActivator<MyOffensiveCombatBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyOffensiveCombatBlockDefinition();

            MyOffensiveCombatBlockDefinition IActivator<MyOffensiveCombatBlockDefinition>.CreateInstance() => new MyOffensiveCombatBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_OffensiveWords))]
    public partial class MyOffensiveWordsDefinition : MyDefinitionBase
    {
        /// <summary>
        /// The builder paired in the attribute is MyObjectBuilder_OffensiveWords, whose name does
        /// not match this class name. The link between the two is stated only by the attribute.
        /// </summary>
        private class MyOffensiveWordsDefinitionActivator : IActivator, IActivator<MyOffensiveWordsDefinition>
        {
            object IActivator.CreateInstance() => new MyOffensiveWordsDefinition();

            MyOffensiveWordsDefinition IActivator<MyOffensiveWordsDefinition>.CreateInstance() => new MyOffensiveWordsDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_OreDetectorDefinition))]
    public partial class MyOreDetectorDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// This activator builds an ore detector definition one level below
        /// MyFunctionalBlockDefinition.
        /// </summary>
        private class MyOreDetectorDefinitionActivator : IActivator, IActivator<MyOreDetectorDefinition>
        {
            object IActivator.CreateInstance() => new MyOreDetectorDefinition();

            MyOreDetectorDefinition IActivator<MyOreDetectorDefinition>.CreateInstance() => new MyOreDetectorDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_OxygenContainerDefinition))]
    public partial class MyOxygenContainerDefinition : MyPhysicalItemDefinition
    {
        /// <summary>
        /// MyOxygenContainerDefinition derives from MyPhysicalItemDefinition, which is declared
        /// later in this file. Its instances are item definitions, not block definitions.
        /// </summary>
        private class MyOxygenContainerDefinitionActivator : IActivator, IActivator<MyOxygenContainerDefinition>
        {
            object IActivator.CreateInstance() => new MyOxygenContainerDefinition();

            MyOxygenContainerDefinition IActivator<MyOxygenContainerDefinition>.CreateInstance() => new MyOxygenContainerDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_OxygenFarmDefinition))]
    public partial class MyOxygenFarmDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The oxygen farm is a direct functional block definition, unlike the oxygen generator,
        /// which goes through MyProductionBlockDefinition.
        /// </summary>
        private class MyOxygenFarmDefinitionActivator : IActivator, IActivator<MyOxygenFarmDefinition>
        {
            object IActivator.CreateInstance() => new MyOxygenFarmDefinition();

            MyOxygenFarmDefinition IActivator<MyOxygenFarmDefinition>.CreateInstance() => new MyOxygenFarmDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_OxygenGeneratorDefinition))]
    public partial class MyOxygenGeneratorDefinition : MyProductionBlockDefinition
    {
        /// <summary>
        /// MyOxygenGeneratorDefinition is two levels below MyFunctionalBlockDefinition, through
        /// MyProductionBlockDefinition. A cast of its instances to either base succeeds.
        /// </summary>
        private class MyOxygenGeneratorDefinitionActivator : IActivator, IActivator<MyOxygenGeneratorDefinition>
        {
            object IActivator.CreateInstance() => new MyOxygenGeneratorDefinition();

            MyOxygenGeneratorDefinition IActivator<MyOxygenGeneratorDefinition>.CreateInstance() => new MyOxygenGeneratorDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_OxygenTankDefinition))]
    public partial class MyOxygenTankDefinition : MyGasTankDefinition
    {
        /// <summary>
        /// MyOxygenTankDefinition builds on MyGasTankDefinition, so casts to either type succeed on
        /// what this activator returns.
        /// </summary>
        private class MyOxygenTankDefinitionActivator : IActivator, IActivator<MyOxygenTankDefinition>
        {
            object IActivator.CreateInstance() => new MyOxygenTankDefinition();

            MyOxygenTankDefinition IActivator<MyOxygenTankDefinition>.CreateInstance() => new MyOxygenTankDefinition();
        }
    }

    [MyDefinitionType(typeof(ObjectBuilders.Definitions.MyObjectBuilder_PackageDefinition))]
    public partial class MyPackageDefinition : MyPhysicalItemDefinition
    {
        /// <summary>
        /// The attribute names this builder with an ObjectBuilders.Definitions prefix instead of
        /// relying on the using directives. The activator is unaffected and builds
        /// MyPackageDefinition, a sibling of MyOxygenContainerDefinition under
        /// MyPhysicalItemDefinition.
        /// </summary>
        private class MyPackageDefinitionActivator : IActivator, IActivator<MyPackageDefinition>
        {
            object IActivator.CreateInstance() => new MyPackageDefinition();

            MyPackageDefinition IActivator<MyPackageDefinition>.CreateInstance() => new MyPackageDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ParachuteDefinition))]
    public partial class MyParachuteDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The parachute definition is a direct subclass of MyFunctionalBlockDefinition.
        /// </summary>
        private class MyParachuteDefinitionActivator : IActivator, IActivator<MyParachuteDefinition>
        {
            object IActivator.CreateInstance() => new MyParachuteDefinition();

            MyParachuteDefinition IActivator<MyParachuteDefinition>.CreateInstance() => new MyParachuteDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PathRecorderBlockDefinition))]
    public partial class MyPathRecorderBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// This activator builds a path recorder block definition, one level below
        /// MyFunctionalBlockDefinition.
        /// </summary>
        private class MyPathRecorderBlockDefinitionActivator : IActivator, IActivator<MyPathRecorderBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyPathRecorderBlockDefinition();

            MyPathRecorderBlockDefinition IActivator<MyPathRecorderBlockDefinition>.CreateInstance() => new MyPathRecorderBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalItemDefinition))]
    public partial class MyPhysicalItemDefinition : MyDefinitionBase
    {
        /// <summary>
        /// This class is the base of MyOxygenContainerDefinition and MyPackageDefinition in this
        /// file, but its activator yields only the base item definition.
        /// </summary>
        private class MyPhysicalItemDefinitionActivator : IActivator, IActivator<MyPhysicalItemDefinition>
        {
            object IActivator.CreateInstance() => new MyPhysicalItemDefinition();

            MyPhysicalItemDefinition IActivator<MyPhysicalItemDefinition>.CreateInstance() => new MyPhysicalItemDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalMaterialDefinition))]
    public partial class MyPhysicalMaterialDefinition : MyDefinitionBase
    {
        /// <summary>
        /// MyPhysicalMaterialDefinition derives from MyDefinitionBase.
        /// </summary>
        private class MyPhysicalMaterialDefinitionActivator : IActivator, IActivator<MyPhysicalMaterialDefinition>
        {
            object IActivator.CreateInstance() => new MyPhysicalMaterialDefinition();

            MyPhysicalMaterialDefinition IActivator<MyPhysicalMaterialDefinition>.CreateInstance() => new MyPhysicalMaterialDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalModelCollectionDefinition))]
    public partial class MyPhysicalModelCollectionDefinition : MyDefinitionBase
    {
        /// <summary>
        /// This activator builds the collection definition itself, which derives from
        /// MyDefinitionBase.
        /// </summary>
        private class MyPhysicalModelCollectionDefinitionActivator : IActivator, IActivator<MyPhysicalModelCollectionDefinition>
        {
            object IActivator.CreateInstance() => new MyPhysicalModelCollectionDefinition();

            MyPhysicalModelCollectionDefinition IActivator<MyPhysicalModelCollectionDefinition>.CreateInstance() => new MyPhysicalModelCollectionDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalModelDefinition), typeof(Postprocessor))]
    public partial class MyPhysicalModelDefinition : MyDefinitionBase
    {
        /// <summary>
        /// The attribute on this class names a Postprocessor type in addition to the object
        /// builder. Only this class and MyPlanetGeneratorDefinition pass that second type here. The
        /// activator does not differ from the others.
        /// </summary>
        private class MyPhysicalModelDefinitionActivator : IActivator, IActivator<MyPhysicalModelDefinition>
        {
            object IActivator.CreateInstance() => new MyPhysicalModelDefinition();

            MyPhysicalModelDefinition IActivator<MyPhysicalModelDefinition>.CreateInstance() => new MyPhysicalModelDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PirateAntennaDefinition))]
    public partial class MyPirateAntennaDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Despite the antenna name, this class derives from MyDefinitionBase rather than from
        /// MyFunctionalBlockDefinition, as MyRadioAntennaDefinition does. The two share no block
        /// definition base.
        /// </summary>
        private class MyPirateAntennaDefinitionActivator : IActivator, IActivator<MyPirateAntennaDefinition>
        {
            object IActivator.CreateInstance() => new MyPirateAntennaDefinition();

            MyPirateAntennaDefinition IActivator<MyPirateAntennaDefinition>.CreateInstance() => new MyPirateAntennaDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PistonBaseDefinition))]
    public partial class MyPistonBaseDefinition : MyMechanicalConnectionBlockBaseDefinition
    {
        /// <summary>
        /// The piston base is a sibling of MyMotorStatorDefinition under
        /// MyMechanicalConnectionBlockBaseDefinition. A piston instance therefore fails a cast to
        /// the stator type.
        /// </summary>
        private class MyPistonBaseDefinitionActivator : IActivator, IActivator<MyPistonBaseDefinition>
        {
            object IActivator.CreateInstance() => new MyPistonBaseDefinition();

            MyPistonBaseDefinition IActivator<MyPistonBaseDefinition>.CreateInstance() => new MyPistonBaseDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PlanetGeneratorDefinition), typeof(Postprocessor))]
    public partial class MyPlanetGeneratorDefinition : MyDefinitionBase
    {
        /// <summary>
        /// This is the second class whose attribute also names Postprocessor. The construction here
        /// is still a bare parameterless new.
        /// </summary>
        private class MyPlanetGeneratorDefinitionActivator : IActivator, IActivator<MyPlanetGeneratorDefinition>
        {
            object IActivator.CreateInstance() => new MyPlanetGeneratorDefinition();

            MyPlanetGeneratorDefinition IActivator<MyPlanetGeneratorDefinition>.CreateInstance() => new MyPlanetGeneratorDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PlanetPrefabDefinition))]
    public partial class MyPlanetPrefabDefinition : MyDefinitionBase
    {
        /// <summary>
        /// MyPlanetPrefabDefinition derives from MyDefinitionBase.
        /// </summary>
        private class MyPlanetPrefabDefinitionActivator : IActivator, IActivator<MyPlanetPrefabDefinition>
        {
            object IActivator.CreateInstance() => new MyPlanetPrefabDefinition();

            MyPlanetPrefabDefinition IActivator<MyPlanetPrefabDefinition>.CreateInstance() => new MyPlanetPrefabDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PlanterDefinition))]
    public partial class MyPlanterDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The planter definition is a direct subclass of MyFunctionalBlockDefinition.
        /// </summary>
        private class MyPlanterDefinitionActivator : IActivator, IActivator<MyPlanterDefinition>
        {
            object IActivator.CreateInstance() => new MyPlanterDefinition();

            MyPlanterDefinition IActivator<MyPlanterDefinition>.CreateInstance() => new MyPlanterDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PoweredCargoContainerDefinition))]
    public partial class MyPoweredCargoContainerDefinition : MyCargoContainerDefinition
    {
        /// <summary>
        /// MyPoweredCargoContainerDefinition extends MyCargoContainerDefinition, so the returned
        /// object can be used wherever a cargo container definition is expected.
        /// </summary>
        private class MyPoweredCargoContainerDefinitionActivator : IActivator, IActivator<MyPoweredCargoContainerDefinition>
        {
            object IActivator.CreateInstance() => new MyPoweredCargoContainerDefinition();

            MyPoweredCargoContainerDefinition IActivator<MyPoweredCargoContainerDefinition>.CreateInstance() => new MyPoweredCargoContainerDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PowerProducerDefinition))]
    public partial class MyPowerProducerDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// MyReactorDefinition names MyFueledPowerProducerDefinition as its base rather than this
        /// class. This activator only ever yields the plain power producer.
        /// </summary>
        private class MyPowerProducerDefinitionActivator : IActivator, IActivator<MyPowerProducerDefinition>
        {
            object IActivator.CreateInstance() => new MyPowerProducerDefinition();

            MyPowerProducerDefinition IActivator<MyPowerProducerDefinition>.CreateInstance() => new MyPowerProducerDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PrefabDefinition))]
    public partial class MyPrefabDefinition : MyDefinitionBase
    {
        /// <summary>
        /// MyPrefabDefinition derives from MyDefinitionBase.
        /// </summary>
        private class MyPrefabDefinitionActivator : IActivator, IActivator<MyPrefabDefinition>
        {
            object IActivator.CreateInstance() => new MyPrefabDefinition();

            MyPrefabDefinition IActivator<MyPrefabDefinition>.CreateInstance() => new MyPrefabDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_PrefabThrowerDefinition))]
    public partial class MyPrefabThrowerDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Despite being a thrower, this class derives from MyDefinitionBase and not from any block
        /// definition.
        /// </summary>
        private class MyPrefabThrowerDefinitionActivator : IActivator, IActivator<MyPrefabThrowerDefinition>
        {
            object IActivator.CreateInstance() => new MyPrefabThrowerDefinition();

            MyPrefabThrowerDefinition IActivator<MyPrefabThrowerDefinition>.CreateInstance() => new MyPrefabThrowerDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ProductionBlockDefinition))]
    public partial class MyProductionBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// This class is the base of MyOxygenGeneratorDefinition and MyRefineryDefinition here.
        /// This activator produces neither of them, only the production block itself.
        /// </summary>
        private class MyProductionBlockDefinitionActivator : IActivator, IActivator<MyProductionBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyProductionBlockDefinition();

            MyProductionBlockDefinition IActivator<MyProductionBlockDefinition>.CreateInstance() => new MyProductionBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ProgrammableBlockDefinition))]
    public partial class MyProgrammableBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The programmable block definition is a direct subclass of MyFunctionalBlockDefinition.
        /// </summary>
        private class MyProgrammableBlockDefinitionActivator : IActivator, IActivator<MyProgrammableBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyProgrammableBlockDefinition();

            MyProgrammableBlockDefinition IActivator<MyProgrammableBlockDefinition>.CreateInstance() => new MyProgrammableBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ProjectileAmmoDefinition))]
    public partial class MyProjectileAmmoDefinition : MyAmmoDefinition
    {
        /// <summary>
        /// MyProjectileAmmoDefinition builds on MyAmmoDefinition, so its instances pass an "is
        /// MyAmmoDefinition" check.
        /// </summary>
        private class MyProjectileAmmoDefinitionActivator : IActivator, IActivator<MyProjectileAmmoDefinition>
        {
            object IActivator.CreateInstance() => new MyProjectileAmmoDefinition();

            MyProjectileAmmoDefinition IActivator<MyProjectileAmmoDefinition>.CreateInstance() => new MyProjectileAmmoDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ProjectorDefinition))]
    public partial class MyProjectorDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The projector definition is a direct subclass of MyFunctionalBlockDefinition.
        /// </summary>
        private class MyProjectorDefinitionActivator : IActivator, IActivator<MyProjectorDefinition>
        {
            object IActivator.CreateInstance() => new MyProjectorDefinition();

            MyProjectorDefinition IActivator<MyProjectorDefinition>.CreateInstance() => new MyProjectorDefinition();
        }
    }

    /// <summary>
    /// MyObjectBuilder_QuickStartDefinition is bound to a class based directly on MyDefinitionBase.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_QuickStartDefinition))]
    public class MyQuickStartDefinition : MyDefinitionBase
    {
        private class MyQuickStartDefinitionActivator : IActivator, IActivator<MyQuickStartDefinition>
        {
            object IActivator.CreateInstance() => new MyQuickStartDefinition();

            MyQuickStartDefinition IActivator<MyQuickStartDefinition>.CreateInstance() => new MyQuickStartDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_RadioAntennaDefinition))]
    public partial class MyRadioAntennaDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// This is the block-based antenna, derived from MyFunctionalBlockDefinition, unlike
        /// MyPirateAntennaDefinition.
        /// </summary>
        private class MyRadioAntennaDefinitionActivator : IActivator, IActivator<MyRadioAntennaDefinition>
        {
            object IActivator.CreateInstance() => new MyRadioAntennaDefinition();

            MyRadioAntennaDefinition IActivator<MyRadioAntennaDefinition>.CreateInstance() => new MyRadioAntennaDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ReactorDefinition))]
    public partial class MyReactorDefinition : MyFueledPowerProducerDefinition
    {
        /// <summary>
        /// MyReactorDefinition derives from MyFueledPowerProducerDefinition, so a cast to that type
        /// succeeds on what this activator returns.
        /// </summary>
        private class MyReactorDefinitionActivator : IActivator, IActivator<MyReactorDefinition>
        {
            object IActivator.CreateInstance() => new MyReactorDefinition();

            MyReactorDefinition IActivator<MyReactorDefinition>.CreateInstance() => new MyReactorDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_RefineryDefinition))]
    public partial class MyRefineryDefinition : MyProductionBlockDefinition
    {
        /// <summary>
        /// The refinery is a sibling of the oxygen generator under MyProductionBlockDefinition, so
        /// neither casts to the other.
        /// </summary>
        private class MyRefineryDefinitionActivator : IActivator, IActivator<MyRefineryDefinition>
        {
            object IActivator.CreateInstance() => new MyRefineryDefinition();

            MyRefineryDefinition IActivator<MyRefineryDefinition>.CreateInstance() => new MyRefineryDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ReflectorBlockDefinition))]
    public partial class MyReflectorBlockDefinition : MyLightingBlockDefinition
    {
        /// <summary>
        /// The reflector is one level below MyLightingBlockDefinition and two levels below
        /// MyFunctionalBlockDefinition.
        /// </summary>
        private class MyReflectorBlockDefinitionActivator : IActivator, IActivator<MyReflectorBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyReflectorBlockDefinition();

            MyReflectorBlockDefinition IActivator<MyReflectorBlockDefinition>.CreateInstance() => new MyReflectorBlockDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_RemoteControlDefinition))]
    public partial class MyRemoteControlDefinition : MyShipControllerDefinition
    {
        /// <summary>
        /// MyRemoteControlDefinition extends MyShipControllerDefinition, so its instances satisfy
        /// code that expects a ship controller definition.
        /// </summary>
        private class MyRemoteControlDefinitionActivator : IActivator, IActivator<MyRemoteControlDefinition>
        {
            object IActivator.CreateInstance() => new MyRemoteControlDefinition();

            MyRemoteControlDefinition IActivator<MyRemoteControlDefinition>.CreateInstance() => new MyRemoteControlDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_RepairBlueprintDefinition))]
    public partial class MyRepairBlueprintDefinition : MyBlueprintDefinition
    {
        /// <summary>
        /// MyRepairBlueprintDefinition derives from MyBlueprintDefinition, so a cast to the
        /// blueprint type succeeds.
        /// </summary>
        private class MyRepairBlueprintDefinitionActivator : IActivator, IActivator<MyRepairBlueprintDefinition>
        {
            object IActivator.CreateInstance() => new MyRepairBlueprintDefinition();

            MyRepairBlueprintDefinition IActivator<MyRepairBlueprintDefinition>.CreateInstance() => new MyRepairBlueprintDefinition();
        }
    }

    [MyDefinitionType(typeof(MyObjectBuilder_ResearchBlockDefinition))]
    public partial class MyResearchBlockDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Despite the block name, this class derives from MyDefinitionBase rather than
        /// MyFunctionalBlockDefinition, so its instances fail a cast to the functional block type.
        /// </summary>
        private class MyResearchBlockDefinitionActivator : IActivator, IActivator<MyResearchBlockDefinition>
        {
            object IActivator.CreateInstance() => new MyResearchBlockDefinition();

            /// <summary>
            /// As with every typed form here, the result is a new object on each call, with no
            /// instance cached or reused.
            /// </summary>
            MyResearchBlockDefinition IActivator<MyResearchBlockDefinition>.CreateInstance() => new MyResearchBlockDefinition();
        }
    }
}
