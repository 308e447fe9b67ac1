/*
 * Loads the music keeper asset from the Resources path made of "MusicChange/" and its FileName
 * constant.
 */
using UnityEngine;

namespace DRARITEC.ElreVex.MusicChange
{
    public class MusicChangeTools
    {
        public static MusicChangeModelKeeper LoadKeeper()
        {
            return Resources.Load<MusicChangeModelKeeper>("MusicChange/" + MusicChangeModelKeeper.FileName);
        }
    }
}
