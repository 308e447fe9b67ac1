using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.CurrentCharacter;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.EntitySystem;
using Player;
using UnityDI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class SelectCharacterTests : GameRunTests
    {
        private const int MaxFrames = 1500;

        private static Container StartUntilHub()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(HudShown, MaxFrames);
            Assert.True(HudShown());
            return Object.FindObjectOfType<GameMain>().Container;
        }

        [Fact]
        public void FirstStartHasTheInitialCharacterWithItsEnergy()
        {
            var container = StartUntilHub();
            Assert.Equal(EntityIDs.Tig, container.Resolve<ILeoAndTigCharController>().CurrentCharacterId);
            var energy = Object.FindObjectOfType<EnergyController>().CurrentCharacterEnergyData;
            Assert.NotNull(energy);
            Assert.Equal(EnergyState.Restoring, energy.CurrentState);
        }
    }
}
