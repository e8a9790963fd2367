using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class ReportsLocalRepository : IReportsLocalRepository
    {
        public Task<List<GPSummeryModel>> GPSummaryReport(string Trans_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<IncidentReportModel>> IncidentArrivalReport(string Remarks, string DateFrom, string DateTo, string Trans_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<IncidentReportModel>> IncidentDispatchReport(string Remarks, string DateFrom, string DateTo, string Trans_Id)
        {
            throw new NotImplementedException();
        }

        public Task<List<VanLoadingModel>> AirportMovementReport(string Trans_Id, uint Branch_Id, bool isLocal)
        {
            throw new NotImplementedException();
        }

        public Task<List<AirportSummaryModel>> AirportSummary(string DateFrom, uint Branch_Id, int Route_Id, bool isLocal)
        {
            throw new NotImplementedException();
        }

        public Task<List<AirportArrivalBalance>> AirportArrivalBalance(string Trans_Id, string Status, uint Branch_Id, bool isLocal)
        {
            throw new NotImplementedException();
        }

        public Task<List<AirportArrivalBalance>> AirportForwardBalance(string Trans_Id, uint Branch_Id, bool isLocal)
        {
            throw new NotImplementedException();
        }

        public Task<BranchWiseLoadSummery> BranchWiseLoadSummery(string Trans_Id, uint Branch_Id)
        {
            throw new NotImplementedException();
        }
    }
}
