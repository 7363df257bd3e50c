// Stand-in for Managed DirectX's Direct3D device (Microsoft.DirectX.Direct3D): a renderer is not
// rebuilt here. The device keeps the states the editor sets and reads back, its viewport is the
// control's size at creation, Clear paints the control's background, and drawing does nothing.
// Only the members 3DMapEditor calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware, Reference }
    [Flags] public enum CreateFlags { SoftwareVertexProcessing = 0x20, HardwareVertexProcessing = 0x40 }
    public enum SwapEffect { Discard }
    public enum DepthFormat { D16 }
    public enum Cull { None }
    public enum Blend { SourceAlpha, InvSourceAlpha }
    public enum LightType { Directional }
    [Flags] public enum ClearFlags { Target = 1, ZBuffer = 2 }
    public enum PrimitiveType { TriangleList }
    public enum Usage { None }
    public enum Pool { Managed }
    public enum LockFlags { None }
    [Flags] public enum VertexFormats { Position = 0x002, Normal = 0x010, Texture1 = 0x100 }

    public class Direct3DXException : Exception
    {
        public Direct3DXException(string message, Exception inner) : base(message, inner) { }
    }

    public static class Geometry
    {
        public static float DegreeToRadian(float degree)
        {
            return degree * (float)Math.PI / 180;
        }
    }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public bool EnableAutoDepthStencil;
        public DepthFormat AutoDepthStencilFormat;
    }

    public struct Viewport
    {
        public int X, Y, Width, Height;
        public float MinZ, MaxZ;
    }

    public struct Material
    {
        public Color Ambient, Diffuse, Emissive, Specular;
    }

    public class Transforms
    {
        public Matrix View, Projection, World;
    }

    public class RenderStates
    {
        public Cull CullMode;
        public Blend SourceBlend, DestinationBlend;
        public bool AlphaBlendEnable, Lighting, SpecularEnable;
        public Color Ambient;
    }

    public class Light
    {
        public Vector3 Position, Direction;
        public LightType Type;
        public Color Diffuse, Specular;
        public bool Enabled;

        /// <summary>
        /// This does nothing here, whereas in Managed DirectX Update sends the light's settings to
        /// the device.
        /// </summary>
        public void Update() { }
    }

    public class Device : IDisposable
    {
        private readonly Control control;

        public Device(int adapter, DeviceType device_type, Control control, CreateFlags flags, PresentParameters[] present_parameters)
        {
            this.control = control;
            Viewport = new Viewport { Width = control.Width, Height = control.Height, MinZ = 0, MaxZ = 1 };
            // This stub holds only one light, so Lights[1] and above throw, unlike the real
            // device, which offers several lights.
            Lights = new Light[] { new Light() };
            control.Resize += delegate { DeviceResizing?.Invoke(this, new CancelEventArgs()); };
        }

        public event CancelEventHandler DeviceResizing;

        public Transforms Transform { get; } = new Transforms();
        public RenderStates RenderState { get; } = new RenderStates();
        public Light[] Lights { get; }
        public Material Material { get; set; }
        public VertexFormats VertexFormat { get; set; }
        public Viewport Viewport { get; }

        public void Clear(ClearFlags flags, Color color, float z, int stencil)
        {
            // Only the control's background colour changes here; flags, z and stencil are ignored.
            // The real Clear fills the render target and depth buffer.
            if (control.BackColor != color)
            {
                control.BackColor = color;
            }
        }

        /// <summary>
        /// Scenes, texture binding, drawing, presenting and disposing do nothing in this stub, so
        /// nothing is rendered as it would be with Direct3D.
        /// </summary>
        public void BeginScene() { }
        public void EndScene() { }
        public void Present() { }
        public void SetTexture(int stage, Texture texture) { }
        public void SetStreamSource(int stream, VertexBuffer buffer, int offset) { }
        public void DrawPrimitives(PrimitiveType type, int start, int count) { }
        public void Dispose() { }
    }

    public sealed class CustomVertex
    {
        public struct PositionNormalTextured
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Normal | VertexFormats.Texture1;

            public float X, Y, Z, Nx, Ny, Nz, Tu, Tv;

            public PositionNormalTextured(Vector3 position, Vector3 normal, float tu, float tv)
            {
                X = position.X; Y = position.Y; Z = position.Z;
                Nx = normal.X; Ny = normal.Y; Nz = normal.Z;
                Tu = tu; Tv = tv;
            }

            public Vector3 Position { get { return new Vector3(X, Y, Z); } }
            public Vector3 Normal { get { return new Vector3(Nx, Ny, Nz); } }
        }
    }

    public class VertexBuffer : IDisposable
    {
        public VertexBuffer(Type type, int count, Device device, Usage usage, VertexFormats format, Pool pool) { }

        public GraphicsStream Lock(int offset, int size, LockFlags flags)
        {
            return new GraphicsStream();
        }

        public void Unlock() { }
        public void Dispose() { }
    }

    public class GraphicsStream : IDisposable
    {
        /// <summary>
        /// Written data is dropped here, whereas a real locked vertex buffer receives it.
        /// </summary>
        public void Write(object value) { }
        public void Dispose() { }
    }

    public class Texture : IDisposable
    {
        private readonly Image image;

        internal Texture(Image image)
        {
            this.image = image;
        }

        public void Dispose()
        {
            image.Dispose();
        }
    }

    public static class TextureLoader
    {
        /// <summary>Loads the image for real; a missing, empty or unreadable name throws.</summary>
        public static Texture FromFile(Device device, string file_name)
        {
            try
            {
                return new Texture(Image.FromFile(file_name));
            }
            catch (Exception e)
            {
                throw new Direct3DXException("テクスチャを読み込めません: " + file_name, e);
            }
        }
    }
}
