/*
 * Defines a ScriptableObject asset, created from the DB/LocationPositions menu, that holds a list
 * of per-scene points. Each entry pairs a scene id with a point position and a Vector3 rotation,
 * the same shape PortalModel uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SceneId = DRARITEC.ScenesSystem.SceneId;

namespace DRARITEC.ElreVex.Data
{
    [Serializable]
    public class LocationInitialPosition
    {
        [Header("Укажите сцену куда нужно перейти и точку на ней")]
        public SceneId SceneId;

        [Header("Позиция и поворот точки - локальные относительно рут-объекта сцены")]
        public Vector3 PointLocalPosition;
        public Vector3 PointLocalRotation;
    }

    [CreateAssetMenu(menuName = "DB/LocationPositions")]
    public class LocationPositions : ScriptableObject
    {
        [Header("В случае двух настроек с одинаковой локацией - будет взята первая настройка, где указана нужная локация")]
        public List<LocationInitialPosition> IntialPositions;
    }
}
