/*
 * An empty MonoBehaviour with no fields or methods of its own.
 */
using DRARITEC.EntitySystem.Models;
using UnityEngine;

namespace DRARITEC.EntitySystem.Views
{
    public class GenericEntityView : MonoBehaviour
    {
        
    }
}
