/*
 * Tests the door driver against a panel file made by Harness.Panel: loading doors on connect, UI
 * commands that change a door, events raised by panel changes, and a wrong panel password. Door
 * states are read straight from the panel JSON to see what the driver wrote.
 */
using System.Collections.Generic;
using Crestron.RAD.DeviceTypes.ExtensionDevice;
using Host;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class DoorTests
    {
        /// <summary>
        /// Indexes Doors by reportingId minus one, so it only works while each door's position
        /// matches its reporting id.
        /// </summary>
        private static string State(string panel, int reportingId)
            => (string)JObject.Parse(System.IO.File.ReadAllText(panel))["Doors"][reportingId - 1]["State"];

        [Fact]
        public void ConnectLoadsTheDoorsThePanelReports()
        {
            var driver = Driver(Panel());
            Assert.Equal("Front Door", Value(driver, "doorNameKey1"));
            Assert.Equal("^locked", Value(driver, "doorStatusText1"));
            Assert.Equal("^close", Value(driver, "doorCloseOpenStatusText2"));
            Assert.Equal(true, Value(driver, "doorStateKey3"));
            Assert.Equal(false, Value(driver, "doorStateKey4"));
            Assert.Equal("^noHavePermission", Value(driver, "doorStatusText3"));
            Assert.Equal(false, Value(driver, "permissionButtonsStateKey3"));
            // Door 1 has permission, while doors 3 and 4 do not, and door 3's UI shows the
            // no-permission text with its buttons disabled.
            Assert.True(driver.HasPermissionDoor1);
            Assert.False(driver.HasPermissionDoor3);
            Assert.False(driver.HasPermissionDoor4);
        }

        [Fact]
        public void UiButtonsChangeTheirDoorOnThePanel()
        {
            var panel = Panel();
            var driver = Driver(panel);
            driver.DoCommand("UnlockDoorCommand", new[] { "2" });
            WaitFor(() => State(panel, 2) == "Unlocked, Closed");
            // Unlocking door 2 leaves door 1 unchanged.
            Assert.Equal("Locked, Closed", State(panel, 1));
            driver.DoCommand("LockDoorCommand", new[] { "2" });
            WaitFor(() => State(panel, 2) == "Locked, Closed");
            driver.DoCommand("GrantAccessCommand", new[] { "1" });
            WaitFor(() => State(panel, 1) == "Unlocked, Closed");
            // Waits for the UI text to follow the state the panel now reports.
            WaitFor(() => Value(driver, "doorStatusText1") as string == "^unlocked");
        }

        [Fact]
        public void APanelChangeRaisesTheEventOfThatDoor()
        {
            var panel = Panel();
            var json = JObject.Parse(System.IO.File.ReadAllText(panel));
            // The second door's ReportingID becomes 10, so the event label has to use the
            // reporting id, not the position.
            json["Doors"][1]["ReportingID"] = 10;
            System.IO.File.WriteAllText(panel, json.ToString());
            var driver = Driver(panel);
            var raised = new List<string>();
            // The handler locks the list because events may be raised on another thread.
            ControllerHost.OnEvents(driver, label => { lock (raised) raised.Add(label); });

            SetDoorState(panel, 1, "Unlocked, Closed");
            WaitFor(() => raised.Contains("Door 1 Unlocked"));
            SetDoorState(panel, 10, "Unlocked, Closed");
            WaitFor(() => raised.Contains("Door 10 Unlocked"));
            SetDoorState(panel, 1, "Unlocked, Open, DoorHeldOpen");
            WaitFor(() => raised.Contains("Door 1 Held Open"));
            // A held-open state also raises the Opened event for the door, but not the Forced
            // event.
            Assert.Contains("Door 1 Opened", raised);
            Assert.DoesNotContain("Door 1 Forced", raised);
            Assert.Equal("^heldOpen", Value(driver, "doorForcedHeldOpenStatusText1"));
        }

        [Fact]
        public void AWrongPanelPasswordLoadsNoDoorsButTheDriverConnects()
        {
            var driver = Driver(Panel(), password: "wrong");
            // A wrong password still leaves the driver connected, but it loads no doors and grants
            // no permission.
            Assert.True(driver.Connected);
            Assert.Equal(false, Value(driver, "doorStateKey1"));
            Assert.False(driver.HasPermissionDoor1);
        }
    }
}
