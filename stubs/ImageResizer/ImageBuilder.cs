// Stand-in for the ImageResizer package, which NuGet doesn't serve: the calls 008's PictureProcessor
// makes (ImageBuilder.Current.Build(source, stream, ResizeSettings) with Width, Height, Format,
// Mode = FitMode.Crop, Scale = ScaleMode.Both). Written from those callers, over System.Drawing
// (libgdiplus under Mono).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ImageResizer
{
    public enum FitMode
    {
        /// <summary>Keeps the whole image inside the box.</summary>
        Max,
        /// <summary>Fills the whole box and trims what overflows, centred.</summary>
        Crop
    }

    public enum ScaleMode
    {
        DownscaleOnly,
        UpscaleOnly,
        Both
    }

    public class ResizeSettings
    {
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>jpg/jpeg, png, gif or bmp, any case.</summary>
        public string Format { get; set; }
        public FitMode Mode { get; set; }
        public ScaleMode Scale { get; set; }
    }

    public class ImageBuilder
    {
        public static ImageBuilder Current { get; } = new ImageBuilder();

        /// <summary>
        /// Reads source (a file path, bytes, a stream or an Image), resizes it and writes it to
        /// dest in the settings' format.
        /// </summary>
        public void Build(object source, Stream dest, ResizeSettings settings)
        {
            var owned = !(source is Image);
            var image = source is Image given ? given
                : source is string path ? Image.FromFile(path)
                : source is byte[] bytes ? Image.FromStream(new MemoryStream(bytes))
                : source is Stream stream ? Image.FromStream(stream)
                : throw new ArgumentException("Unsupported image source.", nameof(source));
            try
            {
                using (var result = Resize(image, settings))
                {
                    result.Save(dest, Format(settings.Format));
                }
            }
            finally
            {
                if (owned) image.Dispose();
            }
        }

        private static Bitmap Resize(Image image, ResizeSettings settings)
        {
            double scaleX = (double)settings.Width / image.Width, scaleY = (double)settings.Height / image.Height;
            var scale = settings.Mode == FitMode.Crop ? Math.Max(scaleX, scaleY) : Math.Min(scaleX, scaleY);
            if (settings.Scale == ScaleMode.DownscaleOnly) scale = Math.Min(scale, 1);
            if (settings.Scale == ScaleMode.UpscaleOnly) scale = Math.Max(scale, 1);
            var width = settings.Mode == FitMode.Crop ? settings.Width : (int)Math.Round(image.Width * scale);
            var height = settings.Mode == FitMode.Crop ? settings.Height : (int)Math.Round(image.Height * scale);
            // Part of the source that fills the target: all of it, or the centred part that fits.
            var sourceWidth = Math.Min(image.Width, width / scale);
            var sourceHeight = Math.Min(image.Height, height / scale);
            var sourceRect = new RectangleF((float)((image.Width - sourceWidth) / 2), (float)((image.Height - sourceHeight) / 2), (float)sourceWidth, (float)sourceHeight);
            var target = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(target))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, new RectangleF(0, 0, width, height), sourceRect, GraphicsUnit.Pixel);
            }
            return target;
        }

        private static ImageFormat Format(string format)
        {
            switch ((format ?? "").ToLowerInvariant())
            {
                case "jpg":
                case "jpeg": return ImageFormat.Jpeg;
                case "png": return ImageFormat.Png;
                case "gif": return ImageFormat.Gif;
                case "bmp": return ImageFormat.Bmp;
                default: throw new ArgumentException("Unsupported image format '" + format + "'.");
            }
        }
    }
}
