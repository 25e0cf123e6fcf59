using System;

namespace Core
{
    /// <summary>
    /// The members of the model that the live value views (the fuel display) reach it by.
    /// </summary>
    public partial class EcuSelectionModel
    {
        /// <summary>
        /// The handler hears, with the units now in force, whenever the units are saved.
        /// </summary>
        public void __n92847070d1e952931c9ef1f3(EventHandler<__na7f9045547466ec8dd4ae6db> handler)
        {
            AddUnitSystemChanged((sender, e) => handler(this, new __na7f9045547466ec8dd4ae6db(GetUnitDocument())));
        }
    }
}
