// Stand-in for the Unity engine API (no engine here): Texture, Texture2D (pixels kept in memory, real PNG
// encode/decode), TextureFormat, Sprite.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, ETC_RGB4 = 34 }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public partial class Texture2D : Texture
    {
        Color32[] pixels;

        public TextureFormat format { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// mipChain is ignored, and every format keeps full RGBA pixels, so a pixel set on an RGB24
        /// texture reads back with its own alpha, unlike Unity, which stores only the channels of
        /// the texture's format.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
        }

        // A new texture's memory reads as light grey, as in Unity.
        Color32[] Pixels => pixels ??= Array.ConvertAll(new Color32[width * height], _ => new Color32(205, 205, 205, 205));

        // Out-of-range coordinates repeat (Unity's default wrap mode).
        int Index(int x, int y) => ((y % height + height) % height) * width + (x % width + width) % width;

        public Color GetPixel(int x, int y) => Pixels[Index(x, y)];
        public void SetPixel(int x, int y, Color color) => Pixels[Index(x, y)] = color;

        /// <summary>Copies a rectangle of the screen; nothing is drawn here, so the screen reads as opaque black.</summary>
        public void ReadPixels(Rect source, int destX, int destY) => ReadPixels(source, destX, destY, true);
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = Math.Max(destY, 0); y < Math.Min(destY + (int)source.height, height); y++)
                for (int x = Math.Max(destX, 0); x < Math.Min(destX + (int)source.width, width); x++)
                    Pixels[y * width + x] = new Color32(0, 0, 0, 255);
        }

        /// <summary>Uploads to the GPU in Unity; nothing to do without one.</summary>
        public void Apply() { }

        public byte[] EncodeToPNG() => Png.Encode(width, height, Pixels);

        /// <summary>Reads a PNG (size and 8-bit pixels) or a JPEG (size only); false leaves the texture as it was.</summary>
        public bool LoadImage(byte[] data)
        {
            if (!Png.Decode(data, out int w, out int h, out Color32[] px, out bool alpha)) return false;
            width = w;
            height = h;
            format = alpha ? TextureFormat.RGBA32 : TextureFormat.RGB24;
            // A JPEG sets px to null, and so does a PNG that is interlaced or not 8-bit, so the
            // texture takes the new size but its pixels read as the fresh grey fill, unlike Unity,
            // which decodes the image's pixels.
            pixels = px;
            return true;
        }
    }

    public sealed partial class Sprite : Object
    {
        Sprite() { }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite
        {
            texture = texture, rect = rect, name = texture.name,
            pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height)
        };
    }

    static class Png
    {
        static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        static readonly uint[] CrcTable = BuildCrcTable();

        static uint[] BuildCrcTable()
        {
            var t = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[n] = c;
            }
            return t;
        }

        static uint Crc(uint c, ReadOnlySpan<byte> data)
        {
            foreach (byte b in data) c = CrcTable[(c ^ b) & 0xFF] ^ (c >> 8);
            return c;
        }

        /// <summary>8-bit RGBA PNG; Unity's row 0 is the bottom, PNG's is the top.</summary>
        public static byte[] Encode(int w, int h, Color32[] px)
        {
            var raw = new byte[h * (1 + w * 4)];
            int o = 0;
            for (int y = h - 1; y >= 0; y--)
            {
                raw[o++] = 0;
                for (int x = 0; x < w; x++)
                {
                    Color32 c = px[y * w + x];
                    raw[o++] = c.r; raw[o++] = c.g; raw[o++] = c.b; raw[o++] = c.a;
                }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Fastest, true)) zs.Write(raw);
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, w);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), h);
            header[8] = 8;
            header[9] = 6;
            var ms = new MemoryStream();
            ms.Write(Signature);
            Chunk(ms, "IHDR", header);
            Chunk(ms, "IDAT", z.ToArray());
            Chunk(ms, "IEND", Array.Empty<byte>());
            return ms.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            BinaryPrimitives.WriteInt32BigEndian(head, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            s.Write(head);
            s.Write(data);
            var crc = new byte[4];
            BinaryPrimitives.WriteUInt32BigEndian(crc, Crc(Crc(0xFFFFFFFFu, head.AsSpan(4)), data) ^ 0xFFFFFFFFu);
            s.Write(crc);
        }

        /// <summary>Size of a PNG or JPEG; pixels for non-interlaced 8-bit PNGs (else null).</summary>
        public static bool Decode(byte[] d, out int w, out int h, out Color32[] px, out bool alpha)
        {
            w = h = 0;
            px = null;
            alpha = false;
            if (d == null || d.Length < 24) return false;
            if (d.AsSpan(0, 8).SequenceEqual(Signature))
            {
                w = BinaryPrimitives.ReadInt32BigEndian(d.AsSpan(16));
                h = BinaryPrimitives.ReadInt32BigEndian(d.AsSpan(20));
                int depth = d[24], type = d[25], interlace = d[28];
                alpha = type == 4 || type == 6;
                var idat = new MemoryStream();
                byte[] palette = null;
                for (int p = 8; p + 12 <= d.Length;)
                {
                    int len = BinaryPrimitives.ReadInt32BigEndian(d.AsSpan(p));
                    if (len < 0 || p + 12 + len > d.Length) break;
                    string t = Encoding.ASCII.GetString(d, p + 4, 4);
                    if (t == "IDAT") idat.Write(d, p + 8, len);
                    else if (t == "PLTE") palette = d.AsSpan(p + 8, len).ToArray();
                    p += 12 + len;
                }
                int ch = type switch { 0 => 1, 2 => 3, 3 => 1, 4 => 2, 6 => 4, _ => 0 };
                if (w <= 0 || h <= 0) return false;
                if (depth != 8 || interlace != 0 || ch == 0 || (type == 3 && palette == null)) return true;
                byte[] raw;
                try
                {
                    using var zs = new ZLibStream(new MemoryStream(idat.ToArray()), CompressionMode.Decompress);
                    var o = new MemoryStream();
                    zs.CopyTo(o);
                    raw = o.ToArray();
                }
                catch (InvalidDataException) { return false; }
                int stride = w * ch;
                if (raw.Length < h * (stride + 1)) return false;
                var cur = new byte[stride];
                var prev = new byte[stride];
                px = new Color32[w * h];
                for (int row = 0; row < h; row++)
                {
                    int f = raw[row * (stride + 1)];
                    Array.Copy(raw, row * (stride + 1) + 1, cur, 0, stride);
                    for (int i = 0; i < stride; i++)
                    {
                        int a = i >= ch ? cur[i - ch] : 0, b = prev[i], c = i >= ch ? prev[i - ch] : 0;
                        cur[i] = (byte)(cur[i] + f switch { 1 => a, 2 => b, 3 => (a + b) / 2, 4 => Paeth(a, b, c), _ => 0 });
                    }
                    int y = h - 1 - row;
                    for (int x = 0; x < w; x++)
                    {
                        int i = x * ch, pi = cur[i] * 3;
                        px[y * w + x] = type switch
                        {
                            0 => new Color32(cur[i], cur[i], cur[i], 255),
                            2 => new Color32(cur[i], cur[i + 1], cur[i + 2], 255),
                            3 => pi + 2 < palette.Length ? new Color32(palette[pi], palette[pi + 1], palette[pi + 2], 255) : default,
                            4 => new Color32(cur[i], cur[i], cur[i], cur[i + 1]),
                            _ => new Color32(cur[i], cur[i + 1], cur[i + 2], cur[i + 3]),
                        };
                    }
                    (prev, cur) = (cur, prev);
                }
                return true;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
                for (int p = 2; p + 9 < d.Length;)
                {
                    if (d[p] != 0xFF) { p++; continue; }
                    int m = d[p + 1];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        h = (d[p + 5] << 8) | d[p + 6];
                        w = (d[p + 7] << 8) | d[p + 8];
                        return w > 0 && h > 0;
                    }
                    p += m == 0xD8 || m == 0x01 || (m >= 0xD0 && m <= 0xD7) || m == 0xFF ? (m == 0xFF ? 1 : 2) : 2 + ((d[p + 2] << 8) | d[p + 3]);
                }
            return false;
        }

        static int Paeth(int a, int b, int c)
        {
            int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }
    }
}
