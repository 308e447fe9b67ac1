/*
 * Unity component holding an inspector-assigned HSV texture and UI button in private serialized
 * fields.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Test {
    public class ColorPicker : MonoBehaviour {
        [SerializeField]
        private Texture2D hsvTexture;
        [SerializeField]
        private UnityEngine.UI.Button hsvButton;

        public void Init() {
            
        }
        
    }
}
