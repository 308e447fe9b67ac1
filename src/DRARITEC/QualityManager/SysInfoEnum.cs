/*
 * Names system-information fields, one member each, with implicit values assigned in declaration
 * order.
 */
namespace DRARITEC.QualityManager
{
    public enum SysInfoEnum
    {
        /// <summary>
        /// The 44 members run from 0 here to 43 at maxRenderTextureSize. Inserting one before the
        /// end shifts every later value by one, while appending keeps existing values.
        /// </summary>
        operatingSystem,
        operatingSystemFamily,
        processorType,
        processorFrequency,
        processorCount,
        systemMemorySize,
        graphicsMemorySize,
        graphicsDeviceName,
        graphicsDeviceVendor,
        graphicsDeviceID,
        graphicsDeviceVendorID,
        graphicsDeviceType,
        usesOpenGLTextureCoords,
        graphicsDeviceVersion,
        graphicsShaderLevel,
        graphicsMultiThreaded,
        supportsShadows,
        supportsRawShadowDepthSampling,
        supportsRenderTextures,
        supportsMotionVectors,
        supportsRenderToCubemap,
        supportsImageEffects,
        supports3DTextures,
        supports2DArrayTextures,
        supportsCubemapArrayTextures,
        copyTextureSupport,
        supportsComputeShaders,
        supportsInstancing,
        supportsSparseTextures,
        supportedRenderTargetCount,
        usesReversedZBuffer,
        supportsStencil,
        npotSupport,
        deviceUniqueIdentifier,
        deviceName,
        deviceModel,
        supportsAccelerometer,
        supportsGyroscope,
        supportsLocationService,
        supportsVibration,
        supportsAudio,
        deviceType,
        maxTextureSize,
        maxRenderTextureSize,
    }
}
