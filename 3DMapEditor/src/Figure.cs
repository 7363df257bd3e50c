/*
 * Base class for drawable objects made of separate triangles, each with its own three-vertex
 * buffer and texture slot. A subclass constructor sets device, calls InitializeVertexBuffer and
 * InitializeTexture, fills vertex with one three-vertex array per triangle, and then calls
 * WriteVertexBuffer to copy them to the device. Render draws the triangles at a position with the
 * object's material and restores the device's previous world matrix and material afterwards.
 * Intersect tests a ray against the same vertex arrays and finds the nearest hit.
 */
using WellaNex;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System;

namespace _3DMapEditor
{
    /// <summary>
    /// オブジェクトの基底クラスです。
    /// </summary>
    abstract class Figure : IDisposable
    {
        /// <summary>
        /// 三角形の頂点の個数を指定する定数です。
        /// </summary>
        protected const byte TRIANGLE_VERTEX_QUANTITY = 3;
        /// <summary>
        /// デバイスを指定します。
        /// </summary>
        protected Device device;
        /// <summary>
        /// 頂点配列です。
        /// </summary>
        protected CustomVertex.PositionNormalTextured[][] vertex;
        /// <summary>
        /// 頂点バッファです。
        /// </summary>
        protected VertexBuffer[] vertex_buffer;
        /// <summary>
        /// テクスチャです。
        /// </summary>
        protected Texture[] texture;
        /// <summary>
        /// マテリアルです。
        /// </summary>
        protected Material material;
        /// <summary>
        /// 座標を表します。
        /// </summary>
        protected Vector3 position;
        /// <summary>
        /// テクスチャのファイル名を指定します。
        /// </summary>
        protected string[] texture_file_name;
        /// <summary>
        /// 床の方向です。
        /// </summary>
        public enum DIRECTION { TOP, RIGHT, BOTTOM, LEFT };
        /// <summary>
        /// 各面の最初の三角形のテクスチャ番号です（ボックスの並び）。
        /// </summary>
        public enum TEXTURE_INDEX
        {
            /// <summary>
            /// Each face takes two triangles, so a face's first triangle index is twice its place
            /// in the order top, left, back, right, front, bottom; for example, FRONT is the fifth
            /// face and starts at 8.
            /// </summary>
            TOP_TEXTURE_INDEX = 0,
            LEFT_TEXTURE_INDEX = 2,
            BACK_TEXTURE_INDEX = 4,
            RIGHT_TEXTURE_INDEX = 6,
            FRONT_TEXTURE_INDEX = 8,
            BOTTOM_TEXTURE_INDEX = 10
        };
        /// <summary>
        /// Set by subclasses such as Panel and passed to GetRotationRadian to turn their vertices
        /// before they are written.
        /// </summary>
        protected DIRECTION direction;
        /// <summary>
        /// 描画フラグです。
        /// </summary>
        protected bool show_flag = true;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public Figure()
        {
            // Objects start at the origin until SetPosition or Render moves them.
            position = new Vector3(0, 0, 0);
        }
        /// <summary>
        /// Returns the array itself, not a copy, so changes to it alter hit tests, while the vertex
        /// buffers keep what WriteVertexBuffer last wrote.
        /// </summary>
        public CustomVertex.PositionNormalTextured[][] GetVertexs()
        {
            return vertex;
        }
        /// <summary>
        /// 頂点バッファを初期化するメソッドです。
        /// </summary>
        /// <param name="quantity">配列用意する頂点バッファの数を指定します。</param>
        protected void InitializeVertexBuffer(int quantity)
        {
            // device must already be set, because each buffer is created on it. Every buffer holds
            // exactly one triangle in the managed pool.
            vertex_buffer = new VertexBuffer[quantity];
            for (int i = 0; i < vertex_buffer.Length; i++)
            {
                vertex_buffer[i] = new VertexBuffer(typeof(CustomVertex.PositionNormalTextured), TRIANGLE_VERTEX_QUANTITY, device, Usage.None, CustomVertex.PositionNormalTextured.Format, Pool.Managed);
            }
        }
        /// <summary>
        /// テクスチャを初期化するメソッドです。
        /// </summary>
        /// <param name="quantity">配列用意するクスチャの数を指定します。</param>
        protected void InitializeTexture(int quantity)
        {
            // Every slot starts null, so a triangle with no loaded file is drawn with no texture.
            texture = new Texture[quantity];
            for (int i = 0; i < quantity; i++)
            {
                texture[i] = null;
            }
        }
        /// <summary>
        /// 回転値をラジアンで取得するメソッドです。
        /// </summary>
        /// <param name="direction">引数で指示されたDIRECTIONを基に回転値を取得します。</param>
        /// <returns>指示されたDIRECTIONを基に、回転値をラジアンで返します。</returns>
        protected float GetRotationRadian(DIRECTION direction)
        {
            // Degrees of turn around the Y axis; for example, RIGHT gives 90 degrees, about 1.571
            // radians. A value outside the four cases gives 0.
            switch (direction)
            {
                case DIRECTION.TOP:     return Geometry.DegreeToRadian(0);
                case DIRECTION.RIGHT:   return Geometry.DegreeToRadian(90);
                case DIRECTION.LEFT:    return Geometry.DegreeToRadian(-90);
                case DIRECTION.BOTTOM:  return Geometry.DegreeToRadian(180);
            }
            return 0;
        }
        /// <summary>
        /// 保持しているデータを頂点バッファに書き込むメソッドです。
        /// </summary>
        /// <param name="quantity">書き込む個数です。</param>
        protected void WriteVertexBuffer(int quantity)
        {
            // quantity must not exceed the length of either vertex_buffer or vertex. Locking with
            // offset 0 and size 0 covers the whole buffer, and Unlock runs before the stream is
            // disposed.
            for (int i = 0; i < quantity; i++)
            {
                using (GraphicsStream graphics_stream = vertex_buffer[i].Lock(0, 0, LockFlags.None))
                {
                    graphics_stream.Write(vertex[i]);
                    vertex_buffer[i].Unlock();
                }
            }
        }
        /// <summary>
        /// オブジェクトにテスクチャを適用するメソッドです。
        /// </summary>
        /// <param name="texture_file_name">テスクチャファイル名を指定します。</param>
        /// <returns>テスクチャのロードに成功したが失敗したかです。</returns>
        public bool SetTexture(string[] texture_file_name)
        {
            // The names are kept even when a load fails. A null entry is skipped and leaves that
            // slot's texture as it was, and texture needs at least as many slots as there are
            // names.
            this.texture_file_name = texture_file_name;
            bool flag = true;
            for (int i = 0; i < texture_file_name.Length; i++)
            {
                try
                {
                    if (texture_file_name[i] != null)
                    {
                        if (texture[i] != null)
                        {
                            // The old texture is released before its slot receives the newly
                            // loaded one.
                            texture[i].Dispose();
                        }
                        texture[i] = TextureLoader.FromFile(device, texture_file_name[i]);
                    }
                }
                catch (Direct3DXException)
                {
                    // A failed load only turns the result false; the remaining names are still
                    // tried.
                    flag = false;
                }
            }
            return flag;
        }
        /// <summary>
        /// オブジェクトのマテリアルを設定します。
        /// </summary>
        /// <param name="material">設定するマテリアルを指定します。</param>
        public void SetMaterial(Material material)
        {
            this.material = material;
        }
        public Material GetMaterial()
        {
            return material;
        }
        /// <summary>
        /// 引数で指示された座標にオブジェクトを配置する場合に使用します。
        /// </summary>
        /// <param name="x">X軸です</param>
        /// <param name="y">Y軸です</param>
        /// <param name="z">Z軸です</param>
        public void SetPosition(float x, float y, float z)
        {
            position.X = x;
            position.Y = y;
            position.Z = z;
        }
        public void SetPosition(Vector3 position)
        {
            this.position = position;
        }
        public Vector3 GetPosition()
        {
            return position;
        }
        public bool IsShowFlag()
        {
            return show_flag;
        }
        public void SetShowFlag(bool show_flag)
        {
            this.show_flag = show_flag;
        }
        public string[] GetTextureFileName()
        {
            return texture_file_name;
        }
        public DIRECTION GetDirection()
        {
            return direction;
        }
        /// <summary>
        /// 引数で指示された座標にオブジェクトを配置します。
        /// </summary>
        /// <param name="x">座標のX軸です。</param>
        /// <param name="y">座標のY軸です。</param>
        /// <param name="z">座標のZ軸です。</param>
        public virtual void Render(float x, float y, float z)
        {
            // A hidden object draws nothing and leaves position unchanged.
            if (!show_flag)
            {
                return;
            }

            Material tmp_material = device.Material;
            device.Material = material;
            Matrix original_matrix = device.Transform.World;
            // The world matrix is replaced with GetWorldMatrix, a pure translation unless a
            // subclass turns it, so any other rotation must already be baked into the vertices;
            // the previous matrix and material are restored afterwards so other objects are
            // unaffected.
            device.Transform.World = GetWorldMatrix(x, y, z);
            // Drawing at given coordinates also moves the stored position there, so a later
            // Render() draws at the same place.
            SetPosition(x, y, z);
            // One draw call per triangle. Each call selects that triangle's texture and buffer and
            // sets the vertex format to match the PositionNormalTextured layout.
            for (int i = 0; i < vertex_buffer.Length; i++)
            {
                device.SetTexture(0, texture[i]);
                device.SetStreamSource(0, vertex_buffer[i], 0);
                device.VertexFormat = CustomVertex.PositionNormalTextured.Format;
                device.DrawPrimitives(PrimitiveType.TriangleList, 0, 1 /*描画する旗の数*/);
            }
            device.Transform.World = original_matrix;
            device.Material = tmp_material;
        }
        /// <summary>
        /// 描画時のワールド行列を返します。
        /// </summary>
        protected virtual Matrix GetWorldMatrix(float x, float y, float z)
        {
            // Subclasses may override this to add rotation or scale; the base gives only a
            // translation by the render coordinates.
            return Matrix.Translation(x, y, z);
        }
        /// <summary>
        /// 引数で指示された座標にオブジェクトを配置します。
        /// </summary>
        /// <param name="position">X座標、Y座標、Z座標を保持するVector3を指定します。</param>
        public virtual void Render(Vector3 position)
        {
            Render(position.X, position.Y, position.Z);
        }
        /// <summary>
        /// 座標はメソッドの引数で指示されたものではなく、このオブジェクトが持つ自身の座標に配置します。
        /// </summary>
        public virtual void Render()
        {
            // Passes the stored position, which Render(x, y, z) then writes back unchanged.
            Render(position);
        }
        /// <summary>
        /// Rayがオブジェクトに衝突しているかを判定するメソッドです。
        /// </summary>
        /// <param name="origin">Rayの始点座標を指定します。</param>
        /// <param name="direction">Rayが動く方向を指定します。</param>
        /// <returns>Rayとオブジェクトにあたり判定で衝突していればtrue,していなければfalseを返します。</returns>
        public bool Intersect(Vector3 origin, Vector3 direction)
        {
            float distance=0;
            // The distance is discarded; only whether any triangle was hit is returned.
            return Intersect(origin, direction, ref distance);
        }
        /// <summary>
        /// Rayがオブジェクトに衝突しているかを判定するメソッドです。
        /// </summary>
        /// <param name="origin">Rayの始点座標を指定します。</param>
        /// <param name="direction">Rayが動く方向を指定します。</param>
        /// <param name="distance">衝突したオブジェクトまでの最も近い距離を格納します。</param>
        /// <returns>Rayとオブジェクトにあたり判定で衝突していればtrue,していなければfalseを返します。</returns>
        public bool Intersect(Vector3 origin, Vector3 direction, ref float distance)
        {
            // Vertices are tested in the coordinates stored in vertex, with no translation by
            // position, so the ray must be given in the object's own frame.
            bool intersected_one_or_more = false;
            float shortest_distance = float.MaxValue;
            distance = float.MaxValue;
            for (int i = 0; i < vertex.Length; i++)
            {
                Vector3 vertex0 = new Vector3(vertex[i][0].X, vertex[i][0].Y, vertex[i][0].Z);
                Vector3 vertex1 = new Vector3(vertex[i][1].X, vertex[i][1].Y, vertex[i][1].Z);
                Vector3 vertex2 = new Vector3(vertex[i][2].X, vertex[i][2].Y, vertex[i][2].Z);
                // Each hit writes distance, and the smallest value is kept. With no hit the method
                // returns false and distance stays float.MaxValue.
                bool intersected = TriangleIntersect(origin, direction, vertex0, vertex1, vertex2, ref distance);
                if (intersected)
                {
                    if (shortest_distance > distance)
                    {
                        shortest_distance = distance;
                    }
                    intersected_one_or_more = true;
                }
            }
            distance = shortest_distance;
            return intersected_one_or_more;
        }
        /// <summary>
        /// メモリを解放するメソッドです。
        /// </summary>
        public void Dispose()
        {
            // Slots are set to null after release, so a second Dispose skips them. vertex keeps
            // its data.
            for (int i = 0; i < vertex_buffer.Length; i++)
            {
                if (vertex_buffer[i] != null)
                {
                    vertex_buffer[i].Dispose();
                    vertex_buffer[i] = null;
                }
            }
            for (int i = 0; i < texture.Length; i++)
            {
                if (texture[i] != null)
                {
                    texture[i].Dispose();
                    texture[i] = null;
                }
            }
        }
        /// <summary>
        /// Moller-Trumbore ray-triangle test that delays the division by det: u and v are compared
        /// against det rather than 1. The branch for a negative det flips each comparison, so
        /// either face of the triangle can be hit.
        /// </summary>
        private bool TriangleIntersect(Vector3 origin, Vector3 direction, Vector3 vertex0, Vector3 vertex1, Vector3 vertex2, ref float distance)
        {
            // Example: triangle (-1,0,1), (1,0,1), (-1,0,-1) with a ray from (-0.5,5,0.5) along
            // (0,-1,0). This gives edge1 (2,0,0), edge2 (0,0,-2), pvec (2,0,0), det 4, u 1, v 1
            // and t 20, so the distance is 5.
            Vector3 edge1 = vertex1 - vertex0;
            Vector3 edge2 = vertex2 - vertex0;
            Vector3 pvec = Vector3.Cross(direction, edge2);
            Vector3 tvec;
            Vector3 qvec;
            float det = Vector3.Dot(edge1, pvec);
            float u, v, t;
            // A det near zero means the ray runs almost parallel to the triangle's plane, so
            // anything within 0.001 of zero is a miss.
            if (det > 0.001)
            {
                tvec = origin - vertex0;
                u = Vector3.Dot(tvec, pvec);
                // u outside 0..det, v below 0, or u + v above det each put the crossing point
                // outside the triangle.
                if (u < 0 || u > det)
                {
                    return false;
                }
                qvec = Vector3.Cross(tvec, edge1);
                v = Vector3.Dot(direction, qvec);
                if (v < 0 || (u + v) > det)
                {
                    return false;
                }
            }
            else if (det < -0.001)
            {
                tvec = origin - vertex0;
                u = Vector3.Dot(tvec, pvec);
                // Mirror of the checks above for a negative det.
                if (u > 0 || u < det)
                {
                    return false;
                }
                qvec = Vector3.Cross(tvec, edge1);
                v = Vector3.Dot(direction, qvec);
                if (v > 0 || (u + v) < det)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Dividing t by det gives the distance along direction in units of its length; with a
            // unit direction this is world distance. A negative t (triangle behind the origin) is
            // a miss.
            float inv_det = 1f / det;
            t = Vector3.Dot(edge2, qvec);
            t *= inv_det;
            if (t < 0)
            {
                return false;
            }
            u *= inv_det;
            v *= inv_det;
            distance = t;
            return true;
        }
    }
}
