/*
 * Values run 0 to 7, and IconsMega opens with these names in this order, so the values match
 * there.
 */
namespace WelvoLio
{
    public enum IconsFire
    {
        icAlertRegular,//0
        icFireplaceOff,
        icFireplaceOn,
        icFireOffDisabled,
        icFireOnDisabled,
        icHeatingDisabled,
        icHeatingRegular,
        icClimateRegular
    }
}
