/*
 * Exposes one parameterless Preload method that takes no input and returns nothing.
 */
namespace DRARITEC.Unity.ObjectPool
{
	public interface IPoolPreloader
	{
		void Preload();
	}
}
