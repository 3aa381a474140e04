/*
 * These values 0 to 5 reappear in IconsMega as 8 to 13.
 */
namespace WelvoLio
{
    public enum IconsSprinkler
    {
        icPoolRegular,
        icSprinklersOff,
        icSprinklersOn,
        icPoolDisabled,
        icSprinklersOffDisabled,
        icSprinklersOnDisabled
    }
}
