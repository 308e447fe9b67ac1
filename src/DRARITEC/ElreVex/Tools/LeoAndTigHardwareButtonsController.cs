/*
 * Adds no members of its own; it joins the Android hardware button manager base with the UI
 * hardware button controller interface.
 */
using DRARITEC.Unity;

namespace DRARITEC.ElreVex.Tools
{
    public class LeoAndTigHardwareButtonsController : AndroidHardwareButtonManager, DRARITEC.UI.IHardwareButtonController
    {
    }
}
