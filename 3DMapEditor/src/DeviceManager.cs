/*
 * Owns the one Direct3D device for the editor, along with the camera, projection and light state
 * applied to it. GetInstance returns the shared manager. Initialize must run first, because it
 * creates the device on the given control and every Set method writes straight to that device.
 * Each Set method builds the device setting and also keeps its arguments in fields. The Get
 * methods return those fields, and the resize handler reuses them to rebuild the projection. A
 * frame is drawn between BeginScene, which clears to the background color, and EndSecene, which
 * presents it.
 */
using System;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;
using System.Drawing;
using System.Windows.Forms;

namespace _3DMapEditor
{
    /// <summary>
    /// DirectXのデバイスの管理するマネージャークラス。
    /// </summary>
    public class DeviceManager : IDisposable
    {
        /// <summary>
        /// Defaults applied by Initialize through SetDefaultCamera, SetDefaultProjection and
        /// SetDefaultLight. The camera starts 5 units up and 5 units back from the origin, looking
        /// at it with +Y as up.
        /// </summary>
        private Vector3 DEFAULT_CAMERA_POSITION = new Vector3(0, 5, -5);
        private Vector3 DEFAULT_CAMERA_TARGET = new Vector3(0, 0, 0);
        private Vector3 DEFAULT_CAMERA_UP_VECTOR = new Vector3(0, 1, 0);
        /// <summary>
        /// Vertical field of view in degrees, turned into radians in SetProjection. The near and
        /// far planes bound the depth range that is drawn.
        /// </summary>
        private const float DEFAULT_PROJECTION_DEGREE = 60f;
        private const float DEFAULT_PROJECTION_NEAR_PLANE = 0.1F;
        private const float DEFAULT_PROJECTION_FAR_PLANE = 100F;
        /// <summary>
        /// The default light points straight down (-Y). With the Directional type the position is
        /// stored, but only the direction affects the lighting.
        /// </summary>
        private Vector3 DEFAULT_LIGHT_POSITION = new Vector3(0, 100, 0);
        private Vector3 DEFAULT_LIGHT_DIRECTION = new Vector3(0, -1, 0);
        private const Microsoft.DirectX.Direct3D.LightType DEAFULT_LIGHT_TYPE = Microsoft.DirectX.Direct3D.LightType.Directional;
        private Color DEFAULT_LIGHT_AMBIENT = System.Drawing.Color.FromArgb(0x333333);
        private Color DEFAULT_LIGHT_DIFFUSE = System.Drawing.Color.White;
        /// <summary>
        /// Last values passed to SetCamera, SetProjection and SetLight. The Get methods return
        /// these rather than reading the device back.
        /// </summary>
        private Vector3 camera_position, camera_target, camera_up_vector;
        private float projection_degree, projection_near_plane, projection_far_plane;
        private Vector3 light_position, light_direction;
        private Microsoft.DirectX.Direct3D.LightType light_type;
        /// <summary>
        /// light_specular changes only through the six-argument SetLight, so it keeps its default
        /// until that overload is called.
        /// </summary>
        private Color light_ambient, light_diffuse, light_specular;
        private Color background_color = Color.White;
        /// <summary>
        /// Control size captured once in Initialize, used as the base for GetWidthRevision and
        /// GetHeightRevision.
        /// </summary>
        private float default_control_width, default_control_height;

        private static DeviceManager instance;
        private Control control;
        /// <summary>
        /// Null until Initialize creates it. The Set methods, BeginScene, EndSecene and the resize
        /// handler all use it directly.
        /// </summary>
        private Device device;

        private DeviceManager() { }
        public static DeviceManager GetInstance()
        {
            if(instance == null)
            {
                instance = new DeviceManager();
            }
            return instance;
        }
        public Device GetDevice()
        {
            return device;
        }
        public Vector3 GetCameraPosition()
        {
            return camera_position;
        }
        public Vector3 GetCameraTarget()
        {
            return camera_target;
        }
        public Vector3 GetCameraUpVector()
        {
            return camera_up_vector;
        }
        public float GetProjectionDegree()
        {
            return projection_degree;
        }
        public float GetProjectionNearPlane()
        {
            return projection_near_plane;
        }
        public float GetProjectionFarPlane()
        {
            return projection_far_plane;
        }
        public Vector3 GetLightPosition()
        {
            return light_position;
        }
        public Vector3 GetLightDirection()
        {
            return light_direction;
        }
        public Microsoft.DirectX.Direct3D.LightType GetLightType()
        {
            return light_type;
        }
        public Color GetLightAmbient()
        {
            return light_ambient;
        }
        public Color GetLightDiffuse()
        {
            return light_diffuse;
        }
        public Color GetLightSpecular()
        {
            return light_specular;
        }
        public Color GetBackGroundColor()
        {
            return background_color;
        }
        /// <summary>
        /// デバイス等の作成、描画領域に置いて初期化を行います。
        /// </summary>
        /// <param name="control">デバイスを配置する領域を指定します。</param>
        /// <returns>初期化に成功したらtrue,失敗したらfalseを返します。</returns>
        public bool Initialize(Control control)
        {
            // The control's size at this moment becomes the reference size that the revision
            // ratios compare against.
            this.control = control;
            default_control_width = control.Width;
            default_control_height = control.Height;

            // Windowed, with the Discard swap effect and an automatic 16-bit depth buffer, so the
            // Z-buffer cleared in BeginScene exists without extra setup.
            PresentParameters present_parameters = new PresentParameters();
            present_parameters.Windowed = true;
            present_parameters.SwapEffect = SwapEffect.Discard;
            present_parameters.EnableAutoDepthStencil = true;
            present_parameters.AutoDepthStencilFormat = DepthFormat.D16;
            // An exception from the last fallback in CreateDevice lands here, and Initialize
            // returns false without setting camera, projection or light.
            try
            {
                CreateDevice(present_parameters);
            }
            catch (Exception)
            {
                return false;
            }
            // The defaults can only be applied now, because each Set method writes to the device
            // created above.
            SetDefaultCamera();
            SetDefaultProjection();
            SetDefaultLight();
            // No face culling, so triangles show from both sides. The blend pair mixes each drawn
            // pixel by its alpha; for example, alpha 0.25 keeps 75 percent of what was behind it.
            device.RenderState.CullMode = Cull.None;
            device.RenderState.SourceBlend = Blend.SourceAlpha;
            device.RenderState.DestinationBlend = Blend.InvSourceAlpha;
            device.RenderState.AlphaBlendEnable = true;
            return true;
        }
        /// <summary>
        /// カレメラの位置を設定します。
        /// </summary>
        /// <param name="position">カメラの座標となる座標を指定します。</param>
        /// <param name="target">カメラの焦点となる座標を指定します。</param>
        /// <param name="up_vector">カメラの向きとなるベクトルを指定します。</param>
        public void SetCamera(Vector3 position, Vector3 target, Vector3 up_vector)
        {
            device.Transform.View = Matrix.LookAtLH(position, target, up_vector);
            camera_position = position;
            camera_target = target;
            camera_up_vector = up_vector;
        }
        /// <summary>
        /// カメラをデフォルトの値にセットします。
        /// デフォルトの値は以下の通りです。
        /// position->   new Vector3(0, 5, -5);
        /// target->     new Vector3(0, 0, 0);
        /// up_vector->  new Vector3(0, 1, 0);
        /// </summary>
        public void SetDefaultCamera()
        {
            SetCamera(DEFAULT_CAMERA_POSITION, DEFAULT_CAMERA_TARGET, DEFAULT_CAMERA_UP_VECTOR);
        }
        /// <summary>
        /// 透視変換方法を指定します。
        /// </summary>
        /// <param name="degree">画面の画角を指定します。角度単位で指定します。</param>
        /// <param name="near_plane">描画する最低限の距離を指定します。</param>
        /// <param name="far_plane">描画しない限界の距離を指定します。</param>
        public void SetProjection(float degree, float near_plane, float far_plane)
        {
            // The aspect ratio comes from the control's current size; for example, 800 by 600
            // gives about 1.333.
            device.Transform.Projection = Matrix.PerspectiveFovLH(Geometry.DegreeToRadian(degree), (float)control.Width / (float)control.Height, near_plane, far_plane);
            projection_degree = degree;
            projection_near_plane = near_plane;
            projection_far_plane = far_plane;
        }
        /// <summary>
        /// 透視変換方法をデフォルトの値にセットします。
        /// デフォルトの値は以下の通りです。
        /// degree->         60
        /// near_plane->     0.1
        /// far_plane->      100
        /// </summary>
        public void SetDefaultProjection()
        {
            SetProjection(DEFAULT_PROJECTION_DEGREE, DEFAULT_PROJECTION_NEAR_PLANE, DEFAULT_PROJECTION_FAR_PLANE);
        }
        /// <summary>
        /// ライトを設定します。
        /// </summary>
        /// <param name="position">ライトの座標を指定します。</param>
        /// <param name="direction">ライトの向きを指定します。</param>
        /// <param name="light_type">GUIで変更しやすいように、役割を指定します。</param>
        /// <param name="ambient">環境光の値を指定します。</param>
        /// <param name="diffuse">拡散光の値を指定します。</param>
        public void SetLight(Vector3 position, Vector3 direction, Microsoft.DirectX.Direct3D.LightType light_type, Color ambient, Color diffuse)
        {
            /*ライティングを有効に*/
            device.RenderState.Lighting = true;

            /*ライト0番目の設定を行う*/
            device.Lights[0].Position = position;
            // Only light index 0 is set. Ambient goes to the render state and so applies to the
            // whole scene, not just this light. This overload leaves the specular color and
            // SpecularEnable as they were, and Update commits the changed light.
            device.Lights[0].Direction = direction;
            device.Lights[0].Type = light_type;
            device.RenderState.Ambient = ambient;
            device.Lights[0].Diffuse = diffuse;
            device.Lights[0].Enabled = true;
            device.Lights[0].Update();

            this.light_position = position;
            this.light_direction = direction;
            this.light_type = light_type;
            this.light_ambient = ambient;
            this.light_diffuse = diffuse;
        }
        /// <summary>
        /// ライトを設定します。
        /// </summary>
        /// <param name="position">ライトの座標を指定します。</param>
        /// <param name="direction">ライトの向きを指定します。</param>
        /// <param name="light_type">GUIで変更しやすいように、役割を指定します。</param>
        /// <param name="ambient">環境光の値を指定します。</param>
        /// <param name="diffuse">拡散光の値を指定します。</param>
        /// <param name="specular">鏡面光の値を指定します。</param>
        public void SetLight(Vector3 position, Vector3 direction, Microsoft.DirectX.Direct3D.LightType light_type, Color ambient, Color diffuse, Color specular)
        {
            /*ライティングを有効に*/
            device.RenderState.Lighting = true;

            /*ライト0番目の設定を行う*/
            device.Lights[0].Position = position;
            // Same as the five-argument overload, but it also sets the specular color and turns on
            // specular highlights for the device.
            device.Lights[0].Direction = direction;
            device.Lights[0].Type = light_type;
            device.RenderState.Ambient = ambient;
            device.Lights[0].Diffuse = diffuse;
            device.Lights[0].Specular = specular;
            device.RenderState.SpecularEnable = true;
            device.Lights[0].Enabled = true;
            device.Lights[0].Update();

            this.light_position = position;
            this.light_direction = direction;
            this.light_type = light_type;
            this.light_ambient = ambient;
            this.light_diffuse = diffuse;
            this.light_specular = specular;
        }
        /// <summary>
        /// ライトをデフォルトの値にセットします。
        /// デフォルトの値は以下の通りです。
        /// position->   new Vector3(0, 100, 0);
        /// direction->  new Vector3(0, -1, 0);
        /// light_type-> Microsoft.DirectX.Direct3D.LightType.Directional;
        /// ambient->    System.Drawing.Color.FromArgb(0x333333);
        /// diffuse->    System.Drawing.Color.White;
        /// </summary>
        public void SetDefaultLight()
        {
            // Uses the five-argument overload, so the specular color and setting stay unchanged.
            SetLight(DEFAULT_LIGHT_POSITION, DEFAULT_LIGHT_DIRECTION, DEAFULT_LIGHT_TYPE, DEFAULT_LIGHT_AMBIENT, DEFAULT_LIGHT_DIFFUSE);
        }
        /// <summary>
        /// ウィンドウをリサイズされた時に、最初の状態と画面の相対値を取得します。
        /// </summary>
        public float GetWidthRevision()
        {
            // Returns the initial size divided by the current size; for example, a starting width
            // of 800 gives 2 when the width is now 400 and 0.5 when it is 1600. A zero width or
            // height returns float.MaxValue instead of dividing.
            if(control.Width == 0)
            {
                return float.MaxValue;
            }
            return default_control_width / control.Width;
        }
        public float GetHeightRevision()
        {
            if (control.Height == 0)
            {
                return float.MaxValue;
            }
            return default_control_height / control.Height;
        }
        public void SetBackgroundColor(Color color)
        {
            background_color = color;
        }
        public void BeginScene()
        {
            // Color, depth (reset to 1.0, the far end) and stencil (0) are cleared before
            // BeginScene. Every figure's Render call belongs between this and EndSecene.
            device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, background_color, 1.0f, 0);
            device.BeginScene();
        }
        public void EndSecene()
        {
            // EndScene must come before Present so the finished frame is shown in the control.
            device.EndScene();
            device.Present();
        }
        /// <summary>
        /// メモリの解放を行います。
        /// </summary>
        public void Dispose()
        {
            // Only the device is released; the singleton and the stored settings stay, and device
            // is not set to null.
            if(device != null)
            {
                device.Dispose();
            }
        }
        /// <summary>
        /// Tries adapter 0 with hardware vertex processing, then hardware with software vertex
        /// processing, then the reference device. An exception from the third attempt reaches
        /// Initialize.
        /// </summary>
        private void CreateDevice(PresentParameters present_parameters)
        {
            try
            {
                device = new Device(0, DeviceType.Hardware, control, CreateFlags.HardwareVertexProcessing, new PresentParameters[] { present_parameters });
            }
            catch (Exception)
            {
                try
                {
                    device = new Device(0, DeviceType.Hardware, control, CreateFlags.SoftwareVertexProcessing, new PresentParameters[] { present_parameters });
                }
                catch (Exception)
                {
                    device = new Device(0, DeviceType.Reference, control, CreateFlags.SoftwareVertexProcessing, new PresentParameters[] { present_parameters });
                }
            }
            // Cancelling DeviceResizing stops the device's own resize handling. The projection is
            // then rebuilt from the stored settings, so the aspect ratio follows the new control
            // size.
            device.DeviceResizing += delegate (object sender, System.ComponentModel.CancelEventArgs e)
            {
                e.Cancel = true;
                SetProjection(projection_degree, projection_near_plane, projection_far_plane);
            };
        }
    }
}
