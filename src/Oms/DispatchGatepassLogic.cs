/*
 * Gate-pass business logic that hands every request to a DispatchGatepassRepository created in the
 * constructor. Most methods return the repository's task without awaiting it, so any exception
 * reaches whoever awaits the result. GatepassList and CloseGatePass instead await the repository
 * and record the outcome in a fresh GenericResponse, with an Ok message and Success type, or the
 * exception's message and Error type. The repository field is the only state, and no call depends
 * on another having run first.
 */
using ELROLIA_Generics;
using ELROLIA_IBusinessLogics.Oms;
using ELROLIA_IRepositories.Oms;
using ELROLIA_Models.Oms;
using ELROLIA_Repositories.Oms;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace QuataTor.Oms
{
    public class DispatchGatepassLogic : IDispatchGatepassLogic
    {
        /// <summary>
        /// Shared by every call on this instance; it is assigned once and never replaced.
        /// </summary>
        private IDispatchGatepassRepository repo;
        public DispatchGatepassLogic()
        {
            // The concrete repository is built here rather than passed in, so this class always
            // uses DispatchGatepassRepository.
            repo = new DispatchGatepassRepository();
        }
        /// <summary>
        /// No try block and no await: a failing repository call is not caught here but surfaces
        /// when the caller awaits.
        /// </summary>
        public Task<double> Add(GatepassModel model)
        {
            return repo.Add(model);
        }

        public Task<List<GatepassModel>> GatepassOpenList(uint BranchId)
        {
            return repo.GatepassOpenList(BranchId);
        }

        /// <summary>
        /// Wraps the repository list in a new response; on failure GenericObject is null.
        /// </summary>
        public async Task<GenericResponse> GatepassList()
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // If this await throws, the three success assignments are skipped and only the
                // catch's fields are set.
                gr.GenericObject = await repo.GatepassList();
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }
        /// <summary>
        /// On failure only the status, type and message are set.
        /// </summary>
        public async Task<GenericResponse> CloseGatePass(long trans_id)
        {
            GenericResponse gr = new GenericResponse();
            try
            {
                // Whatever object the repository returns for the close becomes GenericObject
                // unchanged.
                gr.GenericObject = await repo.CloseGatePass(trans_id);
                gr.IsSuccessfullyExecuted = true;
                gr.Message = GenericMessages.Ok();
                gr.TypeOfMessage = GenericEnums.MessageType.Success;
            }
            catch (System.Exception ex)
            {
                gr.IsSuccessfullyExecuted = false;
                gr.TypeOfMessage = GenericEnums.MessageType.Error;
                gr.Message = ex.Message;
            }
            return gr;
        }

        /// <summary>
        /// The three flags are forwarded in order; GatePassPrint below takes the same arguments
        /// except OnlineApp.
        /// </summary>
        public Task<GatePassReportView> GatePassReport(long trans_id, int Branch_Id, bool Close, bool Local, bool OnlineApp)
        {
            return repo.GatePassReport(trans_id, Branch_Id, Close, Local,OnlineApp);
        }

        public Task<GatepassModel> JobCardReport(long trans_id, int Branch_Id)
        {
            return repo.JobCardReport(trans_id, Branch_Id);
        }

        /// <summary>
        /// Trans_Id is a double here and in the next three lookups, while the report, print and
        /// close calls take a long.
        /// </summary>
        public Task<List<GpDispatchViewModel>> getDispatchdata(double Trans_Id, int Branch_Id)
        {
            return repo.getDispatchdata(Trans_Id, Branch_Id);
        }

        public Task<List<GpFinalStatusViewModel>> getFinalStatus(double Trans_Id)
        {
            return repo.getFinalStatus(Trans_Id);
        }

        public Task<List<GatepassModel>> getGatepassDetail(double Trans_Id)
        {
            return repo.getGatepassDetail(Trans_Id);
        }

        public Task<List<GPSummeryModel>> getGatepassSummery(double Trans_Id, uint Branch_Id)
        {
            return repo.getGatepassSummery(Trans_Id, Branch_Id);
        }

        /// <summary>
        /// Forwards the CN string as given; any checks on it are left to the repository.
        /// </summary>
        public Task<List<TrackinigViewModel>> OnlineTrackingByCn(string Cn_Number)
        {
            return repo.OnlineTrackingByCn(Cn_Number);
        }

        /// <summary>
        /// Dates arrive as strings and are passed on unparsed, together with the zone, city and hub
        /// filters.
        /// </summary>
        public Task<List<DailyMovementtModel>> DailyMovementReport(string Zone,int CityId,int HubId,string DateFrom,string DateTo)
        {
            return repo.DailyMovementReport(Zone, CityId, HubId, DateFrom, DateTo);
        }

        public Task<GatePassReportView> GatePassPrint(long trans_id, int Branch_Id, bool Close, bool Local)
        {
            return repo.GatePassPrint(trans_id, Branch_Id, Close, Local);
        }

        /// <summary>
        /// Returns the repository's string directly with no GenericResponse around it, unlike
        /// CloseGatePass.
        /// </summary>
        public Task<string> GatePassClose(long trans_id, int Branch_Id, bool Local, bool OnlineApp)
        {
            return repo.GatePassClose(trans_id, Branch_Id,Local,OnlineApp);
        }
    }
}
