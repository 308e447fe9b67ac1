using UnityEngine;

namespace DRARITEC.Unity
{
    /// <summary>Эффективное хранилище текстуры для коллекций. Используется для уменьшения
    /// размера коллекций на диске с помощью хранения информации о текстуре сжатым
    /// образом.</summary>
    public class CompactTexture : ScriptableObject
    {
        [SerializeField]
        private int _width;
        [SerializeField]
        private int _height;

        [SerializeField]
        private byte[] _rgbData;
        [SerializeField]
        private byte[] _alphaData;
        [SerializeField]
        private AlphaCompression _alphaCompression;

        /// <summary>Возвращает true, если текстура содержит альфачастоту. В противном
        /// случае — false.</summary>
        public bool HasAlpha
        {
            // An empty alpha array means no alpha, the same as null.
            get { return _alphaData != null && _alphaData.Length > 0; }
        }

        /// <summary>Возвращает тип сжатия альфачастоты данной текстуры.</summary>
        public AlphaCompression AlphaCompressionType
        {
            get { return _alphaCompression; }
        }

        /// <summary>Возвращает ширину текстуры.</summary>
        public int Width
        {
            get { return _width; }
        }

        /// <summary>Возвращает высоту текстуры.</summary>
        public int Height
        {
            get { return _height; }
        }

        /// <summary>Возвращает размер данных данной текстуры в байтах.</summary>
        public int DataSize
        {
            // Throws when the RGB data is null.
            get { return _rgbData.Length + ((_alphaData != null) ? _alphaData.Length : 0); }
        }

        /// <summary>Создает загруженную текстуру на основе данной уменьшенной.</summary>
        public Texture2D LoadTexture()
        {
            Texture2D texture;

            if (HasAlpha)
            {
                // LoadImage replaces the size and format set here with those of the encoded image.
                var rgba = new Texture2D(_width, _height, TextureFormat.RGB24, false);
                // A failed load is only logged, and the pixels that are present are still used.
                if (!rgba.LoadImage(_rgbData))
                {
                    Debug.LogError("Can't load texture data for '" + name + "'");
                }
                var pixels = rgba.GetPixels32(0);
                // The temporary texture exists only to read pixels and is destroyed at once to
                // free its memory.
                DestroyImmediate(rgba);
                DecompressAlpha(pixels);

                // The result is a new texture that the caller owns.
                texture = new Texture2D(_width, _height, TextureFormat.ARGB32, false);
                texture.SetPixels32(pixels);
                texture.Apply();
            }
            else
            {
                texture = new Texture2D(_width, _height, TextureFormat.RGB24, false);
                if (!texture.LoadImage(_rgbData))
                {
                    Debug.LogError("Can't load texture data for '" + name + "'");
                }
            }
            return texture;
        }

        private void DecompressAlpha(Color32[] pixels)
        {
            switch (_alphaCompression)
            {
                case AlphaCompression.None:
                    DecompressAlphaNone(_width, _height, _alphaData, pixels);
                    break;
                case AlphaCompression.Png:
                    DecompressAlphaPng(_width, _height, _alphaData, pixels);
                    break;
                // Zip is declared but not handled, so alpha stays as decoded and only an error is
                // logged.
                default:
                    Debug.LogError("Unsupported alpha compression type " + _alphaCompression);
                    break;
            }
        }

        private static void DecompressAlphaNone(int width, int height, byte[] alpha, Color32[] pixels)
        {
            // Expects one byte per pixel in the same order as GetPixels32; a shorter array throws.
            for (var i = 0; i < pixels.Length; ++i)
                pixels[i].a = alpha[i];
        }

        private static void DecompressAlphaPng(int width, int height, byte[] compressed, Color32[] pixels)
        {
            var texture = new Texture2D(width, height, TextureFormat.Alpha8, false);
            if (!texture.LoadImage(compressed))
            {
                Debug.LogError("Can't load alpha channel");
            }
            var alphaPixels = texture.GetPixels32(0);
            DestroyImmediate(texture);
            // The alpha image must have at least as many pixels as the RGB image.
            for (var i = 0; i < pixels.Length; ++i)
                pixels[i].a = alphaPixels[i].a;
        }

        /// <summary>Определяет варианты сжатия альфачастоты.</summary>
        public enum AlphaCompression
        {
            /// <summary>Альфачастота не сжата и восстанавливается в виде массива байт полной
            /// длины.</summary>
            None = 0,
            /// <summary>Альфачастота сжата в формате PNG.</summary>
            Png = 1,
            /// <summary>Альфачастота сжата в формате ZIP.</summary>
            Zip = 2,
        }
    }
}
