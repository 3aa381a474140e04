/*
 * Joins three lists in order: IconsFire's eight names (0 to 7), IconsSprinkler's six (8 to 13) and
 * IconsLighting's thirteen (14 to 26). A Sprinkler value plus 8, or a Lighting value plus 14,
 * gives the Mega value; for example icSprinklersOn goes from 2 to 10.
 */
namespace WelvoLio
{
    public enum IconsMega
    {
        icAlertRegular,//0
        icFireplaceOff,
        icFireplaceOn,
        icFireOffDisabled,
        icFireOnDisabled,
        icHeatingDisabled,
        icHeatingRegular,
        icClimateRegular,
        icPoolRegular,
        icSprinklersOff,
        icSprinklersOn,
        icPoolDisabled,
        icSprinklersOffDisabled,
        icSprinklersOnDisabled,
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
