
/*
 * Two outcomes of a licence change: activated or deactivated.
 */
namespace WelvoLio
{
    public enum LicenceAction
    {
        Activated,
        Deactivated
    }
}
