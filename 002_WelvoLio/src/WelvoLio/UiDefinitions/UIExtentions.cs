/*
 * Generates control ids: the 32 hex digits of a new GUID plus "ID".
 */
using System;

namespace WelvoLio.UiDefinitions
{
    public static class UIExtentions
    {
        public static string genUniqueID()
        {
            string temp = Guid.NewGuid().ToString("N");
            return temp + "ID";
        }
    }
}
