/*
 * Handles asset bundle files from build through to load. It writes the bundle list as JSON, and
 * copies built files into a cleared local folder or uploads them through FTPClient. It loads
 * bundles from Unity's cache, either with blocking loops or as UniRx observables. Cache checks and
 * loads use the BundleModel's name and the Hash128 from GetHash, so a model with an empty Hash
 * falls back to the default hash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRARITEC.BundleSystem.Utils;
using UniRx;
using UnityEngine;
using Component = UnityEngine.Component;

namespace DRARITEC.BundleSystem
{
    public static class BundleController
    {
        /// <summary>
        /// Platform folder name that BundleDownloadingSettings appends to remote bundle paths.
        /// </summary>
        public const string CurrentPlatform = "Android";
        
        public static void CreateBundlesConfig(string path, AssetBundleManifest manifest, BundleModelsKeeper bundleModelsKeeper)
        {
            // Only models flagged BuildIn or Remote reach the file, because ToBundlesConfig
            // filters them; the JSON is pretty-printed.
            var json = JsonUtility.ToJson(bundleModelsKeeper.ToBundlesConfig(), true);
            File.WriteAllText(path, json);
        }

        public static void CopyFilesTo(string sourceFolder, string targetFolder, IList<string> names)
        {
            if (!Directory.Exists(sourceFolder))
            {
                throw new Exception("missing folder " + sourceFolder);
            }
            
            // The target folder is created if absent and then emptied, so after the call it holds
            // exactly the listed files and anything else already there is deleted.
            Directory.CreateDirectory(targetFolder);
            
            ClearFolder(targetFolder);
            
            foreach (var file in names)
            {
                var sourcePath = sourceFolder + "/"  + file;
                var targetPath = targetFolder + "/" + file;
                
                // Throws if a listed name does not exist in the source folder, and files copied
                // before that point stay.
                File.Copy(sourcePath, targetPath);
            }
        }
        
        public static void CopyFilesToStreamingAssets(string sourceFolder, IList<string> names)
        {
            CopyFilesTo(sourceFolder, Application.streamingAssetsPath, names);
        }

        public static void UploaFilesToFtp(string sourceFolder, string remoteFolder, FTPClient ftpClient, IList<string> names)
        {
            if (!Directory.Exists(sourceFolder))
            {
                throw new Exception("missing folder " + sourceFolder);
            }
            
            foreach (var file in names)
            {
                var localPath = sourceFolder + "/"  + file;
                var remotePath = remoteFolder + "/" + file;
                
                // Names are joined with "/" on both sides, so remote paths mirror the local names;
                // FTPClient logs its own errors instead of throwing.
                ftpClient.Upload(remotePath, localPath);
            }
        }
        
        /// <summary>
        /// Blocks the calling thread, spinning until the ping finishes. Returns false once more
        /// than timeout seconds of real time have passed; with timeout 2 it fails at the first
        /// check after 2 s. Real time is used so Time.timeScale does not stretch the wait.
        /// </summary>
        public static bool Ping(float timeout)
        {
            var ping = new Ping("8.8.8.8");
            var startTime = Time.realtimeSinceStartup;
            
            while (!ping.isDone)
            {
                if (Time.realtimeSinceStartup - startTime > timeout)
                    return false;
            }
            
            return true;
        }
        
        public static AssetBundle LoadFromCache(BundleModel bundleModel, bool checkBundleInRam = true)
        {
            // Refuses anything not already cached for this name and hash, so this overload never
            // downloads.
            if (!bundleModel.IsCached())
            {
                Debug.LogError(String.Format("[BundleSystem] Bundle '{0}' not cached", bundleModel.BundleName));
                return null;
            }

            if (checkBundleInRam)
            {
               // Returns a bundle already in memory with the same name, because Unity cannot load
               // the same bundle twice at once.
               var loadedList = AssetBundle.GetAllLoadedAssetBundles().ToList();
               var loadedBundle = loadedList.FirstOrDefault(x => x.name == bundleModel.BundleName);
               if (loadedBundle != null)
                   return loadedBundle;
            }
            
            using (var www = WWW.LoadFromCacheOrDownload(bundleModel.BundleName, bundleModel.GetHash()))
            {
                // Spins the calling thread until the request reports an error, which returns null,
                // or completes.
                while (true)
                {
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        Debug.LogError(www.error);
                        return null;
                    }

                    if (www.isDone)
                        return www.assetBundle;
                }
            }
        }

        public static AssetBundle LoadFromCache(string url, BundleModel bundleModel)
        {
            if (!bundleModel.IsCached())
            {
                Debug.LogError(String.Format("[BundleSystem] Bundle '{0}' not cached", bundleModel.BundleName));
                return null;
            }

            // Unlike the overload above, this one builds the full URL and does not look for an
            // already-loaded bundle.
            var fullpath = url + "/" + bundleModel.BundleName;
            using (var www = WWW.LoadFromCacheOrDownload(fullpath, bundleModel.GetHash()))
            {
                while (true)
                {
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        Debug.LogError(www.error);
                        return null;
                    }

                    if (www.isDone)
                        return www.assetBundle;
                }
            }
        }

        public static IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, BundleModel bundleModel, Action<float> onProgressChange = null)
        {
            var fullpath = url + "/" + bundleModel.BundleName;
            
            // A Progress wrapper is created only when a callback is given; otherwise no progress
            // is reported.
            var progress = onProgressChange != null ? new Progress<float>(onProgressChange) : null;
            return ObservableWWW.LoadFromCacheOrDownload(fullpath, bundleModel.GetHash(), progress);
        }
        
        public static IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, IList<BundleModel> bundleModels, Action<float> onProgressChange = null)
        {
            var downloadSequence = new List<IObservable<AssetBundle>>();
            var downloadStepsCount = bundleModels.Count();
            for (int i = 0; i < downloadStepsCount; i++)
            {
                var bundleModel = bundleModels.ElementAt(i);
                var fullpath = url + "/" + bundleModel.BundleName;
                // Copies the loop counter so each progress closure keeps its own step value.
                var step = i;

                Progress<float> progress = null;
                if (onProgressChange != null)
                    progress = new Progress<float>(x =>
                    {
                        // Maps each download's 0..1 progress onto the whole batch: with 4 bundles,
                        // the second one (step 1) at 0.5 reports (1 + 0.5) / 4 = 0.375.
                        var currentProgress = (step + x) / downloadStepsCount;
                        onProgressChange.Invoke(currentProgress);
                    });
                
                downloadSequence.Add(ObservableWWW.LoadFromCacheOrDownload(fullpath, bundleModel.GetHash(), progress));
            }

            // Concat subscribes to each download only after the previous one completes, so bundles
            // load one after another in list order, one AssetBundle per model.
            return Observable.Concat(downloadSequence);
        }

        private static void ClearFolder(string path)
        {
            var folder = new DirectoryInfo(path);
            // Deletes files first and then subdirectories recursively, leaving the folder itself
            // in place.
            foreach (FileInfo file in folder.GetFiles())
            {
                file.Delete();
            }

            foreach (DirectoryInfo subDirectory in folder.GetDirectories())
            {
                subDirectory.Delete(true);
            }
        }
        
        private static void ClearRemoteFolder(FTPClient ftp, string path)
        {
            // Removes the remote path and recreates it as an empty directory.
            ftp.Delete(path);
            ftp.CreateDirectory(path);
        }
    }
}
