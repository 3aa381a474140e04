// Stand-in for the controller (Crestron Home) that hosts the driver: it loads the driver class, pushes
// its user attributes, connects it, prints its events and lets a person drive it from the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Crestron.RAD.Common.Attributes.Programming;
using Crestron.RAD.Common.Enums;
using Crestron.RAD.DeviceTypes.ExtensionDevice;
using Crestron.SimplSharp;
using Newtonsoft.Json;

namespace Host
{
    public static class ControllerHost
    {
        /// <summary>Creates the driver class as the controller does.</summary>
        public static AExtensionDevice Create(string driverType = "VELRAZO.BRIDEZO, VELRAZO")
            => (AExtensionDevice)Activator.CreateInstance(Type.GetType(driverType, true));

        /// <summary>
        /// Initializes the driver, pushes each user attribute (the given value, else the persisted or default one)
        /// through its protocol, then connects it.
        /// </summary>
        public static void Start(Crestron.RAD.Common.BasicDriver.ABasicDriver driver, IDictionary<string, string> values)
        {
            driver.GetType().GetMethod("Initialize", Type.EmptyTypes).Invoke(driver, null);
            foreach (var attribute in driver.UserAttributes)
            {
                string value;
                if (!values.TryGetValue(attribute.Id, out value)) value = attribute.Value;
                if (value == null) continue;
                if (attribute.DataType == UserAttributeDataType.Bool) driver.DeviceProtocol.SetUserAttribute(attribute.Id, bool.Parse(value));
                else driver.DeviceProtocol.SetUserAttribute(attribute.Id, value);
            }
            driver.Connect();
        }

        /// <summary>Subscribes to every programmable event of the driver.</summary>
        public static void OnEvents(AExtensionDevice driver, Action<string> raised)
        {
            foreach (var e in driver.GetType().GetEvents().Where(e => e.GetCustomAttribute<ProgrammableEventAttribute>() != null))
            {
                var label = e.GetCustomAttribute<ProgrammableEventAttribute>().Name;
                e.AddEventHandler(driver, (Action)(() => raised(label)));
            }
        }

        /// <summary>Calls a programmable operation by method name with text arguments.</summary>
        public static void Operation(AExtensionDevice driver, string name, string[] args)
        {
            var method = driver.GetType().GetMethods().First(m => m.Name == name && m.GetCustomAttribute<ProgrammableOperationAttribute>() != null);
            method.Invoke(driver, method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray());
        }

        /// <summary>Sets a driver property to a value of the named type (string, bool or int).</summary>
        public static object SetProperty(AExtensionDevice driver, string key, string type, string value)
        {
            switch (type)
            {
                case "bool": return driver.SetDriverPropertyValue(key, bool.Parse(value));
                case "int": return driver.SetDriverPropertyValue(key, int.Parse(value));
                default: return driver.SetDriverPropertyValue(key, value);
            }
        }
    }

    public static class Program
    {
        private const string Help = "ui | cultures | translations <culture> | props [filter] | cmd <command> [params] | set <key> <string|bool|int> <value> | op <operation> [args] | quit | <console command>";

        public static void Main(string[] args)
        {
            var values = args.Length > 0 ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(args[0])) : new Dictionary<string, string>();
            var folder = args.Length > 1 ? args[1] : "translations";
            Directory.CreateDirectory("/user/ThirdPartyDrivers/Import");
            CrestronConsole.ControlSystemCommandSent += c => Console.WriteLine($"[controller] control system command: {c}");

            var driver = ControllerHost.Create();
            driver.UiDefinitionChanged += (s, e) => Console.WriteLine("[controller] UI definition changed");
            driver.LanguageTranslationsChanged += (s, e) => Console.WriteLine("[controller] translations changed");
            ControllerHost.OnEvents(driver, label => Console.WriteLine($"[event] {label}"));
            ControllerHost.Start(driver, values);
            Console.WriteLine($"[controller] driver {driver.DriverID} started. {Help}");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                try
                {
                    switch (words[0])
                    {
                        case "quit":
                            driver.Dispose();
                            return;
                        case "ui":
                            Console.WriteLine(driver.GetUiDefinition(folder));
                            break;
                        case "cultures":
                            Console.WriteLine(string.Join(", ", driver.GetSupportedCultures(folder)));
                            break;
                        case "translations":
                            foreach (var t in driver.GetLanguageTranslations(folder, words.Length > 1 ? words[1] : "en-US"))
                                Console.WriteLine($"{t.Key} = {t.Value}");
                            break;
                        case "props":
                            foreach (var p in driver.CommittedValues.Where(p => words.Length < 2 || p.Key.Contains(words[1])))
                                Console.WriteLine($"{p.Key} = {p.Value}");
                            break;
                        case "cmd":
                            Console.WriteLine(JsonConvert.SerializeObject(driver.DoCommand(words[1], words.Skip(2).ToArray())));
                            break;
                        case "set":
                            Console.WriteLine(JsonConvert.SerializeObject(ControllerHost.SetProperty(driver, words[1], words[2], string.Join(" ", words.Skip(3)))));
                            break;
                        case "op":
                            ControllerHost.Operation(driver, words[1], words.Skip(2).ToArray());
                            break;
                        default:
                            if (!CrestronConsole.RunCommand(line)) Console.WriteLine(Help);
                            break;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine($"[controller] {e.GetBaseException().Message}");
                }
            }
        }
    }
}
