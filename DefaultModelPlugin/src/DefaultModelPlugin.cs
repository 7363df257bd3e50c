/*
 * Saves one model as an indented UTF-8 XML file named after the model, inside the folder it is
 * given. The host reads the plugin's name and save menu title, then calls SaveModelFile with a
 * folder and the model's data. The method writes a model element with its number, then one
 * triangle element per outer vertex array, then the four material colours. Each opened element is
 * closed before its next sibling starts, so the order of the write calls fixes the nesting. The
 * writer is closed on both success and failure.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using Extension.Model;

namespace DefaultModelPlugin
{
    /// <summary>
    /// 標準形式のモデルを出力するプラグインクラスです。
    /// </summary>
    public class DefaultModelPlugin : ModelFilePlugin
    {
        /// <summary>
        /// プラグインの名前を表すプロパティです。
        /// </summary>
        public override string PluginName
        {
            get { return "DefaultModelPlugin"; }
        }

        /// <summary>
        /// モデルファイル保存時に使用されるメニューのタイトルを表すプロパティです。
        /// モデルファイル保存時には強制的にサブメニューとして表示されます。
        /// </summary>
        public override string SaveMenuTitle
        {
            get { return "XML形式（3DMapEditor標準）"; }
        }

        /// <summary>
        /// モデルを保存する時に起動するメソッドです。
        /// </summary>
        /// <param name="path">モデルの保存パスです。</param>
        /// <param name="information">保存するモデルの情報です。</param>
        public override void SaveModelFile(string path, ModelInformation information)
        {
            XmlTextWriter XTW = null;
            try
            {
                // The file path is the folder, a backslash, the model name and ".xml"; for
                // example, folder "models" and name "house" give "models\house.xml".
                XTW = new XmlTextWriter(path + "\\" + information.ModelName + ".xml", Encoding.UTF8);
                XTW.Formatting = Formatting.Indented;
                XTW.WriteStartDocument();
                XTW.WriteStartElement("model");

                // モデルNo
                XTW.WriteAttributeString("no", Convert.ToString(information.ModelNo));

                // 頂点情報
                XTW.WriteStartElement("triangles");
                // Each outer index i is one triangle. Textures is read with the same i, so it
                // needs at least as many entries as Vertexs, or the indexing throws.
                for (int i = 0; i < information.Vertexs.Length; i++)
                {
                    XTW.WriteStartElement("triangle");
                    XTW.WriteStartElement("vertexs");
                    // The number of vertices in a triangle is not checked; every entry of the
                    // inner array is written.
                    for (int j = 0; j < information.Vertexs[i].Length; j++)
                    {
                        XTW.WriteStartElement("vertex");
                        // The "F" format of the invariant culture gives two decimals after a point
                        // whatever the system's culture, e.g. 1.5 is written as "1.50".
                        XTW.WriteElementString("position", information.Vertexs[i][j].Position.X.ToString("F", CultureInfo.InvariantCulture) + "," +
                            information.Vertexs[i][j].Position.Y.ToString("F", CultureInfo.InvariantCulture) + "," + information.Vertexs[i][j].Position.Z.ToString("F", CultureInfo.InvariantCulture));
                        // The normal uses the same comma-separated, two-decimal format as the
                        // position.
                        XTW.WriteElementString("normal", information.Vertexs[i][j].Normal.X.ToString("F", CultureInfo.InvariantCulture) + "," + 
                            information.Vertexs[i][j].Normal.Y.ToString("F", CultureInfo.InvariantCulture) + "," + information.Vertexs[i][j].Normal.Z.ToString("F", CultureInfo.InvariantCulture));
                        // U and V are written as separate elements in the same invariant
                        // two-decimal format.
                        XTW.WriteElementString("U", information.Vertexs[i][j].U.ToString("F", CultureInfo.InvariantCulture));
                        XTW.WriteElementString("V", information.Vertexs[i][j].V.ToString("F", CultureInfo.InvariantCulture));
                        XTW.WriteEndElement();
                    }
                    // Closing vertexs first makes texture a sibling of vertexs inside the triangle
                    // element, not a child of it.
                    XTW.WriteEndElement();

                    // テクスチャ
                    if (information.Textures[i] != null && information.Textures[i] != "")
                    {
                        // Only the part after the last backslash is kept; for example,
                        // "tex\wall.png" becomes "wall.png". With no backslash, LastIndexOf gives
                        // -1, so the whole string is kept. A null or empty texture writes no
                        // texture element.
                        XTW.WriteElementString("texture", information.Textures[i].Substring(information.Textures[i].LastIndexOf('\\') + 1));
                    }
                    XTW.WriteEndElement();
                }
                XTW.WriteEndElement();

                // マテリアル情報
                XTW.WriteStartElement("material");
                // Each colour is written as A,R,G,B in decimal, and every value, including the
                // last, is followed by a comma; for example, 255, 128, 0, 0 becomes
                // "255,128,0,0,".
                XTW.WriteElementString("ambient", information.Material.Ambient.A.ToString("D") + "," + information.Material.Ambient.R.ToString("D") + ","
                    + information.Material.Ambient.G.ToString("D") + "," + information.Material.Ambient.B.ToString("D") + ",");
                XTW.WriteElementString("diffuse", information.Material.Diffuse.A.ToString("D") + "," + information.Material.Diffuse.R.ToString("D") + ","
                    + information.Material.Diffuse.G.ToString("D") + "," + information.Material.Diffuse.B.ToString("D") + ",");
                XTW.WriteElementString("emissive", information.Material.Emissive.A.ToString("D") + "," + information.Material.Emissive.R.ToString("D") + ","
                    + information.Material.Emissive.G.ToString("D") + "," + information.Material.Emissive.B.ToString("D") + ",");
                XTW.WriteElementString("specular", information.Material.Specular.A.ToString("D") + "," + information.Material.Specular.R.ToString("D") + ","
                    + information.Material.Specular.G.ToString("D") + "," + information.Material.Specular.B.ToString("D") + ",");
                XTW.WriteEndElement();
                // WriteEndDocument closes any element still open, which here is the model element.
                XTW.WriteEndDocument();
            }
            catch
            {
                // Closing here releases the file handle when writing fails part way, and the
                // error goes on to the caller.
                if (XTW != null) XTW.Close();
                throw;
            }

            // On success, closing flushes the buffered XML to the file and releases it.
            if (XTW != null) XTW.Close();
        }
    }
}
