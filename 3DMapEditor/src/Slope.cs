/*
 * Builds a wedge's whole geometry once, in the constructor, and never changes it afterwards. The
 * constructor stores the sizes and both directions, sets up the base buffer and texture slots for
 * eight triangles, and turns every corner and normal about Y by one combined angle. It writes the
 * filled vertex array last. The getters only return stored values. SetTexture spreads up to five
 * face names over the eight triangles, in the order the constructor builds them, and returns what
 * the base eight-name overload returns.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace _3DMapEditor
{
	/// <summary>
	/// A wedge of width, height and depth centred on its own origin like Box, built as 8 separate
	/// triangles: 0-1 the sloped top, 2 the left side, 3-4 the upright back, 5 the right side and
	/// 6-7 the bottom. At 0° the slope rises from the front edge to the back (+Z).
	/// </summary>
	class Slope : Figure
	{
		// 三角形の数
		private const int TRIANGLE_QUANTITY = 8;

		// 幅、高さ、奥行
		private float width, height, depth;

		// 傾きの方向
		private DIRECTION slope_direction;


		// コンストラクタ
		public Slope( Device device, float x, float y, float z, DIRECTION slope_direction, DIRECTION direction )
		{
			// デバイスをコピー
			this.device = device;

			// 幅、高さ、奥行
			width = x;
			height = y;
			depth = z;

			// 描く方向
			this.slope_direction = slope_direction;
			// This value is stored on the base class, while slope_direction stays here for
			// GetSlopeDirection. Both take effect only through the rotation computed below, so the
			// vertices use their values at construction time.
			this.direction = direction;

			// 初期化
			InitializeVertexBuffer( TRIANGLE_QUANTITY );
			// Both base set-ups are sized by TRIANGLE_QUANTITY. That count has to agree with the
			// eight triangles filled below and with the eight names SetTexture passes on.
			InitializeTexture( TRIANGLE_QUANTITY );

			// The slope direction and the object direction both turn about Y, so they add up to
			// one rotation shared by positions and normals.
			var rotation_y = GetRotationRadian( slope_direction ) + GetRotationRadian( direction );
			// For example, with a combined angle of a quarter turn (π/2), cos is 0 and sin is 1,
			// so the row vector (0, 0, 1) becomes (1, 0, 0). A slope that rose toward +Z now rises
			// toward +X.
			var rotation_matrix = Matrix.RotationY( rotation_y );

			// 頂点を設定
			vertex = new CustomVertex.PositionNormalTextured[ TRIANGLE_QUANTITY ][];

			// Halving each size keeps the wedge centred on its origin. For example, x = 2 puts the
			// side faces at x = -1 and x = 1, and height and depth work the same way.
			var half_width = x / 2;
			var half_height = y / 2;
			var half_depth = z / 2;

			// 斜面（手前の下の辺から奥の上の辺へ上る）
			vertex[ 0 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// The slope normal (0, depth, -height) is perpendicular to the rise (0, height,
			// depth), because their dot product depth·height - height·depth is 0. It leans up and
			// toward the front: with height 1 and depth 2 it normalises to about (0, 0.894,
			// -0.447). The matrix only rotates, so TransformCoordinate keeps its length at 1.
			vertex[ 0 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, depth, -height ) ), rotation_matrix ), 0, 0 );
			vertex[ 0 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, depth, -height ) ), rotation_matrix ), 1, 0 );
			// These texture coordinates stretch one image over the whole slope, with v = 0 on the
			// high back edge and v = 1 on the low front edge.
			vertex[ 0 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, depth, -height ) ), rotation_matrix ), 0, 1 );

			// Triangle 1 covers the other half of the slope, across the diagonal from the
			// front-bottom-left corner to the back-top-right corner. Each triangle keeps its own
			// copies of the shared corners so it can carry its own texture.
			vertex[ 1 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 1 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, depth, -height ) ), rotation_matrix ), 0, 1 );
			vertex[ 1 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, depth, -height ) ), rotation_matrix ), 1, 0 );
			vertex[ 1 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, depth, -height ) ), rotation_matrix ), 1, 1 );

			// 左面（三角形）
			vertex[ 2 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// The left side is a right triangle at x = -half_width whose upright edge is at the
			// back, matching the slope's profile. Its u runs from 0 at the back to 1 at the front,
			// so only the lower-left half of the image appears.
			vertex[ 2 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 0, 0 );
			vertex[ 2 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 1, 1 );
			vertex[ 2 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( -1, 0, 0 ) ), rotation_matrix ), 0, 1 );

			// 背面（高い側の立っている面）
			vertex[ 3 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// The back face is the full rectangle at z = half_depth. Its u runs from 0 at +X to 1
			// at -X, so in Direct3D's left-handed space the image is not mirrored when seen from
			// behind.
			vertex[ 3 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 0, 0 );
			vertex[ 3 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 1, 0 );
			vertex[ 3 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 0, 1 );

			// Triangle 4 completes the back rectangle across the diagonal between (half_width,
			// -half_height) and (-half_width, half_height).
			vertex[ 4 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 4 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 0, 1 );
			vertex[ 4 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 1, 0 );
			vertex[ 4 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, 0, 1 ) ), rotation_matrix ), 1, 1 );

			// 右面（三角形）
			vertex[ 5 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// The right side mirrors the left at x = half_width. Its u runs from 0 at the front to
			// 1 at the back, the reverse of the left side, so each side reads unmirrored from
			// outside and shows the lower-right half of the image.
			vertex[ 5 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 0, 1 );
			vertex[ 5 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width,  half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 5 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 1, 0, 0 ) ), rotation_matrix ), 1, 1 );

			// 底面
			vertex[ 6 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			// The bottom is the full rectangle at y = -half_height, split into two triangles
			// between the back-left and front-right corners, with v = 0 along the front edge.
			vertex[ 6 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 0, 0 );
			vertex[ 6 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 6 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 0, 1 );

			vertex[ 7 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 7 ][ 0 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3( -half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 0, 1 );
			vertex[ 7 ][ 1 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height, -half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 1, 0 );
			vertex[ 7 ][ 2 ] = new CustomVertex.PositionNormalTextured(
				Vector3.TransformCoordinate( new Vector3(  half_width, -half_height,  half_depth ), rotation_matrix ),
				Vector3.TransformCoordinate( Vector3.Normalize( new Vector3( 0, -1, 0 ) ), rotation_matrix ), 1, 1 );

			// 頂点を書き込む
			WriteVertexBuffer( TRIANGLE_QUANTITY );
		}


		// 大きさ関連
		public float GetWidth() { return width; }
		/// <summary>
		/// These getters return the sizes exactly as passed to the constructor, not the halves used
		/// for the corners.
		/// </summary>
		public float GetHeight() { return height; }
		public float GetDepth() { return depth; }

		// 傾きの方向
		public DIRECTION GetSlopeDirection() { return slope_direction; }


		// テクスチャを設定
		public bool SetTexture( string top_texture_file_name = null,
								string left_texture_file_name = null,
								string back_texture_file_name = null,
								string right_texture_file_name = null,
								string bottom_texture_file_name = null )
		{
			// One name per triangle in the order the constructor builds them.
			string[] texture_file_names = new string[ TRIANGLE_QUANTITY ];

			// Each face name fills every triangle of that face: two each for the slope, back and
			// bottom, and one for each side. For example, SetTexture(back_texture_file_name: name)
			// puts that name in slots 3 and 4 and leaves the other six null.
			texture_file_names[ 0 ] = top_texture_file_name;
			texture_file_names[ 1 ] = top_texture_file_name;

			texture_file_names[ 2 ] = left_texture_file_name;

			texture_file_names[ 3 ] = back_texture_file_name;
			texture_file_names[ 4 ] = back_texture_file_name;

			texture_file_names[ 5 ] = right_texture_file_name;

			texture_file_names[ 6 ] = bottom_texture_file_name;
			texture_file_names[ 7 ] = bottom_texture_file_name;

			// Any null entries for faces that were left out go to the base overload unchanged, and
			// its result is returned as it is.
			return SetTexture( texture_file_names );
		}
	}
}
