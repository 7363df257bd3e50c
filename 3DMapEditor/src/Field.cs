/*
 * Keeps a three-dimensional grid of cells indexed [x, y, z], where y is the vertical layer, and a
 * floor panel that marks one selected layer. Each cell may hold a model, a world position and a
 * visibility flag. CreateField allocates the grid and then builds the panel from the grid size,
 * and SetModel needs that panel to work out each cell's world position. Render reads the camera
 * direction from the DeviceManager singleton and picks one of eight traversal orders, so cells are
 * drawn from the far side toward the camera, with the panel drawn at the selected layer's turn.
 * SelectLevel, AllShow and AllHide set the per-cell flags that those traversals check, and
 * ClearField or Dispose drops the grid and releases the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;


namespace _3DMapEditor
{
#region Fieldクラス
    //===========================================================
    // フィールドクラス
    //===========================================================
    class Field : IDisposable
    {
        /// <summary>
        /// 
        /// マップの1ます分のクラス
        /// 
        /// </summary>
        public class Square
        {
            /// <summary>
            /// マスの位置（ローカル）
            /// </summary>
            private Vector3 position;

            /// <summary>
            /// 格納されたモデルのポインタ
            /// </summary>
            private object model;

            /// <summary>
            /// 表示フラグ(true == 表示 / false == 非表示)
            /// </summary>
            private bool show_flag = true;


            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <remarks>
            /// 引数のモデルのポインタを格納
            /// </remarks>
            /// <param name="model">
            /// 描画するモデルのポインタ(モデル以外は描画されないので注意)
            /// </param>
            public Square(Vector3 position, object model)
            {
                // The position is the final world position already worked out by Field.SetModel,
                // not a grid index.
                this.position = position;
                // Any object can be stored here, but Render draws it only if it is a Figure.
                this.model = model;
            }
            /// <summary>
            /// 表示フラグをセットする
            /// </summary>
            /// <param name="flag"></param>
            public void SetShowFlag(bool flag)
            {
                // Cells hidden here stay in the grid; the Field traversals skip them when drawing.
                show_flag = flag;
            }
            /// <summary>
            /// 表示フラグを返す
            /// </summary>
            /// <returns></returns>
            public bool GetShowFlag()
            {
                // New cells start with the flag set, so a freshly placed model is visible until
                // AllHide or SelectLevel clears it.
                return show_flag;
            }

            /// <summary>
            /// 位置セット
            /// </summary>
            /// <param name="position"></param>
            public void SetPosition(Vector3 position)
            {
                // Replaces the stored world position; Field.SetModel does not call this and builds
                // a new Square instead.
                this.position = position;
            }
            /// <summary>
            /// 位置セット(オーバーロード)
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="z"></param>
            public void SetPosition(float x, float y, float z)
            {
                // Same as the Vector3 overload, built from the three components.
                position = new Vector3(x, y, z);
            }
            /// <summary>
            /// 位置取得
            /// </summary>
            /// <returns></returns>
            public Vector3 GetPosition()
            {
                // Returns the stored world position, which includes any revision offset passed to
                // Field.SetModel.
                return position;
            }

            /// <summary>
            /// モデルセット
            /// </summary>
            /// <param name="model"></param>
            public void SetModel(object model)
            {
                // Swaps the object but keeps the position and show flag; Field.ChangeModel does
                // not use this and rebuilds the cell instead.
                this.model = model;
            }
            /// <summary>
            /// モデル取得
            /// </summary>
            /// <returns></returns>
            public object GetModel()
            {
                // May return any object, not only a Figure.
                return model;
            }

            /// <summary>
            /// 描画
            /// </summary>
            public void Render()
            {
                // Objects that are not Figures are kept in the cell but never drawn; the Figure is
                // drawn at this cell's position, so one Figure instance can be shared by many
                // cells.
                if (model is Figure)
                {
                    ((Figure)model).Render(position);
                }
            }
        }
        // Square class ends

        #region メンバー変数
        /// <summary>
        /// マップ配列
        /// </summary>
        private Square[, ,] field;

        /// <summary>
        /// 床
        /// </summary>
        private Panel panel;

        /// <summary>
        /// 床の大きさ
        /// </summary>
        float panel_width;  float panel_depth;

        /// <summary>
        /// 選択面
        /// </summary>
        int select_level;

        /// <summary>
        /// 1ますの大きさ
        /// </summary>
        private float square_width = 1.0f;  
        /// <summary>
        /// Vertical size of one cell; it sets both each layer's Y offset in SetModel and the floor
        /// height in SelectLevel.
        /// </summary>
        private float square_height = 0.5f;
        /// <summary>
        /// These three sizes are replaced by the values passed to CreateField before the panel is
        /// built.
        /// </summary>
        private float square_depth = 1.0f;

        /// <summary>
        /// 床の色
        /// </summary>
        private System.Drawing.Color PANEL_COLOR =
            System.Drawing.Color.FromArgb(128, 255, 0, 0);

        /// <summary>
        /// Only the alpha of these three material colours lasts: InitializePanel sets them and then
        /// SetPanelColor keeps each alpha and replaces the RGB with PANEL_COLOR's.
        /// </summary>
        private System.Drawing.Color PANEL_DIFFUSE_A =
            System.Drawing.Color.FromArgb(128, 0, 0, 0);

        /// <summary>
        /// Emissive alpha starts at half, like diffuse; its RGB later becomes half of the chosen
        /// colour.
        /// </summary>
        private System.Drawing.Color PANEL_EMISSIVE_A =
            System.Drawing.Color.FromArgb(128, 0, 0, 0);
        /// <summary>
        /// Ambient keeps full alpha, unlike diffuse and emissive.
        /// </summary>
        private System.Drawing.Color PANEL_AMBIENT_A =
            System.Drawing.Color.FromArgb(255, 0, 0, 0);

        #endregion
        #region メンバー関数

        /// <summary>
        /// フィールドを作成する
        /// ※ 古いフィールドは削除される
        /// </summary>
        /// <param name="square_x"></param>
        /// <param name="square_y"></param>
        /// <param name="square_z"></param>
        /// <param name="filed_x"></param>
        /// <param name="field_y"></param>
        /// <param name="field_z"></param>
        public void CreateField(float square_x, float square_y, float square_z,
            int filed_x, int field_y, int field_z)
        {
            // まず古いマップは削除する
            if(field != null)
            {
                // The old panel is released before the new grid replaces the old one, so
                // CreateField can be called again without leaking the previous floor.
                ClearField();
            }

            // Grid sizes come in x, y, z order, with y as the number of layers; any old cells are
            // lost.
            field = new Square[filed_x, field_y, field_z];
            // 1ますの大きさ
            this.square_width = square_x;
            // The sizes must be stored before InitializePanel, which reads square_width and
            // square_depth to size the floor.
            this.square_height = square_y;
            this.square_depth = square_z;

            // 床の作成
            InitializePanel();
        }

        /// <summary>
        /// マップデータをクリアする
        /// </summary>
        public void ClearField()
        {
            // With the grid set to null, later SetModel, RemoveModel, ChangeModel, Render and the
            // show/hide calls return early.
            field = null;

            // The null check lets ClearField run twice in a row, for example through Dispose after
            // an earlier clear.
            if (panel != null)
            {
                // The panel is released here, but the models held in cells are not; they belong to
                // whoever supplied them.
                panel.Dispose();
                panel = null;
            }
        }

        /// <summary>
        /// １ますの幅を返す
        /// </summary>
        /// <returns></returns>
        public float GetSquareWidth()
        {
            // These sizes are the ones last passed to CreateField, or the field defaults if it has
            // not been called.
            return square_width;
        }

        /// <summary>
        /// １ますの高さを返す
        /// </summary>
        /// <returns></returns>
        public float GetSquareHeight()
        {
            return square_height;
        }

        /// <summary>
        /// １ますの奥行きを返す
        /// </summary>
        /// <returns></returns>
        public float GetSquareDepth()
        {
            return square_depth;
        }

        /// <summary>
        /// 指定したマスを返す
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public Square GetSquare(int x, int y, int z)
        {
            // Returns null for an empty cell; this reads the grid directly, so it needs
            // CreateField to have run, and indices must be in range.
            return field[x, y, z];
        }

        /// <summary>
        /// フィールド幅を返す
        /// </summary>
        /// <returns></returns>
        public int GetFieldWidth()
        {
            // Dimension 0 is x, the number of cells across.
            return field.GetLength(0);
        }

        /// <summary>
        /// フィールド高さを返す
        /// </summary>
        /// <returns></returns>
        public int GetFieldHeight()
        {
            // Dimension 1 is y, the number of layers, which also bounds the level that SelectLevel
            // accepts.
            return field.GetLength(1);
        }

        /// <summary>
        /// フィールド奥行きを返す
        /// </summary>
        /// <returns></returns>
        public int GetFieldDepth()
        {
            // Dimension 2 is z, the number of cells in depth.
            return field.GetLength(2);
        }

        /// <summary>
        /// 床を返す
        /// </summary>
        /// <returns></returns>
        public Panel GetPanel()
        {
            // Returns null before CreateField has run or after ClearField.
            return panel;
        }

        /// <summary>
        /// 床の幅を返す
        /// </summary>
        /// <returns></returns>
        public float GetPanelWidth()
        {
            // Width is square_width times the x count, set in InitializePanel; for example 10
            // cells of width 1 give 10.
            return panel_width;
        }

        /// <summary>
        /// 床の奥行きを返す
        /// </summary>
        /// <returns></returns>
        public float GetPanelDepth()
        {
            // Depth is square_depth times the z count, set in InitializePanel.
            return panel_depth;
        }

        /// <summary>
        /// 指定したマスのモデルを返す
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public object GetModel(int x, int y, int z)
        {
            // A missing grid and an empty cell both give null; indices outside the grid still
            // throw.
            if (field == null || field[x, y, z]==null)
            {
                return null;
            }
            // Returns the stored object as it is, whether or not it is a Figure.
            return field[x, y, z].GetModel();
        }


        /// <summary>
        /// 指定したマスにモデルをセットする
        /// ※	モデルが違うものならなんでもセットできる
        /// 　　マスの原点は修正される
        /// ※	nullがきたら削除と解釈する
        /// </summary>
        /// <param name="x">位置情報</param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="model">モデルのポインタ</param>
        public void SetModel(int x, int y, int z, object model, Vector3 revision)
        {
            // With no grid, the call does nothing, and the model is not stored anywhere.
            if (field == null)
            {
                // マップがない
                return;
            }

            // Passing null clears the cell, so SetModel(x, y, z, null) matches RemoveModel(x, y,
            // z).
            if (model == null)
            {
                // 削除する
                field[x, y, z] = null;
                return;
            }


            // 原点補正
            Vector3 reset_position = new Vector3(
                square_width * x   + (square_width - panel.GetWidth()) / 2,
                square_height * y,
                square_depth * z + (square_depth - panel.GetDepth()) / 2);

            // The revision offset is added after centring, so a model can be nudged within its
            // cell without changing which cell holds it.
            reset_position.X += revision.X;
            reset_position.Y += revision.Y;
            reset_position.Z += revision.Z;
            // マップにセットする
            field[x, y, z] = new Square(reset_position, model);
        }
        /// <summary>
        /// オーバーロード　オフセット無しバージョン
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="model"></param>
        public void SetModel(int x, int y, int z, object model)
        {
            // Places the model at the centred cell position with no extra offset.
            SetModel(x, y, z, model, new Vector3(0,0,0));
        }


        /// <summary>
        /// 指定したマスのモデルを削除する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public void RemoveModel(int x, int y, int z)
        {
            // With no grid, the call does nothing.
            if (field == null)
            {
                // マップがない
                return;
            }

            // The cell becomes empty; the model object itself is left untouched and may still be
            // in other cells.
            field[x, y, z] = null;
        }
        /// <summary>
        /// 指定したマスのモデルを削除する（オーバーロード）
        /// </summary>
        /// <param name="model"></param>
        public void RemoveModel(object model)
        {
            // With no grid, the call does nothing.
            if (field == null)
            {
                // マップがない
                return;
            }

            // Every cell that holds this same instance is emptied; the comparison is by reference
            // on object, and visiting order does not change the result.
            for (int z = field.GetLength(2) - 1; z >= 0; z--)
            {
                for (int y = 0; y < field.GetLength(1); y++)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetModel() == model)
                        {
                            RemoveModel(x, y, z);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定したモデルが登録されているすべての場所のモデルを変更する
        /// </summary>
        /// <param name="origin">変更が来るモデル</param>
        /// <param name="change">変更後のモデル</param>
        public void ChangeModel(object origin, object change, Vector3 revision)
        {
            // With no grid, the call does nothing.
            if (field == null)
            {
                // マップがない
                return;
            }

            // Each matching cell goes through SetModel, so its position is rebuilt from its
            // indices plus the new revision and its show flag returns to true. A null change
            // empties those cells.
            for (int z = field.GetLength(2) - 1; z >= 0; z--)
            {
                for (int y = 0; y < field.GetLength(1); y++)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetModel() == origin)
                        {
                            // Replacing a cell here does not affect the loop, because later tests
                            // compare against origin, not change.
                            SetModel(x, y, z, change, revision);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        public void Render()
        {
            // Nothing is drawn, not even the panel, until CreateField has run.
            if (field == null)
            {
                return;
            }

            DeviceManager dm = DeviceManager.GetInstance();

            // The sign of each component of the viewing direction picks one of eight traversal
            // orders. Negative X means looking toward low x, so low x is drawn first; positive Z
            // means looking toward high z, so high z is drawn first; positive Y means looking up,
            // so top layers are drawn first. Zero counts as positive. For example, a camera at (0,
            // 5, -5) aimed at the origin gives a vector near (0, -0.71, 0.71), which selects
            // RightUpBottomRender.
            Vector3 camera_vec = 
                Vector3.Normalize(dm.GetCameraTarget() - dm.GetCameraPosition());
            

            // 左奥上
            if (camera_vec.X < 0 && camera_vec.Y >= 0 && camera_vec.Z >= 0)
            {
                // X negative, Y and Z non-negative: top layer first, high z first, low x first.
                LeftUpTopRender();
            }
            // 左奥下
            else if (camera_vec.X < 0 && camera_vec.Y < 0 && camera_vec.Z >= 0)
            {
                // Looking down toward low x and high z: bottom layer first, high z first, low x
                // first.
                LeftUpBottomRender();
            }
            else if (camera_vec.X < 0 && camera_vec.Y >= 0 && camera_vec.Z < 0)
            {
                // Looking up toward low x and low z: top layer first, low z first, low x first.
                LeftDownTopRender();
            }
            else if (camera_vec.X < 0 && camera_vec.Y < 0 && camera_vec.Z < 0)
            {
                // Looking down toward low x and low z: every axis runs from low to high.
                LeftDownBottomRender();
            }
            else if (camera_vec.X >= 0 && camera_vec.Y >= 0 && camera_vec.Z >= 0)
            {
                // Looking up toward high x and high z: every axis runs from high to low.
                RightUpTopRender();
            }
            else if (camera_vec.X >= 0 && camera_vec.Y < 0 && camera_vec.Z >= 0)
            {
                // Looking down toward high x and high z: bottom layer first, then high z and high
                // x first.
                RightUpBottomRender();
            }
            else if (camera_vec.X >= 0 && camera_vec.Y >= 0 && camera_vec.Z < 0)
            {
                // Looking up toward high x and low z: top layer first, low z first, high x first.
                RightDownTopRender();
            }
            else if (camera_vec.X >= 0 && camera_vec.Y < 0 && camera_vec.Z < 0)
            {
                // Looking down toward high x and low z: bottom layer first, low z first, high x
                // first.
                RightDownBottomRender();
            }
        }


        /// <summary>
        /// 全てのマスの表示フラグをたてる
        /// </summary>
        public void AllShow()
        {
            // nllの判定
            if (field == null)
            {
                // With no grid there are no flags to set.
                return;
            }

            // Only occupied cells are changed; empty cells have no flag.
            for (int z = 0; z < field.GetLength(2); z++)
            {
                for (int y = 0; y < field.GetLength(1); y++)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null)
                        {
                            field[x, y, z].SetShowFlag(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 全てのマスをオフにする
        /// </summary>
        public void AllHide()
        {
            // nllの判定
            if (field == null)
            {
                // With no grid there are no flags to clear.
                return;
            }

            // After this, Render draws no models, though the panel is still drawn at the selected
            // layer.
            for (int z = 0; z < field.GetLength(2); z++)
            {
                for (int y = 0; y < field.GetLength(1); y++)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null)
                        {
                            field[x, y, z].SetShowFlag(false);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 選択する面を指定する
        /// hide_flagがtrueだと全てのフラグが立った状態から
        /// falseだとそのレベルを無視してオフになる
        /// </summary>
        /// <param name="level"></param>
        public void SelectLevel(int level, bool hide_flag)
        {
            // With no grid, the level is not stored and the panel is not moved.
            if (field == null)
            {
                return;
            }

            // いろいろ安全確認
            if (level < 0)
            {
                // Out-of-range levels are clamped instead of rejected; for example, with 5 layers,
                // -2 becomes 0 and 7 becomes 4.
                level = 0;
            }
            if (level >= field.GetLength(1))
            {
                level = field.GetLength(1)-1;
            }

            // With hide_flag false, every cell's flag is left as it was and only the floor moves.
            if (hide_flag)
            {
                // いったんすべて非表示から
                AllHide();

                // 指定レベルだけ表示する
                for (int z = 0; z < field.GetLength(2); z++)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, level, z] != null)
                        {
                            // Only the occupied cells of the chosen layer are shown; every other
                            // layer stays hidden from the AllHide call above.
                            field[x, level, z].SetShowFlag(true);
                        }
                    }
                }
            }

            // 床を表示する
            if (panel != null)
            {
                // The floor sits at the bottom face of the chosen layer, lifted by 0.001. For
                // example, with a layer height of 0.5, level 4 gives 4 * 0.5 - 0.25 + 0.001 =
                // 1.751.
                panel.SetPosition(new Vector3(0, 
                    level * square_height - (square_height / 2) + 0.001f, 0));
                panel.SetShowFlag(true);
            }

            // The traversal methods compare against this value to decide when in the draw order
            // the panel is drawn.
            select_level = level;
        }



        /// <summary>
        /// 床の色をセットする
        /// </summary>
        /// <param name="color"></param>
        public void SetPanelColor(Color color)
        {
            // With no panel, the colour is not stored and nothing changes.
            if(panel == null)
            {
                return;
            }

            // The existing material is read so that each component keeps its current alpha.
            Material m = panel.GetMaterial();

            Color set_color;

            // Diffuse takes the full RGB of the colour; the alpha of the passed colour is never
            // used.
            set_color = m.Diffuse;
            m.Diffuse
                = System.Drawing.Color.FromArgb(set_color.A,
                        color.R, color.G, color.B);

            // Emissive is half the RGB with integer division; for example, red 255 becomes 127.
            set_color = m.Emissive;
            m.Emissive
                = System.Drawing.Color.FromArgb(set_color.A,
                        color.R / 2, color.G / 2, color.B / 2);
            set_color = m.Ambient;
            // Ambient takes the full RGB with its own existing alpha.
            m.Ambient
                = System.Drawing.Color.FromArgb(set_color.A,
                        color.R, color.G, color.B);

            // The modified material is written back to the panel.
            panel.SetMaterial(m);
        }
        /// <summary>
        /// 床の色を返す
        /// </summary>
        /// <returns></returns>
        public Color GetPanelColor()
        {
            // Reads the diffuse colour, which SetPanelColor sets to the full RGB of the chosen
            // colour; this needs a panel to exist.
            return panel.GetMaterial().Diffuse;
        }


        #region 開放処理
        /// <summary>
        /// Same as ClearField, so it is safe to call again after the field has already been
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            ClearField();
        }
        #endregion
        #endregion



        /// <summary>
        /// Builds the floor from the current cell sizes and grid dimensions, so the caller must set
        /// both before calling; CreateField does that.
        /// </summary>
        private void InitializePanel()
        {
            // Any earlier panel is released before a new one is built.
            if (panel != null)
            {
                panel.Dispose();
                panel = null;
            }

            // The floor covers the whole grid in x and z; the y count plays no part.
            panel_width = square_width * field.GetLength(0);
            panel_depth = square_depth * field.GetLength(2);
            panel = new Panel(DeviceManager.GetInstance().GetDevice(),
                                panel_width,
                                panel_depth,
                                Figure.DIRECTION.TOP);
            // マテリアルをセット
            Material m = new Material();

            // diffuseの色を設定
            m.Diffuse = PANEL_DIFFUSE_A;
            // These set the alphas (diffuse 128, ambient 255, emissive 128) that SetPanelColor
            // keeps when it replaces the RGB just below.
            m.Ambient = PANEL_AMBIENT_A;
            m.Emissive = PANEL_EMISSIVE_A;

            // The material is set first, because SetPanelColor reads it from the panel to keep the
            // alphas.
            panel.SetMaterial(m);
            // PANEL_COLOR's own alpha is ignored; only its RGB reaches the material.
            SetPanelColor(PANEL_COLOR);

            // 床を下げておく
            panel.SetPosition(new Vector3(0, -(square_height/2), 0));
        }

        /// <summary>
        /// 描画順セッティング
        /// </summary>
        private void LeftUpTopRender()
        {
            // Used when looking up toward low x and high z: layers from the top down, z from high
            // to low, x from low to high. The panel is drawn after its layer's cells, because it
            // lies below them and, when looking up, is nearer the camera.
            for (int y = field.GetLength(1)-1 ; y >= 0 ; y--)
            {
                for (int z = field.GetLength(2)-1; z >= 0; z--)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }

                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }
            }
        }
        /// <summary>
        /// Used when looking down toward low x and high z: layers from the bottom up, z from high
        /// to low, x from low to high. The panel is drawn before its layer's cells, because it lies
        /// below them and, when looking down, is farther away.
        /// </summary>
        private void LeftUpBottomRender()
        {
            for (int y = 0; y < field.GetLength(1); y++)
            {
                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }

                for (int z = field.GetLength(2) - 1; z >= 0; z--)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Used when looking up toward low x and low z: layers from the top down, z and x both from
        /// low to high, with the panel after its layer's cells.
        /// </summary>
        private void LeftDownTopRender()
        {
            for (int y = field.GetLength(1) - 1; y >= 0; y--)
            {
                for (int z = 0; z < field.GetLength(2); z++)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }

                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }
            }
        }

        /// <summary>
        /// Used when looking down toward low x and low z: layers, z and x all run from low to high,
        /// with the panel before its layer's cells.
        /// </summary>
        private void LeftDownBottomRender()
        {
            for (int y = 0; y <  field.GetLength(1); y++)
            {
                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }

                for (int z = 0; z < field.GetLength(2); z++)
                {
                    for (int x = 0; x < field.GetLength(0); x++)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used when looking up toward high x and high z: layers, z and x all run from high to low,
        /// with the panel after its layer's cells.
        /// </summary>
        private void RightUpTopRender()
        {
            for (int y = field.GetLength(1) - 1; y >= 0; y--)
            {
                for (int z = field.GetLength(2) - 1; z >= 0; z--)
                {
                    for (int x = field.GetLength(0) - 1; x >= 0; x--)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }

                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }
            }
        }

        /// <summary>
        /// Used when looking down toward high x and high z: layers from the bottom up, z and x from
        /// high to low, with the panel before its layer's cells.
        /// </summary>
        private void RightUpBottomRender()
        {
            for (int y = 0; y < field.GetLength(1); y++)
            {
                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }

                for (int z = field.GetLength(2) - 1; z >= 0; z--)
                {
                    for (int x = field.GetLength(0) - 1; x >= 0; x--)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used when looking up toward high x and low z: layers from the top down, z from low to
        /// high, x from high to low, with the panel after its layer's cells.
        /// </summary>
        private void RightDownTopRender()
        {
            for (int y = field.GetLength(1)-1 ; y >= 0 ; y--)
            {
                for (int z = 0; z < field.GetLength(2); z++)
                {
                    for (int x = field.GetLength(0) - 1; x >= 0; x--)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }

                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }
            }
        }

        /// <summary>
        /// Used when looking down toward high x and low z: layers from the bottom up, z from low to
        /// high, x from high to low, with the panel before its layer's cells.
        /// </summary>
        private void RightDownBottomRender()
        {
            for (int y = 0; y < field.GetLength(1); y++)
            {
                // 床はここで
                if (select_level == y && panel != null)
                {
                    panel.Render();
                }

                for (int z = 0; z < field.GetLength(2); z++)
                {
                    for (int x = field.GetLength(0) - 1; x >= 0; x--)
                    {
                        if (field[x, y, z] != null && field[x, y, z].GetShowFlag())
                        {
                            field[x, y, z].Render();
                        }
                    }
                }
            }
        }
    }
#endregion
}
