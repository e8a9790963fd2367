/*
 * Reads and updates van trips: gatepasses, trips without a gatepass (nocr_trips), a gatepass
 * route's stations and the station times sent from the mobile app. Both trip tables are read with
 * the same columns, so one GatepassInOutModel serves both. The two time updates share Update and
 * differ only in table. The two reports share Report and differ only in the isLocal flag handed to
 * DB.List.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class GatepassInOutRepository : IGatepassInOutRepository
    {
        /// <summary>
        /// Both times come back as text of the form year-month-day hours:minutes:seconds, and a
        /// time not yet recorded stays NULL.
        /// </summary>
        private const string Times = "DATE_FORMAT(Time_Out, '%Y-%m-%d %H:%i:%s') AS Time_Out, DATE_FORMAT(Time_In, '%Y-%m-%d %H:%i:%s') AS Time_In";
        private const string SelectGatepass = "SELECT Trans_Id, Branch_Id, Van_No, Route_Id, " + Times + " FROM gatepass ";
        private const string SelectNocr = "SELECT Trans_Id, Branch_Id, Van_No, Route_Id, " + Times + " FROM nocr_trips ";

        /// <summary>
        /// Writes the model's Time_Out and / or Time_In, whichever is given; an empty one keeps
        /// the recorded time.
        /// </summary>
        public Task<bool> UpdateTimeInOut(GatepassInOutModel model)
        {
            return Update("gatepass", model);
        }

        /// <summary>
        /// A row matches only when both the trip id and the branch agree.
        /// </summary>
        public async Task<GatepassInOutModel> GetGatepassById(long trans_id, uint branch_id)
        {
            return await DB.First<GatepassInOutModel>(SelectGatepass + "WHERE Trans_Id = @trans_id AND Branch_Id = @branch_id", new { trans_id, branch_id });
        }

        /// <summary>The branch's gatepasses of the period with their times out and in.</summary>
        public Task<List<GatepassInOutModel>> GPInOutReport(string DateFrom, string DateTo, uint BranchId)
        {
            // true makes Report read the local database.
            return Report(true, DateFrom, DateTo, BranchId);
        }

        public Task<List<GatepassInOutModel>> GPInOutOnlineReport(string DateFrom, string DateTo, uint BranchId)
        {
            // false makes Report read the online database.
            return Report(false, DateFrom, DateTo, BranchId);
        }

        public async Task<GatepassInOutModel> GetNocrByTransId(long trans_id, uint branch)
        {
            return await DB.First<GatepassInOutModel>(SelectNocr + "WHERE Trans_Id = @trans_id AND Branch_Id = @branch", new { trans_id, branch });
        }

        /// <summary>The stations of the gatepass's route in running order.</summary>
        public Task<List<GatepassInOutModel>> GetRouteStationByTransId(long trans_id)
        {
            // The inner join on van_route_stations yields no rows for a route without stations.
            // The left joins still list a station whose route or branch name is missing, with that
            // name null.
            return DB.List<GatepassInOutModel>(@"SELECT g.Trans_Id, g.Branch_Id, g.Route_Id, r.Route_Name, s.Station_Id, b.Branch_Name AS Station_Name
                FROM gatepass g JOIN van_route_stations s ON s.Route_Id = g.Route_Id
                LEFT JOIN van_routes r ON r.Route_Id = g.Route_Id LEFT JOIN branches b ON b.Branch_Id = s.Station_Id
                WHERE g.Trans_Id = @trans_id ORDER BY s.Seq_No, s.Station_Id", new { trans_id });
        }

        /// <summary>As UpdateTimeInOut, for a trip without a gatepass (NOCR).</summary>
        public Task<bool> UpdateNOCRTimeInOut(GatepassInOutModel model)
        {
            return Update("nocr_trips", model);
        }

        /// <summary>The times recorded from the mobile app at the stations, in the order recorded.</summary>
        public Task<List<GatepassInOutModel>> GetMobileInOutByTransId(long trans_id, uint branch)
        {
            return DB.List<GatepassInOutModel>(@"SELECT m.Trans_Id, m.Branch_Id, m.Station_Id, b.Branch_Name AS Station_Name,
                " + Times + @"
                FROM gatepass_mobile_in_out m LEFT JOIN branches b ON b.Branch_Id = m.Station_Id
                WHERE m.Trans_Id = @trans_id AND m.Branch_Id = @branch ORDER BY m.Mobile_In_Out_Id", new { trans_id, branch });
        }

        /// <summary>The gatepasses whose van has no time in yet.</summary>
        public async Task<List<GatepassInOutModel>> GatepassInOutList()
        {
            // No branch filter here, so open gatepasses of every branch are listed.
            return await DB.List<GatepassInOutModel>(SelectGatepass + "WHERE Time_In IS NULL ORDER BY Trans_Id");
        }

        private static Task<List<GatepassInOutModel>> Report(bool isLocal, string DateFrom, string DateTo, uint BranchId)
        {
            // BETWEEN includes both ends, so a trip dated DateTo is listed.
            return DB.List<GatepassInOutModel>(SelectGatepass + "WHERE Branch_Id = @BranchId AND Trans_Date BETWEEN @DateFrom AND @DateTo ORDER BY Trans_Id", new { DateFrom, DateTo, BranchId }, isLocal);
        }

        private static Task<bool> Update(string table, GatepassInOutModel model)
        {
            // A null value is also kept out, since NULLIF passes null through. With Time_Out ''
            // and Time_In given, only Time_In changes.
            return DB.Execute("UPDATE " + table + " SET Time_Out = COALESCE(NULLIF(@Time_Out, ''), Time_Out), Time_In = COALESCE(NULLIF(@Time_In, ''), Time_In) WHERE Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id", model);
        }
    }
}
