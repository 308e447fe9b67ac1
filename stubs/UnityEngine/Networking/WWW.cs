// Stands in for UnityEngine.WWW: a real HTTP request to the host that GAME_HOSTS maps the URL's host to,
// run on a background task and completed on the player loop; bundles go through the version cache.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient _client = new HttpClient();

        private readonly string _bundleName;
        private readonly Hash128 _bundleHash;
        private AssetBundle _assetBundle;
        private bool _bundleRead;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            Send(postData, headers);
        }

        private WWW(string url, Hash128 hash)
        {
            this.url = url;
            _bundleName = Path.GetFileName(url.Split('?')[0]);
            _bundleHash = hash;
            if (Caching.IsVersionCached(new CachedAssetBundle(_bundleName, hash)))
            {
                Complete(File.ReadAllBytes(Caching.GetPath(_bundleName, hash)), null);
                return;
            }
            Send(null, null);
        }

        public string url { get; }

        public bool isDone { get; private set; }

        /// <summary>
        /// Progress here is only 0 before completion and 1 after; Unity's WWW reports fractions
        /// while downloading.
        /// </summary>
        public float progress => isDone ? 1f : 0f;

        public string error { get; private set; }

        public byte[] bytes { get; private set; } = new byte[0];

        public string text => System.Text.Encoding.UTF8.GetString(bytes);

        public AssetBundle assetBundle
        {
            get
            {
                if (!_bundleRead && isDone && error == null)
                {
                    _bundleRead = true;
                    _assetBundle = AssetBundle.LoadFromMemory(bytes);
                }
                return _assetBundle;
            }
        }

        public override bool keepWaiting => !isDone;

        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash)
        {
            return new WWW(url, hash);
        }

        /// <summary>
        /// Empty in this stub; Unity's Dispose aborts a download still running and frees its data.
        /// </summary>
        public void Dispose()
        {
        }

        private void Send(byte[] postData, Dictionary<string, string> headers)
        {
            var target = GameHosts.MapUrl(url);
            if (target == null)
            {
                MainLoopQueue.Post(() => Complete(null, "Cannot resolve destination host"));
                return;
            }
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, target);
            if (postData != null)
            {
                request.Content = new ByteArrayContent(postData);
            }
            foreach (var header in headers ?? new Dictionary<string, string>())
            {
                if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                {
                    request.Content?.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            MainLoopQueue.Begin();
            Task.Run(async () =>
            {
                try
                {
                    using var response = await _client.SendAsync(request);
                    var body = await response.Content.ReadAsByteArrayAsync();
                    var failure = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
                    MainLoopQueue.End(() => Complete(body, failure));
                }
                catch (Exception e)
                {
                    MainLoopQueue.End(() => Complete(null, e.InnerException?.Message ?? e.Message));
                }
            });
        }

        private void Complete(byte[] body, string failure)
        {
            bytes = body ?? new byte[0];
            error = failure;
            if (failure == null && _bundleName != null && _bundleHash.isValid
                && !Caching.IsVersionCached(new CachedAssetBundle(_bundleName, _bundleHash)))
            {
                Caching.Store(_bundleName, _bundleHash, bytes);
            }
            isDone = true;
        }
    }
}
