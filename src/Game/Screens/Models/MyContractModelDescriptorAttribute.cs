using System;

namespace Sandbox.Game.Screens.Models
{
    /// <summary>
    /// Names the contract builder type that a contract model shows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MyContractModelDescriptorAttribute : Attribute
    {
        public Type Type { get; }

        public MyContractModelDescriptorAttribute(Type type)
        {
            Type = type;
        }
    }
}
