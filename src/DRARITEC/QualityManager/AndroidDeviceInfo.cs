/*
 * Exposes Unity's SystemInfo hardware and graphics queries as static pass-through members, each
 * read afresh on every access with nothing cached; the values describe whatever platform runs the
 * code, not only Android. QualityManager reads graphicsDeviceType, processorCount and
 * systemMemorySize from here to pick a quality level.
 */
using UnityEngine;

namespace DRARITEC.QualityManager
{
    public static class AndroidDeviceInfo
    {
        /// <summary>
        /// A fixed literal, not read from SystemInfo.
        /// </summary>
        public static string unsupportedIdentifier
        {
            get
            {
                return "n/a";
            }
        }

        /// <summary>
        /// Free-form OS name and version text whose format differs between platforms.
        /// </summary>
        public static string operatingSystem
        {
            get
            {
                return SystemInfo.operatingSystem;
                
            }
        }

        /// <summary>
        /// Coarse OS category as an enum, easier to compare than the operatingSystem text.
        /// </summary>
        public static OperatingSystemFamily operatingSystemFamily
        {
            get
            {
                return SystemInfo.operatingSystemFamily;
            }
        }

        public static string processorType
        {
            get
            {
                return SystemInfo.processorType;
            }
        }

        /// <summary>
        /// Unity reports this in MHz.
        /// </summary>
        public static int processorFrequency
        {
            get
            {
                return SystemInfo.processorFrequency;
            }
        }

        /// <summary>
        /// QualityManager picks a tier when this is below that tier's ProcessorCount.
        /// </summary>
        public static int processorCount
        {
            get
            {
                return SystemInfo.processorCount;
            }
        }

        /// <summary>
        /// Unity reports this in megabytes, so a filter's SystemMemorySize must be given in
        /// megabytes too for the comparison in QualityManager to hold.
        /// </summary>
        public static int systemMemorySize
        {
            get
            {
                return SystemInfo.systemMemorySize;
            }
        }

        /// <summary>
        /// Video memory in megabytes.
        /// </summary>
        public static int graphicsMemorySize
        {
            get
            {
                return SystemInfo.graphicsMemorySize;
            }
        }

        public static string graphicsDeviceName
        {
            get
            {
                return SystemInfo.graphicsDeviceName;
            }
        }

        public static string graphicsDeviceVendor
        {
            get
            {
                return SystemInfo.graphicsDeviceVendor;
            }
        }

        public static int graphicsDeviceID
        {
            get
            {
                return SystemInfo.graphicsDeviceID;
            }
        }

        public static int graphicsDeviceVendorID
        {
            get
            {
                return SystemInfo.graphicsDeviceVendorID;
            }
        }

        /// <summary>
        /// The rendering API in use, such as OpenGLES3 or Vulkan; QualityManager checks it against
        /// each tier's GraphicsDeviceTypes list.
        /// </summary>
        public static UnityEngine.Rendering.GraphicsDeviceType graphicsDeviceType
        {
            get
            {
                return SystemInfo.graphicsDeviceType;
            }
        }

        public static string graphicsDeviceVersion
        {
            get
            {
                return SystemInfo.graphicsDeviceVersion;
            }
        }

        /// <summary>
        /// Unity's integer shader capability level, e.g. 50 for Shader Model 5.0.
        /// </summary>
        public static int graphicsShaderLevel
        {
            get
            {
                return SystemInfo.graphicsShaderLevel;
            }
        }

        public static bool graphicsMultiThreaded
        {
           get
            {
                return SystemInfo.graphicsMultiThreaded;
            }
        }

        public static bool supportsShadows
        {
            get
            {
                return SystemInfo.supportsShadows;
            }
        }

        public static bool supportsRawShadowDepthSampling
        {
            get
            {
                return SystemInfo.supportsRawShadowDepthSampling;
            }
        }

        /// <summary>
        /// Passing false to Obsolete makes callers get a warning rather than a compile error.
        /// </summary>
        [System.Obsolete("supportsRenderTextures always returns true, no need to call it", false)]
        public static bool supportsRenderTextures
        {
            get
            {
                return SystemInfo.supportsRenderTextures;
            }
        }

        public static bool supportsMotionVectors
        {
            get
            {
                return SystemInfo.supportsMotionVectors;
            }
        }

        public static bool supportsRenderToCubemap
        {
            get
            {
                return SystemInfo.supportsRenderToCubemap;
            }
        }

        public static bool supportsImageEffects
        {
            get
            {
                return SystemInfo.supportsImageEffects;
            }
        }

        public static bool supports3DTextures
        {
            get
            {
                return SystemInfo.supports3DTextures;
            }
        }

        public static bool supports2DArrayTextures
        {
            get
            {
                return SystemInfo.supports2DArrayTextures;
            }
        }

        public static bool supportsCubemapArrayTextures
        {
            get
            {
                return SystemInfo.supportsCubemapArrayTextures;
            }
        }

        public static UnityEngine.Rendering.CopyTextureSupport copyTextureSupport
        {
            get
            {
                return SystemInfo.copyTextureSupport;
            }
        }

        public static bool supportsComputeShaders
        {
            get
            {
                return SystemInfo.supportsComputeShaders;
            }
        }

        public static bool supportsInstancing
        {
            get
            {
                return SystemInfo.supportsInstancing;
            }
        }

        public static bool supportsSparseTextures
        {
            get
            {
                return SystemInfo.supportsSparseTextures;
            }
        }

        /// <summary>
        /// Number of render targets that can be bound at once.
        /// </summary>
        public static int supportedRenderTargetCount
        {
            get
            {
                return SystemInfo.supportedRenderTargetCount;
            }
        }

        /// <summary>
        /// When true, depth runs from 1 at the near plane to 0 at the far plane.
        /// </summary>
        public static bool usesReversedZBuffer
        {
            get
            {
                return SystemInfo.usesReversedZBuffer;
            }
        }

        [System.Obsolete("supportsStencil always returns true, no need to call it", false)]
        public static int supportsStencil
        {
            get
            {
                return SystemInfo.supportsStencil;
            }
        }

        /// <summary>
        /// Checks one format per call against the running GPU.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format)
        {
             return SystemInfo.SupportsRenderTextureFormat(format);
        }

        public static bool SupportsTextureFormat(TextureFormat format)
        {
           return SystemInfo.SupportsTextureFormat(format);
        }

        /// <summary>
        /// Level of support for textures whose sides are not powers of two.
        /// </summary>
        public static NPOTSupport npotSupport
        {
            get
            {
                return SystemInfo.npotSupport;
            }
        }

        public static string deviceUniqueIdentifier 
        {
            get
            {
                return SystemInfo.deviceUniqueIdentifier;
            }
        }


        /// <summary>
        /// Name of the device.
        /// </summary>
        public static string deviceName
        {
            get
            {
                return SystemInfo.deviceName;
            }
        }


        /// <summary>
        /// Model of the device.
        /// </summary>
        public static string deviceModel
        {
            get
            {
                return SystemInfo.deviceModel;
            }
        }

        /// <summary>
        /// These capability flags report hardware presence only; supportsLocationService, for one,
        /// says nothing about permission.
        /// </summary>
        public static bool supportsAccelerometer
        {
            get
            {
                return SystemInfo.supportsAccelerometer;
            }
        }

        public static bool supportsGyroscope
        {
            get
            {
                return SystemInfo.supportsGyroscope;
            }
        }

        public static bool supportsLocationService
        {
            get
            {
                return SystemInfo.supportsLocationService;
            }
        }

        public static bool supportsVibration
        {
            get
            {
               return SystemInfo.supportsVibration;
            }
        }

        public static bool supportsAudio
        {
            get
            {
                return SystemInfo.supportsAudio;
            }
        }

        /// <summary>
        /// Handheld, Console, Desktop or Unknown.
        /// </summary>
        public static DeviceType deviceType
        {
            get
            {
                return SystemInfo.deviceType;
            }
        }

        /// <summary>
        /// Largest texture side the GPU accepts, in pixels.
        /// </summary>
        public static int maxTextureSize
        {
            get
            {
                return SystemInfo.maxTextureSize;
            }
        }
    }
}     // DRARITEC
