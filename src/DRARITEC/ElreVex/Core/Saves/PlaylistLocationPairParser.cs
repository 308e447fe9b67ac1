/*
 * Stores which playlist name belongs to a scene as two literal keys. The scene id round-trips as
 * an int cast back to SceneId, and the name round-trips as a string.
 */
using DRARITEC.ElreVex.MusicChange;

namespace DRARITEC.ElreVex.Core.Saves
{    
    public class PlaylistLocationPairParser : BaseParser<PlaylistLocationPair>
    {
        public override void ToJson(PlaylistLocationPair obj, SerializationContext context)
        {
            context.Write("SceneId", obj.SceneId);
            context.WriteComma();
            context.Write("PlaylistName", obj.PlaylistName);
        }

        public override void FillFromJson(PlaylistLocationPair obj, DeserializationContext context)
        {
            obj.SceneId = (ScenesSystem.SceneId)context.ReadInt("SceneId");
            obj.PlaylistName = context.ReadString("PlaylistName");
        }

        public override PlaylistLocationPair GetObjectInstance() => new PlaylistLocationPair();
    }
}
