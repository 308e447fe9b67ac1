/*
 * Declares one GetUtcNow call returning a DateTime.
 */
using System;

namespace DRARITEC.Purchasing {
    public interface ITimeProvider {
        DateTime GetUtcNow();
    }
}
