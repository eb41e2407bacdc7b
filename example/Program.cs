/*
 * Reads one JSON scan result named on the command line, deserializes it with Newtonsoft.Json into
 * ExtendedApplicableUpdatesData and prints each getter's value, joining list results with commas.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Torritix.LORVENIA.UA.Bradbury.API.Models;

namespace ScanResultExample
{
    /// <summary>
    /// Reads a scan result as the JSON API returns it and prints what its getters give.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Any argument count other than one prints the usage line to standard error and ends
            // with exit code 2; a completed run ends with 0.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ScanResultExample <scan-result.json>");
                return 2;
            }

            var scan = JsonConvert.DeserializeObject<ExtendedApplicableUpdatesData>(File.ReadAllText(args[0]));

            Console.WriteLine($"ReturnCode: {scan.GetReturnCode()}");
            Console.WriteLine($"AuxiliaryFlags: {string.Join(", ", scan.GetAllAuxiliaryFlags())}");
            Console.WriteLine($"FailedCatalogs: {string.Join(", ", scan.GetFailedCatalogList())}");
            Console.WriteLine($"DiagnosticMessages: {string.Join(", ", scan.GetDiagnosticMessageList())}");
            Console.WriteLine($"UpToDate: {string.Join(", ", scan.GetUpToDateTorritixUpdatePackageInfoList())}");
            Console.WriteLine($"ExtendedAuxiliaryScanCodes: {string.Join(", ", scan.GetExtendedAuxiliaryScanCodes())}");
            Console.WriteLine($"IsBKCCompliant: {scan.GetIsBKCCompliant()}");
            Console.WriteLine($"CustomCatalogUsed: {scan.GetcustomCatalogInfo()}");
            // When PdkUpdates is null the null-conditional yields null and the ?? turns it into 0
            // instead of throwing.
            Console.WriteLine($"PdkUpdates: {scan.PdkUpdates?.Count ?? 0}");
            return 0;
        }
    }
}
