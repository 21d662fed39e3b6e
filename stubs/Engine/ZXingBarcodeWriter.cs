// Stands in for the Unity flavour of ZXing's BarcodeWriter (returns Color32[] pixels); the encoding
// itself is done by the ZXing.Net package.
using UnityEngine;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<Color32[]>
    {
        public BarcodeWriter() { Renderer = new Color32Renderer(); }
    }

    /// <summary>Exactly Options.Width x Height pixels, bottom row first (Unity texture order).</summary>
    public class Color32Renderer : IBarcodeRenderer<Color32[]>
    {
        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content) { return Render(matrix, format, content, null); }

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            int w = options != null && options.Width > 0 ? options.Width : matrix.Width;
            int h = options != null && options.Height > 0 ? options.Height : matrix.Height;
            var px = new Color32[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    bool black = matrix[x * matrix.Width / w, y * matrix.Height / h];
                    px[(h - 1 - y) * w + x] = black ? new Color32(0, 0, 0, 255) : new Color32(255, 255, 255, 255);
                }
            return px;
        }
    }
}
