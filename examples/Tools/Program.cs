// Example callers of the two parts that the game itself never calls:
//   yaml FILE                            reads a YAML file through YamlEasyParcer into Sheet and prints it;
//   bundles FOLDER FTP_URL USER PASSWORD the editor's build step for a folder of built bundles: writes its
//                                        BundlesConfig.txt from the game's BundleModelsKeeper, copies the built-in
//                                        bundles to the streaming assets and uploads the config and the remote
//                                        bundles to the folder that the game downloads from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRARITEC.BundleSystem;
using DRARITEC.BundleSystem.Utils;
using DRARITEC.YamlParcer;
using UnityEngine;

namespace Examples
{
    public class Sheet
    {
        public string Title;
        public int Level;
        public bool Locked;
        public string[] Friends;
        public Dictionary<string, int> Prices;
        public Sheet Next;
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "yaml")
            {
                Print(YamlEasyParcer.Parce<Sheet>(args[1]), "");
                return 0;
            }
            if (args.Length == 5 && args[0] == "bundles")
            {
                Bundles(args[1], new FTPClient(args[2], args[3], args[4]));
                return 0;
            }
            Console.Error.WriteLine("usage: yaml FILE | bundles FOLDER FTP_URL USER PASSWORD");
            return 2;
        }

        private static void Print(Sheet sheet, string indent)
        {
            Console.WriteLine($"{indent}Title: {sheet.Title}");
            Console.WriteLine($"{indent}Level: {sheet.Level}");
            Console.WriteLine($"{indent}Locked: {sheet.Locked}");
            Console.WriteLine($"{indent}Friends: {string.Join(", ", sheet.Friends ?? new string[0])}");
            foreach (KeyValuePair<string, int> price in sheet.Prices ?? new Dictionary<string, int>())
            {
                Console.WriteLine($"{indent}Prices.{price.Key}: {price.Value}");
            }
            if (sheet.Next != null)
            {
                Console.WriteLine($"{indent}Next:");
                Print(sheet.Next, indent + "  ");
            }
        }

        private static void Bundles(string folder, FTPClient ftp)
        {
            var keeper = Resources.Load<BundleModelsKeeper>(nameof(BundleModelsKeeper));
            var settings = Resources.Load<BundleDownloadingSettings>(BundleDownloadingSettings.FilePath);

            BundleController.CreateBundlesConfig(Path.Combine(folder, BundlesConfig.FileName), null, keeper);
            string[] buildIn = keeper.BundleModels.Where(m => m.BuildIn).Select(m => m.BundleName).ToArray();
            BundleController.CopyFilesToStreamingAssets(folder, buildIn);
            Console.WriteLine($"{Application.streamingAssetsPath}: {string.Join(", ", buildIn)}");

            string remoteFolder = settings.RemoteBundlePath + "/" + settings.CurrentPlatform;
            string[] upload = new[] { BundlesConfig.FileName }
                .Concat(keeper.BundleModels.Where(m => m.Remote).Select(m => m.BundleName)).ToArray();
            BundleController.UploaFilesToFtp(folder, remoteFolder, ftp, upload);
            Console.WriteLine($"{remoteFolder}: {string.Join(", ", upload)}");
        }
    }
}
