/*
 * uScript event node that reports which character became the current player. On Start it resolves
 * ICurrentCharacterController from the container held by the DiResolverForUScript on the same
 * GameObject, and subscribes to it. On each change it searches the location's entities for the new
 * EntityIDs and passes the matching GameObject to OnCurrentPlayerChanged. OnDestroy removes the
 * subscription.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Extensions;
using System.Linq;
using UnityDI;
using UnityEngine;

[NodePath("DRARITEC/Events")]
[NodeAutoAssignMasterInstance(true)]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Позволяет поймать момент смены персонажа")]
[NodeAuthor("Interactive Ralnetor @ Petrov Ivan", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Current Player Changed Event", "Позволяет поймать момент смены персонажа")]
public class uScript_CurrentPlayerChangedEvent : uScriptEvent
{
    private ICurrentCharacterController _currentCharacterController;

    [FriendlyName("On Current Player Changed")]
    public event uScriptEventHandler OnCurrentPlayerChanged;

    public delegate void uScriptEventHandler(object sender, CurrentPlayerChangedEventArgs args);

    public void Start()
    {
        DiResolverForUScript diResolverForUScript = GetComponent<DiResolverForUScript>();
        Container container = diResolverForUScript.GetContainer();

        _currentCharacterController = container.Resolve<ICurrentCharacterController>();
        _currentCharacterController.CurrentCharacterChanged += OnPlayerChange;
    }

    private void OnPlayerChange(EntityIDs charId)
    {
        // The container and ILocationController are resolved again on every change rather than
        // stored, so the entity list is whatever the container returns at that moment.
        DiResolverForUScript diResolverForUScript = GetComponent<DiResolverForUScript>();
        Container container = diResolverForUScript.GetContainer();
        ILocationController locationController = container.Resolve<ILocationController>();
        // FirstOrDefault yields null when the character is not on this location, and the player
        // is then passed as null.
        var baseEntityController = locationController.EntitiesOnLocation.FirstOrDefault(x => x.BaseModel.DataModel.EntityId == charId);
        var currentPlayer = baseEntityController != null ? baseEntityController.gameObject : null;

        if(OnCurrentPlayerChanged != null)
        {
            OnCurrentPlayerChanged(this, new CurrentPlayerChangedEventArgs(currentPlayer));
        }        
    }

    /// <summary>
    /// Detaching keeps the controller from calling into a destroyed component. It depends on Start
    /// having run and set the field.
    /// </summary>
    private void OnDestroy()
    {
        _currentCharacterController.CurrentCharacterChanged -= OnPlayerChange;
    }
}

/// <summary>
/// Event data with the new player's GameObject, or null when that character is not on the location.
/// </summary>
public class CurrentPlayerChangedEventArgs : EventArgs
{
    private readonly GameObject _currentPlayer;

    public CurrentPlayerChangedEventArgs(GameObject currentPlayer)
    {
        _currentPlayer = currentPlayer;
    }

    public GameObject CurrentPlayer => _currentPlayer;
}
