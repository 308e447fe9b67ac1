/*
 * Resolves a string path to a GameObject through a single Find method.
 */
using UnityEngine;

namespace UnityDI.Finders
{
    public interface IGameObjectFinder
    {
        GameObject Find(string path);
    }
}
