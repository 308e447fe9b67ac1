// Stands in for Cinemachine's CinemachineMixingCamera: up to eight child cameras, its pose their weighted mix (its
// transform stays where it is).
using System.Collections.Generic;
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineMixingCamera : CinemachineVirtualCameraBase
    {
        private const int MaxCameras = 8;

        public Transform m_Follow;
        public float m_Weight0 = 0.5f;
        public float m_Weight1 = 0.5f;
        public float m_Weight2 = 0.5f;
        public float m_Weight3 = 0.5f;
        public float m_Weight4 = 0.5f;
        public float m_Weight5 = 0.5f;
        public float m_Weight6 = 0.5f;
        public float m_Weight7 = 0.5f;

        public override Transform Follow
        {
            get { return m_Follow; }
            set { m_Follow = value; }
        }

        public float GetWeight(int index)
        {
            switch (index)
            {
                case 0: return m_Weight0;
                case 1: return m_Weight1;
                case 2: return m_Weight2;
                case 3: return m_Weight3;
                case 4: return m_Weight4;
                case 5: return m_Weight5;
                case 6: return m_Weight6;
                case 7: return m_Weight7;
            }
            Debug.LogError($"CinemachineMixingCamera: Invalid index: {index}");
            return 0f;
        }

        public void SetWeight(int index, float w)
        {
            switch (index)
            {
                case 0: m_Weight0 = w; return;
                case 1: m_Weight1 = w; return;
                case 2: m_Weight2 = w; return;
                case 3: m_Weight3 = w; return;
                case 4: m_Weight4 = w; return;
                case 5: m_Weight5 = w; return;
                case 6: m_Weight6 = w; return;
                case 7: m_Weight7 = w; return;
            }
            Debug.LogError($"CinemachineMixingCamera: Invalid index: {index}");
        }

        internal override bool IsLiveChild(CinemachineVirtualCameraBase child)
        {
            int index = ChildCameras.IndexOf(child);
            return index >= 0 && index < MaxCameras && GetWeight(index) > 0.0001f;
        }

        /// <summary>
        /// Only position and rotation are mixed here. Cinemachine's mixing camera blends the whole
        /// camera state, lens included.
        /// </summary>
        internal override void UpdateState()
        {
            List<CinemachineVirtualCameraBase> children = ChildCameras;
            Vector3 position = Vector3.zero;
            Quaternion rotation = StateRotation;
            float total = 0f;
            for (int i = 0; i < children.Count && i < MaxCameras; i++)
            {
                float weight = GetWeight(i);
                if (weight <= 0.0001f || !children[i].isActiveAndEnabled)
                {
                    continue;
                }
                children[i].UpdateState();
                total += weight;
                position += children[i].StatePosition * weight;
                rotation = total == weight ? children[i].StateRotation : Quaternion.Slerp(rotation, children[i].StateRotation, weight / total);
            }
            if (total > 0f)
            {
                SetState(position / total, rotation);
            }
        }
    }
}
