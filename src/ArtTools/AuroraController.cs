/*
 * Animates named float properties on this object's renderer material, each cycling between 0 and
 * 1. Start seeds each entry's CurrentValue from the material; each physics step FixedUpdate moves
 * it by Speed per second, wraps it, and writes it back.
 */
using System;
using UnityEngine;

namespace ArtTools
{
	public class AuroraController : MonoBehaviour
	{
		[Serializable]
		internal class MaterialParameter
		{
			public string Name;

			[Range(0f, 1f)]
			public float Speed;

			/// <summary>
			/// When true, the value falls toward 0 and wraps to 1 instead of rising.
			/// </summary>
			public bool InvertedSpeed;

			[HideInInspector]
			public float CurrentValue;
		}

		[SerializeField]
		private MaterialParameter[] _materialParameters;

		private Renderer _renderer;

		private void Start()
		{
			_renderer = GetComponent<Renderer>();
			if (_renderer == null)
			{
				Debug.LogError("Не указан Renderer");
			}
			foreach (MaterialParameter materialParameter in _materialParameters)
			{
				materialParameter.CurrentValue = GetMaterialParameter(materialParameter.Name);
			}
		}

		private void FixedUpdate()
		{
			foreach (MaterialParameter materialParameter in _materialParameters)
			{
				if (!materialParameter.InvertedSpeed)
				{
					// At Speed 0.5 with a 0.02 s fixed step, the value gains 0.01 per step, so one
					// cycle takes about 2 seconds; any overshoot is dropped by the reset to 0.
					materialParameter.CurrentValue += materialParameter.Speed * Time.fixedDeltaTime;
					if (materialParameter.CurrentValue >= 1f)
					{
						materialParameter.CurrentValue = 0f;
					}
				}
				else
				{
					materialParameter.CurrentValue -= materialParameter.Speed * Time.fixedDeltaTime;
					if (materialParameter.CurrentValue <= 0f)
					{
						materialParameter.CurrentValue = 1f;
					}
				}
				SetMaterialParameter(materialParameter.CurrentValue, materialParameter.Name);
			}
		}

		private void SetMaterialParameter(float value, string parName)
		{
			// Renderer.material returns this renderer's own material instance, so other objects
			// sharing the asset are unaffected.
			_renderer.material.SetFloat(parName, value);
		}

		private float GetMaterialParameter(string parName)
		{
			return _renderer.material.GetFloat(parName);
		}
	}
}
