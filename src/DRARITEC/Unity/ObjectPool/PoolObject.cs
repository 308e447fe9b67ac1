using UnityEngine;

namespace DRARITEC.Unity.ObjectPool
{
	/// <summary>
	/// A pooled instance handed out by an IPoolManager.
	/// </summary>
	public class PoolObject : MonoBehaviour
	{
	}
}
