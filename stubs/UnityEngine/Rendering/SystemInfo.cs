// Stands in for UnityEngine.SystemInfo: a fixed mid-range Android phone, so every run sees the same device. A test may
// set the processor count, memory and graphics API after the Player's start; the next start restores them.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public static class SystemInfo
    {
        static SystemInfo()
        {
            Reset();
            PlayerLoop.Resetting += Reset;
        }

        private static void Reset()
        {
            processorCount = 8;
            systemMemorySize = 4096;
            graphicsDeviceType = GraphicsDeviceType.OpenGLES3;
        }

        public const string unsupportedIdentifier = "n/a";

        public static string operatingSystem => "Android OS 10 / API-29";
        public static OperatingSystemFamily operatingSystemFamily => OperatingSystemFamily.Other;
        public static string processorType => "ARM64 FP ASIMD AES";
        public static int processorFrequency => 2000;
        public static int processorCount { get; set; }
        public static int systemMemorySize { get; set; }
        public static int graphicsMemorySize => 1024;
        public static string graphicsDeviceName => "Stand-in GPU";
        public static string graphicsDeviceVendor => "Stand-in";
        public static int graphicsDeviceID => 0;
        public static int graphicsDeviceVendorID => 0;
        public static GraphicsDeviceType graphicsDeviceType { get; set; }
        public static string graphicsDeviceVersion => "OpenGL ES 3.2";
        public static int graphicsShaderLevel => 50;
        public static bool graphicsMultiThreaded => true;
        public static bool supportsShadows => true;
        public static bool supportsRawShadowDepthSampling => true;
        public static bool supportsRenderTextures => true;
        public static bool supportsMotionVectors => true;
        public static bool supportsRenderToCubemap => true;
        public static bool supportsImageEffects => true;
        public static bool supports3DTextures => true;
        public static bool supports2DArrayTextures => true;
        public static bool supportsCubemapArrayTextures => false;
        public static CopyTextureSupport copyTextureSupport => CopyTextureSupport.Basic | CopyTextureSupport.Copy3D | CopyTextureSupport.DifferentTypes;
        public static bool supportsComputeShaders => true;
        public static bool supportsInstancing => true;
        public static bool supportsSparseTextures => false;
        public static int supportedRenderTargetCount => 8;
        public static bool usesReversedZBuffer => false;
        public static int supportsStencil => 1;
        public static NPOTSupport npotSupport => NPOTSupport.Full;
        public static string deviceUniqueIdentifier => "5f3c0a1e9b7d4c2a8e6f1b0d3a9c7e24";
        public static string deviceName => "Stand-in Phone";
        public static string deviceModel => "Stand-in Phone";
        public static bool supportsAccelerometer => true;
        public static bool supportsGyroscope => true;
        public static bool supportsLocationService => true;
        public static bool supportsVibration => true;
        public static bool supportsAudio => true;
        public static DeviceType deviceType => DeviceType.Handheld;
        public static int maxTextureSize => 8192;

        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) => format != RenderTextureFormat.Shadowmap;

        /// <summary>
        /// Always true here; Unity answers per device and gives false for formats it cannot use.
        /// </summary>
        public static bool SupportsTextureFormat(TextureFormat format) => true;
    }
}
