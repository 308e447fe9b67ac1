// Stands in for Cinemachine's CinemachineCore: the enabled brains and virtual cameras. Among the top-level
// virtual cameras (not children of a mixing or blend-list camera) the live one has the highest priority, and of
// equal priorities the one enabled or moved to the top last.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Cinemachine
{
    public sealed class CinemachineCore
    {
        private static CinemachineCore _instance;
        private readonly List<CinemachineBrain> _brains = new List<CinemachineBrain>();
        private readonly List<CinemachineVirtualCameraBase> _cameras = new List<CinemachineVirtualCameraBase>();

        static CinemachineCore()
        {
            PlayerLoop.Resetting += () => _instance = null;
        }

        public static CinemachineCore Instance => _instance ?? (_instance = new CinemachineCore());

        public CinemachineBrain GetActiveBrain(int index) => index >= 0 && index < _brains.Count ? _brains[index] : null;

        public bool IsLive(ICinemachineCamera vcam)
        {
            var camera = vcam as CinemachineVirtualCameraBase;
            if (camera == null || !camera.isActiveAndEnabled)
            {
                return false;
            }
            CinemachineVirtualCameraBase parent = camera.ParentCamera;
            if (parent != null)
            {
                return IsLive(parent) && parent.IsLiveChild(camera);
            }
            return _brains.Any(b => b.ActiveVirtualCamera == vcam);
        }

        internal ICinemachineCamera TopCamera
        {
            get
            {
                _cameras.RemoveAll(c => c == null);
                return _cameras.Where(c => c.isActiveAndEnabled && c.ParentCamera == null)
                    .Select((c, order) => (c, order))
                    .OrderByDescending(x => x.c.Priority).ThenByDescending(x => x.order)
                    .Select(x => x.c).FirstOrDefault();
            }
        }

        internal void AddBrain(CinemachineBrain brain) => _brains.Add(brain);

        internal void RemoveBrain(CinemachineBrain brain) => _brains.Remove(brain);

        internal void MoveToTop(CinemachineVirtualCameraBase vcam)
        {
            _cameras.Remove(vcam);
            _cameras.Add(vcam);
        }

        internal void RemoveCamera(CinemachineVirtualCameraBase vcam) => _cameras.Remove(vcam);
    }
}
