/*
 * Moves a list element one place by swapping it with a neighbour.
 */
using System.Collections.Generic;

namespace DRARITEC.NodeQuestSystem.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Up swaps with index-1 and any other direction with index+1: [a,b,c] moving index 1 Up
        /// gives [b,a,c]. Up needs an index of at least 1, Down at most Count-2.
        /// </summary>
        public static void Move<T>(this IList<T> list, int iIndexToMove, MoveDirection direction)
        {
            if (direction == MoveDirection.Up)
            {
                T oTemp = list[iIndexToMove - 1];
                list[iIndexToMove - 1] = list[iIndexToMove];
                list[iIndexToMove] = oTemp;
            }
            else
            {
                T oTemp = list[iIndexToMove + 1];
                list[iIndexToMove + 1] = list[iIndexToMove];
                list[iIndexToMove] = oTemp;
            }
        }
    }
}
