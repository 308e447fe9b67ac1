/*
 * Declares Preload returning an IEnumerator, which callers advance step by step with MoveNext.
 */
using System.Collections;

namespace DRARITEC.Unity.ObjectPool
{
	public interface IAsyncPoolPreloader {
		IEnumerator Preload();
	}
}
