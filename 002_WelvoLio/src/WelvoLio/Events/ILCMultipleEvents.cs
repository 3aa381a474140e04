using System.Threading.Tasks;

namespace WelvoLio.Events
{
    /// <summary>
    /// The driver
    /// This driver is used for event start and stop triggers
    /// </summary>
    public interface ILCMultipleEvents
    {
        /// <summary>
        /// used to generate the key dynamically and uniquely
        /// </summary>
        string UniqueId { get; }

        Task Trigger(int index);

        void EventUpdatedCentrally(ILCEvent @event);
    }
}
