using DRARITEC.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Window that overrides its six window actions with empty bodies. Opening, closing, hiding,
/// blocking, back and custom actions add nothing to the base class.
/// </summary>
public class DummyWindow : BaseWindow
{
    public override void OnBackButtonAction()
    {
    }

    protected override void OnOpenAction()
    {
    }

    protected override void OnCloseAction()
    {
    }

    protected override void OnHideAction(bool isHided)
    {
    }

    protected override void OnBlockAction(bool isBlocked)
    {
    }

    public override void OnCustomAction(string action)
    {
    }
}
