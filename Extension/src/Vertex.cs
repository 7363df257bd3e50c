/*
 * Holds a position and a normal as Vector3 references plus the texture coordinates u and v. The
 * constructor stores the given vectors themselves, not copies.
 */
namespace Extension.Model
{
    /// <summary>
    /// 頂点（座標、法線、テクスチャ座標）です。
    /// </summary>
    public class Vertex
    {
        public Vertex(Vector3 position, Vector3 normal, float u, float v)
        {
            Position = position;
            Normal = normal;
            U = u;
            V = v;
        }

        public Vector3 Position { get; set; }
        public Vector3 Normal { get; set; }
        public float U { get; set; }
        public float V { get; set; }
    }
}
