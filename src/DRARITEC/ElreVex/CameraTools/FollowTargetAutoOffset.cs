/*
 * Keeps this object at a fixed offset from a character given through SetCharacterToFollow,
 * snapping its position to that offset every frame while IsEnabled is true; Awake switches it on.
 */
using DRARITEC.Config;
using DRARITEC.ElreVex.Controllers;
using UnityDI.SceneObjectBinding;
using UnityEngine;
namespace DRARITEC.ElreVex.CameraTools {
    public class FollowTargetAutoOffset : SceneObject {
        [SerializeField]
        private Vector3 _offset = new Vector3(0f, 2.83f, -4.31f);
        [SerializeField]
        [Range(1f, 20f)]
        private float _slowdownFactor = 8f;
        [SerializeField]
        private float _maxDeltaForwardScale = 2.7f;
        private PlayableCharController _followingCharacter;
        /// <summary>
        /// Set to 0 by the press-up handler and to _maxDeltaForwardScale by the press-down handler.
        /// </summary>
        private float _deltaForwardScale;
        private float _speed = 0.5f;
        private float _prevPosDelta;
        private float _normalSpeed = 0.5f;
        private float _rotateSpeed = 2f;
        public bool IsEnabled {
            get;
            set;
        }
        public PlayableCharController FollowingCharacter {
            get {
                return _followingCharacter;
            }
        } 
        public override void Awake() {
            base.Awake();
            IsEnabled = true;
        }
        public void Start() { }
        public void SetCharacterToFollow(PlayableCharController character) {
            _followingCharacter = character;
        }
        private void InputOnPressUp(Vector2 vector) {
            _deltaForwardScale = 0f;
        }
        private void InputOnPressDown(Vector2 vector) {
            _deltaForwardScale = _maxDeltaForwardScale;
        }
        private void Update() {
            // Until a character is set, or while disabled, the object stays wherever it was last
            // placed.
            if (!IsEnabled || _followingCharacter == null) {
                return;
            }
            // No smoothing or rotation is applied, so the object moves rigidly with the character.
            Vector3 offset = _followingCharacter.transform.position + _offset;

            transform.position = offset;
        }
    }
}
