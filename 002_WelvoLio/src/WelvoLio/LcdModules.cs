/*
 * Two string constants whose values equal their own names.
 */
namespace WelvoLio
{
    public static class LcdModules
    {
        public const string Events = "Events";
        public const string Features = "Features";
    }
}
