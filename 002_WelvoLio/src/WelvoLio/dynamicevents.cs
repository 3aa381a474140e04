/*
 * Holds a fixed pool of dynamic events keyed by number, built once from the keys of the handler
 * dictionary passed in. It hands out, names, enables, disables and fires those events. Each name
 * is also written as an en-US translation on the owning extension driver.
 */
using System;
using System.Collections.Generic;

namespace WelvoLio
{
    public class dynamicevents
    {
        private readonly LcBaseExtension Driver;

        public Dictionary<int, dynamicevent> events = new Dictionary<int, dynamicevent>();

        public dynamicevents(LcBaseExtension driver, Dictionary<int, Action> eventhandlers)
        {
            Driver = driver;
            foreach (var dynamicevent in eventhandlers)
            {
                // Only the dictionary keys are used here, and each event is built from the driver
                // and its number.
                events.Add(dynamicevent.Key, new dynamicevent(Driver, dynamicevent.Key));
            }
        }

        /// <summary>
        /// Returns the first unassigned event in dictionary enumeration order and marks it
        /// assigned. Returns null once every event is taken.
        /// </summary>
        public dynamicevent RegisterEvent()
        {
            foreach (var evt in events)
            {
                if (evt.Value.IsAssigned)
                {
                    continue;
                }

                evt.Value.Assign();
                return evt.Value;
            }

            return null;
        }

        /// <summary>
        /// Unknown numbers are ignored here. The other per-number methods index the dictionary
        /// directly and throw KeyNotFoundException for them.
        /// </summary>
        public void DeRegisterEvent(int eventnumber)
        {
            if (events.ContainsKey(eventnumber))
            {
                events[eventnumber].IsEnabled = false;
                events[eventnumber].DeAssign();
            }

        }

        public bool DynamicEventIsEnabled(int eventNumber)
        {
            return events[eventNumber].IsEnabled;
        }

        public void TriggerEvent(int EventNumber)
        {
            // Disabled events are skipped without any signal.
            if (events[EventNumber].IsEnabled) events[EventNumber].Invoke();
        }

        public void UpdateEventName(int EventNumber, string Name)
        {
            events[EventNumber].Name = Name;
            // Event 3, for example, gets the translation key "DynamicEvent3".
            Driver.translationsDictionary.AddTranslation("en-US", $"DynamicEvent{EventNumber}", Name);
        }

        public void EnableEvent(int EventNumber, string Name)
        {
            events[EventNumber].IsEnabled = true;
            events[EventNumber].Name = Name;
            Driver.translationsDictionary.AddTranslation("en-US", $"DynamicEvent{EventNumber}", Name);
        }

        public void EnableEvent(int EventNumber)
        {
            events[EventNumber].IsEnabled = true;
        }

        public void DisableEvent(int EventNumber)
        {
            events[EventNumber].IsEnabled = false;
        }

        /// <summary>
        /// Assigns the requested slot even if it is already assigned, so RegisterEvent will then
        /// skip it.
        /// </summary>
        public dynamicevent GetEvent(int index)
        {
            if (events.ContainsKey(index))
            {
                events[index].Assign();
                return events[index];
            }
            else return null;
        }
    }

}
