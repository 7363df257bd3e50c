/*
 * Covers the export plugin as the editor loads it and the camera controls. The plugin found in the
 * plugins folder must show up as the single entry under ファイル > モデルデータ出力. Export goes through that
 * plugin object, taken from the manager's private table, with each ModelInformation built as the
 * menu entry builds it. The camera test drives pan, zoom, target movement and reset through raised
 * mouse and key events. Both tests share the "Editor" fixture's state.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Extension.Model;
using Xunit;
using DirectX = Microsoft.DirectX;

namespace _3DMapEditor.Tests
{
    [Collection("Editor")]
    public class PluginAndCameraTests
    {
        private readonly EditorFixture editor;

        public PluginAndCameraTests(EditorFixture editor)
        {
            this.editor = editor;
        }

        [Fact]
        public void ThePluginFromThePluginsFolderGetsItsModelExportEntry()
        {
            // The top menu is matched by its text prefix.
            ToolStripMenuItem file = editor.Form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith("ファイル"));
            ToolStripMenuItem export = file.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "モデルデータ出力");
            // Exactly one entry means exactly one plugin was loaded.
            ToolStripItem entry = Assert.Single(export.DropDownItems.Cast<ToolStripItem>());
            Assert.Equal("XML形式（3DMapEditor標準）", entry.Text);
            // The tooltip carries the plugin's name, the same key used for the plugin table below.
            Assert.Equal("DefaultModelPlugin", entry.ToolTipText);
        }

        [Fact]
        public void ExportThroughThePluginWritesOneFilePerModelWithItsTriangles()
        {
            editor.NewField(2, 1, 2);
            editor.AddBox(1, "box");
            BillBoard board = new BillBoard(editor.App.GetDevice(), 1, 2);
            board.SetTexture("");
            editor.App.AddModel(2, board, "board");
            // The plugin table is a private Hashtable on the manager, read by reflection and keyed
            // by plugin name.
            Hashtable plugins = (Hashtable)typeof(ApplicationManager).GetField("model_file_plugin_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor.App);
            ModelFilePlugin plugin = (ModelFilePlugin)plugins["DefaultModelPlugin"];
            string folder = EditorFixture.TempFolder();

            // As the menu entry builds each ModelInformation.
            Hashtable table = editor.App.GetModelTable();
            foreach (Figure figure in table.Keys)
            {
                ModelInformation info = new ModelInformation();
                // The table maps each figure to its model number, which is converted to the
                // plugin's unsigned type.
                info.ModelNo = Convert.ToUInt32(table[figure]);
                info.ModelName = Convert.ToString(editor.App.GetModelNameTable()[figure]);
                info.Textures = figure.GetTextureFileName();
                // The converters turn the Direct3D vertex arrays and material into the plugin's
                // own types.
                info.Vertexs = PluginTypeConverter.ConvertToPluginVertexs(figure.GetVertexs());
                info.Material = PluginTypeConverter.ConvertToPluginMaterial(figure.GetMaterial());
                plugin.SaveModelFile(folder, info);
            }

            // One file per model, named after the model's name. The names are sorted because
            // GetFiles does not promise an order.
            Assert.Equal(new[] { "board.xml", "box.xml" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            XElement box = XElement.Load(Path.Combine(folder, "box.xml"));
            Assert.Equal("1", (string)box.Attribute("no"));
            // The box gives 12 triangles; the billboard below gives 2.
            Assert.Equal(12, box.Element("triangles").Elements("triangle").Count());
            // The box is one cell of 1 × 0.5 × 1 centred on the origin, so its coordinates are
            // ±0.5, ±0.25 and ±0.5.
            Assert.Equal("-0.50,0.25,0.50", (string)box.Descendants("position").First());
            Assert.Equal("255,1,2,3,", (string)box.Element("material").Element("ambient"));
            Assert.Equal(2, XElement.Load(Path.Combine(folder, "board.xml")).Element("triangles").Elements("triangle").Count());
        }

        /// <summary>
        /// Each move is sent with the left button held at height 100, then the button is released
        /// at the last x.
        /// </summary>
        private void Drag(params int[] xs)
        {
            foreach (int x in xs)
            {
                EditorFixture.Raise(editor.View, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, 100, 0));
            }
            EditorFixture.Raise(editor.View, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, xs.Last(), 100, 0));
        }

        [Fact]
        public void DragPansWheelZoomsCtrlMovesTheTargetAndEscResets()
        {
            DeviceManager camera = DeviceManager.GetInstance();
            // Escape resets the camera to a known start.
            editor.Key(Keys.Escape);

            Drag(100, 150, 200);
            // Dragging 100 pixels to the right moved both the camera and its target 1 unit toward
            // −X.
            Assert.Equal(new[] { -1f, 5, -5 }, Xyz(camera.GetCameraPosition()));
            Assert.Equal(new[] { -1f, 0, 0 }, Xyz(camera.GetCameraTarget()));

            EditorFixture.Raise(editor.Form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            // After the pan, the camera at (−1, 5, −5) is √50 from its target. One wheel notch
            // (delta 120) shortens that distance by 0.5.
            Assert.Equal(Math.Sqrt(50) - 0.5, (camera.GetCameraTarget() - camera.GetCameraPosition()).Length(), 3);

            editor.Key(Keys.Escape);
            Assert.Equal(new[] { 0f, 5, -5 }, Xyz(camera.GetCameraPosition()));

            // While Ctrl is held, a drag moves only the target and leaves the camera position
            // unchanged.
            EditorFixture.Raise(editor.Form, "OnKeyDown", new KeyEventArgs(Keys.ControlKey));
            Drag(100, 200);
            EditorFixture.Raise(editor.Form, "OnKeyUp", new KeyEventArgs(Keys.ControlKey));
            Assert.Equal(new[] { 0f, 5, -5 }, Xyz(camera.GetCameraPosition()));
            Assert.Equal(new[] { -1f, 0, 0 }, Xyz(camera.GetCameraTarget()));
            // Resets the camera for later tests.
            editor.Key(Keys.Escape);
        }

        /// <summary>
        /// Rounding to three decimals keeps float noise from failing the exact array comparison.
        /// </summary>
        private static float[] Xyz(DirectX.Vector3 v)
        {
            return new[] { (float)Math.Round(v.X, 3), (float)Math.Round(v.Y, 3), (float)Math.Round(v.Z, 3) };
        }
    }
}
