/*
 * Builds a textured eight-faced solid for a Direct3D device: a square of side edge in the y = 0
 * plane, joined to one apex at height top and another at height bottom. The constructor sets up
 * per-triangle buffer and texture storage through the inherited Figure helpers. It then computes
 * corners, face normals and texture coordinates, and turns everything about the Y axis according
 * to direction. Only then does it write the finished triangles to the vertex buffer. The eight
 * triangles keep a fixed index order, four upper then four lower, and the texture setter relies on
 * that order to give each face its own image file.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace _3DMapEditor
{
    class Octahedron : Figure
    {
	/// <summary>
	/// One triangle per face; the same count sizes the vertex buffer, the texture slots and the
	/// vertex array, so they stay in step.
	/// </summary>
	private const int TRIANGLE_QUANTITY = 8;

        /// <summary>
        /// Kept as passed in; after construction only the getters read them.
        /// </summary>
        private float edge;
        private float top;
        private float bottom;

	public Octahedron (Device device, float edge, float top, float bottom,
	                   Figure.DIRECTION direction)
        {
	    this.device = device;
            this.edge = edge;
            this.top = top;
            this.bottom = bottom;
            this.direction = direction;
	    
	    InitializeVertexBuffer(TRIANGLE_QUANTITY);
	    InitializeTexture(TRIANGLE_QUANTITY);

            // The angle from the inherited GetRotationRadian becomes a Y-axis rotation applied to
            // every position and normal, so the shape turns in place about the vertical axis
            // through the origin.
            float rotationRadian = GetRotationRadian(direction);
            Matrix rotationMatrix = Matrix.RotationY(rotationRadian);

	    vertex = new CustomVertex.PositionNormalTextured[TRIANGLE_QUANTITY][];

	    // Corners sit at plus and minus half the edge on x and z; for edge 2 they are at (±1, 0,
	    // ±1). Positive z is used as back and negative z as front.
	    float halfEdge = edge / 2.0f;

            Vector3 topCenter = new Vector3(0, top, 0);
	    Vector3 backLeft = new Vector3(-halfEdge, 0, halfEdge);
	    Vector3 backRight = new Vector3(halfEdge, 0, halfEdge);
	    Vector3 frontLeft = new Vector3(-halfEdge, 0, -halfEdge);
            Vector3 frontRight = new Vector3(halfEdge, 0, -halfEdge);
            Vector3 bottomCenter = new Vector3(0, bottom, 0);

	    // Each normal is the normalized cross product of the two edges leaving the apex, taken in
	    // the triangle's own vertex order. For edge 2 and top 1, normal1 crosses (-1,-1,1) with
	    // (1,-1,1) to get (0,2,2), about (0,0.707,0.707) once normalized, pointing up and back.
	    Vector3 normal1 = Vector3.Normalize(Vector3.Cross(backLeft - topCenter, backRight - topCenter));
            Vector3 normal2 = Vector3.Normalize(Vector3.Cross(backRight - topCenter, frontRight - topCenter));
            Vector3 normal3 = Vector3.Normalize(Vector3.Cross(frontRight - topCenter, frontLeft - topCenter));
            Vector3 normal4 = Vector3.Normalize(Vector3.Cross(frontLeft - topCenter, backLeft - topCenter));
            // The lower normals use the bottom apex the same way; with edge 2 and bottom -1,
            // normal5 is (0,-2,-2) before normalizing, pointing down and to the front.
            Vector3 normal5 = Vector3.Normalize(Vector3.Cross(frontLeft - bottomCenter, frontRight - bottomCenter));
            Vector3 normal6 = Vector3.Normalize(Vector3.Cross(frontRight - bottomCenter, backRight - bottomCenter));
            Vector3 normal7 = Vector3.Normalize(Vector3.Cross(backRight - bottomCenter, backLeft - bottomCenter));
            Vector3 normal8 = Vector3.Normalize(Vector3.Cross(backLeft - bottomCenter, frontLeft - bottomCenter));

	    // Upper faces map the apex to the top middle of the image (0.5, 0) and the base corners to
	    // its bottom corners, so each face shows one triangle cut from its texture.
	    vertex[0] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            // Normals go through TransformCoordinate like positions; the directions stay correct
            // because the matrix is a pure rotation with no translation or scaling.
            vertex[0][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(topCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal1, rotationMatrix),
		0.5f, 0.0f);
            vertex[0][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal1, rotationMatrix),
		0.0f, 1.0f);
            vertex[0][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backRight, rotationMatrix),
		Vector3.TransformCoordinate(normal1, rotationMatrix),
		1.0f, 1.0f);

	    vertex[1] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            vertex[1][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(topCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal2, rotationMatrix),
		0.5f, 0.0f);
            vertex[1][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backRight, rotationMatrix),
		Vector3.TransformCoordinate(normal2, rotationMatrix),
		0.0f, 1.0f);
            vertex[1][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontRight, rotationMatrix),
		Vector3.TransformCoordinate(normal2, rotationMatrix),
		1.0f, 1.0f);

	    vertex[2] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            vertex[2][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(topCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal3, rotationMatrix),
		0.5f, 0.0f);
            vertex[2][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontRight, rotationMatrix),
		Vector3.TransformCoordinate(normal3, rotationMatrix),
		0.0f, 1.0f);
            vertex[2][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal3, rotationMatrix),
		1.0f, 1.0f);
 
	    vertex[3] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            vertex[3][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(topCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal4, rotationMatrix),
		0.5f, 0.0f);
            vertex[3][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal4, rotationMatrix),
		0.0f, 1.0f);
            vertex[3][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal4, rotationMatrix),
		1.0f, 1.0f);

	    // Lower faces run front, right, back, left in slots 4 to 7, and their mapping is flipped
	    // vertically: the bottom apex takes (0.5, 1) and the base corners take v = 0.
	    vertex[4] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            vertex[4][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(bottomCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal5, rotationMatrix),
		0.5f, 1.0f);
            vertex[4][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal5, rotationMatrix),
		0.0f, 0.0f);
            vertex[4][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontRight, rotationMatrix),
		Vector3.TransformCoordinate(normal5, rotationMatrix),
		1.0f, 0.0f);

	    vertex[5] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            vertex[5][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(bottomCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal6, rotationMatrix),
		0.5f, 1.0f);
            vertex[5][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontRight, rotationMatrix),
		Vector3.TransformCoordinate(normal6, rotationMatrix),
		0.0f, 0.0f);
            vertex[5][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backRight, rotationMatrix),
		Vector3.TransformCoordinate(normal6, rotationMatrix),
		1.0f, 0.0f);

	    vertex[6] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            vertex[6][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(bottomCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal7, rotationMatrix),
		0.5f, 1.0f);
            vertex[6][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backRight, rotationMatrix),
		Vector3.TransformCoordinate(normal7, rotationMatrix),
		0.0f, 0.0f);
            vertex[6][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal7, rotationMatrix),
		1.0f, 0.0f);

	    vertex[7] = new CustomVertex.PositionNormalTextured[TRIANGLE_VERTEX_QUANTITY];
            vertex[7][0] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(bottomCenter, rotationMatrix),
		Vector3.TransformCoordinate(normal8, rotationMatrix),
		0.5f, 1.0f);
            vertex[7][1] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(backLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal8, rotationMatrix),
		0.0f, 0.0f);
            vertex[7][2] = new CustomVertex.PositionNormalTextured(
		Vector3.TransformCoordinate(frontLeft, rotationMatrix),
		Vector3.TransformCoordinate(normal8, rotationMatrix),
		1.0f, 0.0f);

	    // Runs last so the buffer receives the fully built, rotated triangles; all eight slots
	    // must be filled before this call.
	    WriteVertexBuffer(TRIANGLE_QUANTITY);
	}

	/// <summary>
	/// Returns the construction value, which describes the shape before rotation.
	/// </summary>
	public float GetEdge()
	{
	    return edge;
	}

	public float GetTop()
	{
	    return top;
	}

	public float GetBottom()
	{
	    return bottom;
	}

	/// <summary>
	/// Right means positive x and front negative z before rotation, so after a direction turn the
	/// face names follow the shape rather than the world axes.
	/// </summary>
	public bool SetTexture(string top_back_texture_file_name = null, 
	                       string top_right_texture_file_name = null,
			       string top_front_texture_file_name = null,
			       string top_left_texture_file_name = null,
			       string bottom_back_texture_file_name = null,
	                       string bottom_right_texture_file_name = null,
			       string bottom_front_texture_file_name = null,
			       string bottom_left_texture_file_name = null)
        {
	    // Ordered by triangle index, not by parameter order: slots 4 to 7 take bottom front,
	    // right, back and left to match the lower triangles built in the constructor. Null
	    // arguments go into the array unchanged.
	    string[] texture_file_name = {
		top_back_texture_file_name,
		top_right_texture_file_name,
		top_front_texture_file_name,
		top_left_texture_file_name,
		bottom_front_texture_file_name,
		bottom_right_texture_file_name,
		bottom_back_texture_file_name,
		bottom_left_texture_file_name
	    };

	    // The result is whatever the inherited array overload returns for these eight names.
	    return SetTexture(texture_file_name);
	}
    }
}
