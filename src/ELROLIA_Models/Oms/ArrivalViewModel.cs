/*
 * Holds two lists for a van arrival: the items loaded and the items arrived.
 */
using System.Collections.Generic;

namespace ELROLIA_Models.Oms
{
    public class ArrivalViewModel
    {
        public List<VanArrivalModel> Loaded { get; set; }
        public List<VanArrivalModel> Arrived { get; set; }
    }
}
