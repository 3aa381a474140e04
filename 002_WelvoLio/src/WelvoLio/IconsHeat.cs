/*
 * icHeatingDisabled is 2 here but 5 in IconsFire and IconsMega.
 */
namespace WelvoLio
{
    public enum IconsHeat
    {
        icFireplaceOffDisabled,
        icFireplaceOnDisabled,
        icHeatingDisabled
    }
}
