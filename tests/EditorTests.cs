/*
 * Drives the editor through the shared fixture: field creation, the model table, figure geometry,
 * mouse placement, model replacement and removal, undo and redo, saving and loading maps, map
 * export and slice view. Because the managers keep their state between tests, most tests begin
 * with NewField. Tests that change the level with Up press Down again before they end. Undo and
 * Redo below repeat the manager call sequence of the edit menu, and the save test repeats the
 * sequence of the open menu.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace _3DMapEditor.Tests
{
    [Collection("Editor")]
    public class EditorTests
    {
        private readonly EditorFixture editor;

        /// <summary>
        /// xUnit supplies the one fixture of the "Editor" collection.
        /// </summary>
        public EditorTests(EditorFixture editor)
        {
            this.editor = editor;
        }

        [Fact]
        public void StartShowsTheEraserRowAndTheCameraMark()
        {
            Assert.True(editor.Initialized);
            // Row 0 is the eraser, numbered 0. The text is trimmed because the number may be
            // padded.
            ListViewItem eraser = editor.Form.objectListView.Items[0];
            Assert.Equal("0", eraser.Text.Trim());
            Assert.Equal("消しゴム", eraser.SubItems[1].Text);
        }

        [Fact]
        public void NewFieldHasTheGivenCellsAndAFloorUnderLevelZero()
        {
            Field field = editor.NewField(4, 3, 5);

            Assert.Equal(new[] { 4, 3, 5 }, new[] { field.GetFieldWidth(), field.GetFieldHeight(), field.GetFieldDepth() });
            // The floor spans the whole field, 4 cells of width 1.
            Assert.Equal(4f, field.GetPanelWidth());
            Assert.Equal(5f, field.GetPanelDepth());
            // −0.25 is minus half the square height of 0.5, so level 0 cells rest on the floor.
            Assert.Equal(-0.25f, field.GetPanel().GetPosition().Y);
            Assert.Empty(editor.App.GetModelTable());
            Assert.Equal(0, editor.App.GetAndoStackSize());
        }

        [Fact]
        public void ModelsAreRegisteredAndADuplicateNumberIsRefused()
        {
            editor.NewField(3, 3, 3);
            string folder = EditorFixture.TempFolder();
            string stone = EditorFixture.Picture(folder, "stone.png");
            Box box = editor.AddBox(1, "ボックス1", stone);
            // The texture is kept as the full path that was given, in the top-face slot.
            Assert.Equal(stone, box.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.TOP_TEXTURE_INDEX]);

            Assert.True(editor.App.ContainsIndex(1));
            // The second Box is refused because number 1 is taken, and it is not registered.
            Assert.False(editor.App.AddModel(1, new Box(editor.App.GetDevice(), 1, 1, 1, Figure.DIRECTION.TOP), "ボックス2"));
            // With only number 1 in use, 2 is reported as the next free number.
            Assert.Equal(2, editor.App.GetNoUseingIndex());

            BillBoard board = new BillBoard(editor.App.GetDevice(), 2, 3);
            board.SetTexture(stone);
            Assert.True(editor.App.AddModel(2, board, "ビルボード1"));
            // One SetTexture call fills both of the billboard's texture entries with the same
            // file.
            Assert.Equal(new[] { stone, stone }, board.GetTextureFileName());
            // The table returns the registered instance itself, not a copy.
            Assert.Same(board, editor.App.GetModelFromModelTable(2));
        }

        [Fact]
        public void SlopeFacesSitWhereTheirCallersReadThem()
        {
            Slope slope = new Slope(editor.App.GetDevice(), 1, 1, 2, Figure.DIRECTION.TOP, Figure.DIRECTION.TOP);
            slope.SetTexture("top", "left", "back", "right", "bottom");
            string[] names = slope.GetTextureFileName();
            // The slope has eight texture entries. The five names given land at slots 0, 2, 3, 5
            // and 7, in argument order.
            Assert.Equal(new[] { "top", "left", "back", "right", "bottom" }, new[] { names[0], names[2], names[3], names[5], names[7] });

            // At 0° the top rises toward the back; the back face is the high upright side.
            CustomVertex.PositionNormalTextured[][] v = slope.GetVertexs();
            Assert.Equal(8, v.Length);
            // Faces 0 and 1 form the slanted top. With height 1, each vertex with z > 0 is at y =
            // 0.5 and the rest are at y = −0.5, compared to three decimals.
            Assert.All(v[0].Concat(v[1]), p => Assert.Equal(p.Z > 0 ? 0.5f : -0.5f, p.Y, 3));
            // Faces 3 and 4 lie on z = 1, half of the depth 2, so together they make the back
            // face.
            Assert.All(v[3].Concat(v[4]), p => Assert.Equal(1f, p.Z, 3));
            // The back face's normal points toward +Z.
            Assert.Equal(1f, v[3][0].Nz, 3);

            // Turned 90° by the slope direction, it rises toward the right (+X) instead.
            Slope right = new Slope(editor.App.GetDevice(), 1, 1, 1, Figure.DIRECTION.RIGHT, Figure.DIRECTION.TOP);
            // With slope direction RIGHT, the high vertices are those with x > 0.
            Assert.All(right.GetVertexs()[0], p => Assert.Equal(p.X > 0 ? 0.5f : -0.5f, p.Y, 3));
            Slope both = new Slope(editor.App.GetDevice(), 1, 1, 1, Figure.DIRECTION.RIGHT, Figure.DIRECTION.RIGHT);
            // Also turning the figure direction to RIGHT moves the high side to z < 0.
            Assert.All(both.GetVertexs()[0], p => Assert.Equal(p.Z < 0 ? 0.5f : -0.5f, p.Y, 3));
        }

        /// <summary>
        /// GetWorldMatrix is protected, so this subclass exposes it. Its base constructor uses the
        /// singleton device, which needs the initialised fixture.
        /// </summary>
        private class BoardProbe : BillBoard
        {
            public BoardProbe() : base(ApplicationManager.GetInstance().GetDevice(), 1, 1) { }
            public Matrix World(float x, float y, float z) { return GetWorldMatrix(x, y, z); }
        }

        [Fact]
        public void BillBoardTurnsToFaceTheCamera()
        {
            Vector3 camera = DeviceManager.GetInstance().GetCameraPosition();
            Vector3 at = new Vector3(3, 0, 2);
            // Transforming (0, 0, −1) and subtracting the board's position leaves only the turned
            // direction of its front.
            Vector3 normal = Vector3.TransformCoordinate(new Vector3(0, 0, -1), new BoardProbe().World(at.X, at.Y, at.Z)) - at;
            // Y is zeroed so that only the turn about the vertical axis is compared. The camera's
            // height is ignored.
            Vector3 toward = Vector3.Normalize(new Vector3(camera.X - at.X, 0, camera.Z - at.Z));
            // A dot product of 1 with a unit vector means the normal has unit length and points
            // straight at the camera.
            Assert.Equal(1f, Vector3.Dot(normal, toward), 3);
        }

        [Fact]
        public void LeftClickPlacesTheBrushUnderThePointerAndRightClickPicksItUp()
        {
            Field field = editor.NewField(5, 2, 5);
            Box box = editor.AddBox(1, "ボックス1");
            // Model number 1 becomes the brush.
            editor.App.SetSelectModel(1);

            editor.Click(MouseButtons.Left, editor.PixelOf(editor.CellFloor(3, 0, 1)));
            Assert.Same(box, field.GetModel(3, 0, 1));
            // i % 5 is x and i / 5 is z, so the 25 values cover level 0. Exactly one of its cells
            // is filled.
            Assert.Single(Enumerable.Range(0, 25), i => field.GetModel(i % 5, 0, i / 5) != null);

            // Up moves to level 1, where the floor now lies.
            editor.Key(Keys.Up);
            editor.Click(MouseButtons.Left, editor.PixelOf(editor.CellFloor(0, 1, 4)));
            Assert.Same(box, field.GetModel(0, 1, 4));
            // Returns to level 0, where the later clicks and tests expect to be.
            editor.Key(Keys.Down);

            editor.App.SetSelectModel(null);
            // A right click copies the model in the cell into the selection.
            editor.Click(MouseButtons.Right, editor.PixelOf(editor.CellFloor(3, 0, 1)));
            Assert.Same(box, editor.App.GetSelectModel());

            // The eraser (no model) clears the cell.
            editor.App.SetSelectModel(null);
            editor.Click(MouseButtons.Left, editor.PixelOf(editor.CellFloor(3, 0, 1)));
            Assert.Null(field.GetModel(3, 0, 1));
        }

        [Fact]
        public void TheFloorPanelIsTexturedWholeAndHitOnlyAheadOfTheRay()
        {
            Panel panel = new Panel(editor.App.GetDevice(), 2, 2, Figure.DIRECTION.TOP);
            string stone = EditorFixture.Picture(EditorFixture.TempFolder(), "stone.png");
            // SetTexture returns true for an existing image file.
            Assert.True(panel.SetTexture(stone));
            Assert.Equal(new[] { stone, stone }, panel.GetTextureFileName());

            float distance = 0;
            // A ray from height 1 straight down reports distance 1, so the panel lies at y = 0.
            Assert.True(panel.Intersect(new Vector3(0.5f, 1, 0.5f), new Vector3(0, -1, 0), ref distance));
            Assert.Equal(1f, distance, 3);
            // An upward ray only meets the plane behind its origin, which does not count as a hit.
            Assert.False(panel.Intersect(new Vector3(0.5f, 1, 0.5f), new Vector3(0, 1, 0), ref distance));
        }

        [Fact]
        public void EditingAModelReplacesItInEveryCellAndDeletingRemovesIt()
        {
            Field field = editor.NewField(3, 2, 3);
            Box box = editor.AddBox(4, "ボックス1");
            // The same instance is placed in two cells.
            editor.App.SetModel(0, 0, 0, box);
            editor.App.SetModel(2, 1, 2, box);
            editor.App.SetSelectModel(4);

            Box changed = new Box(editor.App.GetDevice(), 1, 0.5f, 1, Figure.DIRECTION.LEFT);
            // ChangeModel replaces the old instance wherever it is used: in the cells, under its
            // number in the table, in the selection, and as a key of the name table.
            editor.App.ChangeModel(box, changed, "ボックス改");
            Assert.Same(changed, field.GetModel(0, 0, 0));
            Assert.Same(changed, field.GetModel(2, 1, 2));
            Assert.Same(changed, editor.App.GetModelFromModelTable(4));
            Assert.Same(changed, editor.App.GetSelectModel());
            Assert.False(editor.App.GetModelNameTable().ContainsKey(box));

            // An unknown number returns false and changes nothing.
            Assert.False(editor.App.RemoveModel(9));
            // Removing a number also empties every cell that held that model.
            Assert.True(editor.App.RemoveModel(4));
            Assert.False(editor.App.ContainsIndex(4));
            Assert.Null(field.GetModel(0, 0, 0));
            Assert.Null(field.GetModel(2, 1, 2));
        }

        /// <summary>What 編集 > 元に戻す and やり直し do.</summary>
        private bool Undo()
        {
            // AndoPreProcessor must succeed before anything is cleared. The field and model table
            // are then cleared, so the popped state rebuilds them from empty.
            if (editor.App.GetAndoStackSize() == 0 || !editor.App.AndoPreProcessor()) return false;
            editor.App.ClearField();
            editor.App.ClearModelTable();
            return editor.App.PopStateFromAndoStack();
        }

        private bool Redo()
        {
            // Redo has no preprocessing step, unlike Undo.
            if (editor.App.GetRedoStackSize() == 0) return false;
            editor.App.ClearField();
            editor.App.ClearModelTable();
            return editor.App.PopStateFromRedoStack();
        }

        [Fact]
        public void UndoAndRedoGoFiveStepsAndANewEditClearsRedo()
        {
            editor.NewField(7, 1, 1);
            editor.AddBox(1, "ボックス1");
            // AddBox pushed one state and this loop pushes seven more, eight in total. Only five
            // are kept, which shows the stack drops its oldest states past five.
            for (int x = 0; x < 7; x++)
            {
                editor.App.PushStateToAndoStack();
                editor.App.SetModel(x, 0, 0, editor.App.GetModelFromModelTable(1));
            }
            Assert.Equal(5, editor.App.GetAndoStackSize());

            // The five kept states were pushed before x = 2 through x = 6 were filled. Five undos
            // therefore reach the state where only cells 0 and 1 are filled.
            for (int i = 0; i < 5; i++) Assert.True(Undo());
            Assert.False(Undo());
            Field field = editor.App.GetField();
            Assert.NotNull(field.GetModel(1, 0, 0));
            Assert.Null(field.GetModel(2, 0, 0));

            // Each undo put a state on the redo stack. Two redos give back cells 2 and 3, leaving
            // 3 redo states.
            Assert.True(Redo());
            Assert.True(Redo());
            Assert.NotNull(editor.App.GetField().GetModel(3, 0, 0));
            Assert.Null(editor.App.GetField().GetModel(4, 0, 0));
            Assert.Equal(3, editor.App.GetRedoStackSize());

            // Any new push empties the redo stack.
            editor.App.PushStateToAndoStack();
            Assert.Equal(0, editor.App.GetRedoStackSize());
        }

        [Fact]
        public void SaveAndOpenKeepModelsCellsRelativeTexturesAndColours()
        {
            editor.NewField(3, 2, 3);
            string folder = EditorFixture.TempFolder();
            string stone = EditorFixture.Picture(folder, Path.Combine("tex", "stone.png"));
            Box box = editor.AddBox(3, "ボックス1", stone);
            Slope slope = new Slope(editor.App.GetDevice(), 1, 1, 1, Figure.DIRECTION.LEFT, Figure.DIRECTION.BOTTOM);
            // The third argument is the back face, which is stored in slot 3.
            slope.SetTexture("", "", stone, "", "");
            editor.App.AddModel(5, slope, "スロープ1");
            editor.App.SetModel(1, 1, 2, box);
            editor.App.SetModel(0, 0, 0, slope);
            editor.App.SetBackGroundColor(Color.FromArgb(255, 10, 20, 30));
            editor.App.SetPanelColor(Color.FromArgb(255, 40, 50, 60));
            string path = Path.Combine(folder, "map.3dme");

            Assert.True(editor.App.SaveToFile(path));
            // A successful save clears the unsaved-changes flag.
            Assert.False(editor.App.GetUpdateFlag());
            // The figure in memory keeps its absolute path; only the file holds the relative one.
            Assert.Equal(stone, box.GetTextureFileName()[0]);
            byte[] bytes = File.ReadAllBytes(path);
            // The four-byte tag is plain ASCII. The bytes after it are XORed with 211, as the next
            // checks show.
            Assert.Equal("3DME", Encoding.ASCII.GetString(bytes, 0, 4));
            Assert.Equal(2, bytes[4] ^ 211);
            // The texture is stored relative to the map's folder, as UTF-16 bytes each XORed with
            // 211.
            byte[] relative = Encoding.Unicode.GetBytes("tex\\stone.png").Select(b => (byte)(b ^ 211)).ToArray();
            // Each window of the file is compared as a Base64 string, which tests for the byte
            // sequence at every offset.
            Assert.Contains(Convert.ToBase64String(relative), Enumerable.Range(0, bytes.Length - relative.Length).Select(i => Convert.ToBase64String(bytes, i, relative.Length)));
            using (XORFileStream stream = new XORFileStream(path, FileMode.Open))
            {
                // XORFileStream undoes the XOR on reading. At end of file it returns −1, as a
                // plain FileStream does.
                stream.Seek(-1, SeekOrigin.End);
                Assert.Equal(bytes[bytes.Length - 1] ^ 211, stream.ReadByte());
                Assert.Equal(-1, stream.ReadByte());
            }

            // What ファイル > 開く does.
            editor.App.ClearField();
            editor.App.ClearAnRedoStack();
            editor.App.SetSelectModel(null);
            editor.App.ClearModelTable();
            editor.App.SetBackGroundColor(Color.White);
            Assert.True(editor.App.LoadFromFile(path));

            Field field = editor.App.GetField();
            Box loaded = (Box)editor.App.GetModelFromModelTable(3);
            Slope loaded_slope = (Slope)editor.App.GetModelFromModelTable(5);
            Assert.Equal("ボックス1", editor.App.GetModelNameTable()[loaded]);
            Assert.Same(loaded, field.GetModel(1, 1, 2));
            Assert.Same(loaded_slope, field.GetModel(0, 0, 0));
            Assert.Equal(Figure.DIRECTION.LEFT, loaded_slope.GetSlopeDirection());
            Assert.Equal(Figure.DIRECTION.BOTTOM, loaded_slope.GetDirection());
            // On load, the relative path is resolved back to a full path against the map's folder.
            Assert.Equal(Path.GetFullPath(stone), loaded.GetTextureFileName()[0]);
            Assert.Equal(Path.GetFullPath(stone), loaded_slope.GetTextureFileName()[3]);
            Assert.Equal(Color.FromArgb(255, 10, 20, 30), DeviceManager.GetInstance().GetBackGroundColor());
            // The panel colour comes back with alpha 128, although it was set with alpha 255.
            Assert.Equal(Color.FromArgb(128, 40, 50, 60), field.GetPanelColor());
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Painting the view applies the loaded background colour to its BackColor.
                EditorFixture.Raise(editor.View, "OnPaint", new PaintEventArgs(graphics, Rectangle.Empty));
            }
            // Colours are compared by ToArgb because Color equality also compares names.
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), editor.View.BackColor.ToArgb());
        }

        [Fact]
        public void AFileWithoutTheTagIsRefused()
        {
            editor.NewField(2, 1, 2);
            string path = Path.Combine(EditorFixture.TempFolder(), "wrong.3dme");
            File.WriteAllText(path, "not a map");
            editor.App.ClearField();
            // A file without the "3DME" tag is refused.
            Assert.False(editor.App.LoadFromFile(path));
            // ClearField left no field, and the refused load does not create one.
            Assert.Null(editor.App.GetField());
        }

        [Fact]
        public void MapExportWritesTheGridAsBytesAndAsCsvPerLevel()
        {
            editor.NewField(3, 2, 2);
            Box box = editor.AddBox(7, "ボックス1");
            editor.App.SetModel(1, 0, 0, box);
            editor.App.SetModel(2, 1, 1, box);
            string folder = EditorFixture.TempFolder();

            Assert.True(editor.App.OutputByBinary(Path.Combine(folder, "map.dat")));
            // Three size bytes (3, 2, 2) are followed by one byte per cell holding its model
            // number. Within a level, x varies fastest and then z, so cell (2, 1, 1) is byte 3 + 6
            // + (1·3 + 2) = 14, the last one.
            Assert.Equal(new byte[] { 3, 2, 2, 0, 7, 0, 0, 0, 0, 0, 0, 0, 0, 0, 7 }, File.ReadAllBytes(Path.Combine(folder, "map.dat")));

            foreach (Encoding encoding in new[] { Encoding.UTF8, Encoding.Unicode })
            {
                string xml = Path.Combine(folder, "map.xml");
                Assert.True(editor.App.OutputByXML(xml, encoding));
                XElement root = XElement.Load(xml);
                Assert.Equal("3", (string)root.Element("width"));
                // Each map element is one level written as CSV, in the same cell order as the
                // binary file.
                Assert.Equal(new[] { "0,7,0,0,0,0", "0,0,0,0,0,7" }, root.Element("maps").Elements("map").Select(m => m.Value));
                // Levels are numbered from 1, so the second level reads "2".
                Assert.Equal("2", (string)root.Element("maps").Elements("map").Last().Attribute("level"));
            }
        }

        [Fact]
        public void SliceViewShowsOnlyTheCurrentLevel()
        {
            Field field = editor.NewField(2, 3, 2);
            Box box = editor.AddBox(1, "ボックス1");
            editor.App.SetModel(0, 0, 0, box);
            editor.App.SetModel(0, 1, 0, box);

            // Slice mode shows only the current level, which starts at 0.
            editor.App.SetSliceMode();
            Assert.True(field.GetSquare(0, 0, 0).GetShowFlag());
            Assert.False(field.GetSquare(0, 1, 0).GetShowFlag());

            editor.Key(Keys.Up);
            Assert.False(field.GetSquare(0, 0, 0).GetShowFlag());
            Assert.True(field.GetSquare(0, 1, 0).GetShowFlag());
            // Level 1's floor height is 1·0.5 − 0.25 = 0.25; the panel sits 0.001 above it.
            Assert.Equal(0.251f, field.GetPanel().GetPosition().Y, 3);

            editor.App.CancelSliceMode();
            Assert.True(field.GetSquare(0, 0, 0).GetShowFlag());
            Assert.True(editor.App.IsSlice() == false);
            // Back to level 0 for the tests that follow.
            editor.Key(Keys.Down);
        }
    }
}
