/*
 * Handles a bare list of location-entity pairs. The list itself is the value, written and read
 * under an empty key rather than a named field.
 */
using System.Collections.Generic;
using DRARITEC.ElreVex.Core.Locations;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class LocationsInitialDataParser : BaseParser<List<LocationEntitiesPair>>
    {
        public override void ToJson(List<LocationEntitiesPair> obj, SerializationContext context)
        {
            context.Write(string.Empty, obj);
        }

        public override void FillFromJson(List<LocationEntitiesPair> obj, DeserializationContext context)
        {
            var list = context.ReadList<LocationEntitiesPair>(string.Empty);
            // Loaded pairs are appended with AddRange, so any entries already in obj stay ahead of
            // them.
            obj.AddRange(list);
        }

        public override List<LocationEntitiesPair> GetObjectInstance() => new List<LocationEntitiesPair>();
    }
}
