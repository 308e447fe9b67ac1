/*
 * Event data holding a hint controller's interaction type, maximum tap count and maximum drag
 * time, passed to uScript graphs when a hint is activated or deactivated.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Controllers;

public class InteractionHintEventArgs : EventArgs
{
    private EntityInteractionType _entityInteractionType;
    private int _maxTapsCount;
    private float _maxDragTime;

    /// <summary>
    /// The three values are read from the controller once, here; the properties return these stored
    /// fields and never ask the controller again.
    /// </summary>
    public InteractionHintEventArgs(IHintComponentController hintComponentController)
    {
        _entityInteractionType = hintComponentController.InteractionType;
        _maxTapsCount = hintComponentController.MaxTapCount;
        _maxDragTime = hintComponentController.MaxDragTime;
    }

    [FriendlyName("Interaction Type", "Тип взаимодействия")]
    [SocketState(true, false)]
    public EntityInteractionType InteractionType => _entityInteractionType;

    [FriendlyName("Max Taps Count", "Максимальное количество взаимодействий")]
    [SocketState(true, false)]
    public int MaxTapsCount => _maxTapsCount;

    [FriendlyName("Max Drag Time", "Максимальное количество времени драга")]
    [SocketState(true, false)]
    public float MaxDragTime => _maxDragTime;
}
