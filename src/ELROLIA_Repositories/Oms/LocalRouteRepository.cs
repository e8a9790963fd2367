using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class LocalRouteRepository : ILocalRouteRepository
    {
        public Task<List<LocalRouteHeadModel>> GetLocalMasterRouteList(uint Station_Id, uint Hub_Id)
        {
            throw new NotImplementedException();
        }

        public Task<LocalRouteHeadModel> GetLocalMasterRouteByCode(int Route_Head_Code, uint Station_Id, uint Hub_Id)
        {
            throw new NotImplementedException();
        }

        public Task<LocalRouteHeadModel> GetLocalMasterRouteByName(string Route_Head_Name, uint Station_Id, uint Hub_Id)
        {
            throw new NotImplementedException();
        }

        public Task<LocalRouteDetailsModel> GetLocalDetailsRouteByName(LocalRouteDetailsModel model)
        {
            throw new NotImplementedException();
        }

        public Task<LocalRouteDetailsModel> GetLocalDetailsRouteById(int LocalRouteHead_Id, int LocaRouteDetailsId, uint Branch_Id)
        {
            throw new NotImplementedException();
        }

        public Task<int> AddLocalRouteHead(LocalRouteHeadModel model)
        {
            throw new NotImplementedException();
        }

        public Task<int> AddLocalRouteDetails(LocalRouteDetailsModel model)
        {
            throw new NotImplementedException();
        }

        public Task<int> AddLocalRouteAreas(List<LocalAreaModel> model)
        {
            throw new NotImplementedException();
        }

        public Task<int> AddLeopardRouteAssign(LocalRouteAssignModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<LocalRouteAssignModel>> CheckRouteAlreadyAssigned(int Head_Id, int Details_Id, int Branch_Id, int Hub_Id)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateLeopardAssignedRoute(LocalRouteAssignModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> ChangeMasterRouteStatus(LocalRouteAssignModel model)
        {
            throw new NotImplementedException();
        }

        public Task<bool> ChangeChildRouteStatus(LocalRouteAssignModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<LocalAreaModel>> GetAreasByChildRoute(LocalRouteDetailsModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<LocalAreaTypeModel>> GetLocalAreaType()
        {
            throw new NotImplementedException();
        }

        public Task<List<LocalRouteCategoryModel>> GetLocalRouteCategory()
        {
            throw new NotImplementedException();
        }

        public Task<List<LocalRouteTypeModel>> GetLocalRouteType()
        {
            throw new NotImplementedException();
        }

        public Task<LocalRouteAssignModel> GetLocalRouteAssignByEmployee(LocalRouteAssignModel model)
        {
            throw new NotImplementedException();
        }

        public Task<List<LocalRouteDetailsModel>> GetLocalDetailsRouteByHead(int LocalRouteHead_Id, uint Branch_Id, uint Hub_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<LocalRouteAssignModel>> GetLeopardsAssigRoutesByChildCode(int Local_Route_Details_Code, uint Hub_Id)
        {
            throw new NotImplementedException();
        }
    }
}
