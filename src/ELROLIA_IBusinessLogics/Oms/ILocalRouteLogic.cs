/*
 * Declares local delivery routes in three levels: a master route head, child route details under
 * it, and areas under a detail, plus assigning routes to employees. Lookups pair a station or
 * branch with a hub id. Most calls answer with a GenericResponse; the reference lists and some
 * detail lookups return models directly.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;

namespace ELROLIA_IBusinessLogics.Oms
{
    public interface ILocalRouteLogic
    {
        Task<List<LocalAreaTypeModel>> GetLocalAreaType();
        Task<List<LocalRouteCategoryModel>> GetLocalRouteCategory();
        Task<List<LocalRouteTypeModel>> GetLocalRouteType();
        Task<GenericResponse> GetLocalMasterRouteList(uint Station_Id, uint Hub_Id);
        /// <summary>
        /// Route_Head_Code is an int, while the name lookup below takes a string.
        /// </summary>
        Task<GenericResponse> GetLocalMasterRouteByCode(int Route_Head_Code, uint Station_Id, uint Hub_Id);
        Task<GenericResponse> GetLocalMasterRouteByName(string Route_Head_Name, uint Station_Id, uint Hub_Id);
        Task<GenericResponse> GetLocalDetailsRouteByName(LocalRouteDetailsModel model);
        Task<GenericResponse> GetLocalDetailsRouteById(int LocalRouteHead_Id, int LocaRouteDetailsId, uint Branch_Id);
        Task<GenericResponse> AddLocalRouteHead(LocalRouteHeadModel model);
        Task<GenericResponse> AddLocalRouteDetails(LocalRouteDetailsModel model);
        /// <summary>
        /// Saves a list of areas in one call.
        /// </summary>
        Task<GenericResponse> AddLocalRouteAreas(List<LocalAreaModel> model);
        Task<GenericResponse> AddLeopardRouteAssign(LocalRouteAssignModel model);
        Task<LocalRouteAssignModel> GetLocalRouteAssignByEmployee(LocalRouteAssignModel model);
        Task<GenericResponse> UpdateLeopardAssignedRoute(LocalRouteAssignModel model);
        /// <summary>
        /// Takes int branch and hub ids but a uint Emp_No, unlike the uint ids elsewhere in this
        /// interface.
        /// </summary>
        Task<GenericResponse> CheckRouteAlreadyAssigned(int Head_Id, int Details_Id, int Branch_Id, int Hub_Id, uint Emp_No);
        Task<List<LocalRouteDetailsModel>> GetLocalDetailsRouteByHead(int LocalRouteHead_Id, uint Branch_Id, uint Hub_Id);
        /// <summary>
        /// Keyed by child route code and hub, without a branch.
        /// </summary>
        Task<List<LocalRouteAssignModel>> GetLeopardsAssigRoutesByChildCode(int Local_Route_Details_Code, uint Hub_Id);
        Task<GenericResponse> ChangeMasterRouteStatus(LocalRouteAssignModel model);
        Task<GenericResponse> ChangeChildRouteStatus(LocalRouteAssignModel model);
        Task<GenericResponse> GetAreasByChildRoute(LocalRouteDetailsModel model);
    }
}
