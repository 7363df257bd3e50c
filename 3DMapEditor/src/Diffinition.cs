/*
 * Holds application-wide constants: an application name, a file type string and figure kinds.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;


namespace _3DMapEditor
{
	// 定義
	public struct Diffinition
	{
		public const string ApplicationName = "3DMapEditor";
		public const string FileType = "3DME";

		public enum FigureType
		{
			Box,
			Slope,
			BillBoard
		};
	}
}
