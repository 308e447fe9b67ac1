/*
 * Sets itself up from any number of config tables, including none.
 */
using UnityEngine;

namespace DRARITEC.Generic.Config
{
    public interface IConfigurable
    {
        void Configure(params IConfigTable[] configTables);
    }
}
