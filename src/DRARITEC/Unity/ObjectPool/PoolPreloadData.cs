using System;

namespace DRARITEC.Unity.ObjectPool
{
	/// <summary>
	/// What an IPoolManager fills its stacks with before use.
	/// </summary>
	[Serializable]
	public class PoolPreloadData
	{
	}
}
