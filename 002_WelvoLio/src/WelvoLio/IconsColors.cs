/*
 * Inserting or reordering members shifts the implicit values noted beside them.
 */
namespace WelvoLio
{
    public enum IconsColors
    {
        icPlaceholder,//0
        icRemoteButtonYellow,//1
        icRemoteButtonBlue,//2
        icRemoteButtonRed,//3
        icRemoteButtonGreen//4
    }
}
