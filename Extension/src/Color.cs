/*
 * Holds one colour as four byte channels, alpha, red, green and blue, each from 0 to 255. The
 * constructor sets them and they stay changeable afterwards.
 */
namespace Extension.Model
{
    /// <summary>
    /// ARGBの色です。
    /// </summary>
    public class Color
    {
        public Color(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }
}
