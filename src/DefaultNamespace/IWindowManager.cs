/*
 * Declares one method that takes a UIModel and returns a BaseWindow prefab for it.
 */
using DRARITEC.UI;
using DRARITEC.UI.Model;

namespace DefaultNamespace
{
	public interface IWindowManager
	{
		BaseWindow GetWidnowPrefab(UIModel model);
	}
}
