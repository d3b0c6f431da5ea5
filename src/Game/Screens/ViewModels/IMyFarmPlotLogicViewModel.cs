using System;
using Sandbox.Game.Entities;
using VRage.Game;
using VRage.Game.ModAPI;

namespace Sandbox.Game.Screens.ViewModels
{
    /// <summary>
    /// Plant and harvest requests are asynchronous; outcomes arrive only through OnPlantResult and
    /// OnHarvestResult.
    /// </summary>
    public interface IMyFarmPlotLogicViewModel : Sandbox.ModAPI.Ingame.IMyFarmPlotLogic
    {
        event Action<bool> OnPlantResult;
        event Action<bool> OnHarvestResult;

        /// <summary>
        /// Checks if the inventory item you passed in has a whitelisted subtype for the farm plot's item ID.
        /// </summary>
        /// <param name="inventoryItem">Item from the inventory.</param>
        /// <returns>Whether the seed Id is allowed.</returns>
        bool IsSeedItemWhitelisted(IMyInventoryItem inventoryItem);

        /// <summary>
        /// Try to plant a plot. Best effort, results will be returned in callbacks.
        /// </summary>
        /// <param name="seedItemDefinitionId">Definition of the seed.</param>
        void RequestPlantSeed(MyDefinitionId seedItemDefinitionId);
        /// <summary>
        /// Try to plant a plot. Best effort, results will be returned in callbacks
        /// </summary>
        /// <param name="inventoryItem">Chosen item from a farm plot inventory, it should be of a valid whitelisted subtype.</param>
        void RequestPlantSeed(IMyInventoryItem inventoryItem);
        /// <summary>
        /// Request to harvest the plot.
        /// </summary>
        /// <param name="removeDeadPlant">Remove dead plant before planting again.</param>
        void RequestHarvest(bool removeDeadPlant);
        /// <summary>
        /// Request to remove the plot.
        /// </summary>
        void RequestRemovePlant(bool playEffects = true);
    }
}
