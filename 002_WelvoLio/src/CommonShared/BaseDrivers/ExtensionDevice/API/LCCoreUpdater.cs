/*
 * Replaces every installed LCCore.dll with the newest build. It searches the third-party driver
 * folder, downloads a zip archive through LicenceTools.VendorUrl and takes the bytes of the
 * archive's first entry. It then writes those bytes over each copy it found. Any failure throws,
 * so the calling update handler answers an error and does not reboot. All async helpers are
 * blocked on with .Result.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using WelvoLio;
using Newtonsoft.Json;
using Crestron.SimplSharp;      // For Basic SIMPL# Classes

namespace CommonShared.BaseDrivers.ExtensionDevice.API
{
    public static class LCCoreUpdater
    {
        public static void Update()
        {
            // Searches recursively, so a copy in any subfolder is replaced. The found paths are
            // echoed to the console before anything is downloaded.
            string[] files = Directory.GetFiles("/user/Data/UsedThirdPartyDrivers", "LCCore.dll", SearchOption.AllDirectories);

            foreach(string file in files)
                CrestronConsole.PrintLine(file);

            // The response stream stays open until Update returns, because the unzip reads from
            // it.
            using var resp = GetFileStreamAsync(LicenceTools.VendorUrl("https://downloads.example/wp-content/uploads/woocommerce_uploads/LCCore/LCCore.zip")).Result;
            byte[] unzippedDll = UnzipDllAsync(resp).Result;

            // A failure throws, so the update handler answers an error and does not reboot.
            if (unzippedDll == null)
            {
                CrestronConsole.PrintLine("Couldn't unzip the downloaded file");
                throw new InvalidDataException("Couldn't unzip the downloaded file");
            }
            // This check runs after the download, so an empty search still fetches and unzips the
            // archive before it throws.
            if (files.Length == 0)
                throw new FileNotFoundException("No installed LCCore.dll found.");

            foreach (string file in files)
            {
                // The existence check repeats per file. If it throws partway, the copies already
                // written keep the new bytes.
                if (!File.Exists(file))
                    throw new FileNotFoundException("File not found.", file);

                File.WriteAllBytes(file, unzippedDll);
            }
        }

        /// <summary>
        /// Builds a new HttpClient on every call. GetStreamAsync throws on a non-success HTTP
        /// status, which ends the update.
        /// </summary>
        private static async Task<Stream> GetFileStreamAsync(string uri)
        {
            var _client = new HttpClient();
            if (!Uri.TryCreate(uri, UriKind.Absolute, out var _))
                throw new InvalidOperationException("URI is invalid.");
            return await _client.GetStreamAsync(uri);
        }

        /// <summary>
        /// Takes the first archive entry whatever its name. An empty archive yields null, which
        /// Update rejects. The bytes are copied into memory so they outlive the archive and its
        /// stream.
        /// </summary>
        private static async Task<byte[]> UnzipDllAsync(Stream stream)
        {
            using var archive = new ZipArchive(stream, ZipArchiveMode.Read);
            var dll = archive.Entries.FirstOrDefault();
            using var fileStream = dll?.Open();
            if (fileStream == null)
                return null;
            using var memoryStream = new MemoryStream();
            await fileStream.CopyToAsync(memoryStream);
            return memoryStream.ToArray();
        }
    }
}
