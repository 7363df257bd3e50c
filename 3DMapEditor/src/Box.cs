/*
 * Builds a rectangular box as a Direct3D triangle mesh centred on the origin and turned about the
 * vertical axis to face a given direction, and lets each of its six faces take its own texture.
 * The constructor halves the sizes, turns the direction into a Y-axis rotation matrix, and fills a
 * jagged array of twelve three-vertex triangles, two per face, with positions, normals and texture
 * coordinates. It then writes them out through the Figure helpers. The texture setter uses the
 * same face order as the constructor, so triangle slots 2k and 2k+1 belong to the same face in
 * both places.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace _3DMapEditor
{
	/// <summary>
	/// A Figure whose twelve triangles keep a fixed face order: top 0–1, left 2–3, back 4–5, right
	/// 6–7, front 8–9, bottom 10–11.
	/// </summary>
	class Box : Figure
	{
		// 三角形の数
		private const int TRIANGLE_QUANTITY = 12;

		// 幅、高さ、奥行
		private float width, height, depth;


		// コンストラクタ
		public Box( Device device, float x, float y, float z, DIRECTION direction )
		{
			// デバイスをコピー
			this.device = device;

			// 幅、高さ、奥行
			width = x;
			// The full sizes are stored as passed in; only the vertex positions below use halves.
			height = y;
			depth = z;

			// 描く方向
			this.direction = direction;

			// 初期化
			InitializeVertexBuffer( TRIANGLE_QUANTITY );
			// Both get the triangle count, the same count that sizes the vertex array here and the
			// name array in SetTexture.
			InitializeTexture( TRIANGLE_QUANTITY );

			// 方向のラジアン角を得る
			var rotation_y = GetRotationRadian( direction );
			// The rotation is about Y only, so no y component changes: the top face stays at
			// +half_height with normal (0,1,0) whatever the direction, and only x and z turn.
			var rotation_matrix = Matrix.RotationY( rotation_y );

			// 頂点を設定
			vertex = new CustomVertex.PositionNormalTextured[ TRIANGLE_QUANTITY ][];

			// Halving centres the box on the origin, so every corner lies at plus or minus a half
			// on each axis. Example: x=2, y=4, z=6 gives halves 1, 2 and 3, and the first top
			// corner below starts at (-1, 2, 3) before rotation.
			var half_width = x / 2;
			var half_height = y / 2;
			var half_depth = z / 2;

			// 上面
			vertex[ 0 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// Each face is a quad cut into two triangles. The first takes texture corners (0,0),
			// (1,0), (0,1) and the second (0,1), (1,0), (1,1), so one image spans the whole face
			// once.
			vertex[ 0 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 1, 0 ) ), rotation_matrix ), 0, 0 );
			// The normal is a unit axis vector, so Normalize leaves it as it is, and a pure
			// rotation keeps it at unit length.
			vertex[ 0 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 1, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 0 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 1, 0 ) ), rotation_matrix ), 0, 1 );

			// The second triangle reuses the corners (half_width, half_height, half_depth) and
			// (-half_width, half_height, -half_depth) from the first, so the pair shares that
			// diagonal edge with no gap.
			vertex[ 1 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 1 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 1, 0 ) ), rotation_matrix ), 0, 1 );
			vertex[ 1 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 1, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 1 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 1, 0 ) ), rotation_matrix ), 1, 1 );

			// 左面
			vertex[ 2 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// Left face at x = -half_width; u runs from 0 at +half_depth to 1 at -half_depth, and
			// v from 0 at the top to 1 at the bottom.
			vertex[ 2 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 0, 0 );
			vertex[ 2 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 2 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 0, 1 );

			vertex[ 3 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 3 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 0, 1 );
			vertex[ 3 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 3 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 1, 1 );

			// 背面
			vertex[ 4 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// Back face at z = +half_depth with normal (0,0,1); u is 0 at +half_width and 1 at
			// -half_width.
			vertex[ 4 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 0, 0 );
			vertex[ 4 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 1, 0 );
			vertex[ 4 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 0, 1 );

			vertex[ 5 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 5 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 0, 1 );
			vertex[ 5 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 1, 0 );
			vertex[ 5 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 1, 1 );

			// 右面
			vertex[ 6 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// Right face at x = +half_width; u is 0 at -half_depth and 1 at +half_depth.
			vertex[ 6 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 0, 0 );
			vertex[ 6 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 6 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 0, 1 );

			vertex[ 7 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 7 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 0, 1 );
			vertex[ 7 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 7 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 1, 1 );

			// 前面
			vertex[ 8 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// Front face at z = -half_depth with normal (0,0,-1); u is 0 at -half_width and 1 at
			// +half_width.
			vertex[ 8 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, -1 ) ), rotation_matrix ), 0, 0 );
			vertex[ 8 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, -1 ) ), rotation_matrix ), 1, 0 );
			vertex[ 8 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, -1 ) ), rotation_matrix ), 0, 1 );

			vertex[ 9 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 9 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, -1 ) ), rotation_matrix ), 0, 1 );
			vertex[ 9 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, -1 ) ), rotation_matrix ), 1, 0 );
			vertex[ 9 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, -1 ) ), rotation_matrix ), 1, 1 );

			// 底面
			vertex[ 10 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// Bottom face at y = -half_height; v is 0 at -half_depth and 1 at +half_depth, the
			// reverse of the top face, where v is 0 at +half_depth.
			vertex[ 10 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 0, 0 );
			vertex[ 10 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 10 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 0, 1 );

			// Slot 11 completes the array; the buffer write that follows must stay after this so
			// that all twelve triangles are set when it runs.
			vertex[ 11 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 11 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 0, 1 );
			vertex[ 11 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 11 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 1, 1 );

			// 頂点を書き込む
			WriteVertexBuffer( TRIANGLE_QUANTITY );
		}


		// 大きさ関連
		public float GetWidth() { return width; }
		/// <summary>
		/// These return the sizes exactly as given to the constructor, before rotation, so a box
		/// built facing a turned direction still reports its constructor x as the width.
		/// </summary>
		public float GetHeight() { return height; }
		public float GetDepth() { return depth; }


		// テクスチャを設定
		public bool SetTexture( string top_texture_file_name = null,
								string left_texture_file_name = null,
								string back_texture_file_name = null,
								string right_texture_file_name = null,
								string front_textreu_file_name = null,
								string bottom_texture_file_name = null )
		{
			// One name per triangle, not per face, so the slots line up with the triangle slots of
			// the vertex array.
			string[] texture_file_names = new string[ TRIANGLE_QUANTITY ];

			// Each face's name goes into both of its triangles in the constructor's face order;
			// reordering these pairs without reordering the vertex blocks would put textures on
			// the wrong faces.
			texture_file_names[ 0 ] = top_texture_file_name;
			texture_file_names[ 1 ] = top_texture_file_name;

			texture_file_names[ 2 ] = left_texture_file_name;
			texture_file_names[ 3 ] = left_texture_file_name;

			texture_file_names[ 4 ] = back_texture_file_name;
			texture_file_names[ 5 ] = back_texture_file_name;

			texture_file_names[ 6 ] = right_texture_file_name;
			texture_file_names[ 7 ] = right_texture_file_name;

			texture_file_names[ 8 ] = front_textreu_file_name;
			texture_file_names[ 9 ] = front_textreu_file_name;

			texture_file_names[ 10 ] = bottom_texture_file_name;
			texture_file_names[ 11 ] = bottom_texture_file_name;

			// An argument left out stays null and is passed on as null in its two slots; the
			// result is whatever the array overload returns.
			return SetTexture( texture_file_names );
		}
	}
}
