/*
 * Declares a base contract type definition and six subtypes: obtain and deliver, find, hunt,
 * escort, repair and deliver. Each is registered against its own object builder type through the
 * attribute, so every builder type maps to exactly one class here. In this file, none declares
 * members beyond a private activator that returns new instances of its own class. The repair
 * subtype is internal while the others are public.
 */
namespace Sandbox.Definitions
{
    using System.Runtime.CompilerServices;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Game.ObjectBuilders.Definitions;
    using VRage.Network;
    using VRage.Utils;

    /// <summary>
    /// Base of the six contract subtypes below. It derives directly from the definition base, so
    /// every subtype is also a definition.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeDefinition), null)]
    public class MyContractTypeDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Returns instances of the base class only; each subtype has its own activator, so
        /// creation never falls back to this one for a subtype.
        /// </summary>
        private class MyContractTypeDefinitionActivator : IActivator, IActivator<MyContractTypeDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeDefinition();
            }

            MyContractTypeDefinition IActivator<MyContractTypeDefinition>.CreateInstance()
            {
                return new MyContractTypeDefinition();
            }
        }
    }

    /// <summary>
    /// Obtain and deliver contract type, bound to its own builder type. It inherits everything else
    /// from the contract type base.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeObtainAndDeliverDefinition), null)]
    public class MyContractTypeObtainAndDeliverDefinition : MyContractTypeDefinition
    {
        /// <summary>
        /// Both methods create a new obtain and deliver definition, never a base contract type
        /// instance.
        /// </summary>
        private class MyContractTypeObtainAndDeliverDefinitionActivator : IActivator, IActivator<MyContractTypeObtainAndDeliverDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeObtainAndDeliverDefinition();
            }

            MyContractTypeObtainAndDeliverDefinition IActivator<MyContractTypeObtainAndDeliverDefinition>.CreateInstance()
            {
                return new MyContractTypeObtainAndDeliverDefinition();
            }
        }
    }

    /// <summary>
    /// Find contract type, mapped to its own builder type and adding nothing beyond its activator
    /// in this file.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeFindDefinition), null)]
    public class MyContractTypeFindDefinition : MyContractTypeDefinition
    {
        /// <summary>
        /// Each call returns a fresh find definition with default field values.
        /// </summary>
        private class MyContractTypeFindDefinitionActivator : IActivator, IActivator<MyContractTypeFindDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeFindDefinition();
            }

            MyContractTypeFindDefinition IActivator<MyContractTypeFindDefinition>.CreateInstance()
            {
                return new MyContractTypeFindDefinition();
            }
        }
    }

    /// <summary>
    /// Hunt contract type, registered for its own builder type and inheriting all other behavior
    /// from the contract base.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeHuntDefinition), null)]
    public class MyContractTypeHuntDefinition : MyContractTypeDefinition
    {
        /// <summary>
        /// The generic and non-generic methods return the same kind of new hunt definition.
        /// </summary>
        private class MyContractTypeHuntDefinitionActivator : IActivator, IActivator<MyContractTypeHuntDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeHuntDefinition();
            }

            MyContractTypeHuntDefinition IActivator<MyContractTypeHuntDefinition>.CreateInstance()
            {
                return new MyContractTypeHuntDefinition();
            }
        }
    }

    /// <summary>
    /// Escort contract type, tied to its own builder type and a subclass of the contract base.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeEscortDefinition), null)]
    public class MyContractTypeEscortDefinition : MyContractTypeDefinition
    {
        /// <summary>
        /// Every call yields a separate escort definition object.
        /// </summary>
        private class MyContractTypeEscortDefinitionActivator : IActivator, IActivator<MyContractTypeEscortDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeEscortDefinition();
            }

            MyContractTypeEscortDefinition IActivator<MyContractTypeEscortDefinition>.CreateInstance()
            {
                return new MyContractTypeEscortDefinition();
            }
        }
    }

    /// <summary>
    /// Repair contract type. Unlike its siblings it is internal, so code outside this assembly can
    /// reach it only through the base contract type or the activator interfaces.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeRepairDefinition), null)]
    internal class MyContractTypeRepairDefinition : MyContractTypeDefinition
    {
        /// <summary>
        /// Creates new repair definitions; the private nesting keeps the activator itself hidden as
        /// well.
        /// </summary>
        private class MyContractTypeRepairDefinitionActivator : IActivator, IActivator<MyContractTypeRepairDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeRepairDefinition();
            }

            MyContractTypeRepairDefinition IActivator<MyContractTypeRepairDefinition>.CreateInstance()
            {
                return new MyContractTypeRepairDefinition();
            }
        }
    }

    /// <summary>
    /// Deliver contract type, bound to its own builder type. It is distinct from the obtain and
    /// deliver type above.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ContractTypeDeliverDefinition), null)]
    public class MyContractTypeDeliverDefinition : MyContractTypeDefinition
    {
        /// <summary>
        /// Both paths construct a new deliver definition on each call.
        /// </summary>
        private class MyContractTypeDeliverDefinitionActivator : IActivator, IActivator<MyContractTypeDeliverDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractTypeDeliverDefinition();
            }

            MyContractTypeDeliverDefinition IActivator<MyContractTypeDeliverDefinition>.CreateInstance()
            {
                return new MyContractTypeDeliverDefinition();
            }
        }
    }
}
