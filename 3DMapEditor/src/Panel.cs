/*
 * Builds a flat rectangle of two triangles in the XZ plane, centered on the origin at height 0 and
 * turned around Y by its direction. The constructor computes the rotated corners and normals once
 * and writes them to the vertex buffers, so the direction does not change afterwards.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System;

namespace _3DMapEditor
{
    /// <summary>
    /// 板オブジェクトのクラスです。
    /// </summary>
    class Panel : Figure
    {
        /// <summary>
        /// 旗を構成するポリゴン数を指定する定数。
        /// </summary>
        private const int TRIANGLE_QUANTITY = 2;
        /// <summary>
        /// Unrotated sizes as passed to the constructor.
        /// </summary>
        private float width, depth;

        public Panel(Device device, float x, float z, DIRECTION direction)
        {
            // x and z are the full width and depth; for example, x 2 and z 4 put the corners at X
            // of -1 and 1 and Z of -2 and 2 before rotation. RIGHT or LEFT then turn the width to
            // lie along Z. device is set first because the vertex buffers are created on it.
            this.device = device;
            width = x;
            depth = z;
            this.direction = direction;
            InitializeVertexBuffer(TRIANGLE_QUANTITY);
            InitializeTexture(TRIANGLE_QUANTITY);
            float rotation = GetRotationRadian(direction);
            Matrix world_matrix = Matrix.RotationY(rotation);
            vertex = new CustomVertex.PositionNormalTextured[TRIANGLE_QUANTITY][];
            float width_half = x / 2;
            float depth_half = z / 2;
            // The two triangles share the diagonal from (-w/2, +d/2) to (+w/2, +d/2)'s opposite
            // corner (-w/2, -d/2)... more precisely, the edge from (+w/2, +d/2) to (-w/2, -d/2).
            // Texture u runs 0 to 1 along X and v runs 0 to 1 from +Z to -Z, so one image covers
            // the whole panel. A Y rotation leaves the normal at (0,1,0).
            vertex[0] = new CustomVertex.PositionNormalTextured[]{
                new CustomVertex.PositionNormalTextured(Vector3.TransformCoordinate(new Vector3(-width_half, 0, depth_half ), world_matrix), Vector3.TransformCoordinate(Vector3.Normalize(new Vector3(0, 1, 0)), world_matrix), 0, 0),
                new CustomVertex.PositionNormalTextured(Vector3.TransformCoordinate(new Vector3( width_half, 0, depth_half ), world_matrix), Vector3.TransformCoordinate(Vector3.Normalize(new Vector3(0, 1, 0)), world_matrix), 1, 0),    
                new CustomVertex.PositionNormalTextured(Vector3.TransformCoordinate(new Vector3(-width_half, 0, -depth_half), world_matrix), Vector3.TransformCoordinate(Vector3.Normalize(new Vector3(0, 1, 0)), world_matrix), 0, 1),    
            };
            vertex[1] = new CustomVertex.PositionNormalTextured[]{
                new CustomVertex.PositionNormalTextured(Vector3.TransformCoordinate(new Vector3(-width_half, 0, -depth_half), world_matrix), Vector3.TransformCoordinate(Vector3.Normalize(new Vector3(0, 1, 0)), world_matrix), 0, 1),    
                new CustomVertex.PositionNormalTextured(Vector3.TransformCoordinate(new Vector3( width_half, 0, depth_half), world_matrix), Vector3.TransformCoordinate(Vector3.Normalize(new Vector3(0, 1, 0)), world_matrix), 1, 0),    
                new CustomVertex.PositionNormalTextured(Vector3.TransformCoordinate(new Vector3( width_half, 0, -depth_half), world_matrix), Vector3.TransformCoordinate(Vector3.Normalize(new Vector3(0, 1, 0)), world_matrix), 1, 1)    
            };
            WriteVertexBuffer(TRIANGLE_QUANTITY);
        }
        public float GetWidth()
        {
            return width;
        }
        public float GetDepth()
        {
            return depth;
        }
        /// <summary>
        /// Both triangles of the square get the same texture.
        /// </summary>
        public bool SetTexture(string fase_texture_file_name = null)
        {
            // With no argument both entries are null, so nothing is loaded and the result is true.
            string[] texture_file_name = new string[TRIANGLE_QUANTITY];
            texture_file_name[0] = fase_texture_file_name;
            texture_file_name[1] = fase_texture_file_name;
            return SetTexture(texture_file_name);
        }
    }
}
