/*
 * A plain x, y, z float triple with settable components; being a class, assigned copies share one
 * instance.
 */
namespace Extension.Model
{
    /// <summary>
    /// 3次元のベクトルです。
    /// </summary>
    public class Vector3
    {
        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }
}
