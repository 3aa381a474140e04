using System;

namespace WelvoLio.Events
{
    public interface ILCEvent
    {
        /// <summary>
        /// The key for this event, dynamically generated from the parent driver
        /// </summary>
        string Key { get; }
        /// <summary>
        /// The parent driver of this event
        /// This driver is used for event start and stop triggers
        /// </summary>
        ILCMultipleEvents Driver { get; set; }

        /// <summary>
        /// The name of event
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The device ID for the device
        /// </summary>
        int InternalId { get; set; }

        /// <summary>
        /// Gets and sets state of public lKeyVisibility for exposed events
        /// </summary>
        bool PublicVis { get; set; }

        /// <summary>
        /// The room name for this driver, used when creating the event items
        /// </summary>
        string RoomName { get; }

        /// <summary>
        /// The DeviceName for this driver, used when creating the event items
        /// </summary>
        string DriverName { get; }

        /// <summary>
        /// Icon associated with the button state
        /// </summary>
        string Icon { get; set; }

        /// <summary>
        /// The Action you want to call when the event is tirggered
        /// </summary>
        Action Callback { get; set; }

        /// <summary>
        /// Triggers are called via the TriggerEvent action and kick off the actual driver action
        /// </summary>
        void Trigger();
    }
}
