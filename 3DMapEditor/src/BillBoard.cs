using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace _3DMapEditor
{
	/// <summary>
	/// An upright board of width and height centred on its own origin, built as 2 triangles
	/// facing front (-Z). It keeps no direction: it turns about Y to face the camera when drawn.
	/// </summary>
	class BillBoard : Figure
	{
		// 三角形の数
		private const int TRIANGLE_QUANTITY = 2;

		// 幅、高さ
		private float width, height;


		// コンストラクタ
		public BillBoard( Device device, float x, float y )
		{
			// デバイスをコピー
			this.device = device;

			// 幅、高さ
			width = x;
			height = y;

			// 初期化
			InitializeVertexBuffer( TRIANGLE_QUANTITY );
			InitializeTexture( TRIANGLE_QUANTITY );

			// 頂点を設定
			vertex = new CustomVertex.PositionNormalTextured[ TRIANGLE_QUANTITY ][];

			var half_width = x / 2;
			var half_height = y / 2;

			// 表面（手前を向く）
			vertex[ 0 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 0 ][ 0 ] = new CustomVertex.PositionNormalTextured( new Vector3( -half_width,  half_height, 0 ), new Vector3( 0, 0, -1 ), 0, 0 );
			vertex[ 0 ][ 1 ] = new CustomVertex.PositionNormalTextured( new Vector3(  half_width,  half_height, 0 ), new Vector3( 0, 0, -1 ), 1, 0 );
			vertex[ 0 ][ 2 ] = new CustomVertex.PositionNormalTextured( new Vector3( -half_width, -half_height, 0 ), new Vector3( 0, 0, -1 ), 0, 1 );

			vertex[ 1 ] = new CustomVertex.PositionNormalTextured[ TRIANGLE_VERTEX_QUANTITY ];
			vertex[ 1 ][ 0 ] = new CustomVertex.PositionNormalTextured( new Vector3( -half_width, -half_height, 0 ), new Vector3( 0, 0, -1 ), 0, 1 );
			vertex[ 1 ][ 1 ] = new CustomVertex.PositionNormalTextured( new Vector3(  half_width,  half_height, 0 ), new Vector3( 0, 0, -1 ), 1, 0 );
			vertex[ 1 ][ 2 ] = new CustomVertex.PositionNormalTextured( new Vector3(  half_width, -half_height, 0 ), new Vector3( 0, 0, -1 ), 1, 1 );

			// 頂点を書き込む
			WriteVertexBuffer( TRIANGLE_QUANTITY );
		}


		// 大きさ関連
		public float GetWidth() { return width; }
		public float GetHeight() { return height; }


		// テクスチャを設定（両方の三角形に同じテクスチャ）
		public bool SetTexture( string texture_file_name )
		{
			return SetTexture( new string[] { texture_file_name, texture_file_name } );
		}


		// カメラの方を向くように、Y軸で回してから配置する
		protected override Matrix GetWorldMatrix( float x, float y, float z )
		{
			// The front normal (0, 0, -1) turned by the angle points from the board toward the
			// camera in the XZ plane.
			var camera_position = DeviceManager.GetInstance().GetCameraPosition();
			var rotation_y = (float)Math.Atan2( x - camera_position.X, z - camera_position.Z );
			return Matrix.RotationY( rotation_y ) * Matrix.Translation( x, y, z );
		}
	}
}
