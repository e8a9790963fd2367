using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Global;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    /// <summary>
    /// Reports over the scan tables. A string Trans_Id filter of '' means any gatepass.
    /// </summary>
    public class ReportsLocalRepository : IReportsLocalRepository
    {
        /// <summary>
        /// The load of the gatepasses: van loading and airport loading.
        /// </summary>
        internal const string Load = @"(SELECT Trans_Id, Item_No, Branch_Id, Destination_Id, Pcs, Weight FROM van_loading
            UNION ALL SELECT Trans_Id, Item_No, Branch_Id, Destination_Id, Pcs, Weight FROM airport_movement)";

        private const string PerDestination = " v LEFT JOIN branches b ON b.Branch_Id = v.Destination_Id WHERE v.Trans_Id = @Trans_Id";

        private const string ByRemarks = "(@Remarks = '' OR i.Remarks LIKE CONCAT('%', @Remarks, '%')) AND (@Trans_Id = '' OR x.Trans_Id = @Trans_Id)";

        /// <summary>
        /// Loaded for the airport, with a condition on the item m to append.
        /// </summary>
        private const string Airport = @"SELECT m.Item_No, m.Trans_Id, m.Branch_Id, m.Destination_Id, b.Branch_Name AS Destination, m.Pcs, m.Weight,
            CAST(m.Load_Date AS CHAR) AS Load_Date FROM airport_movement m LEFT JOIN branches b ON b.Branch_Id = m.Destination_Id
            WHERE (@Trans_Id = '' OR m.Trans_Id = @Trans_Id) AND m.Branch_Id = @Branch_Id AND ";

        /// <summary>
        /// Item m was scanned off a van, or has an AR row, at a branch other than the one that loaded it.
        /// </summary>
        private const string Arrived = @"(EXISTS (SELECT 1 FROM van_arrival a WHERE a.Item_No = m.Item_No AND a.Branch_Id <> m.Branch_Id)
            OR EXISTS (SELECT 1 FROM shipment_status s WHERE s.Item_No = m.Item_No AND s.Branch_Id <> m.Branch_Id AND s.Status = 'AR'))";

        /// <summary>
        /// Incidents (i, their branch b, type t) from @DateFrom to @DateTo that meet `where`, joined by
        /// `join` ("... x ON ... AND") to the scan rows x of the CN itself or of a bag holding it
        /// (directly or in its packet bag, per dispatch).
        /// </summary>
        internal static async Task<List<IncidentReportModel>> Incidents(string join, string where, object param)
        {
            return await DB.List<IncidentReportModel>(@"SELECT DISTINCT i.Incident_Id, i.CN_Number, i.Remarks, i.Incident_Type_Id,
                    t.Incident_Type_Name, i.Branch_Id, b.Branch_Name, CAST(i.Incident_Date AS CHAR) AS Incident_Date, x.Trans_Id
                    FROM incidents i LEFT JOIN incident_types t ON t.Incident_Type_Id = i.Incident_Type_Id LEFT JOIN branches b ON b.Branch_Id = i.Branch_Id
                    " + join + @" (x.Item_No = i.CN_Number OR EXISTS (SELECT 1 FROM dispatch d LEFT JOIN dispatch p ON p.Item_No = d.Pbag
                        WHERE d.Item_No = i.CN_Number AND x.Item_No IN (d.Mbag, d.Pbag, p.Mbag)))
                    WHERE i.Incident_Date BETWEEN @DateFrom AND @DateTo AND " + where + " ORDER BY i.Incident_Id", param);
        }

        /// <summary>
        /// Items per destination loaded on the gatepass (van and airport loading).
        /// </summary>
        public async Task<List<GPSummeryModel>> GPSummaryReport(string Trans_Id)
        {
            return await DB.List<GPSummeryModel>("SELECT b.Branch_Name AS Destination, COUNT(*) AS Total FROM " + Load + PerDestination
                    + " GROUP BY v.Destination_Id, b.Branch_Name ORDER BY b.Branch_Name", new { Trans_Id });
        }

        /// <summary>
        /// Incidents of items that arrived by van (Trans_Id '0': without a gatepass) at the incident's branch.
        /// </summary>
        public Task<List<IncidentReportModel>> IncidentArrivalReport(string Remarks, string DateFrom, string DateTo, string Trans_Id)
        {
            return Incidents("JOIN van_arrival x ON x.Branch_Id = i.Branch_Id AND", ByRemarks, new { Remarks, DateFrom, DateTo, Trans_Id });
        }

        /// <summary>
        /// Incidents of items loaded on a gatepass (van or airport) of the incident's branch.
        /// </summary>
        public Task<List<IncidentReportModel>> IncidentDispatchReport(string Remarks, string DateFrom, string DateTo, string Trans_Id)
        {
            return Incidents("JOIN " + Load + " x ON x.Branch_Id = i.Branch_Id AND", ByRemarks, new { Remarks, DateFrom, DateTo, Trans_Id });
        }

        public async Task<List<VanLoadingModel>> AirportMovementReport(string Trans_Id, uint Branch_Id, bool isLocal)
        {
            return await DB.List<VanLoadingModel>(@"SELECT Trans_Id, Item_No, Branch_Id, Destination_Id, Pcs, Weight FROM airport_movement
                    WHERE (@Trans_Id = '' OR Trans_Id = @Trans_Id) AND Branch_Id = @Branch_Id ORDER BY Airport_Movement_Id", new { Trans_Id, Branch_Id }, isLocal);
        }

        /// <summary>
        /// Per gatepass, the airport loading of the branch from DateFrom on; Route_Id 0: any route.
        /// </summary>
        public async Task<List<AirportSummaryModel>> AirportSummary(string DateFrom, uint Branch_Id, int Route_Id, bool isLocal)
        {
            return await DB.List<AirportSummaryModel>(@"SELECT m.Trans_Id, CAST(g.Trans_Date AS CHAR) AS Trans_Date, g.Van_No, g.Route_Id,
                    COUNT(*) AS Total, SUM(m.Pcs) AS Pcs, SUM(m.Weight) AS Weight
                    FROM airport_movement m JOIN gatepass g ON g.Trans_Id = m.Trans_Id
                    WHERE m.Load_Date >= @DateFrom AND m.Branch_Id = @Branch_Id AND (@Route_Id = 0 OR g.Route_Id = @Route_Id)
                    GROUP BY m.Trans_Id, g.Trans_Date, g.Van_No, g.Route_Id ORDER BY m.Trans_Id", new { DateFrom, Branch_Id, Route_Id }, isLocal);
        }

        /// <summary>
        /// Loaded for the airport by the branch: Status 'AR' lists those that arrived elsewhere, any
        /// other Status those that have not.
        /// </summary>
        public Task<List<AirportArrivalBalance>> AirportArrivalBalance(string Trans_Id, string Status, uint Branch_Id, bool isLocal)
        {
            return Balance(Status == "AR" ? Arrived : "NOT " + Arrived, Trans_Id, Branch_Id, isLocal);
        }

        /// <summary>
        /// Loaded for the airport by the branch and not forwarded further: no FW row and not arrived elsewhere.
        /// </summary>
        public Task<List<AirportArrivalBalance>> AirportForwardBalance(string Trans_Id, uint Branch_Id, bool isLocal)
        {
            return Balance("NOT " + Arrived + " AND NOT EXISTS (SELECT 1 FROM shipment_status f WHERE f.Item_No = m.Item_No AND f.Status = 'FW')",
                Trans_Id, Branch_Id, isLocal);
        }

        /// <summary>
        /// The gatepass of the branch with its load per destination branch; null when there is no such gatepass.
        /// </summary>
        public async Task<BranchWiseLoadSummery> BranchWiseLoadSummery(string Trans_Id, uint Branch_Id)
        {
            using (var con = DB.Local())
            {
                var p = new { Trans_Id, Branch_Id };
                var s = await con.QueryFirstOrDefaultAsync<BranchWiseLoadSummery>(@"SELECT Trans_Id, Branch_Id, Van_No, CAST(Trans_Date AS CHAR) AS Trans_Date
                    FROM gatepass WHERE Trans_Id = @Trans_Id AND Branch_Id = @Branch_Id", p);
                if (s != null)
                    s.Branches = (await con.QueryAsync<BranchLoadModel>(@"SELECT v.Destination_Id, b.Branch_Name AS Destination,
                        SUM(SUBSTRING(v.Item_No, 3, 1) IN ('M', 'P')) AS Bags, SUM(SUBSTRING(v.Item_No, 3, 1) NOT IN ('M', 'P')) AS Cns,
                        SUM(v.Pcs) AS Pcs, SUM(v.Weight) AS Weight FROM " + Load + PerDestination
                        + " AND v.Branch_Id = @Branch_Id GROUP BY v.Destination_Id, b.Branch_Name ORDER BY b.Branch_Name", p)).ToList();
                return s;
            }
        }

        private async Task<List<AirportArrivalBalance>> Balance(string condition, string Trans_Id, uint Branch_Id, bool isLocal)
        {
            return await DB.List<AirportArrivalBalance>(Airport + condition + " ORDER BY m.Airport_Movement_Id", new { Trans_Id, Branch_Id }, isLocal);
        }
    }
}
