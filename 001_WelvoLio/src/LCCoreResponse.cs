/*
 * Shapes core status for JSON output. Each property reads live from LCCore under the names
 * ProductsLoaded, Platform and Products.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace WelvoLio
{
    public class  LCCoreResponse
    {
        [JsonProperty("ProductsLoaded")]
        public static int ProductsCount { get { return LCCore.ProductsCount; } }
        [JsonProperty("Platform")]
        public static string Platform { get { return LCCore.Platform; } }
        [JsonProperty("Products")]
        public static List<LCCore.LCProducts> ProductsList
        {
            get
            {
                // Copies the values of the products dictionary into a new list, in the
                // dictionary's enumeration order.
                return LCCore.products.Select(kvp => kvp.Value).ToList();              
            }

        }
    }

}
