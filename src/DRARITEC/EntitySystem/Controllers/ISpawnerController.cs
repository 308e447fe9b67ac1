/*
 * Tracks a spawner's free anchors as a count, a list and the first free anchor. It spawns a number
 * of items of one id and returns an int.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Components;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface ISpawnerController
    {
        int AvailableAnchorsCount { get; }
        List<TransformAnchorComponent> GetAvaliableAnchors();
        TransformAnchorComponent FirstAvailableAnchor { get; }
        int SpawnItems(EntityIDs itemId, int itemCount);
    }
}
