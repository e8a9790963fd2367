/*
 * Tests LocalRouteLogic on the local database. It covers master routes (heads) per station and
 * hub, child routes under a head, the areas of a child route, and rider assignment to child routes
 * with at most one active rider. Child builds the shared fixture: head North at station 1, hub 2,
 * read back by code 1, and its first child N1. Tests that use it therefore start with code 1 at
 * both levels. Rider builds an assignment to that child at branch 1, hub 2.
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
    public class LocalRouteTests
    {
        private readonly LocalRouteLogic logic = new LocalRouteLogic();

        public LocalRouteTests()
        {
            Db.Clear("local_area_types", "local_route_categories", "local_route_types", "local_route_head", "local_route_details", "local_areas", "local_route_assign");
        }

        private static LocalRouteHeadModel Head(string name, uint hub = 2)
        {
            return new LocalRouteHeadModel { Route_Head_Name = name, Station_Id = 1, Hub_Id = hub };
        }

        private async Task<LocalRouteDetailsModel> Child()
        {
            await logic.AddLocalRouteHead(Head("North"));
            var head = (LocalRouteHeadModel)(await logic.GetLocalMasterRouteByCode(1, 1, 2)).GenericObject;
            return (LocalRouteDetailsModel)(await logic.AddLocalRouteDetails(Details(head.Local_Route_Head_Id, "N1"))).GenericObject;
        }

        private static LocalRouteDetailsModel Details(int head, string name)
        {
            return new LocalRouteDetailsModel { Local_Route_Head_Id = head, Route_Details_Name = name, Branch_Id = 1, Hub_Id = 2 };
        }

        private static LocalAreaModel Area(LocalRouteDetailsModel d, string name)
        {
            return new LocalAreaModel { Local_Route_Details_Id = d.Local_Route_Details_Id, Area_Name = name };
        }

        private static LocalRouteAssignModel Rider(LocalRouteDetailsModel d, uint emp, bool active, string name = "Rider")
        {
            return new LocalRouteAssignModel { Emp_No = emp, Emp_Name = name, Is_Active = active, Local_Route_Head_Id = d.Local_Route_Head_Id, Local_Route_Details_Id = d.Local_Route_Details_Id, Branch_Id = 1, Hub_Id = 2 };
        }

        [Fact]
        public async Task MasterRoutes()
        {
            Db.Local("INSERT INTO local_area_types (Area_Type_Name) VALUES ('Residential'); INSERT INTO local_route_categories (Route_Category_Name) VALUES ('Urban'); INSERT INTO local_route_types (Route_Type_Name) VALUES ('Bike')");
            Assert.Equal("Residential", (await logic.GetLocalAreaType()).Single().Area_Type_Name);
            Assert.Equal("Urban", (await logic.GetLocalRouteCategory()).Single().Route_Category_Name);
            Assert.Equal("Bike", (await logic.GetLocalRouteType()).Single().Route_Type_Name);
            // An empty list is reported through this message, not as an empty list.
            Assert.Equal("No record found", (await logic.GetLocalMasterRouteList(1, 2)).Message);
            Assert.Equal(1, (await logic.AddLocalRouteHead(Head("North"))).GenericObject);
            Assert.Equal(2, (await logic.AddLocalRouteHead(Head("South"))).GenericObject);
            // AddLocalRouteHead returns the new code. It numbers per hub: North and South get 1
            // and 2 in hub 2, and East gets 1 again in hub 3.
            Assert.Equal(1, (await logic.AddLocalRouteHead(Head("East", 3))).GenericObject);
            var list = (List<LocalRouteHeadModel>)(await logic.GetLocalMasterRouteList(1, 2)).GenericObject;
            // The hub 2 list leaves out East.
            Assert.Equal(new[] { "North", "South" }, list.Select(h => h.Route_Head_Name));
            var south = (LocalRouteHeadModel)(await logic.GetLocalMasterRouteByName("South", 1, 2)).GenericObject;
            Assert.Equal(2, south.Route_Head_Code);
            Assert.True((await logic.ChangeMasterRouteStatus(new LocalRouteAssignModel { Local_Route_Head_Id = south.Local_Route_Head_Id })).IsValid);
            // After the status change, South reads back as inactive by its code.
            Assert.False(((LocalRouteHeadModel)(await logic.GetLocalMasterRouteByCode(2, 1, 2)).GenericObject).Is_Active);
            // No head has code 3 in hub 2.
            Assert.Equal("No record found", (await logic.GetLocalMasterRouteByCode(3, 1, 2)).Message);
        }

        [Fact]
        public async Task ChildRoutesAndAreas()
        {
            var d = await Child();
            Assert.Equal(1, d.Local_Route_Details_Code);
            // Lookups by name and by id report an existing child with this text, which serves as a
            // duplicate check.
            Assert.Equal("Child Route Already Exist", (await logic.GetLocalDetailsRouteByName(d)).Message);
            Assert.Equal("Child Route Already Exist", (await logic.GetLocalDetailsRouteById(d.Local_Route_Head_Id, d.Local_Route_Details_Id, 1)).Message);
            // The second child under the head gets code 2.
            Assert.Equal(2, ((LocalRouteDetailsModel)(await logic.AddLocalRouteDetails(Details(d.Local_Route_Head_Id, "N2"))).GenericObject).Local_Route_Details_Code);
            var failed = await logic.AddLocalRouteAreas(new List<LocalAreaModel> { Area(d, "Block A"), Area(d, null) });
            var areas = new List<LocalAreaModel> { Area(d, "Block A"), Area(d, "Block B") };
            var added = await logic.AddLocalRouteAreas(areas);
            Assert.Equal(("success", GenericEnums.MessageType.OK), (added.Message, added.TypeOfMessage));
            Assert.False(failed.IsSuccessfullyExecuted);
            // Only Block A and Block B are listed, so the failed batch with a null name left no
            // rows.
            Assert.Equal(new[] { "Block A", "Block B" }, ((List<LocalAreaModel>)(await logic.GetAreasByChildRoute(d)).GenericObject).Select(a => a.Area_Name));
            Assert.True((await logic.ChangeChildRouteStatus(new LocalRouteAssignModel { Local_Route_Details_Id = d.Local_Route_Details_Id })).IsValid);
            // After N1's status is changed, the children read N1 inactive and N2 active.
            Assert.Equal(new[] { false, true }, (await logic.GetLocalDetailsRouteByHead(d.Local_Route_Head_Id, 1, 2)).Select(c => c.Is_Active));
        }

        [Fact]
        public async Task RiderAssignment()
        {
            var d = await Child();
            Assert.Equal("success", (await logic.AddLeopardRouteAssign(Rider(d, 7, true))).Message);
            Assert.Equal(d.Local_Route_Details_Id, (await logic.GetLocalRouteAssignByEmployee(new LocalRouteAssignModel { Emp_No = 7 })).Local_Route_Details_Id);
            // Looking up by child code and hub finds rider 7; Emp_No is unsigned.
            Assert.Equal(7u, (await logic.GetLeopardsAssigRoutesByChildCode(d.Local_Route_Details_Code, 2)).Single().Emp_No);
            Assert.True((await logic.UpdateLeopardAssignedRoute(Rider(d, 7, false))).IsValid);
            // Once the assignment is inactive, the lookup by employee returns null.
            Assert.Null(await logic.GetLocalRouteAssignByEmployee(new LocalRouteAssignModel { Emp_No = 7 }));
        }

        [Fact]
        public async Task AssignNeedsEmployee()
        {
            var d = await Child();
            Assert.Equal("Employee No is required", (await logic.AddLeopardRouteAssign(Rider(d, 0, true))).Message);
            Assert.Equal("Employee name not found", (await logic.AddLeopardRouteAssign(Rider(d, 7, true, ""))).Message);
            // Neither rejected assignment wrote a row.
            Assert.Equal(0L, Db.Scalar<long>("SELECT COUNT(*) FROM local_route_assign"));
        }

        [Fact]
        public async Task OneActiveRiderPerRoute()
        {
            var d = await Child();
            Assert.True((await logic.CheckRouteAlreadyAssigned(d.Local_Route_Head_Id, d.Local_Route_Details_Id, 1, 2, 7)).IsValid);
            await logic.AddLeopardRouteAssign(Rider(d, 7, false));
            var gr = await logic.CheckRouteAlreadyAssigned(d.Local_Route_Head_Id, d.Local_Route_Details_Id, 1, 2, 7);
            // Even an inactive assignment for 7 counts as existing, and the existing row is
            // returned.
            Assert.StartsWith("Already Exist!", gr.Message);
            Assert.Equal(7u, ((LocalRouteAssignModel)gr.GenericObject).Emp_No);
            // A different employee passes while only inactive assignments exist.
            Assert.True((await logic.CheckRouteAlreadyAssigned(d.Local_Route_Head_Id, d.Local_Route_Details_Id, 1, 2, 8)).IsValid);
            await logic.AddLeopardRouteAssign(Rider(d, 8, true, "Ali"));
            gr = await logic.CheckRouteAlreadyAssigned(d.Local_Route_Head_Id, d.Local_Route_Details_Id, 1, 2, 7);
            // Once 8 is active, checking 7 reports the active rider as "code-name" after the line
            // breaks.
            Assert.Equal("Active Leopard Exist!\n\nLeopard:\n8-Ali", gr.Message);
            gr = await logic.UpdateLeopardAssignedRoute(Rider(d, 7, true));
            Assert.False(gr.IsValid);
            Assert.Equal(8u, ((LocalRouteAssignModel)gr.GenericObject).Emp_No);
            // Reactivating 7 fails while 8 is active, the result returns 8's row, and 7 stays
            // inactive.
            Assert.False(Db.Scalar<bool>("SELECT Is_Active FROM local_route_assign WHERE Emp_No = 7"));
        }
    }
}
