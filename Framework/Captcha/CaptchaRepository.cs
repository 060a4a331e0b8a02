/*
 * Renders a digit string as a PNG: each digit is stamped from the Digits dot table in Scale-sized
 * squares with a random vertical shift, then random ink lines and randomly coloured noise pixels
 * are laid over it, every random value coming from RandomNumberGenerator.
 */
using System.Security.Cryptography;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace Framework.Captcha;

/// <summary>
/// Draws the captcha digits with a built-in 5x7 dot font, then the options' lines and noise.
/// </summary>
public class CaptchaRepository : ICaptchaRepository
{
    /// <summary>
    /// A dot is a 4-pixel square, a character cell 28 px wide and the image 48 px tall.
    /// </summary>
    private const int Scale = 4, CharWidth = 7 * Scale, Height = 12 * Scale;

    // Rows of the digits 0-9, five dots wide, top row first.
    private static readonly string[] Digits =
    {
        "01110100011001110101110011000101110", "00100011000010000100001000010001110", "01110100010000100010001000100011111",
        "11110000010000101110000010000111110", "00010001100101010010111110001000010", "11111100001111000001000011000101110",
        "00110010001000011110100011000101110", "11111000010001000100010000100001000", "01110100011000101110100011000101110",
        "01110100011000101111000010001001100"
    };

    public byte[] GenerateCaptchaImage(string key, CaptchaOptions options)
    {
        // One spare cell gives half-cell margins on both sides: four digits make 5 * 28 = 140 px,
        // and the first digit starts at x = 14.
        var width = (key.Length + 1) * CharWidth;
        // An empty colour list falls back to white, since GetInt32(0) would throw.
        var background = options.BackgroundColor.Length > 0 ? options.BackgroundColor[RandomNumberGenerator.GetInt32(options.BackgroundColor.Length)] : Color.White;
        using var image = new Image<Rgba32>(width, Height, background.ToPixel<Rgba32>());
        var ink = Color.DarkBlue.ToPixel<Rgba32>();

        for (var i = 0; i < key.Length; i++)
        {
            // The key must hold only the digits 0-9, as GetUniqueKey produces; any other character
            // indexes outside Digits.
            var rows = Digits[key[i] - '0'];
            // top is 8 px plus a shift of -4 to 4, so the seven 4-px rows end no lower than y = 40
            // of 48.
            int left = CharWidth / 2 + i * CharWidth, top = 2 * Scale + RandomNumberGenerator.GetInt32(-Scale, Scale + 1);
            // Dot n sits in column n % 5 and row n / 5, so dot 7 is column 2, row 1.
            for (var dot = 0; dot < rows.Length; dot++)
                if (rows[dot] == '1')
                    Fill(image, left + dot % 5 * Scale, top + dot / 5 * Scale, Scale, ink);
        }

        for (var i = 0; i < options.DrawLines; i++)
            Line(image, RandomNumberGenerator.GetInt32(width), RandomNumberGenerator.GetInt32(Height),
                RandomNumberGenerator.GetInt32(width), RandomNumberGenerator.GetInt32(Height), ink);

        for (var i = 0; i < options.NoiseRate; i++)
            image[RandomNumberGenerator.GetInt32(width), RandomNumberGenerator.GetInt32(Height)] =
                new Rgba32((byte)RandomNumberGenerator.GetInt32(256), (byte)RandomNumberGenerator.GetInt32(256), (byte)RandomNumberGenerator.GetInt32(256));

        using var stream = new MemoryStream();
        image.SaveAsPng(stream);
        return stream.ToArray();
    }

    /// <summary>
    /// Pixels outside the image are skipped, so shifted glyphs and line ends never throw.
    /// </summary>
    private static void Fill(Image<Rgba32> image, int x, int y, int size, Rgba32 color)
    {
        for (var dx = 0; dx < size; dx++)
            for (var dy = 0; dy < size; dy++)
                if (x + dx >= 0 && x + dx < image.Width && y + dy >= 0 && y + dy < image.Height)
                    image[x + dx, y + dy] = color;
    }

    /// <summary>
    /// Steps along the longer axis with integer interpolation, stamping a 2-px square per step;
    /// equal endpoints give one square.
    /// </summary>
    private static void Line(Image<Rgba32> image, int x0, int y0, int x1, int y1, Rgba32 color)
    {
        var steps = Math.Max(Math.Abs(x1 - x0), Math.Abs(y1 - y0));
        for (var s = 0; s <= steps; s++)
            Fill(image, x0 + (steps == 0 ? 0 : (x1 - x0) * s / steps), y0 + (steps == 0 ? 0 : (y1 - y0) * s / steps), 2, color);
    }
}
