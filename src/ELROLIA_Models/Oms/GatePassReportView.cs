using System.Collections.Generic;

namespace ELROLIA_Models.Oms
{
    public class GatePassReportView
    {
        public GatepassModel Gatepass { get; set; }
        /// <summary>The bags and CNs loaded on the gatepass.</summary>
        public List<GpDispatchViewModel> Items { get; set; }
    }
}
