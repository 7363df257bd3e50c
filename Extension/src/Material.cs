/*
 * Groups four Color references; with no constructor, each stays null until it is assigned.
 */
namespace Extension.Model
{
    /// <summary>
    /// マテリアル（環境光、拡散反射光、発散光、鏡面反射光）です。
    /// </summary>
    public class Material
    {
        public Color Ambient { get; set; }
        public Color Diffuse { get; set; }
        public Color Emissive { get; set; }
        public Color Specular { get; set; }
    }
}
