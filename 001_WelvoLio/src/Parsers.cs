/*
 * Turns JSON into the program's objects: a version string, a Locations object and a list of Device
 * records. ParseDevices walks the "Devices" member of an already parsed object and hands each
 * entry to ParseDev. ParseDev fills one Device field by field and passes the nested
 * "DriverInformation" and "UserAttributes" values to helpers that match JSON member names to
 * properties by reflection. Each public method catches every exception, prints it to the Crestron
 * console and returns an empty string or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Crestron.SimplSharp;
using Newtonsoft.Json.Linq;
using System.Reflection;

namespace WelvoLio
{
    public class Parsers
    {

        public static string ParseVersion(string result)
        {
            string version = string.Empty;

            try
            {
                // Only leading spaces are trimmed before parsing. If there is no "version" member,
                // ver is null and ToString throws, which the catch turns into an empty string.
                var src = JObject.Parse(result.TrimStart(new char[] { ' ' }));
                var ver = src["version"];
                version = ver.ToString();
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("Exception occurred in {0}: {1}", "ParseVersion", e));
            }

            return version;
        }
        public static Locations ParseLocations(string filestring)
        {

            try
            {
                // Any deserialization failure yields null rather than a partial object, so callers
                // must check for null.
                Locations l = JsonConvert.DeserializeObject<Locations>(filestring);
                return l;
            }
            catch (Exception ex)
            {
                CrestronConsole.PrintLine("Error in WELROFEN Core Parsing -- {0}", ex.Message);
            }
            return null;
        }

        public static List<Device> ParseDevices(object obj)
        {
            try
            {
                var devices = new List<Device>();

                // obj is read dynamically, so it must have an indexable "Devices" member whose
                // entries expose Name and Value, as the properties of a JObject do. Each
                // property's value, not its key, describes one device.
                foreach (dynamic val in ((dynamic)obj)["Devices"])//Loops through every device
                {
                    string name = val.Name;
                    JToken devValue = val.Value;

                    // "$id" and "$type" are metadata keys written by Json.NET reference and type
                    // handling and hold no device data.
                    if (name == "$id" || name == "$type")//skipping
                        continue;

                    ParseDev(devValue, ref devices);
                }
                // A failure on any device discards the whole list and returns null, not the
                // devices parsed so far.
                return devices;
            }
            catch (Exception ex)
            {
                CrestronConsole.PrintLine("Error in WELROFEN Core Parsing -- {0}", ex.Message);
            }
            return null;
        }

        #region Newer parsing

        /// <summary>
        /// Parsing a device and its values
        /// </summary>
        /// <param name="device"></param>
        /// <param name="devices"></param>
        private static void ParseDev(dynamic device, ref List<Device> devices)
        {
            Device deviceObj = new Device();
            foreach (dynamic val in device)//Loops through every property of the device
            {
                string name = val.Name;
                JToken devValue = val.Value;

                if (name == "$id" || name == "$type")//skipping
                    continue;

                // Names not listed here fall through and are ignored, so a Device keeps its
                // default for any field the JSON omits.
                switch (name)
                {
                    case "Id":
                        deviceObj.Id = (int)devValue;
                        break;
                    case "Name":
                        deviceObj.Name = (string)devValue;
                        break;
                    case "Model":
                        deviceObj.Model = (string)devValue;
                        break;
                    case "Make":
                        deviceObj.Make = (string)devValue;
                        break;
                    case "DriverInformation":
                        ParseDriverInfo(devValue, ref deviceObj);
                        break;
                    case "RoomId":
                        deviceObj.RoomId = (int)devValue;
                        break;
                    case "UserAttributes":
                        ParseAttributes(devValue, ref deviceObj);
                        break;
                }
            }

            // The Device is added even if none of its members matched a known name.
            devices.Add(deviceObj);
        }

        /// <summary>
        /// When calling this method the reference object is assumed to be a device object
        /// </summary>
        /// <param name="driverInfo"></param>
        /// <param name="deviceObj"></param>
        static void ParseDriverInfo(dynamic driverInfo, ref Device deviceObj)
        {
            var driverInformation = new Device.DriverInfo();///This object type must match the intended object "DriverInformation"
            var type = typeof(Device.DriverInfo);
            // Each JSON member name is looked up by exact name as a public property of
            // Device.DriverInfo. Members with no matching property are skipped.
            foreach (dynamic val in driverInfo)//Loops through every attribute
            {
                dynamic name = val.Name;
                PropertyInfo info = type.GetProperty(name);
                if (info != null)//Ensure the property info exists
                {
                    JToken value = val.Value;
                    // Values that IsNullOrEmpty reports as null or empty set the property to null
                    // instead of being converted.
                    if (value.IsNullOrEmpty())
                        info.SetValue(driverInformation, null);
                    else
                    {
                        // Only bool gets its own conversion. Every other matched property is given
                        // the value cast to string.
                        if (info.PropertyType == typeof(bool))
                            info.SetValue(driverInformation, (bool)val.Value);
                        else
                            info.SetValue(driverInformation, (string)val.Value);
                    }
                }
            }

            // DriverInformation is replaced as a whole, even when no member matched.
            deviceObj.DriverInformation = driverInformation;
        }

        /// <summary>
        /// When calling this method the reference object is assumed to be a device object
        /// </summary>
        /// <param name="attributes"></param>
        /// <param name="deviceObj"></param>
        static void ParseAttributes(dynamic attributes, ref Device deviceObj)
        {
            var deviceUserInfo = new List<Device.UserAttribute>();
            // attributes is iterated as a sequence of objects, and each element becomes one
            // UserAttribute in the same order.
            foreach (dynamic cond in attributes)
            {
                var attribute = new Device.UserAttribute();///This object type must match the intended object "UserAttribute"
                var type = typeof(Device.UserAttribute);
                foreach (dynamic kvValue in cond)//Loops through every attribute
                {
                    dynamic name = kvValue.Name;
                    PropertyInfo info = type.GetProperty(name);
                    if (info != null)//Ensure the property info exists
                    {
                        JToken value = kvValue.Value;
                        if (value.IsNullOrEmpty())
                            info.SetValue(attribute, null);
                        else
                        {
                            // bool, string and int properties are converted. A matched property of
                            // any other type keeps its default.
                            if (info.PropertyType == typeof(bool))
                                info.SetValue(attribute, (bool)kvValue.Value);
                            else if (info.PropertyType == typeof(string))
                                info.SetValue(attribute, (string)kvValue.Value);
                            else if (info.PropertyType == typeof(int))
                                info.SetValue(attribute, (int)kvValue.Value);
                        }
                    }
                }
                // Every element is added, including one whose members matched no property.
                deviceUserInfo.Add(attribute);
            }
            // Any previous UserAttributes list on the device is replaced, not merged.
            deviceObj.UserAttributes = deviceUserInfo;
        }
        #endregion
    }
}
