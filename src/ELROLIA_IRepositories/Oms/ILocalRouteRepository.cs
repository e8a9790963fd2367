/*
 * Declares the async contract for local routes, kept as head (master) routes, details (child)
 * routes under a head, and areas under a child route. It also assigns routes, reads an assignment
 * by employee, checks and updates assignments, and switches head and child route status. It reads
 * lookup lists for area types, route categories and route types. Lookups are scoped by station or
 * branch and hub ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;

namespace ELROLIA_IRepositories.Oms
{
    public interface ILocalRouteRepository
    {
        Task<List<LocalRouteHeadModel>> GetLocalMasterRouteList(uint Station_Id, uint Hub_Id);
        Task<LocalRouteHeadModel> GetLocalMasterRouteByCode(int Route_Head_Code, uint Station_Id, uint Hub_Id);
        Task<LocalRouteHeadModel> GetLocalMasterRouteByName(string Route_Head_Name, uint Station_Id, uint Hub_Id);
        Task<LocalRouteDetailsModel> GetLocalDetailsRouteByName(LocalRouteDetailsModel model);
        Task<LocalRouteDetailsModel> GetLocalDetailsRouteById(int LocalRouteHead_Id, int LocaRouteDetailsId, uint Branch_Id);
        /// <summary>
        /// The Add members return an int, unlike the bool from the update and status members.
        /// </summary>
        Task<int> AddLocalRouteHead(LocalRouteHeadModel model);
        Task<int> AddLocalRouteDetails(LocalRouteDetailsModel model);
        Task<int> AddLocalRouteAreas(List<LocalAreaModel> model);
        Task<int> AddLeopardRouteAssign(LocalRouteAssignModel model);
        /// <summary>
        /// Returns a list, so more than one assignment can match a head, child, branch and hub.
        /// </summary>
        Task<List<LocalRouteAssignModel>> CheckRouteAlreadyAssigned(int Head_Id, int Details_Id, int Branch_Id, int Hub_Id);
        Task<bool> UpdateLeopardAssignedRoute(LocalRouteAssignModel model);
        Task<bool> ChangeMasterRouteStatus(LocalRouteAssignModel model);
        Task<bool> ChangeChildRouteStatus(LocalRouteAssignModel model);
        Task<List<LocalAreaModel>> GetAreasByChildRoute(LocalRouteDetailsModel model);
        Task<List<LocalAreaTypeModel>> GetLocalAreaType();
        Task<List<LocalRouteCategoryModel>> GetLocalRouteCategory();
        Task<List<LocalRouteTypeModel>> GetLocalRouteType();
        Task<LocalRouteAssignModel> GetLocalRouteAssignByEmployee(LocalRouteAssignModel model);
        Task<List<LocalRouteDetailsModel>> GetLocalDetailsRouteByHead(int LocalRouteHead_Id, uint Branch_Id, uint Hub_Id);
        Task<List<LocalRouteAssignModel>> GetLeopardsAssigRoutesByChildCode(int Local_Route_Details_Code, uint Hub_Id);
    }
}
