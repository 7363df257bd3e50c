/*
 * Builds one MainForm and one initialised ApplicationManager that every test class in the "Editor"
 * collection shares. The managers are singletons, so the assembly attribute turns off parallel
 * runs. Helpers replay what menu commands do after their dialogs close, using the same manager
 * calls. PixelOf and CellFloor turn a grid cell into the pixel that shows its floor, and Raise
 * calls a control's protected On… handlers, so tests can click and type without a real window. The
 * static helpers make throwaway folders and small PNG files that serve as textures.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _3DMapEditor.Tests
{
    /// <summary>
    /// One MainForm with ApplicationManager.Initialize run on it, shared by the editor tests
    /// (the managers are singletons, so these tests run one after another).
    /// </summary>
    public class EditorFixture
    {
        internal readonly MainForm Form = new MainForm();
        internal readonly ApplicationManager App = ApplicationManager.GetInstance();
        /// <summary>
        /// Initialize's result is stored rather than asserted, so a failure shows up in a test and
        /// not as a fixture construction error.
        /// </summary>
        internal readonly bool Initialized;

        public EditorFixture()
        {
            Initialized = App.Initialize(Form);
        }

        internal Control View
        {
            // The right panel of the split container hosts the 3D view. It receives the mouse
            // events and takes the background colour when painted.
            get { return Form.splitContainer.Panel2; }
        }

        /// <summary>What ファイル > 新規作成 does after its dialog.</summary>
        internal Field NewField(int x, int y, int z)
        {
            // Each cell is 1 wide, 0.5 high and 1 deep, so the floor of a 4×3×5 field is 4 by 5
            // and sits at y = −0.25.
            App.CreateField(1f, 0.5f, 1f, x, y, z);
            App.SetSelectModel(null);
            App.SetBackGroundColor(Color.FromArgb(255, 255, 255, 255));
            // The undo and redo stacks are cleared after the field is created, so every test
            // starts from an empty undo stack.
            App.ClearAnRedoStack();
            App.ClearModelTable();
            App.CancelSliceMode();
            return App.GetField();
        }

        /// <summary>What オブジェクト > ボックスの作成 does after its dialog.</summary>
        internal Box AddBox(int index, string name, string top_texture = "")
        {
            Field field = App.GetField();
            // The state is pushed before the model is added, so an undo removes the new box.
            App.PushStateToAndoStack();
            // The box is sized to exactly one cell of the current field.
            Box box = new Box(App.GetDevice(), field.GetSquareWidth(), field.GetSquareHeight(), field.GetSquareDepth(), Figure.DIRECTION.TOP);
            // These colours are what the plugin export test later expects as "255,1,2,3,".
            box.SetMaterial(new Material { Ambient = Color.FromArgb(255, 1, 2, 3), Diffuse = Color.FromArgb(255, 4, 5, 6), Emissive = Color.FromArgb(255, 7, 8, 9) });
            // Only the top face receives a texture; the other five names are empty.
            box.SetTexture(top_texture, "", "", "", "", "");
            // Asserting here makes a duplicate model number fail at the call site.
            Assert.True(App.AddModel(index, box, name));
            return box;
        }

        /// <summary>The pixel where a point of the world shows in the 3D view.</summary>
        internal Point PixelOf(Vector3 world)
        {
            Device device = App.GetDevice();
            // No world matrix is applied, so the point is already in world space. Dividing by w
            // leaves x and y in −1..1.
            Vector3 p = Vector3.TransformCoordinate(world, device.Transform.View * device.Transform.Projection);
            Viewport viewport = device.Viewport;
            // Maps −1..1 to 0..Width and flips y, because screen y grows downward. For example, p
            // = (0, 0) lands at (Width/2, Height/2).
            return new Point((int)((p.X + 1) / 2 * viewport.Width), (int)((1 - p.Y) / 2 * viewport.Height));
        }

        /// <summary>The centre of a cell's floor, where the floor panel of its level lies.</summary>
        internal Vector3 CellFloor(int x, int level, int z)
        {
            Field field = App.GetField();
            // The floor panel is centred, so a cell's centre is offset by half the difference
            // between the square and panel sizes. In a 5-wide field, x = 3 gives 3 + (1 − 5)/2 =
            // 1. Level 0 gives 0 − 0.25 = −0.25, which is the floor's height.
            return new Vector3(
                field.GetSquareWidth() * x + (field.GetSquareWidth() - field.GetPanelWidth()) / 2,
                level * field.GetSquareHeight() - field.GetSquareHeight() / 2,
                field.GetSquareDepth() * z + (field.GetSquareDepth() - field.GetPanelDepth()) / 2);
        }

        /// <summary>A mouse button let go over the 3D view, as the window delivers it.</summary>
        internal void Click(MouseButtons button, Point pixel)
        {
            // The click count is 1 and the wheel delta is 0, which makes this a plain single
            // release.
            Raise(View, "OnMouseUp", new MouseEventArgs(button, 1, pixel.X, pixel.Y, 0));
        }

        internal void Key(Keys key)
        {
            // Down then up, as one keystroke arrives from the window.
            Raise(Form, "OnKeyDown", new KeyEventArgs(key));
            Raise(Form, "OnKeyUp", new KeyEventArgs(key));
        }

        internal static void Raise(Control control, string method, object args)
        {
            // The handlers are looked up on Control as non-public instance methods. Invoking them
            // on the instance still dispatches to any override in MainForm or the panel.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new[] { args });
        }

        internal static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "3dme" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static string Picture(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            // Creates any subfolder in the name, such as "tex" in "tex\\stone.png".
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // A real 4×4 PNG is written, so texture loading has an image to open.
            using (Bitmap bitmap = new Bitmap(4, 4))
            {
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }
    }

    /// <summary>
    /// xUnit creates a single EditorFixture for all classes marked [Collection("Editor")] and
    /// passes it to their constructors.
    /// </summary>
    [CollectionDefinition("Editor")]
    public class EditorCollection : ICollectionFixture<EditorFixture>
    {
    }
}
