using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.CurrentCharacter;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using Player;
using UnityDI;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The container as GameMain.Awake builds it in the _Start scene.
    /// </summary>
    public class ContainerTests : GameRunTests
    {
        private static Container StartContainer()
        {
            GamePlayer.Start();
            // GameMain exists only once the _Start scene has loaded; up to 300 frames.
            GamePlayer.RunUntil(() => Object.FindObjectOfType<GameMain>() != null, 300);
            return Object.FindObjectOfType<GameMain>().Container;
        }

        [Fact]
        public void SingletonIsBuiltOnceAndInjectedOnce()
        {
            var container = StartContainer();

            var input = container.Resolve<UserInputController>();

            Assert.Same(input, container.Resolve<UserInputController>());
            Assert.True(input.IsInputTypeEnabled(UserInputType.Ui));
        }

        [Fact]
        public void FactoryAliasesGiveTheSameInstance()
        {
            var container = StartContainer();

            Assert.Same(container.Resolve<MusicManager>(), container.Resolve<IChangePlaylist>());
            Assert.Same(container.Resolve<ILeoAndTigCharController>(), container.Resolve<ICurrentCharacterPosition>());
            Assert.Same(container.Resolve<ILeoAndTigCharController>(), container.Resolve<DRARITEC.EntitySystem.Controllers.ICurrentCharacterController>());
        }

        [Fact]
        public void SceneObjectIsFoundAgainAfterItsObjectIsReplaced()
        {
            var container = StartContainer();
            // With no camera in the scene, Resolve gives null rather than throwing.
            Assert.Null(container.Resolve<Camera>());

            var first = NewSceneCamera();
            Assert.Same(first, container.Resolve<Camera>());

            // Destroying the parent also destroys the camera; the next Resolve must find the new
            // one, not hand back the destroyed one.
            Object.DestroyImmediate(first.transform.parent.gameObject);
            var second = NewSceneCamera();
            Assert.Same(second, container.Resolve<Camera>());
        }

        [Fact]
        public void TransientTypeGivesAFreshInjectedInstance()
        {
            var container = StartContainer();

            var first = container.Resolve<DelayAction>();
            var second = container.Resolve<DelayAction>();

            // Each Resolve builds a new DelayAction, yet its QuestSystem is the container's single
            // instance.
            Assert.NotSame(first, second);
            Assert.NotNull(first.QuestSystem);
            Assert.Same(container.Resolve<IQuestSystem>(), second.QuestSystem);
        }

        [Fact]
        public void SceneObjectAddedLaterIsInjectedInItsAwake()
        {
            var container = StartContainer();

            // AddComponent runs Awake at once, so Container is already set when it is checked on
            // the next line.
            var resolver = new GameObject("Later").AddComponent<DiResolverForUScript>();

            Assert.Same(container, resolver.Container);
        }

        private static Camera NewSceneCamera()
        {
            var camera = new GameObject("Main Camera").AddComponent<Camera>();
            camera.transform.SetParent(new GameObject("SCENE").transform, false);
            return camera;
        }
    }
}
