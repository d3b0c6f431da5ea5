using System;
using System.Collections.Generic;
using Sandbox.ModAPI;
using VRage.Game.ObjectBuilders.Components;

namespace Sandbox.Game.EntityComponents.Interfaces
{
    /// <summary>
    /// Repair service of a station terminal: the grids it can serve, a quote for repairing one and
    /// the repair itself. Results come back through the callbacks.
    /// </summary>
    public interface IMyRepairServiceComponent
    {
        void RequestGrids(Action<List<MyObjectBuilder_ServiceGridData>, bool> callback);
        void RequestRepairQuote(long gridEntityId, Action<MyObjectBuilder_ServiceQuoteData> callback);
        void RequestRepair(MyObjectBuilder_ServiceQuoteData quote, Action<RepairResult> callback);
    }
}
