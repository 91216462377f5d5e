/*
 * Builds copies of fonts that keep size, style and unit but use Verdana.
 */
using System.Drawing;

public class CommonFont
{
    public CommonFont()
    {
    }

    public static FontFamily commonFontFamily = new FontFamily("Verdana");

    public Font ResetToCommonFontFamily(Font f)
    {
        return new Font(commonFontFamily, f.Size, f.Style, f.Unit);
    }
} 
