/*
 * Supplies a read-only sequence of PoolPreloadData, the type that IPoolManager's PreloadStacks
 * methods accept.
 */
using System.Collections.Generic;

namespace DRARITEC.Unity.ObjectPool
{
	public interface IPreloadDataSource
	{
		IEnumerable<PoolPreloadData> PoolPreloadData { get; }
	}
}
