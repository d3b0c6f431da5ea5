using EmptyKeys.UserInterface.Mvvm;

namespace Sandbox.Game.Screens.Models
{
    /// <summary>
    /// Base of the models of a contract's conditions.
    /// </summary>
    public abstract class MyContractConditionModel : BindableBase
    {
    }
}
