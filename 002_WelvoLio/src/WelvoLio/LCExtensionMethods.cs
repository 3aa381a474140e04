/*
 * Extension methods that route an IWelvoLio driver's persistence, licence user attribute, console
 * commands and debug dump through a licence object. SaveCustom wraps saved data in a Wrapper and
 * GetSettingsCustom unwraps it. Both refresh the licence key through LCCore only when the driver
 * is not a platform child. Console text is split into a command word and an optional argument,
 * then sent to the licence or to the caller's debug callbacks.
 */
using Crestron.SimplSharp;
using Newtonsoft.Json;

using Crestron.RAD.Common.ExtensionMethods;

using System;

namespace WelvoLio
{
    /// <summary>
    /// Extension methods for the IWelvoLio driver interface.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// GetSettingsCustom expects to load this Wrapper back; any other object type loads back as
        /// null.
        /// </summary>
        internal static object SaveCustom(this IWelvoLio driver, object driverData, ILCLicence licence)
        {
            var wrapper = new Wrapper { Driverdata = driverData };

            if (!driver.IsPlatformChild)
                LCCore.UpdateKey(driver, licence);

            return wrapper;
        }

        /// <summary>
        /// Returns null when the stored object is not a Wrapper (null included) or when an
        /// exception occurs. The licence key is refreshed only on a successful unwrap.
        /// </summary>
        public static object GetSettingsCustom(this IWelvoLio driver, object driverObject, ILCLicence licence)
        {
            try
            {
                var wrapper = driverObject as Wrapper;
                if (wrapper != null)
                {

                    if (!driver.IsPlatformChild)
                        LCCore.UpdateKey(driver, licence);

                    return wrapper.Driverdata;
                }
            }
            catch (Exception e)
            {
                ErrorLog.Notice("Exception-base Extensions: " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// An Extension method to the IWelvoLio driver to Add Licence attributes to the driver.
        /// </summary>
        /// <param name="driver">The base IWelvoLio driver</param>
        public static void AddCommonUserAttributesCustom(this IWelvoLio driver, Licence licence)
        {
            licence.AddCommonUserAttributes();
        }

        public static void BaseProtocolOnUserAttributeValueChangedCustom(this IWelvoLio driver, UserAttributeValueEventArgs attributeArgs, Licence licence)
        {
            // Only the licence key attribute is handled. A blank or whitespace-only value is
            // ignored, so an emptied field never reaches UpdateLicenceKeyFromAttribute.
            if (attributeArgs.AttributeId == "LC_Common_Key_LicenceKey")
            {
                if (!attributeArgs.AttributeValue.IsNullOrWhiteSpace())
                    licence.UpdateLicenceKeyFromAttribute(attributeArgs.AttributeValue);
            }
        }

        public static async void OnConsoleCommandReceivedCustom(this IWelvoLio driver, string prm, Licence licence, Action printDriverDebug, Action<bool> setHardwareDebug)
        {
            string cmd = string.Empty;
            // Split(null) splits on whitespace. The first token is the command, matched
            // case-insensitively through ToUpper: "set_key ABC123" becomes SET_KEY with ss[1] =
            // "ABC123". An empty line gives an empty command, and it, unknown commands and HELP do
            // nothing.
            var ss = prm.Split(null);
            cmd = ss[0];
            string upperCase = cmd.ToUpper();
            switch (upperCase)
            {
                case "DEACTIVATE":
                    await licence.Deactivate(true);
                    break;
                case "ACTIVATE":
                    await licence.Activate(true, true);
                    break;
                case "GET_TOKEN":
                    CrestronConsole.PrintLine("Licence Token : {0}", licence.GetHardwareID());
                    break;
                case "GET_KEY":
                    if (driver.BaseDriverSettings != null)
                        CrestronConsole.PrintLine("Current Licence Key : {0}", driver.BaseDriverSettings.LicenceKey);
                    break;
                case "GET_LICENCE":
                    // Prints "De Activated" when Mset is true and "Activated" otherwise. Nothing
                    // is printed if the driver has no settings object.
                    if (driver.BaseDriverSettings != null)
                        CrestronConsole.PrintLine("Current Licence State : {0}", licence.Mset ? "De Activated" : "Activated");
                    break;
                case "SET_KEY":
                    // Without an argument, SET_KEY is silently ignored.
                    if (ss.Length > 1)
                    {
                        licence.UpdateLicenceKey(ss[1]);
                        CrestronConsole.PrintLine("Licence Key Set : {0}", ss[1]);
                    }
                    break;
                case "DEBUG":
                    // The caller supplies these debug actions and may pass null, in which case the
                    // command does nothing.
                    printDriverDebug?.Invoke();
                    break;
                case "HWDEBUGON":
                    setHardwareDebug?.Invoke(true);
                    break;
                case "HWDEBUGOFF":
                    setHardwareDebug?.Invoke(false);
                    break;
                case "HELP":

                    break;
            }
        }
        /// <summary>
        /// Dumps the driver identity, the settings as indented JSON and the licence's internal
        /// flags, then asks LCCore to print its driver list. BaseDriverSettings must not be null
        /// here.
        /// </summary>
        public static void PrintDriverDebugCustom(this IWelvoLio driver, Licence licence)
        {
            CrestronConsole.PrintLine("Is Platform Child : {0} \n ", driver.IsPlatformChild);
            CrestronConsole.PrintLine("Licence Key (driversettings): {0} \n ", driver.BaseDriverSettings.LicenceKey);
            CrestronConsole.PrintLine("Driver PersistantID (driversettings): {0} \n ", driver.BaseDriverSettings.UniqueID);
            CrestronConsole.Print("DriverSettings:\n {0}", JsonConvert.SerializeObject(driver.BaseDriverSettings, Formatting.Indented));

            CrestronConsole.PrintLine("\r\n\n\nNORMAL iset = {0}, mset = {1} \r\n", licence.Iset, licence.Mset);
            CrestronConsole.PrintLine("MAGIC magic = {0}, magic neg = {1} \r\n", licence.Magic, licence.NotMagic);
            CrestronConsole.PrintLine("MAGIC PERP = {0}, NPERP = {1} \r\n", licence.Pset, licence.Nset);
            CrestronConsole.PrintLine("\r\n\nCHECKIN  = {0}\r\n\n", licence.DaysSinceLastCheckIn);
            CrestronConsole.PrintLine("Driver ID: {0}   Instance ID: {1}\n\n",driver.GetDriverId(),driver.InstanceId);

            CrestronConsole.PrintLine("\r\n\nDriverStatic LCCORE:\n\r");
            LCCore.PrintDriverstoConsole();
        }
    }
}
