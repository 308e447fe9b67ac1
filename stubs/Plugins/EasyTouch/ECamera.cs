// Stands in for EasyTouch's ECamera: a camera that touches are picked through.
using System;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    [Serializable]
    public class ECamera
    {
        public Camera camera;
        public bool guiCamera;

        public ECamera(Camera cam, bool gui)
        {
            camera = cam;
            guiCamera = gui;
        }
    }
}
