/*
 * Creates, checks, deletes and lists riders in the local couriers table through the DB helpers.
 * Listing uses one shared column prefix, either filtered by station or across all stations.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using ELROLIA_IRepositories.Global;

namespace ELROLIA_Repositories.Global
{
    public class CourierRepository : ICourierRepository
    {
        /// <summary>
        /// This shared SELECT prefix ends in a space, so a WHERE or ORDER BY clause can be appended
        /// directly.
        /// </summary>
        private const string Columns = "SELECT Cour_ID, Cour_Code, Cour_Name, Station_ID, Courier_Type_Id FROM couriers ";

        /// <summary>
        /// Saves the rider and returns it with its new Cour_ID.
        /// </summary>
        public async Task<CourierModel> AddCourier(CourierModel model)
        {
            // The INSERT and SELECT LAST_INSERT_ID() run on one connection, so the id read back is
            // the one this insert made. The caller's model object is returned with Cour_ID set.
            model.Cour_ID = await DB.First<int>("INSERT INTO couriers (Cour_Code, Cour_Name, Station_ID, Courier_Type_Id) VALUES (@Cour_Code, @Cour_Name, @Station_ID, @Courier_Type_Id); SELECT LAST_INSERT_ID();", model);
            return model;
        }

        /// <summary>
        /// A code is checked only within the given station, so the same code at another station
        /// does not count as taken.
        /// </summary>
        public Task<bool> CheckCourierCodeExists(int Station_ID, string Cour_Code)
        {
            return DB.Exists("SELECT COUNT(*) FROM couriers WHERE Station_ID = @Station_ID AND Cour_Code = @Cour_Code", new { Station_ID, Cour_Code });
        }

        public async Task<bool> DeleteCourierByID(int Cour_ID)
        {
            // Returns false when no rider has that id, because Execute is true only when a row
            // changed.
            return await DB.Execute("DELETE FROM couriers WHERE Cour_ID = @Cour_ID", new { Cour_ID });
        }

        public async Task<List<CourierModel>> GetAllCouriers(uint branch_id)
        {
            // branch_id is matched against Station_ID.
            return await DB.List<CourierModel>(Columns + "WHERE Station_ID = @branch_id ORDER BY Cour_Code", new { branch_id });
        }

        public async Task<List<CourierModel>> GetAllGlobalCouriers()
        {
            return await DB.List<CourierModel>(Columns + "ORDER BY Station_ID, Cour_Code");
        }
    }
}
