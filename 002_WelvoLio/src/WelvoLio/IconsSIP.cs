/*
 * Values run 0 to 4, with icAlertRegular at 3 rather than 0 as in IconsFire, IconsGeneral and
 * IconsMega.
 */
namespace WelvoLio
{
    public enum IconsSIP
    {
        icSpinner,
        icCallEnd,
        icCallAnswer,
        icAlertRegular,
        icKeypadRegular
    }
}
