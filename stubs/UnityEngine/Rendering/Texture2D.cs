// Stands in for UnityEngine.Texture2D: pixels in memory, bottom row first; LoadImage decodes
// 8-bit non-interlaced PNG.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        private Color32[] _pixels;

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            _pixels = new Color32[Math.Max(0, width * height)];
        }

        public TextureFormat format { get; private set; }

        /// <summary>
        /// miplevel is ignored and the full-size pixels always come back; Unity returns the smaller
        /// mip level.
        /// </summary>
        public Color32[] GetPixels32(int miplevel) => (Color32[])_pixels.Clone();

        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length != _pixels.Length)
            {
                throw new ArgumentException("Array size must be at least width*height");
            }
            _pixels = (Color32[])colors.Clone();
        }

        // Nothing is uploaded anywhere: the pixels already are the texture.
        public void Apply()
        {
        }

        /// <summary>
        /// Only PNG is decoded, so a JPG gives false here; Unity's LoadImage reads both.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
                (int w, int h, int channels, Color32[] pixels) = DecodePng(data);
                width = w;
                height = h;
                format = channels == 2 || channels == 4 ? TextureFormat.ARGB32 : TextureFormat.RGB24;
                _pixels = pixels;
                return true;
            }
            catch (Exception e) when (e is InvalidDataException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                width = 8;
                height = 8;
                _pixels = new Color32[64];
                return false;
            }
        }

        private static (int, int, int, Color32[]) DecodePng(byte[] data)
        {
            byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
            if (data == null || data.Length < 8 || !data.AsSpan(0, 8).SequenceEqual(signature))
            {
                throw new InvalidDataException("not a PNG");
            }
            int width = 0, height = 0, channels = 0;
            var compressed = new MemoryStream();
            for (int pos = 8; pos + 8 <= data.Length;)
            {
                int length = BigEndian(data, pos);
                string type = System.Text.Encoding.ASCII.GetString(data, pos + 4, 4);
                if (type == "IHDR")
                {
                    width = BigEndian(data, pos + 8);
                    height = BigEndian(data, pos + 12);
                    int colorType = data[pos + 17];
                    channels = colorType switch { 0 => 1, 2 => 3, 4 => 2, 6 => 4, _ => 0 };
                    if (data[pos + 16] != 8 || channels == 0 || data[pos + 20] != 0)
                    {
                        throw new InvalidDataException("unsupported PNG layout");
                    }
                }
                else if (type == "IDAT")
                {
                    compressed.Write(data, pos + 8, length);
                }
                pos += 12 + length;
            }
            compressed.Position = 0;
            var raw = new MemoryStream();
            using (var zlib = new ZLibStream(compressed, CompressionMode.Decompress))
            {
                zlib.CopyTo(raw);
            }
            byte[] bytes = raw.ToArray();
            int stride = width * channels;
            var previous = new byte[stride];
            var pixels = new Color32[width * height];
            for (int y = 0; y < height; y++)
            {
                int start = y * (stride + 1);
                var row = new byte[stride];
                for (int i = 0; i < stride; i++)
                {
                    int a = i >= channels ? row[i - channels] : 0;
                    int b = previous[i];
                    int c = i >= channels ? previous[i - channels] : 0;
                    int predictor = bytes[start] switch
                    {
                        0 => 0,
                        1 => a,
                        2 => b,
                        3 => (a + b) / 2,
                        4 => Paeth(a, b, c),
                        _ => throw new InvalidDataException("bad PNG filter"),
                    };
                    row[i] = (byte)(bytes[start + 1 + i] + predictor);
                }
                for (int x = 0; x < width; x++)
                {
                    int p = x * channels;
                    pixels[(height - 1 - y) * width + x] = channels switch
                    {
                        1 => new Color32(row[p], row[p], row[p], 255),
                        2 => new Color32(row[p], row[p], row[p], row[p + 1]),
                        3 => new Color32(row[p], row[p + 1], row[p + 2], 255),
                        _ => new Color32(row[p], row[p + 1], row[p + 2], row[p + 3]),
                    };
                }
                previous = row;
            }
            return (width, height, channels, pixels);
        }

        private static int BigEndian(byte[] data, int pos) => data[pos] << 24 | data[pos + 1] << 16 | data[pos + 2] << 8 | data[pos + 3];

        private static int Paeth(int a, int b, int c)
        {
            int p = a + b - c;
            int pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }
    }
}
