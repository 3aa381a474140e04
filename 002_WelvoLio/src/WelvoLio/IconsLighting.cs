/*
 * Values run 0 to 12, with icGenericSceneN equal to N + 4; IconsMega repeats this list in order
 * from 14, so icLightsColor, 2 here, is 16 there.
 */
namespace WelvoLio
{
    public enum IconsLighting
    {
        icLightsOffRegular,
        icLightsOnRegular,
        icLightsColor, 
        icLightsOffDisabled,
        icLightsOnDisabled,
        icGenericScene1,
        icGenericScene2,
        icGenericScene3,
        icGenericScene4,
        icGenericScene5,
        icGenericScene6,
        icGenericScene7,
        icGenericScene8
    }
}
