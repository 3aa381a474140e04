/*
 * Three culture names in language-region form, each a format CultureInfo accepts.
 */
namespace WelvoLio
{
    public static class LcSupportedCultures
    {
        public const string ENus = "en-US";
        public const string FRfr = "fr-FR";
        public const string ESes = "es-ES";
    }
}
