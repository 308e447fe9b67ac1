/*
 * Returns config tables by type, or by type and name for named tables. It loads and validates all
 * tables, passing error text to a handler, and reads one table from a stream.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;
using System.IO;
using System.Resources;
using DRARITEC.ElreVex.UI;
using DRARITEC.Market;
using Newtonsoft.Json;
using UnityDI;

namespace DRARITEC.Generic.Config
{
    public interface IConfig
    {
        T GetTable<T>() where T : class, IConfigTable;
        T GetTable<T>(string name) where T : class, INamedConfigTable;

        void LoadAll();

        bool ValidateAll(Action<string> errorHandler);

        /// <summary>
        /// The new() constraint lets the config create the table before filling it from the reader.
        /// </summary>
        T LoadTable<T>(StreamReader reader) where T : class, IConfigTable, new();
    }
}
