using SixLabors.ImageSharp;

namespace Framework.Captcha;

/// <summary>
/// How hard a captcha image is to read.
/// </summary>
public class CaptchaOptions
{
    /// <summary>
    /// Random lines drawn across the text.
    /// </summary>
    public int DrawLines { get; set; } = 3;
    /// <summary>
    /// Random noise dots.
    /// </summary>
    public int NoiseRate { get; set; } = 300;
    /// <summary>
    /// Background colours, one picked per image.
    /// </summary>
    public Color[] BackgroundColor { get; set; } = { Color.White, Color.WhiteSmoke, Color.LightGray };
}
