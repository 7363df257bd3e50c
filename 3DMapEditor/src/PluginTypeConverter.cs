/*
 * Static conversions between the Direct3D and System.Drawing types used for drawing and the
 * Extension.Model types handed to plugins. Vertices, vectors, materials and colors are copied
 * field by field into new values. Only materials and colors convert in both directions.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Color = System.Drawing.Color;

namespace _3DMapEditor
{
    class PluginTypeConverter
    {
        public static Extension.Model.Vertex ConvertToPluginVertex(CustomVertex.PositionNormalTextured vertex)
        {
            return new Extension.Model.Vertex(ConvertToPluginVector3(vertex.Position), ConvertToPluginVector3(vertex.Normal), vertex.Tu, vertex.Tv);
        }
        public static Extension.Model.Vertex[][] ConvertToPluginVertexs(CustomVertex.PositionNormalTextured[][] vertexs)
        {
            // The jagged shape is kept; for example, a Panel's 2 by 3 vertex array becomes a 2 by
            // 3 array of plugin vertices.
            Extension.Model.Vertex[][] tmp_vertexs = new Extension.Model.Vertex[vertexs.Length][];
            for (int i = 0; i < tmp_vertexs.Length; i++)
            {
                tmp_vertexs[i] = new Extension.Model.Vertex[vertexs[i].Length];
                for (int j = 0; j < tmp_vertexs[i].Length; j++)
                {
                    tmp_vertexs[i][j] = ConvertToPluginVertex(vertexs[i][j]);
                }
            }
            return tmp_vertexs;
        }
        public static Extension.Model.Vector3 ConvertToPluginVector3(Vector3 vector)
        {
            return new Extension.Model.Vector3(vector.X, vector.Y, vector.Z);
        }
        public static Extension.Model.Material ConvertToPluginMaterial(Material material)
        {
            // Only the ambient, diffuse, emissive and specular colors are carried over; any other
            // material setting keeps its default on the other side.
            return new Extension.Model.Material{Ambient=ConvertToPluginColor(material.Ambient), Diffuse=ConvertToPluginColor(material.Diffuse), Emissive=ConvertToPluginColor(material.Emissive), Specular=ConvertToPluginColor(material.Specular) };
        }
        public static Material ConvertToDirect3DMaterial(Extension.Model.Material material)
        {
            return new Material { Ambient = ConvertToDirect3DColor(material.Ambient), Diffuse = ConvertToDirect3DColor(material.Diffuse), Emissive = ConvertToDirect3DColor(material.Emissive), Specular = ConvertToDirect3DColor(material.Specular) };
        }
        public static Extension.Model.Color ConvertToPluginColor(Color color)
        {
            // Channels are passed in alpha, red, green, blue order, the same order FromArgb reads
            // back in ConvertToDirect3DColor.
            return new Extension.Model.Color(color.A, color.R, color.G, color.B);
        }
        public static Color ConvertToDirect3DColor(Extension.Model.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
