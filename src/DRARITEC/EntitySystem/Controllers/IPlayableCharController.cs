/*
 * Gates player input and moves the character to a point chosen by that input.
 */
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface IPlayableCharController
    {
        bool UserInputEnable { get; set;}
        void RunToPointByUserInput(Vector3 worldPosition);
    }
}
