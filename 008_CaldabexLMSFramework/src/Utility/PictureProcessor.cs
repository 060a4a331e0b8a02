/*
 * Resizes images with the ImageResizer library and checks or decodes uploaded and base64 picture
 * data. Every resize overload checks its arguments, builds the same crop-to-fill ResizeSettings
 * and calls ImageBuilder.Current.Build. The overloads differ in the source they read (a file path,
 * a byte array, a stream or a GDI+ Image) and in the output. The output is either a file whose
 * extension picks the encoder, a new Image, or the encoded bytes. The base64 and data-URL helpers
 * all decode through GetBase64BufferFromBase64String, so they fail in the same way on malformed
 * input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ImageResizer;
using System.Drawing;
using System.Web;

namespace Caldabex.LMS.Framework.Utility
{
    public static class PictureProcessor
    {
        /// <summary>
        /// Reads the image file at imagePath and writes the resized result to savePath. Arguments
        /// are checked before any file is opened, so a bad width or a missing extension leaves the
        /// disk untouched.
        /// </summary>
        public static void Resize(string imagePath, string savePath, int width, int height)
        {
            if (string.IsNullOrEmpty(imagePath))
            {
                throw new ArgumentNullException(nameof(imagePath));
            }
            if (string.IsNullOrEmpty(savePath))
            {
                throw new ArgumentNullException(nameof(savePath));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            // The output format comes from the save path itself. For "thumbs/a.png" GetExtension
            // returns ".png", and a path like "thumbs/a" returns an empty string and is rejected
            // here.
            var extension = Path.GetExtension(savePath);
            if (string.IsNullOrEmpty(extension))
            {
                throw new ArgumentException("Save path has no extension.", nameof(savePath));
            }

            // Drops the leading dot so the library gets a bare format name: ".png" becomes "png".
            // Case is kept, so ".JPG" is passed as "JPG".
            extension = extension.Substring(1);

            // FileMode.Create makes a new file or truncates an existing one at savePath before the
            // image is built.
            using (var fileStream = new FileStream(savePath, FileMode.Create))
            {
                // Crop mode fills the whole width×height box and trims what overflows, and
                // ScaleMode.Both allows both enlarging and shrinking. For example, an 800×600
                // source asked for 200×200 is scaled to about 267×200 and cut to exactly 200×200.
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = extension,                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(imagePath, fileStream, settings);
            }
        }

        /// <summary>
        /// Same as the path overload but decodes from an in-memory buffer. An empty array is
        /// rejected with ArgumentNullException, the same as null.
        /// </summary>
        public static void Resize(byte[] buffer, string savePath, int width, int height)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(nameof(buffer));
            }
            if (!buffer.Any())
            {
                throw new ArgumentNullException(nameof(buffer));
            }
            if (string.IsNullOrEmpty(savePath))
            {
                throw new ArgumentNullException(nameof(savePath));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            var extension = Path.GetExtension(savePath);
            if (string.IsNullOrEmpty(extension))
            {
                throw new ArgumentException("Save path has no extension.", nameof(savePath));
            }

            extension = extension.Substring(1);

            using (var fileStream = new FileStream(savePath, FileMode.Create))
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = extension,
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(buffer, fileStream, settings);
            }
        }

        /// <summary>
        /// Reads the source from a stream. The stream is not disposed here and remains owned by the
        /// caller.
        /// </summary>
        public static void Resize(Stream stream, string savePath, int width, int height)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            if (string.IsNullOrEmpty(savePath))
            {
                throw new ArgumentNullException(nameof(savePath));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            var extension = Path.GetExtension(savePath);
            if (string.IsNullOrEmpty(extension))
            {
                throw new ArgumentException("Save path has no extension.", nameof(savePath));
            }

            extension = extension.Substring(1);
            // Rewinds the stream so data already consumed, for example by IsValid, is read again
            // from the start. A stream that cannot seek throws NotSupportedException at this
            // point.
            stream.Seek(0, SeekOrigin.Begin);

            using (var fileStream = new FileStream(savePath, FileMode.Create))
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = extension,
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(stream, fileStream, settings);
            }
        }

        /// <summary>
        /// Encodes an existing GDI+ Image into the file. The source image is only read and is not
        /// disposed.
        /// </summary>
        public static void Resize(Image image, string savePath, int width, int height)
        {
            if (image == null)
            {
                throw new ArgumentNullException(nameof(image));
            }
            if (string.IsNullOrEmpty(savePath))
            {
                throw new ArgumentNullException(nameof(savePath));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            var extension = Path.GetExtension(savePath);
            if (string.IsNullOrEmpty(extension))
            {
                throw new ArgumentException("Save path has no extension.", nameof(savePath));
            }

            extension = extension.Substring(1);

            using (var fileStream = new FileStream(savePath, FileMode.Create))
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = extension,
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(image, fileStream, settings);
            }
        }

        /// <summary>
        /// Returns the resized picture as a new Image instead of writing a file. The format enum's
        /// member name is passed as the format string, and the caller owns and must dispose the
        /// returned Image.
        /// </summary>
        public static Image Resize(string imagePath, int width, int height, ImageFormats format)
        {
            if (string.IsNullOrEmpty(imagePath))
            {
                throw new ArgumentNullException(nameof(imagePath));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            Image image;

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(imagePath, memoryStream, settings);
                // Image.FromStream keeps reading from the stream it was given, and this one is
                // disposed when the using block ends, so the image gets a stream of its own.
                image = Image.FromStream(new MemoryStream(memoryStream.ToArray()));
            }

            return image;
        }

        public static Image Resize(byte[] buffer, int width, int height, ImageFormats format)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(nameof(buffer));
            }
            if (!buffer.Any())
            {
                throw new ArgumentNullException(nameof(buffer));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            Image image;

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(buffer, memoryStream, settings);
                image = Image.FromStream(new MemoryStream(memoryStream.ToArray()));
            }

            return image;
        }

        public static Image Resize(Stream stream, int width, int height, ImageFormats format)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            // Same rewind as in the file-writing stream overload, so the whole stream is encoded
            // regardless of its current position.
            stream.Seek(0, SeekOrigin.Begin);
            Image image;

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(stream, memoryStream, settings);
                image = Image.FromStream(new MemoryStream(memoryStream.ToArray()));
            }

            return image;
        }

        /// <summary>
        /// The source image is only read, so after this call the caller holds two Images to
        /// dispose: the original and the returned one.
        /// </summary>
        public static Image Resize(Image image, int width, int height, ImageFormats format)
        {
            if (image == null)
            {
                throw new ArgumentNullException(nameof(image));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            Image newImage;

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(image, memoryStream, settings);
                newImage = Image.FromStream(new MemoryStream(memoryStream.ToArray()));
            }

            return newImage;
        }

        /// <summary>
        /// Runs the same crop-to-fill pipeline but returns the encoded bytes, ready to store or
        /// send. ToArray copies the whole buffer up to its length, whatever the current position.
        /// The copy is made before the using block disposes the MemoryStream.
        /// </summary>
        public static byte[] ResizeAsBytes(string imagePath, int width, int height, ImageFormats format)
        {
            if (string.IsNullOrEmpty(imagePath))
            {
                throw new ArgumentNullException(nameof(imagePath));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(imagePath, memoryStream, settings);
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// An empty buffer throws ArgumentNullException here as well, before any stream is created.
        /// </summary>
        public static byte[] ResizeAsBytes(byte[] buffer, int width, int height, ImageFormats format)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(nameof(buffer));
            }
            if (!buffer.Any())
            {
                throw new ArgumentNullException(nameof(buffer));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(buffer, memoryStream, settings);
                return memoryStream.ToArray();
            }
        }

        public static byte[] ResizeAsBytes(Stream stream, int width, int height, ImageFormats format)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            // Rewinds the input stream so all of it is encoded, as the other stream overloads do.
            stream.Seek(0, SeekOrigin.Begin);

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(stream, memoryStream, settings);
                return memoryStream.ToArray();
            }
        }

        public static byte[] ResizeAsBytes(Image image, int width, int height, ImageFormats format)
        {
            if (image == null)
            {
                throw new ArgumentNullException(nameof(image));
            }
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            using (var memoryStream = new MemoryStream())
            {
                var settings = new ResizeSettings
                {
                    Width = width,
                    Height = height,
                    Format = format.ToString(),
                    
                    Mode = FitMode.Crop,
                    Scale = ScaleMode.Both
                    
                };
                ImageBuilder.Current.Build(image, memoryStream, settings);
                return memoryStream.ToArray();
            }
        }

        public static Image ParseImageFromBase64String(string base64String)
        {
            // The stream stays open for the image's lifetime, as Image.FromStream needs.
            return Image.FromStream(new MemoryStream(GetBase64BufferFromBase64String(base64String)));
        }

        /// <summary>
        /// All base64 decoding in this class goes through here. A null string throws
        /// ArgumentNullException and malformed text throws FormatException, and the callers either
        /// pass these on or turn them into false.
        /// </summary>
        public static byte[] GetBase64BufferFromBase64String(string base64String)
        {
            return Convert.FromBase64String(base64String);
        }

        /// <summary>
        /// Decodes the whole string only to see whether it succeeds, and any exception, null input
        /// included, gives false. For example, a three-character string fails because base64 length
        /// must be a multiple of four.
        /// </summary>
        public static bool IsBase64StringValid(string base64String)
        {
	        try
	        {
		        GetBase64BufferFromBase64String(base64String);
		        return true;
	        }
	        catch
	        {
                return false;
            }
        }
        /// <summary>
        /// Accepts an upload only if it has content and GDI+ can decode it as an image. A null
        /// file, a zero length or any decoding error returns false.
        /// </summary>
        public static bool IsValid(HttpPostedFileBase postedFile)
        {
            if (postedFile == null)
            {
                return false;
            }

            try
            {
                if (postedFile.ContentLength <= 0)
                {
                    return false;
                }
                // The decoded image is disposed at once because only the decode result matters.
                // Reading moves InputStream forward, which is why the stream overloads of Resize
                // seek back to the start.
                using (var img = Image.FromStream(postedFile.InputStream))
                {

                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The input sequence is copied to an array here, so a null argument fails at call time.
        /// Decoding itself is deferred by the private iterator.
        /// </summary>
        public static IEnumerable<byte[]> GetBase64BufferFromDataUrl(IEnumerable<string> dataUrls)
        {
            return GetBase64BufferFromDataUrl(dataUrls.ToArray());
        }

        /// <summary>
        /// An iterator, so each data URL is split and decoded only when the result is enumerated. A
        /// malformed entry throws at that moment, after the earlier entries have already been
        /// yielded.
        /// </summary>
        private static IEnumerable<byte[]> GetBase64BufferFromDataUrl(params string[] dataUrls)
        {
            foreach (string str in dataUrls)
                yield return GetBase64BufferFromBase64String(GetBase64StringFromDataUrl(str));
        }

        /// <summary>
        /// Returns the text after the first comma. For "data:image/png;base64,AAAA" this gives
        /// "AAAA". Input with no comma throws IndexOutOfRangeException, and text after a second
        /// comma is dropped.
        /// </summary>
        public static string GetBase64StringFromDataUrl(string dataUrl)
        {
            return dataUrl.Split(',')[1];
        }
    }
}
