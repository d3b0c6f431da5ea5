using EmptyKeys.UserInterface.Mvvm;
using VRage.Game.ObjectBuilders.Components.Contracts;

namespace Sandbox.Game.Screens.Models
{
    /// <summary>
    /// Base of the contract models that the contract lists show; each one is filled from the
    /// contract's builder in Init.
    /// </summary>
    public abstract class MyContractModel : BindableBase
    {
        private long m_id;

        public long Id
        {
            get { return m_id; }
            set { SetProperty(ref m_id, value); }
        }

        public abstract string Description { get; }

        public virtual void Init(MyObjectBuilder_Contract ob, bool showFactionIcons = true)
        {
            Id = ob.Id;
        }
    }
}
