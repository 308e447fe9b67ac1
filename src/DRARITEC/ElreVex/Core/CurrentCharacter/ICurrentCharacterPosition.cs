/*
 * Gives the controller and the transform of the current playable character.
 */
using DRARITEC.ElreVex.Controllers;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.CurrentCharacter
{
    public interface ICurrentCharacterPosition
    {
        PlayableCharController CurrentCharController { get;}
        Transform CurrentCharTransform { get; }
    }
}
