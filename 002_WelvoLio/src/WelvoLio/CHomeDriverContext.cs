/*
 * Fetches the house room list through a control-system console command and deserializes the JSON
 * reply into a Rooms object, which holds ChomeRoom entries in a concurrent dictionary keyed by
 * integer.
 */
using System;
using System.Web;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Newtonsoft.Json;


namespace WelvoLio
{
    /// <summary>
    /// Class for Home Driver Context
    /// </summary>
    public class CHomeDriverContext
    {
        /// <summary>
        /// Holds the last successfully parsed room list. It stays null until getRooms succeeds, and
        /// a caught serialization error leaves the previous value in place.
        /// </summary>
        private Rooms _rooms;

        void getRooms()
        {
            string pResponse = string.Empty;

            SendControlSystemCmd("pyng rpc house getallrooms", ref pResponse);
            // The raw reply is echoed to the console before parsing, so it can be seen even when
            // deserialization fails.
            CrestronConsole.Print(pResponse);
            try
            {
                _rooms = JsonConvert.DeserializeObject<Rooms>(pResponse);
            }
            catch (JsonSerializationException e)
            {
                CrestronConsole.PrintLine("Json Error {0}", e);
            }
        }

        private void SendControlSystemCmd(string command, ref string pResponse)
        {
            CrestronConsole.SendControlSystemCommand("pyng rpc house getallrooms", ref pResponse);
        }
    }

    class Rooms
    {
        public System.Collections.Concurrent.ConcurrentDictionary<int, ChomeRoom> Type { get; set; }
    }

    class ChomeRoom
    {
        public int Id { get; set; }
        public string RoomName { get; set; }
        public string PrimaryImageKey { get; set; }
        public string DoNotDisturb { get; set; }
    }
}
