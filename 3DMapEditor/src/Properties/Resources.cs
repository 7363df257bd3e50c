/*
 * Each property reads the embedded file named by its file name, prefixed with the namespace
 * "_3DMapEditor.Resources.", and builds a new Icon or Image from that stream. Because the
 * properties are getters, every read creates a new object.
 */
using System.Drawing;
using System.IO;

namespace _3DMapEditor.Properties
{
    /// <summary>
    /// アセンブリに埋め込んだアイコン・画像です。
    /// 元の絵が無いため、中身は白い仮の画像です。
    /// </summary>
    internal static class Resources
    {
        internal static Icon ApplicationIcon { get { return new Icon(Load("ApplicationIcon.ico")); } }
        internal static Image EraserIcon { get { return Image.FromStream(Load("EraserIcon.png")); } }
        internal static Image BoxIcon { get { return Image.FromStream(Load("BoxIcon.png")); } }
        internal static Image SlopeIcon { get { return Image.FromStream(Load("SlopeIcon.png")); } }
        internal static Image BillBoardIcon { get { return Image.FromStream(Load("BillBoardIcon.png")); } }

        private static Stream Load(string name)
        {
            // GetManifestResourceStream returns null when no resource has that exact name, and the
            // Icon or Image call in the property then throws.
            return typeof(Resources).Assembly.GetManifestResourceStream("_3DMapEditor.Resources." + name);
        }
    }
}
