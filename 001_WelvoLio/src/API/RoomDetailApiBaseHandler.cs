/*
 * Answers GET for one room: the route's "data" segment is matched against each room's RegistryId,
 * and the reply lists the driver instances whose CHRoomID equals that room's id. On the
 * CrestronHome platform the core info is refreshed before the drivers are filtered. A missing
 * route or an unknown id gives HTTP 404 with a JSend "fail" body.
 */
using Newtonsoft.Json;
using System.Linq;

using Newtonsoft.Json.Converters;

namespace WelvoLio.API
{
    internal class RoomDetailApiBaseHandler : BaseCoreRequestHandler
    {
        public RoomDetailApiBaseHandler(string cwspath, string cwshelp, Controller controller, AuthenticationPolicy authenticationPolicy = null)
            : base(cwspath, cwshelp, controller, authenticationPolicy)
        {
        }

        /// <summary>
        /// Method to respond to GET requests
        /// </summary>
        protected override void Get()
        {
            Response.ContentType = "application/json";
            Room room = null;

            if (this.Request.RouteData != null)
            {
                Response.StatusCode = 200;
                var roomId = Request.RouteData.Values["data"].ToString();
                // Ids are compared as text via ToString, so a route segment "12" matches only a
                // room whose RegistryId prints exactly as "12".
                room = LCCore.SystemLocations.Rooms.FirstOrDefault(x => x.RegistryId.ToString() == roomId);
                if (LCCore.Platform == "CrestronHome") LCCore.UpdateCHInfo();
                // The filtered list is stored on the shared Room object, replacing whatever the
                // previous request left there.
                if (room != null) room._instances = LCCore.drivers.Values.Where(driver => driver.CHRoomID == room.RegistryId).ToList();
            }

            if (room == null)
            {
                Response.StatusCode = 404;
                Response.Write(
                    JsonConvert.SerializeObject(
                        new JsendErrorResponse()
                        {
                            Status = Apistatus.fail,
                            Message = "Room not found"
                        },
                        Formatting.Indented
                    ),
                    true
                );
                return;
            }
            Response.Write(
                JsonConvert.SerializeObject(
                    new JsendResponse()
                    {
                        Status = Apistatus.success,
                        Data = room != null ? room._instances : null
                    },
                    Formatting.Indented
                ),
                true
            );
        }
    }
}
