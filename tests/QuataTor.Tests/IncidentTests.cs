/*
 * Tests IncidentLogic and ImageLogic on the local database. The constructor seeds incident types 1
 * Wet and 2 Damaged, and branch 5 Lahore in zone North. Add logs a "torn" incident for a CN at
 * branch 5. Report searches a wide date window in which only the gatepass, type and zone filters
 * change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ELROLIA_Generics;
using ELROLIA_Models.Oms;
using QuataTor.Oms;
using Xunit;

namespace QuataTor.Tests
{
    public class IncidentTests
    {
        private readonly IncidentLogic logic = new IncidentLogic();

        public IncidentTests()
        {
            Db.Clear("incidents", "incident_types", "incident_images", "van_loading", "airport_movement", "dispatch", "branches");
            Db.Local("INSERT INTO incident_types VALUES (1, 'Wet'), (2, 'Damaged'); INSERT INTO branches (Branch_Id, Branch_Name, City_Id, Zone) VALUES (5, 'Lahore', 3, 'North')");
        }

        private Task<GenericResponse> Add(string cn, int type)
        {
            return logic.Add(new IncidentModel { CN_Number = cn, Branch_Id = 5, Incident_Type_Id = type, Remarks = "torn" });
        }

        private Task<GenericResponse> Report(long trans, string type, string zone)
        {
            // The window from 2000 to 2100 covers any row, so only the other arguments narrow the
            // results.
            return logic.IncidentReport(trans, type, "2000-01-01", "2100-01-01", zone, "", "");
        }

        [Fact]
        public async Task Add_get_image_and_delete()
        {
            Assert.Equal("Successfully saved.", (await Add("LE123456789", 1)).Message);
            var got = (List<IncidentModel>)(await logic.GetByCN("LE123456789")).GenericObject;
            Assert.Equal("torn", Assert.Single(got).Remarks);
            // AddIncidentLogImage returns the new Image_Id, matched against the table below.
            int id = await new ImageLogic().AddIncidentLogImage(new ImageModel { CN_Number = "LE123456789", Branch_Id = 5, Image = new byte[] { 1, 2 } });
            Assert.Equal(id, Db.Scalar<int>("SELECT Image_Id FROM incident_images"));
            // Deleting the incident also removes its image, as the zero count shows.
            Assert.Equal("Successfully Deleted.", (await logic.Delete("LE123456789", 5)).Message);
            Assert.Equal(0, Db.Scalar<int>("SELECT COUNT(*) FROM incident_images"));
            // Nothing remains to delete, so the call reports this error text.
            Assert.Equal("Error occured", (await logic.Delete("LE123456789", 5)).Message);
        }

        [Fact]
        public async Task Report_filters_by_gatepass_type_and_area()
        {
            await Add("LE100000001", 1);
            await Add("LE100000002", 2);
            // Only LE100000001 is in master bag LEM1, which is loaded on gatepass 7.
            Db.Local("INSERT INTO dispatch (Mbag, Item_No, Branch_Id) VALUES ('LEM1', 'LE100000001', 5); INSERT INTO van_loading (Trans_Id, Item_No, Branch_Id) VALUES (7, 'LEM1', 5)");
            // The types come back ordered by name.
            Assert.Equal(new[] { "Damaged", "Wet" }, (await logic.GetIncidentType()).Select(t => t.Incident_Type_Name));
            var onGp = Assert.Single((List<IncidentReportModel>)(await Report(7, "", "")).GenericObject);
            // Gatepass 7 finds only the CN bagged on it, with the type resolved to Wet.
            Assert.Equal(("LE100000001", 7L, "Wet"), (onGp.CN_Number, onGp.Trans_Id, onGp.Incident_Type_Name));
            // Type "2" with zone North selects the Damaged incident. Branch 5 is in North, so zone
            // South finds nothing.
            Assert.Equal("LE100000002", Assert.Single((List<IncidentReportModel>)(await Report(0, "2", "North")).GenericObject).CN_Number);
            Assert.Empty((List<IncidentReportModel>)(await Report(0, "", "South")).GenericObject);
        }
    }
}
