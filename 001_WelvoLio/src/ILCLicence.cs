/*
 * Licence contract: a product id, a key, three flags, and a check that takes a deactivation
 * switch.
 */
namespace WelvoLio
{
    public interface ILCLicence
    {
        string ProductId { get; set; }
        bool Iset { get; set; }

        bool Mset { get; set; }
        bool DemoActive { get; set; }

        void CheckLicence(bool deactivation);

        string LicenceKey { get; }

    }
}
