using System.IO;
using System;
using UnityEngine;
using DRARITEC.Generic;

namespace DRARITEC.Unity
{
	/// <summary>
	/// Resource reader (based on Unity) implementation.
	/// </summary>
	public class ResourceReader : IFileReader
	{
		/// <summary>
		/// Opens the file.
		/// </summary>
		/// <returns>The file.</returns>
		/// <param name="filename">Filename.</param>
		public TextReader OpenFile(string filename)
		{
			// Throws when the TextAsset is missing; TryOpenFile returns null instead.
			var reader = TryOpenFile (filename);
			if (reader == null) {
				throw new Exception("Text Asset didn't load properly! " + filename);	
			}
			return reader;
		}

		/// <summary>
		/// Tries to open file.
		/// </summary>
		/// <returns>The open file or null.</returns>
		/// <param name="filename">Filename.</param>
		public TextReader TryOpenFile(string filename)
		{
			// The path is relative to a Resources folder and given without an extension. The whole
			// text is held in memory by the returned reader.
			var textFile = Resources.Load(filename, typeof(TextAsset)) as TextAsset;
			
			if (textFile == null)
			{
				return null;
			}
			return new StringReader(textFile.text);
		}
	}
}
