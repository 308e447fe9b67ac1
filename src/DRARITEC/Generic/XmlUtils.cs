/*
 * Saves and loads objects as XML files named path/filename.xml through XmlSerializer. For example,
 * SaveFile("Saves", "player", obj) writes Saves/player.xml. Loading a missing file logs an error
 * and returns null instead of throwing.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace DRARITEC.Generic {
	public class XmlUtils {
		private const string XmlPostfix = ".xml";

		public static void SaveFile<T>(string path, string filename, T obj) where T : class {
			string filePath = path + "/" + filename + XmlPostfix;

			if (!Directory.Exists(path)) {
				Directory.CreateDirectory(path);
			}

			// FileMode.Create overwrites an existing file.
			using (var stream = new FileStream(filePath, FileMode.Create)) {
				var serializer = new XmlSerializer(typeof (T));
				var namespaces = new XmlSerializerNamespaces();
				// An empty prefix and namespace stop the serializer from adding its default xmlns
				// declarations to the root element.
				namespaces.Add(string.Empty, string.Empty);
				serializer.Serialize(stream, obj, namespaces);
				stream.Flush();
				stream.Close();
			}
		}

		public static T LoadFile<T>(string path, string filename) where T : class, new() {
			string filePath = path + "/" + filename + XmlPostfix;

			if (!Directory.Exists(path) || !File.Exists(filePath))
			{
				Debug.LogError(string.Format("Couldn't find file \"{0}\" at \"{1}\"!", filename + XmlPostfix, path));
				return null;
			}

		    return ReadFromStream<T>(new FileStream(filePath, FileMode.Open));
		}

	    public static T ReadFromStream<T>(Stream stream) where T : class, new()
	    {
	        T result;
	        // Takes ownership of the stream and disposes it, so callers must not reuse it.
	        using (stream)
	        {
	                var serializer = new XmlSerializer(typeof (T));
	                var namespaces = new XmlSerializerNamespaces();
	                namespaces.Add(string.Empty, string.Empty);
	                // Any DTD in the input raises an XmlException, and no external resources are
	                // fetched.
	                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
	                using (var reader = XmlReader.Create(stream, settings))
	                {
	                    result =
	                        serializer.Deserialize(reader) as T;
	                }
	                stream.Flush();
	                stream.Dispose();
	        }

	        return result;
		}
	}
}
