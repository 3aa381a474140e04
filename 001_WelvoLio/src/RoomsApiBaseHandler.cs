/*
 * Lists rooms with the driver instances placed in each. Get refreshes Crestron Home information
 * when on that platform. It then fills every Room's _instances from LCCore.drivers and writes the
 * rooms as a JSend success body.
 */
using WelvoLio.Auth;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Web;

namespace WelvoLio
{
    internal class RoomsApiBaseHandler : BaseCoreRequestHandler
    {
        string _rootPath;
        public RoomsApiBaseHandler(string cwsPath, string cwsHint, Controller controller)
            : base(cwsPath, cwsHint, controller, null)
        {
            _rootPath = cwsPath;
        }

        protected override void Get()
        {
            // some simple response hearder work.
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            if (LCCore.Platform == "CrestronHome") LCCore.UpdateCHInfo();

            // These are the shared Room objects held by LCCore, not copies, so the assignment
            // below changes them in place.
            List<Room> rooms = LCCore.SystemLocations.Rooms;
            foreach (var location in rooms)
            {
                // A room whose RegistryId matches no driver's CHRoomID gets an empty list; drivers
                // matching no room appear nowhere.
                location._instances =    
                    (from driver in LCCore.drivers.Select(kvp => kvp.Value) where location.RegistryId == driver.CHRoomID select driver).ToList();
            }
            Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = rooms }, Formatting.Indented), true);
        }
    }
}
