/*
 * Reports the current time by querying the DraritecUnbiasedTime singleton afresh on every property
 * read.
 */
using System;
using UnityEngine;

namespace DRARITEC.TimeManagement
{

    public class CurrentTimeProvider : ICurrentTimeProvider
    {
        /// <summary>
        /// The empty default delegate lets the event be invoked without a null check when nothing
        /// subscribes.
        /// </summary>
        public event Action<long> OnOffsetChange = delegate {};
        
        public DateTime CurrentTimeUtc 
        { 
            get
            {
                return DraritecUnbiasedTime.Instance.Now();
            }
        }
    }

}
