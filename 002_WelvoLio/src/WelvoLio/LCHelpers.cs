/*
 * Static helpers for licence handling: key sanitising, remaining-time text, a hardware identifier,
 * and downloading and extracting a beta web app into /html/LCD. InstallBetaWebapp first wipes the
 * folder through DeleteWebapp, then fetches a zip over HTTP and unpacks it. The InstallingBetaApp
 * flag turns away overlapping calls.
 */
using System;
using Crestron.SimplSharp;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;
using System.IO.Compression;
using System.Collections.Concurrent;

using System.Collections.Generic;

namespace WelvoLio
{
	public static class LCHelpers
	{
		private static bool InstallingBetaApp { get; set; }

		/// <summary>
		/// Replaces underscores, hyphens and spaces with X, so "ab_c-d e" becomes "abXcXdXe".
		/// </summary>
		public static string cleanKey(string lcEventKey)
		{
			var _lcKeyChange = lcEventKey.Replace("_", "X");
			var _lcKeyChange2 = _lcKeyChange.Replace("-", "X");
			var _lcKeyChange3 = _lcKeyChange2.Replace(" ", "X");
			return _lcKeyChange3;
		}

		/// <summary>
		/// Uses only the Hours and Minutes components, so days and seconds are ignored. For
		/// example, 1h30m gives "1 H 30 Mins ", 2h0m gives "2 Hours ", 0h5m gives "5 mins
		/// remaining" and 0h0m gives "less than a Min ".
		/// </summary>
		public static string stringtimeremaining(TimeSpan t)
		{


			string timerems = string.Empty;
			if (t.Hours > 0 && t.Minutes > 0)
				timerems = String.Format("{0} H {1} Mins ", t.Hours, t.Minutes);
			else if (t.Hours > 0 && t.Minutes == 0)
				timerems = String.Format("{0} Hours ", t.Hours);
			else if (t.Hours == 0 && t.Minutes >= 1)
				timerems = (t.Minutes.ToString()).TrimStart(new Char[] { '0' }) + " mins remaining";
			else if (t.Hours == 0 && t.Minutes < 1)
				timerems = "less than a Min ";
			return timerems;
		}

		/// <summary>
		/// Returns the MAC address of Ethernet adapter 0 as the identifier.
		/// </summary>
		public static string GetHardwareID()
		{
			string hardwareModel = CrestronEnvironment.SystemInfo.SerialNumber;
			string currLocalIpAddress = CrestronEthernetHelper.GetEthernetParameter(
				CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_MAC_ADDRESS, 0);//0 is first ethernet port
			return currLocalIpAddress;
		}

		/// <summary>
		/// Deletes the files, then the subdirectories recursively, then the emptied folder.
		/// Failures are only printed, with the method name taken from the exception's first stack
		/// frame.
		/// </summary>
		private static void DeleteWebapp()
		{
			try
			{
				if (Directory.Exists("/html/LCD"))
				{
					var di = new DirectoryInfo("/html/LCD");
					foreach (var file in di.GetFiles())
						file.Delete();
					foreach (var subDirectory in di.GetDirectories())
						subDirectory.Delete(true);
					Directory.Delete("/html/LCD");
				}
			}
			catch (Exception e)
			{
				var Name = new System.Diagnostics.StackTrace(e).GetFrame(0).GetMethod().Name;
				CrestronConsole.PrintLine("Error in " + Name + " : " + e.Message);

			}

		}

		public static async Task InstallBetaWebapp(string webappBetaDownloadUrl)
		{
			// A second call made while an install is running returns at once. The flag is reset in
			// finally, so a failed install does not block later attempts.
			if (InstallingBetaApp)
			{
				return;
			}
			InstallingBetaApp = true;

			DeleteWebapp();

			try
			{
				if (!Directory.Exists("/html/LCD"))
					Directory.CreateDirectory("/html/LCD");

				using (var client = new HttpClient())
				{
					using (HttpResponseMessage response = await client.GetAsync(webappBetaDownloadUrl))
					{
						if (response.IsSuccessStatusCode)
						{
							using (Stream stream = await response.Content.ReadAsStreamAsync())
							{
								ZipArchive ar = new ZipArchive(stream, ZipArchiveMode.Read);
								string baseDir = Path.GetFullPath("/html/LCD");
								// The trailing separator makes the prefix test reject sibling
								// folders such as /html/LCD2. Entries like "../x" resolve outside
								// the folder and are skipped.
								string basePrefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())
									? baseDir
									: baseDir + Path.DirectorySeparatorChar;
								foreach (var entry in ar.Entries)
								{
									string parse = Path.GetFullPath(Path.Combine(baseDir, entry.FullName));
									if (!parse.StartsWith(basePrefix, StringComparison.Ordinal) && parse != baseDir)
									{
										CrestronConsole.PrintLine("Skipping web app entry outside target folder: " + entry.FullName);
										continue;
									}
									// An empty entry Name marks a directory entry, so only its
									// folder is created.
									if (string.IsNullOrEmpty(entry.Name))
									{
										Directory.CreateDirectory(Path.GetDirectoryName(parse) ?? "LCD");
									}
									else
									{
										using (var entryStream = entry.Open())
										{
											Directory.CreateDirectory(Path.GetDirectoryName(parse) ?? "LCD");
											using (var file = File.Create(parse))
											{
												entryStream.CopyTo(file);
											}
										}
									}
								}
							}

						}
						else
						{
							// A failed download is reported as an error, not as installed.
							throw new HttpRequestException("Web app download failed : " + (int)response.StatusCode);
						}
					}
				}

				CrestronConsole.PrintLine("LC Web Beta App Installed");
			}

			catch (Exception e)
			{
				var Name = new System.Diagnostics.StackTrace(e).GetFrame(0).GetMethod().Name;
				CrestronConsole.PrintLine("Error in " + Name + " : " + e.Message);
			}
			finally
			{
				InstallingBetaApp = false;
			}
		}
	}
}
