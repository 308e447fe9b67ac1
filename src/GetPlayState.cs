/*
 * Shows the sibling PlayableDirector's state in the inspector by rewriting a public string every
 * frame, for example "State: Playing".
 */
using UnityEngine;
using UnityEngine.Playables;

[RequireComponent(typeof(PlayableDirector))]
public class GetPlayState : MonoBehaviour
{
    private PlayableDirector _playableDirector;
     [Header("Read only")]
     public string PlayableState;
 
   void Awake()
   {
     _playableDirector = GetComponent<PlayableDirector>();
   }
 
   void Update()
   {
       var state = _playableDirector.state;
     PlayableState = "State: " + state;
   }
 
}
