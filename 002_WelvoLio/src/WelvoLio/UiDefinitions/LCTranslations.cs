/*
 * Data shape pairing a command key and label with a culture; all three start null.
 */
namespace WelvoLio.UiDefinitions
{
    public class LCTranslations
    {
        public string cmd { get; set; } = null;
        public string Label { get; set; } = null;
        public string culture { get; set; } = null;

        public LCTranslations() { }

    }
}
