using System;

namespace Sandbox.Game.Screens.Models
{
    /// <summary>
    /// Names the contract condition builder type that a condition model shows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MyContractConditionModelDescriptorAttribute : Attribute
    {
        public Type Type { get; }

        public MyContractConditionModelDescriptorAttribute(Type type)
        {
            Type = type;
        }
    }
}
