/*
 * Shows an exit button on a hub entity only while that entity is in one of the configured states.
 * A click opens the character selection window, and the confirmed character IDs are used to load
 * the configured scene. Start sets visibility once from the entity's current state. After that,
 * the entities controller's state-change event updates it, filtered to this entity's GUID.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.UI.GameHUD;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.Views
{
	[RequireComponent(typeof(GenericEntityController))]
    public class ExitHubView : SceneObject
    {
	    [Dependency] public IEntitiesController  EntitiesController  { get; set; }
	    [Dependency] public BaseUIController     UiController        { get; set; }
	    [Dependency] public GameController       GameController      { get; set; }

		private   GenericEntityController     _genericEntity;
	    private   SelectCharacterWindow       _selectCharacterWindow;

	    [SerializeField] private CanvasGroup  _canvasGroup;
	    [SerializeField] private Button       _exitButton;
	    [SerializeField] private SceneId      _scene;

	    /// <summary>
	    /// Guards SetButtonVisible so nothing changes before Start has wired the button and
	    /// subscribed. Start sets it just before its own first visibility call.
	    /// </summary>
	    private bool _exitInitied = false;
	    
	    [SerializeField] private List<EntitiesStates> _enableStates = new List<EntitiesStates>();

	    public override void Awake()
	    {
		    base.Awake();
		    
		    _genericEntity = GetComponent<GenericEntityController>();
	    }

	    private void Start()
	    {
		    EntitiesController.EntityStateChanged += OnEntityStateChanged;

		    _exitButton.onClick.AddListener(ExitToLocation);

		    _exitInitied = true;

		    SetButtonVisible(_enableStates.Any(x => x == _genericEntity.BaseModel.CurrentState));	    
	    }

	    private void ExitToLocation()
	    {
		    _selectCharacterWindow = UiController.OpenWindow<SelectCharacterWindow>(WindowId.CharactersScreen, false, true);
		    _selectCharacterWindow.OpenWithAutoCharSelection();
		    // The handler detaches itself when it runs, before the location load.
		    _selectCharacterWindow.CharacterConfirm += OnCharacterConfirm;
	    }

	    private void OnCharacterConfirm(EntityIDs entityIDs)
	    {
		    _selectCharacterWindow.CharacterConfirm -= OnCharacterConfirm;
            GameController.LoadLocation(_scene, entityIDs);
	    }

	    private void OnEntityStateChanged(EntityFullModel entityFullModel, EntitiesStates entitiesStates)
	    {
		    if (entityFullModel.EntitiyGuid == _genericEntity.BaseModel.EntitiyGuid)
		    {
			    // An empty state list keeps the button hidden in every state.
			    bool isActivated = _enableStates.Any(x => x == entitiesStates);
			    SetButtonVisible(isActivated);
		    }
	    }

	    private void SetButtonVisible(bool isVisible)
	    {
		    if (!_exitInitied)
		    {
			    return;
		    }
	    
		    if (_canvasGroup != null)
		    {
			    // Hiding also stops raycasts and interaction, so a transparent button cannot be
			    // clicked.
			    _canvasGroup.alpha           = isVisible ? 1 : 0;
			    _canvasGroup.blocksRaycasts  = isVisible;
			    _canvasGroup.interactable    = isVisible;
		    }
		    if (_exitButton != null)
		    {
			    _exitButton.interactable = isVisible;
		    }
	    }

		private void OnDestroy()
		{
			EntitiesController.EntityStateChanged -= OnEntityStateChanged;
			_exitButton.onClick.RemoveAllListeners();
		}
	}
}
