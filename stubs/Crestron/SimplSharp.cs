// Stand-in for the Crestron SIMPL# SDK (Crestron.SimplSharp): the controller's console, error log,
// network settings and environment. Not the vendor's code; written from this project's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Host")]
[assembly: InternalsVisibleTo("Tests")]

namespace Crestron.SimplSharp
{
    public delegate void SimplSharpProConsoleCmdFunction(string cmdParameters);

    public enum ConsoleAccessLevelEnum { AccessAdministrator, AccessProgrammer, AccessOperator }

    /// <summary>The controller's console: registered commands, and output to standard output.</summary>
    public static class CrestronConsole
    {
        private static readonly Dictionary<string, SimplSharpProConsoleCmdFunction> commands =
            new Dictionary<string, SimplSharpProConsoleCmdFunction>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Raised for a command sent to the control system (the host prints it).</summary>
        internal static event Action<string> ControlSystemCommandSent;

        public static bool AddNewConsoleCommand(SimplSharpProConsoleCmdFunction userFunction, string userCmdName, string userCmdHelp, ConsoleAccessLevelEnum userCmdAccess)
        {
            lock (commands)
            {
                if (commands.ContainsKey(userCmdName)) return false;
                commands[userCmdName] = userFunction;
                return true;
            }
        }

        public static bool RemoveConsoleCommand(string userCmdName)
        {
            lock (commands) return commands.Remove(userCmdName);
        }

        /// <summary>Runs a console line ("NAME args…") as the controller's console does; false when no such command.</summary>
        internal static bool RunCommand(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            SimplSharpProConsoleCmdFunction function;
            lock (commands)
                if (!commands.TryGetValue(parts[0], out function)) return false;
            function(parts.Length > 1 ? parts[1] : string.Empty);
            return true;
        }

        public static void Print(string message) => Console.Write(message);
        public static void Print(string format, params object[] args) => Console.Write(args.Length == 0 ? format : string.Format(format, args));
        public static void PrintLine(string message) => Console.WriteLine(message);
        public static void PrintLine(string format, params object[] args) => Console.WriteLine(args.Length == 0 ? format : string.Format(format, args));

        /// <summary>
        /// The command is not run here: the response is a fixed text and listeners only receive the
        /// command, while the SDK runs it on the controller's console and returns its output.
        /// </summary>
        public static bool SendControlSystemCommand(string consoleCmd, ref string consoleResponse)
        {
            var handler = ControlSystemCommandSent;
            consoleResponse = handler == null ? "No control system attached" : "Command accepted: " + consoleCmd;
            handler?.Invoke(consoleCmd);
            return handler != null;
        }
    }

    /// <summary>The controller's error log, written to standard error.</summary>
    public static class ErrorLog
    {
        private static void Write(string level, string message) => Console.Error.WriteLine($"[{level}] {message}");
        public static void Error(string message) => Write("Error", message);
        public static void Error(string format, params object[] args) => Write("Error", args.Length == 0 ? format : string.Format(format, args));
        public static void Notice(string message) => Write("Notice", message);
        public static void Notice(string format, params object[] args) => Write("Notice", args.Length == 0 ? format : string.Format(format, args));
        public static void Warn(string format, params object[] args) => Write("Warn", args.Length == 0 ? format : string.Format(format, args));
    }

    public enum EthernetAdapterType { EthernetLANAdapter }

    /// <summary>
    /// The controller's network settings. Address and web port come from CRESTRON_IP (default 127.0.0.1)
    /// and CRESTRON_WEB_PORT (default 8080), the name server from CRESTRON_NAME_SERVER (default 127.0.0.1).
    /// </summary>
    public static class CrestronEthernetHelper
    {
        public enum ETHERNET_PARAMETER_TO_GET { GET_CURRENT_IP_ADDRESS, GET_SERVICE_PORT, GET_MAC_ADDRESS, QUERY_NAME_SERVER_HOST_NAME }

        internal static string Setting(string name, string fallback)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrWhiteSpace(value) ? fallback : value;
        }

        internal static string IpAddress => Setting("CRESTRON_IP", "127.0.0.1");
        internal static int WebPort => int.Parse(Setting("CRESTRON_WEB_PORT", "8080"));

        /// <summary>
        /// Gives 0 for any adapter type here; the SDK looks up the id of the adapter asked for.
        /// </summary>
        public static short GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType adapterType) => 0;

        /// <summary>
        /// The adapter id is ignored here, so every id reads the same settings, while the SDK reads
        /// the parameter of the given adapter.
        /// </summary>
        public static string GetEthernetParameter(ETHERNET_PARAMETER_TO_GET parameter, short adapterId)
        {
            switch (parameter)
            {
                case ETHERNET_PARAMETER_TO_GET.GET_CURRENT_IP_ADDRESS: return IpAddress;
                case ETHERNET_PARAMETER_TO_GET.GET_SERVICE_PORT: return WebPort.ToString();
                case ETHERNET_PARAMETER_TO_GET.GET_MAC_ADDRESS: return MacAddress();
                default: return Setting("CRESTRON_NAME_SERVER", "127.0.0.1");
            }
        }

        private static string MacAddress()
        {
            var bytes = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().GetAddressBytes())
                .FirstOrDefault(b => b.Length == 6) ?? new byte[6];
            return string.Join(".", bytes.Select(b => b.ToString("x2")));
        }
    }

    public class SystemInformation
    {
        /// <summary>
        /// Gives the host machine's name, not a controller serial number as the SDK does.
        /// </summary>
        public string SerialNumber => Environment.MachineName;
    }

    public static class CrestronEnvironment
    {
        public static SystemInformation SystemInfo { get; } = new SystemInformation();
    }

    public class IPAddress
    {
    }

    public class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>
    {
        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary) { }
    }
}

namespace Crestron.SimplSharp.Reflection
{
    public class Assembly
    {
        private readonly System.Reflection.Assembly assembly;
        private Assembly(System.Reflection.Assembly assembly) { this.assembly = assembly; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Assembly GetExecutingAssembly() => new Assembly(System.Reflection.Assembly.GetCallingAssembly());

        public System.Reflection.AssemblyName GetName() => assembly.GetName();
    }
}

namespace Crestron.SimplSharp.CrestronAuthentication
{
    public class UserInformation
    {
        public bool Authenticated { get; set; }
    }

    /// <summary>
    /// The controller's user accounts: a JSON object of user name to password in the file named by
    /// CRESTRON_ACCOUNTS. No account exists without that file.
    /// </summary>
    public static class Authentication
    {
        public static UserInformation ValidateUserInformation(string userName, string password)
        {
            var file = Environment.GetEnvironmentVariable("CRESTRON_ACCOUNTS");
            var accounts = string.IsNullOrEmpty(file) || !System.IO.File.Exists(file)
                ? new Dictionary<string, string>()
                : Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(System.IO.File.ReadAllText(file));
            string stored;
            return new UserInformation { Authenticated = userName != null && accounts.TryGetValue(userName, out stored) && stored == password };
        }
    }
}
