/*
 * Declares three enums for operating system, screen resolution and shadow type; OperatingSystem
 * has an Unknown member alongside iOS and Android.
 */
using System;
using UnityEngine;

namespace DRARITEC.Unity.Platform
{
    public enum OperatingSystem
    {
        iOS, Android, Unknown
    }

    public enum ScreenResolution
    {
        SD, HD, SHD
    }

    public enum ShadowsType
    {
        MultiBlob,Rendered
    }
}
