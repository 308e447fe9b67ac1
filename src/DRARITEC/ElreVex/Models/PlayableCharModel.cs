/*
 * Character model with an added active flag, which its parser writes ahead of the character
 * fields.
 */
namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class PlayableCharModel : CharModel
    {
        public bool IsActive;
    }
}
