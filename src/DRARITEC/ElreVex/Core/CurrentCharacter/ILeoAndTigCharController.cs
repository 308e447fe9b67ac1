/*
 * Combines current-character switching, position access and the UnityDI IDependent interface into
 * one contract, and adds only a parameterless Init.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using UnityDI;
using UnityEngine;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core.Entities;
using DRARITEC.UI;

namespace DRARITEC.ElreVex.Core.CurrentCharacter
{
    public interface ILeoAndTigCharController : ICurrentCharacterController, ICurrentCharacterPosition, IDependent
    {
        void Init();
        
    }
}
