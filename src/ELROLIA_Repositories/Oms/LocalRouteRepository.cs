/*
 * Reads and writes local routes: master routes per station and hub, the child routes under them,
 * the areas of a child route, and the riders assigned to child routes. Head, child and assignment
 * reads share column lists kept in constants, and each method appends its own WHERE and ORDER BY.
 * The two add methods compute a new code inside the INSERT as one more than the highest existing
 * code in its scope, read the new row back in the same call, and copy the result into the caller's
 * model. Routes and assignments change state through Is_Active updates, and no DELETE statement is
 * issued here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class LocalRouteRepository : ILocalRouteRepository
    {
        /// <summary>
        /// Each column list ends with a space, so a method can append its WHERE clause directly to
        /// it.
        /// </summary>
        private const string HEAD = "SELECT Local_Route_Head_Id, Route_Head_Code, Route_Head_Name, Station_Id, Hub_Id, Is_Active FROM local_route_head ";
        private const string DETAILS = "SELECT Local_Route_Details_Id, Local_Route_Details_Code, Local_Route_Head_Id, Route_Details_Name, Branch_Id, Hub_Id, Is_Active FROM local_route_details ";
        /// <summary>
        /// The alias a lets GetLeopardsAssigRoutesByChildCode join local_route_details as d without
        /// ambiguous column names such as Branch_Id and Hub_Id.
        /// </summary>
        private const string ASSIGN = "SELECT a.Emp_No, a.Emp_Name, a.Is_Active, a.Local_Route_Head_Id, a.Local_Route_Details_Id, a.Branch_Id, a.Hub_Id FROM local_route_assign a ";

        /// <summary>
        /// The station's and hub's master routes; null when there are none (the logic's "No record found").
        /// </summary>
        public async Task<List<LocalRouteHeadModel>> GetLocalMasterRouteList(uint Station_Id, uint Hub_Id)
        {
            var list = await DB.List<LocalRouteHeadModel>(HEAD + "WHERE Station_Id = @Station_Id AND Hub_Id = @Hub_Id ORDER BY Route_Head_Code", new { Station_Id, Hub_Id });
            // An empty result becomes null, so callers must test for null rather than for Count ==
            // 0.
            return list.Count > 0 ? list : null;
        }

        public async Task<LocalRouteHeadModel> GetLocalMasterRouteByCode(int Route_Head_Code, uint Station_Id, uint Hub_Id)
        {
            return await DB.First<LocalRouteHeadModel>(HEAD + "WHERE Route_Head_Code = @Route_Head_Code AND Station_Id = @Station_Id AND Hub_Id = @Hub_Id", new { Route_Head_Code, Station_Id, Hub_Id });
        }

        public async Task<LocalRouteHeadModel> GetLocalMasterRouteByName(string Route_Head_Name, uint Station_Id, uint Hub_Id)
        {
            return await DB.First<LocalRouteHeadModel>(HEAD + "WHERE Route_Head_Name = @Route_Head_Name AND Station_Id = @Station_Id AND Hub_Id = @Hub_Id", new { Route_Head_Name, Station_Id, Hub_Id });
        }

        /// <summary>
        /// A child route of the same name under the same master route.
        /// </summary>
        public async Task<LocalRouteDetailsModel> GetLocalDetailsRouteByName(LocalRouteDetailsModel model)
        {
            return await DB.First<LocalRouteDetailsModel>(DETAILS + "WHERE Local_Route_Head_Id = @Local_Route_Head_Id AND Route_Details_Name = @Route_Details_Name", model);
        }

        public async Task<LocalRouteDetailsModel> GetLocalDetailsRouteById(int LocalRouteHead_Id, int LocaRouteDetailsId, uint Branch_Id)
        {
            return await DB.First<LocalRouteDetailsModel>(DETAILS + "WHERE Local_Route_Head_Id = @LocalRouteHead_Id AND Local_Route_Details_Id = @LocaRouteDetailsId AND Branch_Id = @Branch_Id", new { LocalRouteHead_Id, LocaRouteDetailsId, Branch_Id });
        }

        /// <summary>
        /// Adds an active master route with the next code of its station and hub, and returns that
        /// code (the model gets its new id and code too).
        /// </summary>
        public async Task<int> AddLocalRouteHead(LocalRouteHeadModel model)
        {
            // The code is scoped to station and hub, and COALESCE makes the first route of a pair
            // get 1. For existing codes 1, 2 and 5, the next code is MAX 5 + 1 = 6, so gaps are
            // never refilled. LAST_INSERT_ID in the second statement selects the row this batch
            // just inserted.
            const string sql = @"INSERT INTO local_route_head (Route_Head_Code, Route_Head_Name, Station_Id, Hub_Id)
                SELECT COALESCE(MAX(Route_Head_Code), 0) + 1, @Route_Head_Name, @Station_Id, @Hub_Id FROM local_route_head WHERE Station_Id = @Station_Id AND Hub_Id = @Hub_Id;
                SELECT Local_Route_Head_Id, Route_Head_Code FROM local_route_head WHERE Local_Route_Head_Id = LAST_INSERT_ID();";
            // The returned row carries only the id and the code, so just those two fields are
            // copied into the caller's model.
            var row = await DB.First<LocalRouteHeadModel>(sql, model);
            model.Local_Route_Head_Id = row.Local_Route_Head_Id;
            model.Route_Head_Code = row.Route_Head_Code;
            return row.Route_Head_Code;
        }

        /// <summary>
        /// Adds an active child route with the next code of its hub, and returns that code (the
        /// model gets its new Local_Route_Details_Id too).
        /// </summary>
        public async Task<int> AddLocalRouteDetails(LocalRouteDetailsModel model)
        {
            // Unlike head codes, child codes are numbered per hub, not per master route. For
            // example, if one head of a hub has codes 3 and 7 and another head has 5, the next
            // child added under either head gets 8.
            const string sql = @"INSERT INTO local_route_details (Local_Route_Details_Code, Local_Route_Head_Id, Route_Details_Name, Branch_Id, Hub_Id)
                SELECT COALESCE(MAX(Local_Route_Details_Code), 0) + 1, @Local_Route_Head_Id, @Route_Details_Name, @Branch_Id, @Hub_Id FROM local_route_details WHERE Hub_Id = @Hub_Id;
                SELECT Local_Route_Details_Id, Local_Route_Details_Code FROM local_route_details WHERE Local_Route_Details_Id = LAST_INSERT_ID();";
            var row = await DB.First<LocalRouteDetailsModel>(sql, model);
            model.Local_Route_Details_Id = row.Local_Route_Details_Id;
            // Only the id is written back to the model, so a caller that needs the new code must
            // use the return value.
            return row.Local_Route_Details_Code;
        }

        /// <summary>
        /// Writes all the areas in one transaction and returns the rows written.
        /// </summary>
        public async Task<int> AddLocalRouteAreas(List<LocalAreaModel> model)
        {
            using (var con = DB.Local())
            {
                await con.OpenAsync();
                using (var tx = con.BeginTransaction())
                {
                    // Given a list, Dapper runs the INSERT once per element, and n is the sum of
                    // the affected rows. An empty list returns 0. If any insert throws, Commit is
                    // never reached and disposing the transaction discards the rows already
                    // written.
                    int n = await con.ExecuteAsync("INSERT INTO local_areas (Local_Route_Details_Id, Area_Name) VALUES (@Local_Route_Details_Id, @Area_Name)", model, tx);
                    tx.Commit();
                    return n;
                }
            }
        }

        public async Task<int> AddLeopardRouteAssign(LocalRouteAssignModel model)
        {
            // The bool from DB.Execute is turned into 1 or 0 to fit the int return type.
            return await DB.Execute(@"INSERT INTO local_route_assign (Emp_No, Emp_Name, Is_Active, Local_Route_Head_Id, Local_Route_Details_Id, Branch_Id, Hub_Id)
                VALUES (@Emp_No, @Emp_Name, @Is_Active, @Local_Route_Head_Id, @Local_Route_Details_Id, @Branch_Id, @Hub_Id)", model) ? 1 : 0;
        }

        /// <summary>
        /// Every rider row, active or not, of the child route.
        /// </summary>
        public async Task<List<LocalRouteAssignModel>> CheckRouteAlreadyAssigned(int Head_Id, int Details_Id, int Branch_Id, int Hub_Id)
        {
            // Rows come oldest first by Local_Route_Assign_Id, so callers can inspect the whole
            // history of a child route, including inactive riders.
            return await DB.List<LocalRouteAssignModel>(ASSIGN + "WHERE a.Local_Route_Head_Id = @Head_Id AND a.Local_Route_Details_Id = @Details_Id AND a.Branch_Id = @Branch_Id AND a.Hub_Id = @Hub_Id ORDER BY a.Local_Route_Assign_Id", new { Head_Id, Details_Id, Branch_Id, Hub_Id });
        }

        /// <summary>
        /// Sets Is_Active of the employee's row on the child route.
        /// </summary>
        public async Task<bool> UpdateLeopardAssignedRoute(LocalRouteAssignModel model)
        {
            // Every row matching the employee and the full route key is updated, so duplicate
            // assignment rows all receive the same Is_Active.
            return await DB.Execute(@"UPDATE local_route_assign SET Is_Active = @Is_Active WHERE Emp_No = @Emp_No AND Local_Route_Head_Id = @Local_Route_Head_Id
                    AND Local_Route_Details_Id = @Local_Route_Details_Id AND Branch_Id = @Branch_Id AND Hub_Id = @Hub_Id", model);
        }

        /// <summary>
        /// Sets Is_Active of the master route Local_Route_Head_Id (false: the route is deleted).
        /// </summary>
        public async Task<bool> ChangeMasterRouteStatus(LocalRouteAssignModel model)
        {
            // Only the head row changes; its child routes and assignments keep their own Is_Active
            // values.
            return await DB.Execute("UPDATE local_route_head SET Is_Active = @Is_Active WHERE Local_Route_Head_Id = @Local_Route_Head_Id", model);
        }

        /// <summary>
        /// Sets Is_Active of the child route Local_Route_Details_Id (false: the route is deleted).
        /// </summary>
        public async Task<bool> ChangeChildRouteStatus(LocalRouteAssignModel model)
        {
            // The lookup is by Local_Route_Details_Id alone, so no head, branch or hub check is
            // applied here.
            return await DB.Execute("UPDATE local_route_details SET Is_Active = @Is_Active WHERE Local_Route_Details_Id = @Local_Route_Details_Id", model);
        }

        public async Task<List<LocalAreaModel>> GetAreasByChildRoute(LocalRouteDetailsModel model)
        {
            return await DB.List<LocalAreaModel>("SELECT Local_Area_Id, Local_Route_Details_Id, Area_Name FROM local_areas WHERE Local_Route_Details_Id = @Local_Route_Details_Id ORDER BY Local_Area_Id", model);
        }

        public async Task<List<LocalAreaTypeModel>> GetLocalAreaType()
        {
            return await DB.List<LocalAreaTypeModel>("SELECT Area_Type_Id, Area_Type_Name FROM local_area_types ORDER BY Area_Type_Id");
        }

        public async Task<List<LocalRouteCategoryModel>> GetLocalRouteCategory()
        {
            return await DB.List<LocalRouteCategoryModel>("SELECT Route_Category_Id, Route_Category_Name FROM local_route_categories ORDER BY Route_Category_Id");
        }

        public async Task<List<LocalRouteTypeModel>> GetLocalRouteType()
        {
            return await DB.List<LocalRouteTypeModel>("SELECT Route_Type_Id, Route_Type_Name FROM local_route_types ORDER BY Route_Type_Id");
        }

        /// <summary>
        /// The employee's active assignment, or null when there is none.
        /// </summary>
        public async Task<LocalRouteAssignModel> GetLocalRouteAssignByEmployee(LocalRouteAssignModel model)
        {
            // If an employee has several active rows, the newest one by Local_Route_Assign_Id
            // wins.
            return await DB.First<LocalRouteAssignModel>(ASSIGN + "WHERE a.Emp_No = @Emp_No AND a.Is_Active = 1 ORDER BY a.Local_Route_Assign_Id DESC LIMIT 1", model);
        }

        public async Task<List<LocalRouteDetailsModel>> GetLocalDetailsRouteByHead(int LocalRouteHead_Id, uint Branch_Id, uint Hub_Id)
        {
            // Unlike GetLocalDetailsRouteById, this filters by branch and hub as well as head, and
            // returns rows of any Is_Active ordered by child code.
            return await DB.List<LocalRouteDetailsModel>(DETAILS + "WHERE Local_Route_Head_Id = @LocalRouteHead_Id AND Branch_Id = @Branch_Id AND Hub_Id = @Hub_Id ORDER BY Local_Route_Details_Code", new { LocalRouteHead_Id, Branch_Id, Hub_Id });
        }

        /// <summary>
        /// The rider rows, active or not, of the hub's child route with that code.
        /// </summary>
        public async Task<List<LocalRouteAssignModel>> GetLeopardsAssigRoutesByChildCode(int Local_Route_Details_Code, uint Hub_Id)
        {
            // Assignment rows store only Local_Route_Details_Id, so the code is matched through
            // the join. Child codes come from one sequence per hub, which is why the code together
            // with Hub_Id selects a single child route.
            return await DB.List<LocalRouteAssignModel>(ASSIGN + "JOIN local_route_details d ON d.Local_Route_Details_Id = a.Local_Route_Details_Id WHERE d.Local_Route_Details_Code = @Local_Route_Details_Code AND d.Hub_Id = @Hub_Id ORDER BY a.Local_Route_Assign_Id", new { Local_Route_Details_Code, Hub_Id });
        }
    }
}
