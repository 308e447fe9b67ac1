/*
 * Camera modifier entity model with a radius and a blend curve. JsonIgnore keeps the curve out of
 * Newtonsoft JSON.
 */
using DRARITEC.EntitySystem.Models;
using Newtonsoft.Json;
using UnityEngine;

namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class CameraModifierModel : EntityFullModel
    {
        [Header("Настройки якоря")]
        public float Radius;
        [JsonIgnore] public AnimationCurve BlendCurve;
    }
}
