/*
 * Declares four scene events keyed by SceneId, a current-scene query, and shader warmup per scene.
 * It also declares OnLocationFullyLoaded, which takes the same SceneId argument as the
 * LocationFullyLoaded event.
 */
using System;

namespace DRARITEC.ScenesSystem
{
    public interface IScenesSystem
    {
        public event Action<SceneId> LocationFullyLoaded;

        public event Action<SceneId> SceneInited;

        public event Action<SceneId> SceneStartLoading;

        public event Action<SceneId> SceneEndLoading;

        public void OnLocationFullyLoaded(SceneId sceneId);

        SceneId GetCurrentSneneId();

        public void ShadersWarmup(SceneId sceneId);
    }
}
