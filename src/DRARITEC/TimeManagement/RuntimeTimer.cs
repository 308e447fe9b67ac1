/*
 * Schedules actions to run once after a delay in seconds, keyed by the delegate itself and
 * measured against the injected UTC clock. Update must be called regularly, as TimerUpdater does
 * each frame, for due actions to fire.
 */
using System;
using System.Collections.Generic;
using UnityDI;

namespace DRARITEC.TimeManagement
{
	public class RuntimeTimer : IRuntimeTimer
	{
		private readonly Dictionary<Action, DateTime> _runtimeTimersDic = new Dictionary<Action, DateTime>();

		[Dependency]
		public ICurrentTimeProvider CurrentTimeProvider { get; set; }

		public void Invoke(Action action, float delay)
		{
			// The indexer replaces the due time when the same delegate is already scheduled, so
			// calling Invoke again postpones the action rather than adding a second run. For
			// example, Invoke(a, 5) at 10:00:00 sets a due time of 10:00:05.
			this._runtimeTimersDic[action] = this.CurrentTimeProvider.CurrentTimeUtc.AddSeconds(delay);
		}

		public void Cancel(Action action)
		{
			if (this._runtimeTimersDic.ContainsKey(action))
			{
				this._runtimeTimersDic.Remove(action);
			}
		}

		public void Update()
		{
			ProcessRuntimeTimers();
		}

		private void ProcessRuntimeTimers()
		{
			var currentTime = CurrentTimeProvider.CurrentTimeUtc;
			// Due actions are gathered first because changing the dictionary while enumerating it
			// throws. Each action is removed before it is invoked, so it can schedule itself
			// again. An action fires only once the clock is strictly past its due time.
			var actionsToRemove = new List<Action>();

			foreach (var runtimeTimerItem in _runtimeTimersDic)
			{
				if (runtimeTimerItem.Value < currentTime)
				{
					actionsToRemove.Add(runtimeTimerItem.Key);
				}
			}

			foreach (var actionToInvoke in actionsToRemove)
			{
				if (_runtimeTimersDic.ContainsKey(actionToInvoke))
				{
					_runtimeTimersDic.Remove(actionToInvoke);
				}

				actionToInvoke?.Invoke();
			}
		}
	}
}
