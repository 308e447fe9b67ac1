/*
 * Switches Unity scenes by scene id, using the location models in ScenesModelKeeper to map ids to
 * scenes and ISceneManager to turn a model into a loadable scene name. ChangeScene loads a
 * configured empty scene first and only then the target, raising SceneStartLoading before and
 * SceneEndLoading after a shader warmup. SceneInited and LocationFullyLoaded fire only when
 * outside code calls SceneLoaded and OnLocationFullyLoaded; the latter sets
 * IsCurrentLocationFullyLoaded, which ChangeScene clears.
 */
using System;
using System.Linq;
using DefaultNamespace;
using DRARITEC.UI.Model;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityDI;
using UnityDI.SceneObjectBinding;

namespace DRARITEC.ScenesSystem
{
    public class ScenesSystemController : SceneObject, IScenesSystem
    {
        public event Action<SceneId> SceneStartLoading;
        public event Action<SceneId> SceneEndLoading;
        public event Action<SceneId> SceneInited;

        [Dependency]
        public ScenesModelKeeper ScenesModelKeeper { get; set; }

        [Dependency]
        public ISceneManager SceneNameManager { get; set; }

        /// <summary>
        /// Cleared when a ChangeScene subscription starts and set again only by
        /// OnLocationFullyLoaded, not by the load chain itself.
        /// </summary>
        public bool IsCurrentLocationFullyLoaded { get; private set; }

        /// <summary>
        /// Matches the active scene's name against each model's Scene field; unlike
        /// GetMainBundlePath, a miss throws instead of returning null.
        /// </summary>
        public SceneId GetCurrentSneneId()
        {
            Scene activeScene = SceneManager.GetActiveScene();

            SceneModel current = ScenesModelKeeper.LocationModels.FirstOrDefault(x => x.Scene == activeScene.name);

            if (current != null)
            {
                return current.SceneId;
            }

            throw new Exception("Can't find scene id");
        }

        /// <summary>
        /// Id of the intermediate scene loaded before every target; ChangeScene stops with a logged
        /// error if no model carries it.
        /// </summary>
        public SceneId EmptySceneId;

        public void ShadersWarmup(SceneId sceneId)
        {
            ShaderVariantCollection collection = ScenesModelKeeper.GetSceneModel(sceneId).ShaderVariantCollection;
            // Skipped when the model has no collection or it is already warmed up, so reloading
            // the same scene costs nothing here.
            if (collection != null && !collection.isWarmedUp)
            {
                collection.WarmUp();
            }
        }

        public IObservable<Unit> ChangeScene(SceneId sceneId)
        {
            return Observable.Create<Unit>(
                observer =>
                {
                    IsCurrentLocationFullyLoaded = false;

                    SceneModel emptySceneModel =
                        ScenesModelKeeper.LocationModels.FirstOrDefault(x => x.SceneId == EmptySceneId);

                    // This and the next lookup failure return with no event raised and
                    // IsCurrentLocationFullyLoaded left false.
                    if (emptySceneModel == null)
                    {
                        Debug.LogError("Can't find Empty Scene model with id " + EmptySceneId);

                        return Disposable.Empty;
                    }

                    SceneModel currentModel =
                        ScenesModelKeeper.LocationModels.FirstOrDefault(x => x.SceneId == sceneId);

                    if (currentModel == null)
                    {
                        Debug.LogError("Can't find model with id " + sceneId);

                        return Disposable.Empty;
                    }

                    if (SceneStartLoading != null)
                    {
                        SceneStartLoading(currentModel.SceneId);
                    }

                    // LoadSceneAsync with only a name replaces the open scenes, so the empty scene
                    // unloads the old one first. Defer delays creating the second load until
                    // Concat subscribes to it after the empty scene finishes; without it both
                    // loads would start at once.
                    SceneManager.LoadSceneAsync(SceneNameManager.GetSceneName(emptySceneModel)).AsObservable()
                        .Concat(Observable.Defer(() => SceneManager.LoadSceneAsync(SceneNameManager.GetSceneName(currentModel)).AsObservable()))
                        .DoOnCompleted(() =>
                        {
                            ShadersWarmup(sceneId);

                            if (SceneEndLoading != null)
                            {
								SceneEndLoading(sceneId);
                            }
                        })
                        .Subscribe();

                    // Disposing the returned subscription does not stop the loads, because the
                    // inner chain is subscribed separately.
                    return Disposable.Empty;
                });

        }

        public void SceneLoaded(SceneId sceneId)
        {
            if (SceneInited != null)
            {
                SceneInited(sceneId);
            }
        }

        public string GetMainBundlePath(SceneId sceneId)
        {
            SceneModel current = ScenesModelKeeper.LocationModels.FirstOrDefault(x => x.SceneId == sceneId);
            if (current == null)
            {
                return null;
            }

            return current.SceneBundle;
        }

        public event Action<SceneId> LocationFullyLoaded;

        public void OnLocationFullyLoaded(SceneId sceneId)
        {
            IsCurrentLocationFullyLoaded = true;

            if (LocationFullyLoaded != null)
            {
                LocationFullyLoaded(sceneId);
            }
        }
    }
}
