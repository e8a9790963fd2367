/*
 * Both reports read e-ship bookings through FromSql. It wraps bookings in a derived table e that
 * adds Is_Received, joins the origin branch for its zone and name, and applies four optional
 * filters. GetEShipReport lists the matching rows by book date and CN, while
 * GetEShipDataSyncReport counts the same rows per origin and rider.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ELROLIA_Models.Oms;
using ELROLIA_IRepositories.Oms;

namespace ELROLIA_Repositories.Oms
{
    public class EShipRepository : IEShipRepository
    {
        /// <summary>
        /// E-ship bookings with their origin branch and whether the CN was received; filters
        /// are '' for all.
        /// </summary>
        private const string FromSql = @" FROM (SELECT b.*, IF(EXISTS (SELECT 1 FROM packet_receive p WHERE p.CN_Number = b.CN_Number), 'YES', 'NO') AS Is_Received
                FROM bookings b WHERE b.Booking_Type = 'ESHIP') e
            LEFT JOIN branches br ON br.Branch_Id = e.Origin_Id
            WHERE (@Zone = '' OR br.Zone = @Zone) AND (@Branch_Id = '' OR e.Origin_Id = @Branch_Id)
                AND (@CourierId = '' OR e.Courier_Id = @CourierId) AND (@Book_Date = '' OR e.Book_Date = @Book_Date)";

        public async Task<List<EShipReportModel>> GetEShipReport(string Zone, string Branch_Id, string CourierId, string Book_Date)
        {
            return await DB.List<EShipReportModel>(
                    "SELECT e.CN_Number, e.Book_Date, e.Origin_Id, br.Branch_Name, e.Destination_Id, e.Courier_Id, e.Cour_Code, e.Pcs, e.Weight, e.Cod_Amount, e.Is_Received"
                    + FromSql + " ORDER BY e.Book_Date, e.CN_Number",
                    Filters(Zone, Branch_Id, CourierId, Book_Date));
        }

        /// <summary>
        /// E-ship bookings counted per origin branch and rider: Total and Received.
        /// </summary>
        public async Task<List<EShipSummaryModel>> GetEShipDataSyncReport(string Zone, string Branch_Id, string CourierId, string Book_Date)
        {
            // In MySQL the comparison gives 1 or 0, so its SUM counts received CNs: rows YES, NO,
            // YES give Total 3 and Received 2.
            return await DB.List<EShipSummaryModel>(
                    "SELECT e.Origin_Id, MAX(br.Branch_Name) AS Branch_Name, e.Courier_Id, MAX(e.Cour_Code) AS Cour_Code, COUNT(*) AS Total, SUM(e.Is_Received = 'YES') AS Received"
                    + FromSql + " GROUP BY e.Origin_Id, e.Courier_Id ORDER BY e.Origin_Id, e.Courier_Id",
                    Filters(Zone, Branch_Id, CourierId, Book_Date));
        }

        /// <summary>
        /// Null becomes '' because FromSql tests each filter against ''. With a null parameter both
        /// tests in a pair would be unknown and every row would be dropped instead of matched.
        /// </summary>
        private static object Filters(string Zone, string Branch_Id, string CourierId, string Book_Date)
        {
            return new { Zone = Zone ?? "", Branch_Id = Branch_Id ?? "", CourierId = CourierId ?? "", Book_Date = Book_Date ?? "" };
        }
    }
}
