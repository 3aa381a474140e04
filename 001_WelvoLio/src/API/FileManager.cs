/*
 * Takes a multipart HTTP upload, writes the body of its first part to a temporary .pkg file and
 * moves that file into the import folder. Each public SaveFile gets the boundary from GetBoundary,
 * passes the request stream to the private overload for that stream type, names the result with
 * GetImportFileName and replaces any import of the same name. Both parsers work through a
 * 1024-byte buffer in three phases: find the opening boundary, skip four header lines, then copy
 * bytes up to the next boundary. Only the HttpListenerRequest path takes the lock, logs failures
 * and clears the temporary file and an empty folder.
 */
using System;
using System.Net;
using System.Text;

using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.WebScripting;
using CrestronIO = Crestron.SimplSharp.CrestronIO;

namespace WelvoLio.API
{
    internal static class FileManager
    {
        /// <summary>
        /// Held around the move and cleanup in the HttpListenerRequest SaveFile, so one such
        /// upload's removal of temp files and folder does not interleave with another's move;
        /// parsing runs outside it.
        /// </summary>
        private static readonly object SavePkgFileLock = new object();

        /// <summary>
        /// Parsers write each upload here first; both public SaveFile methods create the folder
        /// when it is missing.
        /// </summary>
        private const string TempFileDirPath = "/user/Data/ProgData/D88A22D4-C5EC";
        /// <summary>
        /// Finished packages are moved into this folder under the import name.
        /// </summary>
        private const string FinalFilePath = "/user/ThirdPartyDrivers/Import";

        /// <summary>
        /// Takes the second ';'-separated segment of Content-Type and the piece after its first
        /// '='; "multipart/form-data; boundary=XyZ" gives " boundary=XyZ", then "XyZ", returned as
        /// "--XyZ", the delimiter form that appears in the body. A header without ';' or '=' in
        /// that place throws IndexOutOfRangeException.
        /// </summary>
        public static string GetBoundary(string ctype)
        {
            return "--" + ctype.Split(';')[1].Split('=')[1];
        }

        /// <summary>
        /// Entry point for the Crestron web server: creates the temp folder if needed, parses the
        /// upload, then moves the file when the parser reports a package. Unlike the
        /// HttpListenerRequest overload it takes no lock and does no cleanup, so exceptions from
        /// parsing or moving reach the caller directly.
        /// </summary>
        public static void SaveFile(HttpCwsRequest request)
        {
            if (!Directory.Exists(TempFileDirPath))
            {
                Directory.CreateDirectory(TempFileDirPath);
            }

            var (isPKG, filepath) = SaveFile(request.ContentEncoding, GetBoundary(request.ContentType), request.InputStream);

            if (isPKG)
            {
                var dir = filepath.Substring(0, filepath.LastIndexOf(Path.DirectorySeparatorChar));
                // A missing filename query value becomes empty, and GetImportFileName then falls
                // back to the temp file's own name.
                var file = request.QueryString["filename"] ?? string.Empty;
                var filename = GetImportFileName(file, filepath);

                if (File.Exists(filepath))
                {
                    var newFilePath = Path.Combine(FinalFilePath, filename);

                    // Removing an existing import first lets the move replace a package of the
                    // same name.
                    if (File.Exists(newFilePath))
                    {
                        File.Delete(newFilePath);
                    }

                    File.Move(filepath, newFilePath);
                }
            }
        }

        /// <summary>
        /// Entry point for HttpListener: parsing happens before the lock is taken, so several
        /// uploads can stream at once, and only the move and cleanup run under SavePkgFileLock.
        /// </summary>
        public static void SaveFile(HttpListenerRequest request)
        {
            if (!Directory.Exists(TempFileDirPath))
            {
                Directory.CreateDirectory(TempFileDirPath);
            }

            var (isPKG, filepath) = SaveFile(request.ContentEncoding, GetBoundary(request.ContentType), request.InputStream);

            lock (SavePkgFileLock)
            {
                try
                {
                    if (isPKG)
                    {
                        var dir = filepath.Substring(0, filepath.LastIndexOf(Path.DirectorySeparatorChar));
                        var file = request.QueryString["filename"] ?? string.Empty;
                        var filename = GetImportFileName(file, filepath);

                        if (File.Exists(filepath))
                        {
                            var newFilePath = Path.Combine(FinalFilePath, filename);

                            if (File.Exists(newFilePath))
                            {
                                File.Delete(newFilePath);
                            }
                
                            File.Move(filepath, newFilePath);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logs the message with the [LCD] prefix and rethrows, so the caller still
                    // sees the original exception; the finally block runs either way.
                    ErrorLog.Error("[LCD] Save File Error {0}", e.Message);
                    throw;
                }
                finally
                {
                    // After a successful move nothing remains at filepath, so this only removes a
                    // temp file that was not moved.
                    if (File.Exists(filepath))
                        File.Delete(filepath);

                    // Removed only when empty, so another upload still writing keeps its folder.
                    if (Directory.Exists(TempFileDirPath) && Directory.GetFiles(TempFileDirPath).Length == 0)
                        Directory.Delete(TempFileDirPath);
                }
            }
        }
        /// <summary>
        /// Parser for the Crestron stream. It returns true with the temp path once the closing
        /// boundary is found, and throws if the input ends before that.
        /// </summary>
        private static (bool isPKG, string filepath) SaveFile(Encoding enc, string boundary, CrestronIO.Stream input)
        {
            // The boundary is encoded with the request's own encoding so that it compares byte for
            // byte with the body.
            Byte[] boundaryBytes = enc.GetBytes(boundary), buffer = new Byte[1024];

            // loc carries positions between the three phases; len counts the valid bytes at the
            // start of buffer.
            int boundaryLen = boundaryBytes.Length, loc, len = input.Read(buffer, 0, 1024);
            // The tick count of the current time makes the temporary name, for example
            // "<ticks>-api-upload.pkg".
            string filepath = Path.Combine(TempFileDirPath, $"{DateTime.Now.Ticks}-api-upload.pkg");

            // FileMode.Create makes a new file, or truncates one that already exists at that path.
            using (var output = new CrestronIO.FileStream(filepath, CrestronIO.FileMode.Create, CrestronIO.FileAccess.Write))
            {
                // Find start boundary
                while (true)
                {
                    // Reached on an empty body, or when the stream ends before any boundary
                    // appears.
                    if (len == 0)
                        throw new Exception("Start boundary not found");

                    // Searches only the first len bytes, so stale bytes past len are never
                    // matched.
                    loc = IndexOf(buffer, len, boundaryBytes);

                    if (loc >= 0)
                    {
                        // loc stays on the boundary's first byte, so the first newline found below
                        // ends the boundary line itself.
                        break;
                    }
                    else
                    {
                        // Copy the trailing boundary length to the start of the buffer
                        var kept = Math.Min(len, boundaryLen);
                        // Example: with boundaryLen 40 and len 1024, bytes 984..1023 move to 0..39
                        // and the read fills from index 40, so a boundary split across two reads
                        // is matched whole.
                        Array.Copy(buffer, len - kept, buffer, 0, kept);

                        // Read the next set of bytes from the input stream
                        var read = input.Read(buffer, kept, 1024 - kept);
                        // len counts the kept bytes too, and stays 0 when nothing more comes.
                        len = read == 0 ? 0 : read + kept;
                    }
                }

                // Skip four lines (Boundary, Content-Disposition, Content-Type, and a blank)
                byte nBytes = enc.GetBytes("\n")[0];

                // A line that ends in CRLF is skipped up to and including its '\n', so its '\r'
                // never reaches the body.
                for (int i = 0; i < 4; i++)
                {
                    while (true)
                    {
                        // len drops to 0 when a refill in this loop hits the end of the stream, so
                        // headers that are cut short end here.
                        if (len == 0)
                        {
                            throw new Exception("Preamble not Found.");
                        }

                        // Searches buffer[loc..len-1] only.
                        loc = Array.IndexOf(buffer, nBytes, loc, len - loc);

                        if (loc >= 0)
                        {
                            // Steps past the newline; after the fourth line, loc is the first byte
                            // of the file content.
                            loc++;
                            break;
                        }
                        else
                        {
                            // Every byte was scanned, so the refill is searched from its start.
                            len = input.Read(buffer, 0, 1024);
                            loc = 0;
                        }
                    }
                }

                // Copy the rest of the buffer to the beginning and keep reading
                Array.Copy(buffer, loc, buffer, 0, len - loc);
                // Example: headers ending at loc 180 with len 1024 leave 844 content bytes at the
                // start of the buffer.
                len = len - loc;

                while (true)
                {
                    // Only the boundary bytes are compared, so the closing delimiter matches
                    // without its trailing "--".
                    int endBoundaryLoc = IndexOf(buffer, len, boundaryBytes);

                    if (endBoundaryLoc >= 0)
                    {
                        // The two bytes before the boundary are the CRLF that multipart puts ahead
                        // of it, so they are not written; a boundary at 500 writes bytes 0..497,
                        // and one at 0 or 1 writes nothing.
                        if (endBoundaryLoc > 1)
                        {
                            output.Write(buffer, 0, endBoundaryLoc - 2);
                        }

                        break;
                    }
                    else if (len <= boundaryLen + 2)
                    {
                        // No new bytes arrived beyond the carried tail, so the body ended without
                        // a closing boundary.
                        throw new Exception("End boundary not found");
                    }
                    else
                    {
                        // Holds back the last boundaryLen bytes and two more, so a boundary split
                        // across two reads is still matched on the next pass with its CRLF.
                        output.Write(buffer, 0, len - boundaryLen - 2);
                        // Example: with boundaryLen 42 and len 1024, the write takes 980 bytes,
                        // bytes 980..1023 move to 0..43, and the read takes up to 980 more from
                        // index 44, which fills the buffer to at most 1024.
                        Array.Copy(buffer, len - boundaryLen - 2, buffer, 0, boundaryLen + 2);
                        // len counts the carried-over tail plus the new bytes; a zero read leaves
                        // len at boundaryLen + 2, which ends the loop with an error.
                        len = input.Read(buffer, boundaryLen + 2, 1022 - boundaryLen) + boundaryLen + 2;
                    }
                }

                // Reached only after the closing boundary is found; the using block closes the
                // file before the caller moves it.
                return (true, filepath);
            }
          }

        /// <summary>
        /// Parses the System.IO.Stream from HttpListenerRequest with the same steps as the
        /// Crestron-stream overload, so a change to one parser needs the same change in the other.
        /// </summary>
        private static (bool isPKG, string filepath) SaveFile(Encoding enc, string boundary, System.IO.Stream input)
        {
            Byte[] boundaryBytes = enc.GetBytes(boundary), buffer = new Byte[1024];

            int boundaryLen = boundaryBytes.Length, loc, len = input.Read(buffer, 0, 1024);
            string filepath = Path.Combine(TempFileDirPath, $"{DateTime.Now.Ticks}-api-upload.pkg");

            using (var output = new CrestronIO.FileStream(filepath, CrestronIO.FileMode.Create, CrestronIO.FileAccess.Write))
            {
                // Find start boundary
                while (true)
                {
                    if (len == 0)
                        throw new Exception("Start boundary not found");

                    loc = IndexOf(buffer, len, boundaryBytes);

                    if (loc >= 0)
                    {
                        break;
                    }
                    else
                    {
                        // Copy the trailing boundary length to the start of the buffer
                        var kept = Math.Min(len, boundaryLen);
                        // Carries the last min(len, boundaryLen) bytes forward, so a boundary that
                        // straddles two reads is still found.
                        Array.Copy(buffer, len - kept, buffer, 0, kept);

                        // Read the next set of bytes from the input stream
                        var read = input.Read(buffer, kept, 1024 - kept);
                        // len counts the kept bytes too, and stays 0 when nothing more comes.
                        len = read == 0 ? 0 : read + kept;
                    }
                }

                // Skip four lines (Boundary, Content-Disposition, Content-Type, and a blank)
                byte nBytes = enc.GetBytes("\n")[0];

                for (int i = 0; i < 4; i++)
                {
                    while (true)
                    {
                        if (len == 0)
                        {
                            // Thrown when a refill returns 0 bytes before all four header lines
                            // are consumed.
                            throw new Exception("Preamble not Found.");
                        }

                        loc = Array.IndexOf(buffer, nBytes, loc, len - loc);

                        if (loc >= 0)
                        {
                            loc++;
                            break;
                        }
                        else
                        {
                            // The whole previous buffer held no newline, so nothing is carried
                            // over and the refill starts at index 0.
                            len = input.Read(buffer, 0, 1024);
                            loc = 0;
                        }
                    }
                }

                // Copy the rest of the buffer to the beginning and keep reading
                Array.Copy(buffer, loc, buffer, 0, len - loc);
                len = len - loc;

                while (true)
                {
                    int endBoundaryLoc = IndexOf(buffer, len, boundaryBytes);

                    if (endBoundaryLoc >= 0)
                    {
                        if (endBoundaryLoc > 1)
                        {
                            // Drops the CRLF ahead of the closing boundary, as the other parser
                            // does.
                            output.Write(buffer, 0, endBoundaryLoc - 2);
                        }

                        break;
                    }
                    else if (len <= boundaryLen + 2)
                    {
                        throw new Exception("End boundary not found");
                    }
                    else
                    {
                        // Writes all but the last boundaryLen + 2 bytes, keeping back enough to
                        // match a boundary and the CRLF before it when they straddle two reads.
                        output.Write(buffer, 0, len - boundaryLen - 2);
                       Array.Copy(buffer, len - boundaryLen - 2, buffer, 0, boundaryLen + 2);
                       // A read length of 1022 - boundaryLen fits exactly after the kept
                       // boundaryLen + 2 bytes in the 1024-byte buffer; a zero read leaves len at
                       // boundaryLen + 2, and the next pass throws.
                       len = input.Read(buffer, boundaryLen + 2, 1022 - boundaryLen) + boundaryLen + 2;
                    }
                }

                return (true, filepath);
            }
        }

        /// <summary>
        /// Path.GetFileName keeps only the last path segment, so "pkgs/driver.pkg" becomes
        /// "driver.pkg"; a blank name, "." or ".." falls back to the temp file's name.
        /// </summary>
        private static string GetImportFileName(string requested, string filepath)
        {
            var name = string.IsNullOrWhiteSpace(requested) ? string.Empty : Path.GetFileName(requested.Trim());

            if (string.IsNullOrWhiteSpace(name) || name == "." || name == "..")
            {
                return Path.GetFileName(filepath);
            }

            return name;
        }

        /// <summary>
        /// A plain search that returns the first index where every boundary byte matches within
        /// buffer[0..len-1], or -1; when len is shorter than the boundary, the outer loop never
        /// runs. The inner loop stops at the first mismatching byte.
        /// </summary>
        private static int IndexOf(byte[] buffer, int len, byte[] boundaryBytes)
        {
            for (int i = 0; i <= len - boundaryBytes.Length; i++)
            {
                bool match = true;
                for (int j = 0; j < boundaryBytes.Length && match; j++)
                {
                    match = buffer[i + j] == boundaryBytes[j];
                }

                if (match)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
