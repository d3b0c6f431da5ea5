using System;
using System.Collections.Generic;
using VRage.Game.ObjectBuilders.Components;

namespace Sandbox.Game.EntityComponents.Interfaces
{
    /// <summary>
    /// Salvage service of a station terminal: the grids it can serve, an offer for one and the
    /// sale. Results come back through the callbacks.
    /// </summary>
    public interface IMySalvageServiceComponent
    {
        void RequestGrids(Action<List<MyObjectBuilder_ServiceGridData>, bool> callback);
        void RequestQuote(Action<MyObjectBuilder_SalvageServiceQuote> callback, long gridEntityId);
        void RequestAcceptOffer(Action<bool> callback, MyObjectBuilder_SalvageServiceQuote quote);
        void ClearCallbacks();
    }
}
