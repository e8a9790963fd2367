/*
 * Declares async arrival operations over bags. It adds and deletes MBag and PBag arrivals per
 * branch, looks them up by bag number, and gives reports by bag or by van and date. Branch ids are
 * uint, and dates pass as strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface IArrivalRepository
    {
        Task<bool> AddMBagArrival(ArrivalModel model);
        Task<List<ArrivalModel>> GetArrivalByMBagNo(string bag_no, uint branch_id);
        Task<List<ArrivalModel>> GetArrivalByPBagNo(string bag_no, uint branch_id);
        Task<bool> DeleteMbagArrival(string Bag, string Item, uint BranchId);
        Task<bool> AddPBagArrival(ArrivalModel model);
        Task<bool> DeletePbagArrival(string Bag, string Item, uint BranchId);
        Task<List<ArrivalModel>> MBagReport(string bag_no, bool IsOnline);
        Task<List<ArrivalModel>> PBagReport(string bag_no, bool IsOnline);
        Task<List<ArrivalModel>> MBagArrivalByVanReport(string van_no, string date, uint branch_id);
    }
}
