using System;

namespace WelvoLio
{
    /// <summary>
    /// A licence change of one product, raised to the other instances of that product.
    /// </summary>
    public class LicenceUpdateEventargs : EventArgs
    {
        public LicenceAction LicenceAction { get; set; }
        public string ProductId { get; set; }
        public string LicenceKey { get; set; }
    }
}
