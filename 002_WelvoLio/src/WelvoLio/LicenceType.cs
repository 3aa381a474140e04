/*
 * Five members take implicit values 0 to 4 in order, so NoLicence is 2.
 */
namespace WelvoLio
{
    public enum LicenceType
    {
        SiteLicence,
        InstanceLicence,
        NoLicence,
        SubscriptionLicence,
        SingleInstance
    }
}
