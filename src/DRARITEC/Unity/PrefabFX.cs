/*
 * Plays and stops every effect under one object as a unit. Particle systems, legacy Animations,
 * Animators and IControlableFX children are cached on the first Play, started together, and then
 * polled in Update until all have ended. At that point the object goes back to the pool manager
 * given to Play, if that manager registered it, and FinishedPlaying fires. Stop halts everything
 * and runs the same check at once, so listeners can be called from inside Stop.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using DRARITEC.Generic.Extensions;
using DRARITEC.Unity.Extensions;
using DRARITEC.Unity.ObjectPool;


namespace DRARITEC.Unity
{
	public class PrefabFX : MonoBehaviour
	{
		[SerializeField]
		private string _animatorState;

		[SerializeField]
		private bool _autostart;

		protected bool _isPlaying;


		/// <summary>
		/// Hash of _animatorState. A value of 0 means no state was named, so each Animator restarts
		/// its current state instead.
		/// </summary>
		private int _animatorStateId;

		private readonly List<ParticleSystem> _cachedParticleSystems = new List<ParticleSystem>();
		private readonly List<Animation> _cachedAnimations = new List<Animation>();
		private readonly List<Animator> _cachedAnimators = new List<Animator>();
		private readonly List<IControlableFX> _cachedFXs = new List<IControlableFX>();

		/// <summary>
		/// Pool that receives the object when playback ends. Play sets it, and it is cleared after
		/// a push so the object is pushed only once.
		/// </summary>
		private IPoolManager _poolManager;

		public virtual event System.Action<PrefabFX> FinishedPlaying;


		public bool IsPlaying
		{
			get { return _isPlaying; }
		}

		public void Play(IPoolManager poolManager = null)
		{
			Play (false, poolManager);
		}

		public void Play(bool rescan, IPoolManager poolManager = null)
		{
			gameObject.SetActive(true);

			// The caches are filled only when empty, so children added after the first Play are
			// picked up only with rescan.
			if (rescan)
			{
				ClearLists ();
			}

			FillLists();

			_animatorStateId = _animatorState.IsNotEmpty() ? Animator.StringToHash(_animatorState) : 0;

			foreach (var ps in _cachedParticleSystems)
			{
				ps.Play(true);
			}

			foreach (var ca in _cachedAnimations)
			{
				ca.Play();
			}

			foreach(var f in _cachedFXs)
			{
				f.Play ();
			}

			foreach (var a in _cachedAnimators)
			{
				a.enabled = true;
				// Restarts the state on layer 0 from normalized time 0; for example, a state at
				// 0.7 jumps back to its start.
				a.Play(_animatorStateId != 0 ? _animatorStateId : a.GetCurrentAnimatorStateInfo(0).fullPathHash, 0, 0);
			}

			_isPlaying = true;
			_poolManager = poolManager;
		}

		public void Play(float speedFactor, IPoolManager poolManager = null)
		{

			FillLists();

			_animatorStateId = _animatorState.IsNotEmpty() ? Animator.StringToHash(_animatorState) : 0;
			
			
			// This overload starts only Animations and Animators. Speeds are multiplied, not set,
			// so two calls with factor 2 leave them at 4 times their earlier speed.
			foreach (var ca in _cachedAnimations)
			{
				foreach (AnimationState state in ca) state.speed *= speedFactor;
				
				ca.Play();
			}

			foreach (var a in _cachedAnimators)
			{
				a.enabled = true;
				a.speed *= speedFactor;
				a.Play(_animatorStateId != 0 ? _animatorStateId : a.GetCurrentAnimatorStateInfo(0).fullPathHash, 0, 0);
			}

			_isPlaying = true;
			_poolManager = poolManager;
		}

		public void Stop(bool clear)
		{
			if (_isPlaying)
			{
				foreach (var ps in _cachedParticleSystems)
				{
					ps.Stop();

					if (clear)
					{
						ps.Clear();
					}
				}

				foreach (var ca in _cachedAnimations)
				{
					ca.Stop();
				}

				foreach(var a in _cachedAnimators)
				{
					a.enabled = false;
				}

				foreach(var f in _cachedFXs)
				{
					f.Stop (clear);
				}

				// Stopped components and disabled animators all count as finished, so this check
				// can end playback right away.
				Update();
			}
		}

		private void ClearLists()
		{
			_cachedParticleSystems.Clear();
			_cachedAnimations.Clear();
			_cachedFXs.Clear();
			_cachedAnimators.Clear();
		}

		private void FillLists()
		{
			if (!_cachedParticleSystems.Any())
			{
				_cachedParticleSystems.AddRange(GetComponentsInChildren<ParticleSystem>(true));
			}

			if (!_cachedAnimations.Any())
			{
				_cachedAnimations.AddRange(GetComponentsInChildren<Animation>(true));
			}

			if (!_cachedFXs.Any ())
			{
				_cachedFXs.AddRange (GetComponentsInChildren (typeof(IControlableFX), true).Select (o => (IControlableFX)o));
			}

			if (!_cachedAnimators.Any())
			{
				_cachedAnimators.AddRange(GetComponentsInChildren<Animator>(true));
			}
		}

		private void Update()
		{
			if (_isPlaying)
			{
				// Destroyed (null) components count as finished. An Animator counts as finished
				// once it is disabled or its layer-0 normalizedTime reaches 1, so a looping state
				// counts as finished after its first loop.
				if (_cachedAnimations.All(ca => ca == null || !ca.isPlaying))
				{
					if (_cachedParticleSystems.All(ps => ps == null || !ps.isPlaying))
					{
						if (_cachedFXs.All (f => f == null || !f.IsPlaying))
						{
							if (_cachedAnimators.All(a => (!a.enabled) || a.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1))
							{
								_isPlaying = false;
								
								if (_poolManager != null && _poolManager.IsObjectRegistered(gameObject))
								{
									_poolManager.Push(gameObject);
									_poolManager = null;
								}

								FinishedPlaying.Dispatch (this);
							}
						}
					}
				}
			}
		}

		private void Start()
		{
			if (_autostart)
			{
				Play();
			}
		}

		public IEnumerable<Component> PlayingObjects
		{
			get
			{
				foreach (var ca in _cachedAnimations.Where(ca => ca != null && ca.isPlaying))
				{
					yield return ca;
				}

				foreach (var ca in _cachedParticleSystems.Where(ca => ca != null && ca.isPlaying))
				{
					yield return ca;
				}

				foreach (var ca in _cachedAnimators.Where(ca => ca != null && ca.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f))
				{
					yield return ca;
				}
			}
		}
	}
}
