/*
 * icAlertRegular is 0 here but 3 in IconsSIP, so the same name differs between enums.
 */
namespace WelvoLio
{
    public enum IconsGeneral
    {
        icAlertRegular,//0
        icQuestionmark//1
    }
}
