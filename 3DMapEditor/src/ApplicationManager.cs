/*
 * Runs a 3D grid map editor. One shared instance ties a form's split-container panel to a Direct3D
 * device and turns mouse and key input into camera moves, slice-level changes and model placement
 * on a Field. It also keeps tables that give each model object a byte-sized number and a name. Run
 * draws every frame through the object manager and then pumps window messages. Every saved state
 * uses one byte layout, written by Save and read by Load: the model table, then the field grid,
 * then the background and panel colours. Files go through XORFileStream with a leading identifier,
 * while undo and redo snapshots are plain memory streams. Initialize has to run before the loop
 * and before any save or load, since it sets the form, the device, the mark and the stream key.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Runtime.InteropServices;

using System.Windows.Forms;

using System.Drawing;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;

using System.IO;

using System.Collections;

using System.Xml;

using System.Text.RegularExpressions;

using System.Reflection;
using Extension.Model;
using Color = System.Drawing.Color;
using Material = Microsoft.DirectX.Direct3D.Material;
using Vector3 = Microsoft.DirectX.Vector3;

namespace _3DMapEditor
{
    /// <summary>
    /// Single editor controller reached through GetInstance; it owns the input state, the field,
    /// the model tables, the undo snapshots and every file and export format.
    /// </summary>
    class ApplicationManager
    {
        /// <summary>
        /// Each wheel step of one notch (Delta 120) moves the camera or the target 0.5 units along
        /// the view direction.
        /// </summary>
        const float ZOOM_RATIO = 0.5f; // ズーム時の移動比率
        /// <summary>
        /// A one-pixel drag moves the view 0.01 units, so a 50-pixel drag pans 0.5 units.
        /// </summary>
        const float MOVE_RATIO = 0.01f; // 移動時の比率
        /// <summary>
        /// Zooming refuses to bring the camera and target closer once they are this far apart or
        /// nearer.
        /// </summary>
        const float MIN_TARGET_DISTANCE = 2f; // ターゲットの最小距離

        /// <summary>
        /// These three values are the size arguments passed to the Octahedron constructor for the
        /// mark drawn at the camera target.
        /// </summary>
        const float MARK_EDGE = 0.1f; // マークエッジ

        const float MARK_TOP = 0.2f; // マークトップ

        const float MARK_BOTTOM = -0.2f; // マークボトム

        /// <summary>
        /// This is the upper bound that PushStateToAndoStack enforces; when a push goes past it,
        /// the oldest snapshot is closed and dropped.
        /// </summary>
        const int MAX_ANDO_STACK_SIZE = 5; // アンドゥスタック、リドゥスタックのサイズ

        // インスタンス
        private static ApplicationManager instance;

        private DeviceManager device_manager; // デバイスマネージャ

        private ObjectManager object_manager; // オブジェクトマネージャ

        /// <summary>
        /// Holds the keys currently down: KeyDown adds them and KeyUp removes them. Camera code
        /// checks it for Ctrl and the slice code checks it for Up and Down.
        /// </summary>
        private HashSet<Keys> key_set = new HashSet<Keys>();

        private Form main_form; // メインフォーム

        /// <summary>
        /// Holds the last mouse position seen by MouseMove; MoveCamera measures each drag step
        /// against it.
        /// </summary>
        private Point previous_mouse_location = new Point(0, 0); // 前回のマウスの場所

        /// <summary>
        /// Set by a move with the left button and cleared on left release only after SquareClick
        /// has run, so a release that ends a drag does not place a model.
        /// </summary>
        private bool drag_flag = false; // ドラッグフラグ

        private Field field = null; // フィールド

        private bool slice_flag = false; // スライスフラグ

        /// <summary>
        /// The grid y index that clicks place into and pick from. UpDownSliceLevel keeps it between
        /// 0 and the field height minus one, and CreateField resets it to 0.
        /// </summary>
        private int slice_level = 0; // スライスのレベル

        private Octahedron mark; // マーク

        /// <summary>
        /// Mark material colours: diffuse and ambient are opaque red, and emissive is a half-alpha
        /// dark red.
        /// </summary>
        private Color MARK_COLOR = Color.FromArgb(255, 255, 0, 0), MARK_EMISSIVE = Color.FromArgb(128, 128, 64, 64), MARK_AMBIENT = Color.FromArgb(255, 255, 0, 0);

        /// <summary>
        /// The brush used by left clicks; right clicks set it from the grid, and a null brush
        /// places an empty model.
        /// </summary>
        private object select_model = null; // 選択モデル

        /// <summary>
        /// Maps each model object (key) to its number (a boxed int value). Numbers are saved as
        /// single bytes, so they must stay within 0 to 255, and 0 is the value written for a square
        /// without a model.
        /// </summary>
        private Hashtable model_table = new Hashtable(); // モデルテーブル

        /// <summary>
        /// Maps the same model objects to their display names; every add, remove and change keeps
        /// it in step with model_table.
        /// </summary>
        private Hashtable model_name_table = new Hashtable(); // モデル名テーブル

        /// <summary>
        /// Undo snapshots, newest first; each is a MemoryStream from SaveToMemory and is owned by
        /// this list until closed.
        /// </summary>
        private LinkedList<MemoryStream> ando_stack = new LinkedList<MemoryStream>(); // アンドゥスタック

        /// <summary>
        /// Redo snapshots, newest first; every new push closes and removes all of them.
        /// </summary>
        private LinkedList<MemoryStream> redo_stack = new LinkedList<MemoryStream>(); // リドゥスタック

        /// <summary>
        /// Snapshot of the state shown while stepping through undo and redo; each pop moves it to
        /// the opposite stack.
        /// </summary>
        private MemoryStream current_state = null; // 現在の状態

        /// <summary>
        /// True while there are changes not yet saved to a file; it goes together with the leading
        /// "* " in the form title.
        /// </summary>
        private bool update_flag = false; // 更新フラグ

        /// <summary>
        /// Path of the file being saved or loaded, set only while SaveToFile or LoadFromFile runs.
        /// Texture paths are made relative to it on save and resolved against it on load. It is
        /// null for memory snapshots, so their paths are kept as they are.
        /// </summary>
        private string temp_base_path = null; // 一時パス

        /// <summary>
        /// Maps a plugin name to its ModelFilePlugin instance; LoadPlugin fills it and the export
        /// menu looks plugins up here by name.
        /// </summary>
        private Hashtable model_file_plugin_table = new Hashtable();

        /// <summary>
        /// GetAsyncKeyState reads a key's state at the moment of the call. It is used with
        /// virtual-key 0x02, the right mouse button, whose result has the 0x8000 bit set while the
        /// button is held.
        /// </summary>
        [DllImport("user32.dll")] 

        private static extern short GetAsyncKeyState(int vKey);

#region シングルトンパターン
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static ApplicationManager GetInstance()
        {
            if (instance == null)
            {
                instance = new ApplicationManager();
            }

            return instance;
        }

        /// <summary>
        /// Private, so GetInstance is the only way to get an instance; the device and object
        /// managers are fetched from their own singletons.
        /// </summary>
        private ApplicationManager()
        {
            device_manager = DeviceManager.GetInstance();
            
            object_manager = ObjectManager.GetInstance();
        }

#endregion
        /// <summary>
        /// The finalizer runs ReleaseApplication, which disposes the field, snapshots, models,
        /// object manager and device.
        /// </summary>
        ~ApplicationManager()
        {
            ReleaseApplication();
        }

        /// <summary>
        /// Hooks the editor onto main_form and returns false when device initialization on the
        /// panel fails.
        /// </summary>
        public bool Initialize(Form main_form)
        {
            this.main_form = main_form;

            // プラグインの読み込み
            try
            {
                // Loading plugins and building the menu are wrapped together, so any failure here
                // leaves the editor running without the export menu.
                LoadPlugin();
                AddModelFilePluginMenuItem();
            }
            catch
            {
            }

            // "splitContainer"というコントロールを探す
            SplitContainer container = (SplitContainer)FindControl(this.main_form, "splitContainer");

            // Paintイベントの初期化
            InitializePaintEvent(container.Panel2);

            // マウス・キーイベントの初期化
            InitializeMouseEvent(container.Panel2);
            // Key events come from the form, while paint and mouse events come from the panel,
            // which is also handed to the device manager next.
            InitializeKeyEvent(this.main_form);

            // The mark is created only after the device exists, because its constructor takes the
            // device.
            if (!device_manager.Initialize(container.Panel2))
                return false;

            InitializeMark();

            // The stream key is set here, once, before any save or load through XORFileStream can
            // happen.
            XORFileStream.SetKey(211);
            return true;
        }

        /// <summary>
        /// このアプリケーションを解放する
        /// </summary>
        public void ReleaseApplication()
        {
            // The field is cleared before its models are disposed; then the object manager and,
            // last, the device those objects were built on are released.
            ClearField();

            ClearAnRedoStack();

            ClearModelTable();

            object_manager.Dispose();

            // デバイスの開放
            device_manager.Dispose();
        }

        /// <summary>
        /// フィールドの作成
        /// </summary>
        public void CreateField(float square_x, float square_y, float square_z, int filed_x, int field_y, int field_z)
        {
            // Reuses an existing Field object and rebuilds its grid from the given square sizes
            // and counts; the field is then handed to the object manager to be drawn.
            if (field == null)
            {
                field = new Field();
            }
            field.CreateField(square_x, square_y, square_z, filed_x, field_y, field_z);
            object_manager.AddObject(field);

            // A new field counts as unmodified and starts at level 0. This also runs during every
            // load, after which LoadFromMemory sets the flag back to true.
            update_flag = false;
            slice_level = 0;
        }

        /// <summary>
        /// フィールドの削除
        /// </summary>
        public void ClearField()
        {
            if (field == null)
                return;

            // field becomes null, so calls that use field directly, such as RemoveModel,
            // ChangeModel, Save and the exports, expect CreateField to have run again.
            field.ClearField();
            field = null;
        }

        /// <summary>
        /// フィールド
        /// </summary>
        /// <returns></returns>
        public Field GetField()
        {
            return field;
        }

        /// <summary>
        /// スライスフラグの取得
        /// </summary>
        /// <returns></returns>
        public bool IsSlice()
        {
            return slice_flag;
        }

        /// <summary>
        /// ゲームループの開始
        /// </summary>
        public void Run()
        {
            // メッセージループ
            while (main_form.Created)
            {
                // Draws continuously; DoEvents then handles pending window messages, so input
                // handlers run between frames on this same thread. The loop ends once the form is
                // destroyed.
                Draw();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// デバイスを取得する
        /// </summary>
        /// <returns></returns>
        public Microsoft.DirectX.Direct3D.Device GetDevice()
        {
            return device_manager.GetDevice();
        }

        public bool GetUpdateFlag()
        {
            return update_flag;
        }

        #region モデル操作
        /// <summary>
        /// モデル
        /// </summary>
        /// <param name="index"></param>
        /// <param name="model"></param>
        public bool AddModel(int index, object model, string model_name)
        {
            // すでに登録されていたら追加しない
            if (model_table.ContainsValue(index)) return false;

            // The check above refuses a number already in use. An object that is already a key
            // instead makes Hashtable.Add throw ArgumentException.
            model_table.Add(model, index);
            model_name_table.Add(model, model_name);
            return true;
        }

        /// <summary>
        /// モデルの削除
        /// </summary>
        /// <param name="model"></param>
        public bool RemoveModel(object model)
        {
            // Unknown models are refused before anything is disposed.
            if (!model_table.ContainsKey(model)) return false;

            // Clears the brush so a later click never places a disposed object.
            if (model == select_model) select_model = null;

            // This requires a field; the model leaves the grid before it is disposed.
            field.RemoveModel(model);

            ((IDisposable)model).Dispose();

            // Both tables drop the entry, which frees its number for GetNoUseingIndex.
            model_name_table.Remove(model);
            model_table.Remove(model);
            return true;
        }

        /// <summary>
        /// モデルテーブルを返す
        /// </summary>
        /// <returns></returns>
        public Hashtable GetModelTable()
        {
            return model_table;
        }

        /// <summary>
        /// モデル名テーブルを返す
        /// </summary>
        /// <returns></returns>
        public Hashtable GetModelNameTable()
        {
            return model_name_table;
        }

        /// <summary>
        /// モデルの削除
        /// </summary>
        /// <param name="model"></param>
        public bool RemoveModel(int index)
        {
            // The table is keyed by model, so finding a number takes a linear search over its
            // values.
            if (!model_table.ContainsValue(index)) return false;

            foreach (object model in model_table.Keys)
            {
                if ((int)model_table[model] == index)
                {
                    // RemoveModel changes model_table while this foreach is still enumerating it;
                    // returning straight away means the enumerator is never advanced after the
                    // change.
                    RemoveModel(model);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// テーブルのすべてのモデルの削除
        /// </summary>
        public void ClearModelTable()
        {
            // The field is not updated here; ReleaseApplication clears it before calling this.
            foreach (object model in model_table.Keys)
            {
                ((IDisposable)model).Dispose();
            }
            model_table.Clear();
            model_name_table.Clear();
        }

        /// <summary>
        /// 指定したインデックスが存在するか
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool ContainsIndex(int index)
        {
            return model_table.ContainsValue(index);
        }

        /// <summary>
        /// モデルテーブルに含まれるモデルを取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetModelFromModelTable(int index)
        {
            // Returns the first model holding the number, or null when none does. Number 0
            // therefore gives null unless a model was registered under 0.
            foreach (object model in model_table.Keys)
            {
                if ((int)model_table[model] == index)
                {
                    return model;
                }
            }
            return null;
        }

        /// <summary>
        /// 使われていないインデックスを取得する
        /// </summary>
        /// <returns></returns>
        public int GetNoUseingIndex()
        {
            // Slot i is true when number i is in use. The search never looks at slot 0, so the
            // numbers handed out run from 1 to 255.
            bool[] use_check = new bool[256];
            for (int i = 1; i < use_check.Length; i++ )
            {
                use_check[i] = false;
            }

            // A registered number below 0 or above 255 would throw IndexOutOfRangeException here.
            foreach (int index in model_table.Values)
            {
                use_check[index] = true;
            }

            // The lowest free number wins: with numbers 1, 2 and 4 in use, this returns 3.
            for (int i = 1; i < use_check.Length; i++)
            {
                if (use_check[i] == false)
                {
                    return i;
                }
            }

            // When all of 1 to 255 are taken, 1 is returned even though it is in use, so AddModel
            // with it would be refused.
            return 1;
        }

        /// <summary>
        /// Swaps the model with a zero revision, meaning no position offset.
        /// </summary>
        public void ChangeModel(object origin, object change, string change_name)
        {
            ChangeModel(origin, change, change_name, new Vector3(0f, 0f, 0f));
        }

        /// <summary>
        /// モデルの入れ替え
        /// </summary>
        /// <param name="origin">入れ替え対象</param>
        /// <param name="change">新規入れ替えモデル</param>
        /// <param name="revision">補正値</param>
        public void ChangeModel(object origin, object change, string change_name, Vector3 revision)
        {
            // Field.ChangeModel receives both objects and the revision before the tables change.
            field.ChangeModel(origin, change, revision);
            // The new model takes over the old model's number, and the brush if it was the old one.
            model_table.Add(change, model_table[origin]);
            model_name_table.Add(change, change_name);
            // The new entry is added before the old one is removed, because its number is read
            // from origin's entry. If change is already a key, Add throws and origin stays in both
            // tables.
            model_table.Remove(origin);
            model_name_table.Remove(origin);
            if (select_model == origin) select_model = change;

            ((IDisposable)origin).Dispose();
        }

        /// <summary>
        /// 選択モデルを設定する
        /// </summary>
        /// <param name="model"></param>
        public void SetSelectModel(object model)
        {
            select_model = model;
        }

        /// <summary>
        /// モデルテーブルから選択モデルを設定する
        /// </summary>
        /// <param name="index"></param>
        public void SetSelectModel(int index)
        {
            // Starts from null, so a number that no model holds leaves nothing selected.
            select_model = null;

            foreach (object model in model_table.Keys)
            {
                if ((int)model_table[model] == index)
                {
                    SetSelectModel(model);
                    break;
                }
            }
        }

        /// <summary>
        /// 選択モデルの取得
        /// </summary>
        /// <returns></returns>
        public object GetSelectModel()
        {
            return select_model;
        }

        /// <summary>
        /// フィールドにモデルを配置する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="model"></param>
        public void SetModel(int x, int y, int z, object model)
        {
            // Placement is ignored when no field exists.
            if (field == null)
                return;

            field.SetModel(x, y, z, model);
        }

        public void SetModel(int x, int y, int z, object model, Vector3 revision)
        {
            if (field == null)
                return;

            // revision is the offset that SquareClick computes for models whose height differs
            // from a square.
            field.SetModel(x, y, z, model, revision);
        }
        #endregion

        /// <summary>
        /// スライスモードに移行
        /// </summary>
        public void SetSliceMode()
        {
            slice_flag = true;

            if (field != null)
            {
                // Entering slice mode applies the current level to the field, passing true as
                // SelectLevel's second argument.
                field.SelectLevel(slice_level, true);
            }
        }

        /// <summary>
        /// スライスモードを解除
        /// </summary>
        public void CancelSliceMode()
        {
            slice_flag = false;

            if (field != null)
            {
                // Leaving slice mode makes every level visible again.
                field.AllShow();
            }
        }

        /// <summary>
        /// 背景色の決定
        /// </summary>
        /// <param name="color"></param>
        public void SetBackGroundColor(Color color)
        {
            device_manager.SetBackgroundColor(color);
        }

        /// <summary>
        /// 床の色の決定
        /// </summary>
        /// <param name="color"></param>
        public void SetPanelColor(Color color)
        {
            if (field == null)
                return;

            field.SetPanelColor(color);
        }
        

        #region アンドゥ・リドゥスタック操作
        /// <summary>
        /// アンドゥスタックの先頭にフィールドの状態を積む
        /// </summary>
        public bool PushStateToAndoStack()
        {
            // The snapshot is taken before the caller changes anything, so popping it later
            // restores the state before that change.
            MemoryStream memory = SaveToMemory();
            // A failed snapshot, for example when no field exists, leaves both stacks and the
            // title unchanged.
            if (memory == null)
                return false;

            ando_stack.AddFirst(memory);

            // With a limit of 5, the sixth push closes the oldest snapshot at the end of the list
            // and removes it.
            if (ando_stack.Count > MAX_ANDO_STACK_SIZE)
            {
                LinkedListNode<MemoryStream> node = ando_stack.Last;
                node.Value.Close();
                ando_stack.RemoveLast();
            }

            // A new edit makes the redo history stale, so every redo snapshot is closed and
            // removed.
            foreach (MemoryStream it in redo_stack)
            {
                it.Close();
            }

            redo_stack.Clear();

            // The title gets a single "* " prefix on the first unsaved change; SaveToFile strips
            // it again.
            if (!update_flag)
                main_form.Text = "* " + main_form.Text;
            update_flag = true;

            return true;
        }

        /// <summary>
        /// Callers run this before an undo. With no redo entries, the shown state has not been
        /// captured yet, so it is saved into current_state for PopStateFromAndoStack to move onto
        /// the redo stack. With redo entries present, current_state already holds the shown state
        /// from the previous pop.
        /// </summary>
        public bool AndoPreProcessor()
        {
            if (redo_stack.Count == 0)
            {
                current_state = SaveToMemory();
                if (current_state == null)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// アンドゥスタックの先頭の状態をフィールドに読み込む
        /// </summary>
        public bool PopStateFromAndoStack()
        {
            // The undo stack must not be empty: otherwise First is null and this line throws, so
            // callers check GetAndoStackSize first.
            MemoryStream state = ando_stack.First.Value;
            ando_stack.RemoveFirst();
            // SaveToMemory leaves the stream positioned at its end, so it is rewound before Load
            // reads it.
            state.Seek(0, SeekOrigin.Begin);
            // On failure false is returned and the redo stack is left as it was.
            if (!LoadFromMemory(state))
                return false;

            // The state being left goes to the redo stack, and the loaded one becomes current.
            redo_stack.AddFirst(current_state);
            current_state = state;

            return true;
        }

        /// <summary>
        /// リドゥスタックの先頭の状態をフィールドに読み込む
        /// </summary>
        public bool PopStateFromRedoStack()
        {
            // The redo stack must not be empty, just as the undo stack must not be for the undo
            // pop; callers check GetRedoStackSize.
            MemoryStream state = redo_stack.First.Value;
            redo_stack.RemoveFirst();
            state.Seek(0, SeekOrigin.Begin);

            if (!LoadFromMemory(state))
                return false;

            // Unlike PushStateToAndoStack, this push is not trimmed to MAX_ANDO_STACK_SIZE.
            ando_stack.AddFirst(current_state);
            current_state = state;

            return true;
        }

        /// <summary>
        /// アンドゥスタックのサイズを返す
        /// </summary>
        /// <returns></returns>
        public int GetAndoStackSize() { return ando_stack.Count; }

        /// <summary>
        /// リドゥスタックのサイズを返す
        /// </summary>
        /// <returns></returns>
        public int GetRedoStackSize() { return redo_stack.Count; }

        /// <summary>
        /// アンドゥ・リドゥスタックのクリア
        /// </summary>
        public void ClearAnRedoStack()
        {
            // Closes every snapshot, including current_state, and leaves both stacks empty and
            // current_state null.
            foreach (MemoryStream it in ando_stack)
            {
                it.Close();
            }

            ando_stack.Clear();

            foreach (MemoryStream it in redo_stack)
            {
                it.Close();
            }

            if (current_state != null)
            {
                current_state.Close();
            }

            current_state = null;
            redo_stack.Clear();
        }
        #endregion

        #region 入出力
        /// <summary>
        /// 指定したパスに出力する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool SaveToFile(string path)
        {
            XORFileStream stream = null;

            try
            {
                // FileMode.Create truncates an existing file at path.
                stream = new XORFileStream(path, FileMode.Create);

                // Set before Save so that ConvertTextureInformationBytes writes texture paths
                // relative to this file.
                temp_base_path = path;

                Save(stream);
            }
            catch
            {
                if (stream != null)
                { 
                    stream.Close();
                }
                // A failed save deletes the partly written file and leaves the title and
                // update_flag unchanged.
                File.Delete(path);
                temp_base_path = null;
                return false;
            }
            stream.Close();

            temp_base_path = null;

            // Drops the "* " prefix added by PushStateToAndoStack; the flag check keeps a title
            // that just happens to start with those characters from being cut when nothing was
            // modified.
            if (update_flag && main_form.Text.Substring(0, 2).Equals("* "))
                main_form.Text = main_form.Text.Substring(2);
            update_flag = false;

            return true;
        }

        /// <summary>
        /// 指定したパスから読み込む
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool LoadFromFile(string path)
        {
            Stream stream = null;
            try
            {
                stream = new XORFileStream(path, FileMode.Open);

                // Lets ConstructTextureInformationFromStream resolve stored relative texture paths
                // against this file.
                temp_base_path = path;

                // Load returns false when the identifier at the start does not match; exceptions
                // thrown while reading land in the catch below.
                if (!Load(stream))
                {
                    stream.Close();
                    temp_base_path = null;
                    return false;
                }
            }
            catch
            {
                if (stream != null)
                {
                    stream.Close();
                }
                temp_base_path = null;
                return false;
            }
            stream.Close();

            // update_flag stays as CreateField set it during Load, false, so a newly loaded file
            // counts as unmodified.
            temp_base_path = null;

            return true;
        }

        /// <summary>
        /// メモリデータに保存する
        /// </summary>
        /// <returns></returns>
        public MemoryStream SaveToMemory()
        {
            MemoryStream memory = null;
            try
            {
                memory = new MemoryStream();
                // A MemoryStream is not an XORFileStream, so no identifier is written, and
                // temp_base_path is null, so texture paths stay absolute. The stream is returned
                // positioned at its end.
                Save(memory);
            }
            catch
            {
                if (memory != null)
                {
                    memory.Close();
                }
                // null tells PushStateToAndoStack and AndoPreProcessor that the snapshot failed.
                return null;
            }

            return memory;
        }

        /// <summary>
        /// メモリデータから読み込む
        /// </summary>
        /// <param name="memory"></param>
        public bool LoadFromMemory(MemoryStream memory)
        {
            try
            {
                // The caller must rewind the stream first, as both pop methods do.
                if (!Load(memory))
                    return false;
            }
            catch
            {
                return false;
            }
            // A restored snapshot counts as an unsaved change, replacing the false that
            // CreateField set during Load.
            update_flag = true;

            return true;
        }

        /// <summary>
        /// XML形式で出力する
        /// </summary>
        /// <param name="encode"></param>
        public bool OutputByXML(string path, Encoding encode)
        {
            XmlTextWriter xml_writer = null;

            try
            {
                // XmlTextWriter creates or overwrites the file at path using the given encoding.
                xml_writer = new XmlTextWriter(path, encode);

                // インデント化
                xml_writer.Formatting = Formatting.Indented;

                // ドキュメントの作成を作成する
                xml_writer.WriteStartDocument();

                // 「field」を作成する
                xml_writer.WriteStartElement("field");

                // 「width」「height」「depth」を作成する
                xml_writer.WriteElementString("width", Convert.ToString(field.GetFieldWidth()));
                xml_writer.WriteElementString("height", Convert.ToString(field.GetFieldHeight()));
                xml_writer.WriteElementString("depth", Convert.ToString(field.GetFieldDepth()));

                // 「maps」を作成する
                xml_writer.WriteStartElement("maps");

                // One map element per level, numbered from 1: a field 4 wide, 2 high and 3 deep
                // gives two map elements holding 12 numbers each.
                for (int level = 0; level < field.GetFieldHeight(); level++)
                {
                    // 「map」を作成する
                    xml_writer.WriteStartElement("map");

                    // level属性を作成する
                    xml_writer.WriteAttributeString("level", Convert.ToString(level + 1));

                    // ConvertFiledInformationToCSV decides the order of the numbers inside each
                    // map.
                    xml_writer.WriteString(ConvertFiledInformationToCSV(level));

                    xml_writer.WriteEndElement();
                }

                xml_writer.WriteEndElement();

                xml_writer.WriteEndDocument();
            }
            catch
            {
                // On failure the writer is closed and false is returned; the file it began writing
                // stays on disk.
                if (xml_writer != null)
                {
                    xml_writer.Close();
                }

                return false;
            }

            xml_writer.Close();

            return true;
        }

        /// <summary>
        /// バイナリ形式で出力する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool OutputByBinary(string path)
        {
            FileStream stream = null;

            try
            {
                // The layout is three size bytes, then one model-number byte per square, with
                // level outermost, depth next and width innermost. A field 4 wide, 2 high and 3
                // deep gives 3 + 24 bytes.
                stream = new FileStream(path, FileMode.Create);

                // Each size is cast to a byte, so a size above 255 keeps only its low byte.
                stream.WriteByte((byte)field.GetFieldWidth());
                stream.WriteByte((byte)field.GetFieldHeight());
                stream.WriteByte((byte)field.GetFieldDepth());

                for (int level = 0; level < field.GetFieldHeight(); level++)
                {
                    for (int depth = 0; depth < field.GetFieldDepth(); depth++)
                    {
                        for (int width = 0; width < field.GetFieldWidth(); width++)
                        {
                            // 0 is written both for a missing square and for a square without a
                            // model.
                            if (field.GetSquare(width, level, depth) == null || field.GetSquare(width, level, depth).GetModel() == null)
                            {
                                stream.WriteByte(0);
                            }
                            else
                            {                                
                                // Convert.ToByte throws OverflowException for a number above 255,
                                // which ends the export with false.
                                stream.WriteByte(Convert.ToByte(model_table[field.GetSquare(width, level, depth).GetModel()]));
                            }
                        }
                    }
                }
            }
            catch
            {
                if (stream != null)
                {
                    stream.Close();
                }
                // The file created at the start is not deleted on failure.
                return false;
            }
            stream.Close();

            return true;
        }
#endregion

        #region プライベートメソッド
        /// <summary>
        /// マーク
        /// </summary>
        private void InitializeMark()
        {
            // The mark is placed at the camera target and added to the object manager so it is
            // drawn every frame; MoveCamera, ZoomInCamera and Escape move it together with the
            // target.
            mark = new Octahedron(device_manager.GetDevice(), MARK_EDGE, MARK_TOP, MARK_BOTTOM, Figure.DIRECTION.TOP);
            Material material = new Material();
            material.Diffuse = MARK_COLOR;
            material.Ambient = MARK_AMBIENT;
            material.Emissive = MARK_EMISSIVE;
            mark.SetMaterial(material);
            mark.SetPosition(device_manager.GetCameraTarget());
            object_manager.AddObject(mark);
        }

        /// <summary>
        /// 描画
        /// </summary>
        private void Draw()
        {
            // Each frame begins the scene, has the object manager render every object it holds,
            // and then ends the scene.
            device_manager.BeginScene();

            // ゲームオブジェクトの描画
            object_manager.Render();

            device_manager.EndSecene();
        }

        /// <summary>
        /// 再描画イベントの初期化
        /// </summary>
        /// <param name="control"></param>
        private void InitializePaintEvent(Control control)
        {
            // A paint request from Windows also draws a frame right away.
            control.Paint += new PaintEventHandler(Paint);
        }

        /// <summary>
        /// コントロールの再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paint(object sender, PaintEventArgs e)
        {
            Draw();
        }

        /// <summary>
        /// キーイベントの初期化
        /// </summary>
        /// <param name="control"></param>
        private void InitializeKeyEvent(Control control)
        {
            // キーのプレスイベント設定
            control.KeyDown += new KeyEventHandler(KeyDown);
            control.KeyUp += new KeyEventHandler(KeyUp);
        }

        /// <summary>
        /// キープレスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDown(object sender, KeyEventArgs e)
        {
            // The key stays in key_set until KeyUp, so a held Ctrl affects later mouse events.
            key_set.Add(e.KeyCode);

            switch (e.KeyCode)
            {
                // カメラをデフォルトに戻す
                case Keys.Escape:
                    // Escape restores the default camera and moves the mark onto the restored
                    // target.
                    device_manager.SetDefaultCamera();
                    mark.SetPosition(device_manager.GetCameraTarget());
                    break;
            }

            // Every key press checks Up and Down in key_set again, so a held arrow moves one level
            // per repeated KeyDown.
            UpDownSliceLevel();
        }

        /// <summary>
        /// キーリリースイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyUp(object sender, KeyEventArgs e)
        {
            key_set.Remove(e.KeyCode);
        }

        /// <summary>
        /// マウスイベントの初期化
        /// </summary>
        /// <param name="control"></param>
        private void InitializeMouseEvent(Control control)
        {
            // マウスのクリックイベント設定
            control.MouseMove += new MouseEventHandler(MouseMove);
            control.MouseDown += new MouseEventHandler(MouseDown); 
            control.MouseUp += new MouseEventHandler(MouseUp);

            // マウスのホイールイベントの設定
            main_form.MouseWheel += new MouseEventHandler(MouseWheel);
        }

        /// <summary>
        /// マウス移動イベント（ドラッグ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseMove(object sender, MouseEventArgs e)
        {
            // カメラの移動
            MoveCamera(sender, e);

            // 前回のマウスの位置の取得
            previous_mouse_location = e.Location;

            // 左クリックされているとき、ドラッグ中とする
            if (e.Button == MouseButtons.Left)
            {
                // drag_flag is set only after the first move with the left button held, so that
                // first move does not pan but later moves do.
                drag_flag = true;
            }
        }

        /// <summary>
        /// マウスボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseDown(object sender, MouseEventArgs e)
        {
            ((Control)sender).Focus();
        }

        /// <summary>
        /// マウスボタンを離したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseUp(object sender, MouseEventArgs e)
        {
            // 床のクリック
            SquareClick(sender, e);

            // ドラッグ終了
            if (e.Button == MouseButtons.Left)
            {
                // Cleared only after SquareClick, which therefore still sees the flag from a drag
                // and ignores that release.
                drag_flag = false;
            }
        }

        /// <summary>
        /// マウスのホイールが動かされたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseWheel(object sender, MouseEventArgs e)
        {
            // カメラのズーム処理
            ZoomInCamera(sender, e);
        }

        /// <summary>
        /// Turns a mouse release on the panel into a grid cell on the current slice level. The left
        /// button places the brush there and the right button picks the model found there.
        /// </summary>
        private void SquareClick(object sender, MouseEventArgs e)
        {
            // ドラッグ中、フィールドが無いなら何もしない
            if (drag_flag || field == null)
                return;

            // Mouse coordinates are scaled by the device manager's width and height factors before
            // they are unprojected.
            float x = e.X * device_manager.GetWidthRevision(), y = e.Y * device_manager.GetHeightRevision();
            Vector3 intersect = new Vector3();
            Figure panel = field.GetPanel();
            // 交差していなかったら何もしない
            if (panel == null || !Intersect(x, y, panel, ref intersect))
                return;

            Vector3 panel_position = panel.GetPosition();
            // start_x and start_z form the panel's minimum corner; the loops below step across it
            // one square at a time.
            float start_x = panel_position.X - field.GetPanelWidth() / 2, start_z = panel_position.Z - field.GetPanelDepth() / 2;

            float click_x = intersect.X, click_z = intersect.Z;

            int index_x = 0;
            // start_x advances before each comparison, so the loop counts the square borders that
            // the click has passed. With a panel centred at 0, 10 wide, and squares 1 wide, start
            // is -5; a click at -3.5 passes the border at -4 but not the one at -3, which gives
            // index 1.
            while ((start_x += field.GetSquareWidth()) < click_x)
            {
                ++index_x;
            }
            int index_z = 0;
            // The same stepping along z, using the square depth.
            while ((start_z += field.GetSquareDepth()) < click_z)
            {
                ++index_z;
            }

            // 左クリックはフィールドへの配置
            if (e.Button == MouseButtons.Left)
            {
                // 該当フィールドが空であり配置するモデルが指定されている
              // 該当フィールドのモデルと配置するモデルが異なる
                if ((field.GetSquare(index_x, slice_level, index_z) == null && select_model != null) ||
                    (field.GetSquare(index_x, slice_level, index_z) != null && field.GetSquare(index_x, slice_level, index_z).GetModel() != select_model))
                {
                    // A snapshot is pushed only when the click will change the square: an empty
                    // square with a brush set, or a filled square holding a different model.
                    // SetModel below runs either way.
                    PushStateToAndoStack();
                }


                // A vertical offset for models taller or shorter than a square: for a slope 2 high
                // on squares 1 high, it is (2 - 1) / 2 = 0.5.
                Vector3 revision = new Vector3(0f, 0f, 0f);

                // 配置するモデルが斜面オブジェクトのとき
                if (select_model is Slope)
                {
                    revision.Y = (((Slope)select_model).GetHeight() - field.GetSquareHeight()) / 2;
                }
                else if (select_model is BillBoard)
                {
                    // Billboards get the same half-difference offset from their own height.
                    revision.Y = (((BillBoard)select_model).GetHeight() - field.GetSquareHeight()) / 2;
                }

                SetModel(index_x, slice_level, index_z, select_model, revision);
            }
            // 右クリックは配置オブジェクトの選択
            else if (e.Button == MouseButtons.Right)
            {
                // Right click makes the cell's model the brush, or sets the brush to null if the
                // cell holds none.
                select_model = field.GetModel(index_x, slice_level, index_z);
            }
        }

        /// <summary>
        /// マウスドラッグによるカメラの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveCamera(object sender, MouseEventArgs e)
        {
            // ドラッグ中ならカメラの位置を動かす
            if (drag_flag)
            {
                // Reads the camera, builds a pan vector from the mouse step, and applies it to the
                // target and, in most cases, to the camera as well.
                Vector3 camera_position = device_manager.GetCameraPosition();
                Vector3 camera_target = device_manager.GetCameraTarget();
                Vector3 up_vector = device_manager.GetCameraUpVector();

                // 移動量の計算
                float move_horizontal = (e.X - previous_mouse_location.X) * MOVE_RATIO;
                // Pixels become world units at MOVE_RATIO: a 50-pixel move gives 0.5.
                float move_vertical = (e.Y - previous_mouse_location.Y) * MOVE_RATIO;

                // 移動ベクトルの計算
                Vector3 camera_vector = (camera_target - camera_position);
                // The sideways axis is the normalized cross product of the view direction and the
                // up vector; it is perpendicular to both, so a horizontal drag slides without
                // tilting the view.
                Vector3 horizontal_vector = Vector3.Normalize(Vector3.Cross(camera_vector, up_vector));
                Vector3 move_vector = new Vector3();
                move_vector += move_horizontal * horizontal_vector;
                move_vector += move_vertical * up_vector;

                // CTRLキーが押されている場合はターゲットが移動し、押されていない場合はカメラが移動する
                if ((!key_set.Contains(Keys.ControlKey)) && (GetAsyncKeyState(0x02) & 0x8000) <= 0)
                {     
                    // Besides Ctrl, this also requires the right mouse button to be up, checked
                    // through GetAsyncKeyState. If either is held, only the target moves, so the
                    // camera turns in place instead of panning.
                    camera_position += move_vector;
                }
                camera_target += move_vector; 

                device_manager.SetCamera(camera_position, camera_target, up_vector);

                // The mark follows the target.
                mark.SetPosition(camera_target);
            }
        }

        /// <summary>
        /// 前後移動によるカメラのズーム
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomInCamera(object sender, MouseEventArgs e)
        {
            // 現在のカメラの位置、ターゲットの位置の取得
            Vector3 camera_position = device_manager.GetCameraPosition();
            Vector3 camera_target = device_manager.GetCameraTarget();
            Vector3 up_vector = device_manager.GetCameraUpVector();

            // Target mode is on when Ctrl is held or the right mouse button is down.
            bool move_target_flag = key_set.Contains(Keys.ControlKey) || (GetAsyncKeyState(0x02) & 0x8000) > 0; // ターゲット移動フラグ

            // The vector from camera to target; its length is the current distance between them.
            Vector3 target_vector = camera_target - camera_position;

            // ターゲットがMIN_TARGET_DISTANCE以下なら何もしない
            if (target_vector.Length() <= MIN_TARGET_DISTANCE && ((e.Delta >= 0 && !move_target_flag) || (e.Delta < 0 && move_target_flag)))
            {
                // Returns when the two points are already within MIN_TARGET_DISTANCE and the step
                // would bring them closer: a forward wheel moves the camera toward the target, and
                // a backward wheel in target mode moves the target toward the camera.
                return;
            }

            // 前後移動量の計算
            float move_distance = e.Delta / 120;

            // ターゲットベクトルの正規化
            Vector3 target_direction = Vector3.Normalize(target_vector);

            // CTRLキーが押されている場合はターゲットが移動し、押されていない場合はカメラが移動する
            if (move_target_flag)
            {
                // move_distance comes from e.Delta / 120 in integer arithmetic: one notch of 120
                // gives 1 and a 0.5-unit step, -120 gives -1, and a delta under 120 gives 0 and no
                // movement.
                camera_target += move_distance * target_direction * ZOOM_RATIO;
                mark.SetPosition(camera_target);
            }
            else
            {
                // Moving only the camera changes the distance but leaves the mark where it is.
                camera_position += move_distance * target_direction * ZOOM_RATIO;
            }

            device_manager.SetCamera(camera_position, camera_target, up_vector);
        }

        /// <summary>
        /// スライスレベルの操作
        /// </summary>
        private void UpDownSliceLevel()
        {
            if (field == null)
                return;

            if (key_set.Contains(Keys.Up))
            {
                // Up raises the level by one until it reaches the top level, height - 1: with
                // height 3, the level goes 0, 1, 2 and then stays at 2. slice_flag is passed as
                // SelectLevel's second argument.
                field.SelectLevel(slice_level = (slice_level < field.GetFieldHeight() - 1) ? ++slice_level : slice_level = field.GetFieldHeight() - 1, slice_flag);
            }
            else if (key_set.Contains(Keys.Down))
            {
                // Down lowers the level by one and stops at 0.
                field.SelectLevel(slice_level = (slice_level > 0) ? --slice_level : slice_level = 0, slice_flag);
            }
        }

        /// <summary>
        /// マウスのクリック判定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="intersect"></param>
        /// <returns></returns>
        private bool Intersect(float x, float y, Figure model, ref Vector3 intersect)
        {
            // Picking by ray: the screen point is unprojected at the viewport's near and far
            // depth, and the model is asked for the hit distance along the ray between those
            // points.
            Microsoft.DirectX.Direct3D.Device device = DeviceManager.GetInstance().GetDevice();

            Matrix projection = device.Transform.Projection;
            Matrix view = device.Transform.View;
            // A zero translation, so the world matrix passed to Unproject is just the model's own
            // translation.
            Matrix world = Matrix.Translation(new Vector3(0, 0, 0));
            Viewport view_port = device.Viewport;

            Vector3 pos_start = Vector3.Unproject(new Vector3(x, y, view_port.MinZ), view_port, projection, view, Matrix.Translation(model.GetPosition()) * world);
            Vector3 pos_end = Vector3.Unproject(new Vector3(x, y, view_port.MaxZ), view_port, projection, view, Matrix.Translation(model.GetPosition()) * world);

            // Normalized, so the length that model.Intersect returns is a distance along the ray.
            Vector3 direction = Vector3.Normalize(pos_end - pos_start);
            float length = 0;

            if (!model.Intersect(pos_start, direction, ref length))
            {
                return false;
            }

            // The hit point is the near point plus direction times distance, returned to the
            // caller through ref.
            intersect = ((direction * length) + pos_start);

            return true;
        }
        #endregion

        /// <summary>
        /// コントロールを返す
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="control_name"></param>
        /// <returns></returns>
        private Control FindControl(Control parent, string control_name)
        {
            // Searches depth-first: a control's children are searched before its own name is
            // compared. The first match is returned, or null when nothing matches.
            foreach (Control control in parent.Controls)
            {
                if (control.HasChildren)
                {
                    Control temp = FindControl(control, control_name);
                    if (temp != null)
                    {
                        return temp;
                    }
                }

                if (control.Name == control_name)
                    return control;
            }

            return null;
        }

        /// <summary>
        /// ストリームに書き込む
        /// </summary>
        /// <param name="stream"></param>
        private void Save(System.IO.Stream stream)
        {
            // Only files get the identifier; memory snapshots begin directly with the model table,
            // and Load skips the check for them in the same way.
            if (stream is XORFileStream)
            {
                byte[] identifier = System.Text.Encoding.ASCII.GetBytes(Diffinition.FileType);
                ((XORFileStream)stream).PlaneWrite(identifier, 0, identifier.Length);
            }

            // The order is identifier (files only), model table, field, background colour, panel
            // colour. The model table must come first, because reading the field resolves model
            // numbers through it.
            byte[] model_information = ConvertModelTableInformationToBytes();
            stream.Write(model_information, 0, model_information.Length);

            // This is null when no field exists, which makes Write throw; SaveToFile and
            // SaveToMemory catch that and report failure.
            byte[] field_information = ConvertFieldInformationInToBytes();
            stream.Write(field_information, 0, field_information.Length);

            // Colours are stored as four bytes in A, R, G, B order, matching the Color.FromArgb
            // argument order that Load uses.
            byte[] background_color = new byte[4];
            Color bgcolor = device_manager.GetBackGroundColor();
            background_color[0] = bgcolor.A;
            background_color[1] = bgcolor.R;
            background_color[2] = bgcolor.G;
            background_color[3] = bgcolor.B;
            stream.Write(background_color, 0, background_color.Length);

            byte[] panel_color = new byte[4];
            Color pacolor = field.GetPanelColor();
            panel_color[0] = pacolor.A;
            panel_color[1] = pacolor.R;
            panel_color[2] = pacolor.G;
            panel_color[3] = pacolor.B;
            stream.Write(panel_color, 0, panel_color.Length);
        }

        /// <summary>
        /// ストリームから読み込む
        /// </summary>
        /// <param name="stream"></param>
        private bool Load(System.IO.Stream stream)
        {
            if (stream is XORFileStream)
            {
                byte[] indentifier = new byte[Diffinition.FileType.Length];
                ((XORFileStream)stream).PlaneRead(indentifier, 0, Diffinition.FileType.Length);
                // The identifier is read back at the length it was written and compared as ASCII
                // text; a mismatch stops the load before anything is built.
                if (!Diffinition.FileType.Equals(System.Text.Encoding.ASCII.GetString(indentifier)))
                {
                    return false;
                }
            }

            // New entries are added to model_table without clearing it first.
            ConstructModelTableInformationFromStream(stream);

            // Rebuilds the field through CreateField and resolves square models through the table
            // read just above.
            ConstructFieldInformationFromStream(stream);

            byte[] background_color = new byte[4];
            stream.Read(background_color, 0, background_color.Length);
            // FromArgb takes alpha, red, green and blue, the same order in which Save wrote the
            // bytes.
            device_manager.SetBackgroundColor(Color.FromArgb(background_color[0], background_color[1], background_color[2], background_color[3]));

            byte[] panel_color = new byte[4];
            stream.Read(panel_color, 0, panel_color.Length);
            field.SetPanelColor(Color.FromArgb(panel_color[0], panel_color[1], panel_color[2], panel_color[3]));

            return true;
        }

        /// <summary>
        /// モデルテーブルの情報をバイト列に変換する
        /// </summary>
        /// <returns></returns>
        private byte[] ConvertModelTableInformationToBytes()
        {
            // Layout: a count byte, then for each model a number byte, a type block that starts
            // with its type byte, a name-length byte and the UTF-16 name bytes.
            List<byte> ret = new List<byte>();
            if (model_table != null)
            {
                // The count is cast to a byte, so it can describe at most 255 models.
                ret.Add((byte)model_table.Count);
            }
            else
            {
                ret.Add(0);
            }

            foreach (object model in model_table.Keys)
            {
                // モデルNo.を格納する
                ret.Add(Convert.ToByte(model_table[model]));

                // A model that is none of the three types writes no type block, only its number
                // and name.
                if (model is Box)
                {
                    byte[] box_info = ConvertBoxInformationToBytes((Box)model);
                    for (int i = 0; i < box_info.Length; i++)
                    {
                        ret.Add(box_info[i]);
                    }
                }
                else if (model is Slope)
                {
                    byte[] slope_info = ConvertSlopeInformationToBytes((Slope)model);
                    for (int i = 0; i < slope_info.Length; i++)
                    {
                        ret.Add(slope_info[i]);
                    }
                }
                else if (model is BillBoard)
                {
                    byte[] bill_board_info = ConvertBillBoardInformationToBytes((BillBoard)model);
                    for (int i = 0; i < bill_board_info.Length; i++)
                    {
                        ret.Add(bill_board_info[i]);
                    }
                }

                // モデル名をストリームに格納する
                string model_name = Convert.ToString(model_name_table[model]);
                // Convert.ToString turns a missing name into an empty string; both null and empty
                // names are stored with length 0 and read back as null.
                if (model_name == null || model_name.Equals(""))
                {
                    ret.Add(0);
                }
                else
                {
                    // モデル名をUTF－16に変換する
                    byte[] model_name_utf16 = Encoding.Unicode.GetBytes(model_name);

                    // バイト数を格納する
                    ret.Add((byte)model_name_utf16.Length);

                    // モデル名を格納する
                    for (int i = 0; i < model_name_utf16.Length; i++)
                    {
                        // The length byte counts bytes at two per UTF-16 code unit, so names of up
                        // to 127 such units fit.
                        ret.Add(model_name_utf16[i]);
                    }
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// モデルテーブルの情報をストリームから構成する
        /// </summary>
        /// <param name="stream"></param>
        private void ConstructModelTableInformationFromStream(System.IO.Stream stream)
        {
            // Reads the layout that ConvertModelTableInformationToBytes writes; each type reader
            // below continues right after the type byte.
            int model_count = stream.ReadByte();
            if (model_count == 0)
            {
                return;
            }

            for (int i = 0; i < model_count; i++)
            {
                int model_no = stream.ReadByte();
                int model_type = stream.ReadByte();
                object model = null;
                // An unknown type byte leaves model null; Hashtable.Add then throws
                // ArgumentNullException, which LoadFromFile and LoadFromMemory turn into a false
                // result.
                if (model_type == (int)Diffinition.FigureType.Box)
                {
                    model = ConstructBoxInformationFromStream(stream);
                }
                else if (model_type == (int)Diffinition.FigureType.Slope)
                {
                    model = ConstructSlopeInformationFromStream(stream);
                }
                else if (model_type == (int)Diffinition.FigureType.BillBoard)
                {
                    model = ConstructBillBoardInformationFromStream(stream);
                }

                string model_name = null;
                // Length 0 gives a null name, which is how empty names were written.
                byte model_name_length = (byte)stream.ReadByte();
                if (model_name_length != 0)
                {
                    byte[] model_name_array = new byte[model_name_length];
                    stream.Read(model_name_array, 0, model_name_length);
                    model_name = Encoding.Unicode.GetString(model_name_array);
                }

                // Numbers are taken as stored, without the duplicate check that AddModel performs.
                model_table.Add(model, model_no);
                model_name_table.Add(model, model_name);
            }
        }

        /// <summary>
        /// フィールドの情報をバイト列に変換する
        /// </summary>
        /// <returns></returns>
        private byte[] ConvertFieldInformationInToBytes()
        {
            // Returns null without a field; Save passes that on to Write.
            if (field == null)
            {
                return null;
            }

            List<byte> ret = new List<byte>();

            // Each count is cast to one byte, and each square size follows as a 4-byte float in
            // the machine's byte order.
            byte width = (byte)field.GetFieldWidth();
            byte height = (byte)field.GetFieldHeight();
            byte depth = (byte)field.GetFieldDepth();

            byte[] square_width = BitConverter.GetBytes(field.GetSquareWidth());
            byte[] square_height = BitConverter.GetBytes(field.GetSquareHeight());
            byte[] square_depth = BitConverter.GetBytes(field.GetSquareDepth());

            ret.Add(width);
            ret.Add(height);
            ret.Add(depth);

            for (int i = 0; i < square_width.Length; i++)
            {
                ret.Add(square_width[i]);
            }

            for (int i = 0; i < square_height.Length; i++)
            {
                ret.Add(square_height[i]);
            }

            for (int i = 0; i < square_depth.Length; i++)
            {
                ret.Add(square_depth[i]);
            }

            // The depth count bounds the outer loop, the height the middle and the width the
            // inner, and GetSquare receives (col, row, level) as x, y, z.
            // ConstructFieldInformationFromStream uses the same loops, so writer and reader stay
            // in step.
            for (int level = 0; level < depth; level++)
            {
                for (int row = 0; row < height; row++)
                {
                    for (int col = 0; col < width; col++)
                    {
                        if (field.GetSquare(col, row, level) == null)
                        {
                            // 255 marks a missing square in one byte. A present square takes 14
                            // bytes: a show-flag byte, three 4-byte position floats and a
                            // model-number byte.
                            ret.Add(255);
                        }
                        else
                        {

                            // BitConverter turns true into 1 and false into 0, so the flag byte
                            // can never collide with the 255 marker.
                            ret.Add(BitConverter.GetBytes(field.GetSquare(col, row, level).GetShowFlag())[0]);

                            byte[] x = BitConverter.GetBytes(field.GetSquare(col, row, level).GetPosition().X);
                            for (int i = 0; i < x.Length; i++)
                            {
                                ret.Add(x[i]);
                            }

                            byte[] y = BitConverter.GetBytes(field.GetSquare(col, row, level).GetPosition().Y);
                            for (int i = 0; i < y.Length; i++)
                            {
                                ret.Add(y[i]);
                            }

                            byte[] z = BitConverter.GetBytes(field.GetSquare(col, row, level).GetPosition().Z);
                            for (int i = 0; i < z.Length; i++)
                            {
                                ret.Add(z[i]);
                            }

                            object model = field.GetSquare(col, row, level).GetModel();
                            if (model == null)
                            {
                                ret.Add(0);
                            }
                            else
                            {
                                // Model number 0 is written for a square without a model.
                                ret.Add(Convert.ToByte(model_table[model]));
                            }
                        }
                    }
                }
            }
            
            return ret.ToArray();
        }

        /// <summary>
        /// フィールドの情報をストリームから構成する
        /// </summary>
        /// <param name="stream"></param>
        private void ConstructFieldInformationFromStream(System.IO.Stream stream)
        {
            // Reads the fields in the same order as ConvertFieldInformationInToBytes, using one
            // 4-byte buffer for every float.
            byte[] temp = new byte[4];

            int width = stream.ReadByte();
            int height = stream.ReadByte();
            int depth = stream.ReadByte();

            stream.Read(temp, 0, temp.Length);
            float square_width = BitConverter.ToSingle(temp, 0);
            stream.Read(temp, 0, temp.Length);
            float square_height = BitConverter.ToSingle(temp, 0);
            stream.Read(temp, 0, temp.Length);
            float square_depth = BitConverter.ToSingle(temp, 0);

            // The field is rebuilt from the stored sizes before any cell is filled in.
            CreateField(square_width, square_height, square_depth, width, height, depth);

            for (int level = 0; level < depth; level++)
            {
                for (int row = 0; row < height; row++)
                {
                    for (int col = 0; col < width; col++)
                    {
                        byte show_flag = (byte)stream.ReadByte();
                        // 255 means the square was missing when saved, so nothing more is read or
                        // set for it.
                        if (show_flag == 255)
                        {
                            continue;
                        }

                        stream.Read(temp, 0, temp.Length);
                        float x = BitConverter.ToSingle(temp, 0);
                        stream.Read(temp, 0, temp.Length);
                        float y = BitConverter.ToSingle(temp, 0);
                        stream.Read(temp, 0, temp.Length);
                        float z = BitConverter.ToSingle(temp, 0);
                        Vector3 position = new Vector3(x, y, z);

                        int model_number = stream.ReadByte();
                        // The model number goes through GetModelFromModelTable, so 0 gives null
                        // unless a model has number 0. The square is fetched after SetModel and
                        // given the stored position and show flag.
                        field.SetModel(col, row, level, GetModelFromModelTable(model_number));
                        field.GetSquare(col, row, level).SetPosition(position);
                        // The stored byte becomes a bool again: 0 gives false and any other value
                        // gives true.
                        field.GetSquare(col, row, level).SetShowFlag(BitConverter.ToBoolean(new byte[1] { show_flag }, 0));
                    }
                }
            }
        }

        /// <summary>
        /// ボックスの情報をバイト列に変換する
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        private byte[] ConvertBoxInformationToBytes(Box box)
        {
            // Box block: a type byte, a direction byte, width, height and depth as 4-byte floats
            // and 12 material bytes, which makes 26 bytes before the texture entries.
            List<byte> ret = new List<byte>();

            ret.Add((byte)Diffinition.FigureType.Box);
            ret.Add((byte)box.GetDirection());
            byte[] width = BitConverter.GetBytes(box.GetWidth());
            for (int i = 0; i < width.Length; i++)
            {
                ret.Add(width[i]);
            }
            byte[] height = BitConverter.GetBytes(box.GetHeight());
            for (int i = 0; i < height.Length; i++)
            {
                ret.Add(height[i]);
            }
            byte[] depth = BitConverter.GetBytes(box.GetDepth());
            for (int i = 0; i < depth.Length; i++)
            {
                ret.Add(depth[i]);
            }

            byte[] material_information = ConvertMaterialInformationBytes(box.GetMaterial());
            for (int i = 0; i < material_information.Length; i++)
            {
                ret.Add(material_information[i]);
            }

            byte[] texture_information = ConvertTextureInformationBytes(box.GetTextureFileName());
            for (int i = 0; i < texture_information.Length; i++)
            {
                ret.Add(texture_information[i]);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// ボックスの情報をストリームから構成する
        /// </summary>
        /// <param name="stream"></param>
        private Box ConstructBoxInformationFromStream(System.IO.Stream stream)
        {
            // The caller has already consumed the type byte, so reading starts at the direction.
            Figure.DIRECTION direction = (Figure.DIRECTION)stream.ReadByte();

            byte[] box_size = new byte[4];
            stream.Read(box_size, 0, 4);
            float width = BitConverter.ToSingle(box_size, 0);
            stream.Read(box_size, 0, 4);
            float height = BitConverter.ToSingle(box_size, 0);
            stream.Read(box_size, 0, 4);
            float depth = BitConverter.ToSingle(box_size, 0);

            Material material = ConstructMaterialInformationFromStream(stream);

            string[] texture_file_names = ConstructTextureInformationFromStream(stream);

            // The box is built on the current device and then given the stored material and
            // texture names.
            Box box = new Box(device_manager.GetDevice(), width, height, depth, direction);
            box.SetMaterial(material);
            box.SetTexture(texture_file_names);

            return box;
        }

        /// <summary>
        /// 斜面の情報をバイト列に変換する
        /// </summary>
        /// <param name="slope"></param>
        /// <returns></returns>
        private byte[] ConvertSlopeInformationToBytes(Slope slope)
        {
            // Slope block: type, direction and slope-direction bytes, three size floats and 12
            // material bytes, which makes 27 bytes before the textures.
            List<byte> ret = new List<byte>();

            ret.Add((byte)Diffinition.FigureType.Slope);
            ret.Add((byte)slope.GetDirection());
            ret.Add((byte)slope.GetSlopeDirection());
            byte[] width = BitConverter.GetBytes(slope.GetWidth());
            for (int i = 0; i < width.Length; i++)
            {
                ret.Add(width[i]);
            }
            byte[] height = BitConverter.GetBytes(slope.GetHeight());
            for (int i = 0; i < height.Length; i++)
            {
                ret.Add(height[i]);
            }
            byte[] depth = BitConverter.GetBytes(slope.GetDepth());
            for (int i = 0; i < depth.Length; i++)
            {
                ret.Add(depth[i]);
            }

            byte[] material_information = ConvertMaterialInformationBytes(slope.GetMaterial());
            for (int i = 0; i < material_information.Length; i++)
            {
                ret.Add(material_information[i]);
            }

            byte[] texture_information = ConvertTextureInformationBytes(slope.GetTextureFileName());
            for (int i = 0; i < texture_information.Length; i++)
            {
                ret.Add(texture_information[i]);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// 斜面の情報をストリームから構成する
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private Slope ConstructSlopeInformationFromStream(System.IO.Stream stream)
        {
            Figure.DIRECTION direction = (Figure.DIRECTION)stream.ReadByte();
            // The two directions are read in the order written, direction first; the Slope
            // constructor takes them the other way round.
            Figure.DIRECTION slope_direction = (Figure.DIRECTION)stream.ReadByte();

            byte[] slope_size = new byte[4];
            stream.Read(slope_size, 0, 4);
            float width = BitConverter.ToSingle(slope_size, 0);
            stream.Read(slope_size, 0, 4);
            float height = BitConverter.ToSingle(slope_size, 0);
            stream.Read(slope_size, 0, 4);
            float depth = BitConverter.ToSingle(slope_size, 0);

            Material material = ConstructMaterialInformationFromStream(stream);

            string[] texture_file_names = ConstructTextureInformationFromStream(stream);

            Slope slope = new Slope(device_manager.GetDevice(), width, height, depth, slope_direction, direction);
            slope.SetMaterial(material);
            slope.SetTexture(texture_file_names);

            return slope;
        }

        /// <summary>
        /// 看板の情報をバイト列に変換する
        /// </summary>
        /// <param name="bill_board"></param>
        /// <returns></returns>
        private byte[] ConvertBillBoardInformationToBytes(BillBoard bill_board)
        {
            // BillBoard block: a type byte, width and height floats, 12 material bytes, then
            // textures; it has no direction byte.
            List<byte> ret = new List<byte>();

            ret.Add((byte)Diffinition.FigureType.BillBoard);
            byte[] width = BitConverter.GetBytes(bill_board.GetWidth());
            for (int i = 0; i < width.Length; i++)
            {
                ret.Add(width[i]);
            }
            byte[] height = BitConverter.GetBytes(bill_board.GetHeight());
            for (int i = 0; i < height.Length; i++)
            {
                ret.Add(height[i]);
            }

            byte[] material_information = ConvertMaterialInformationBytes(bill_board.GetMaterial());
            for (int i = 0; i < material_information.Length; i++)
            {
                ret.Add(material_information[i]);
            }

            byte[] texture_information = ConvertTextureInformationBytes(bill_board.GetTextureFileName());
            for (int i = 0; i < texture_information.Length; i++)
            {
                ret.Add(texture_information[i]);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// 看板の情報をストリームから構成する
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private BillBoard ConstructBillBoardInformationFromStream(System.IO.Stream stream)
        {
            byte[] bill_board_size = new byte[4];
            stream.Read(bill_board_size, 0, 4);
            float width = BitConverter.ToSingle(bill_board_size, 0);
            stream.Read(bill_board_size, 0, 4);
            float height = BitConverter.ToSingle(bill_board_size, 0);

            Material material = ConstructMaterialInformationFromStream(stream);

            string[] texture_file_names = ConstructTextureInformationFromStream(stream);

            BillBoard bill_board = new BillBoard(device_manager.GetDevice(), width, height);
            bill_board.SetMaterial(material);
            bill_board.SetTexture(texture_file_names);

            return bill_board;
        }

        /// <summary>
        /// マテリアル情報をバイト列に変換する
        /// </summary>
        /// <param name="material"></param>
        /// <returns></returns>
        private byte[] ConvertMaterialInformationBytes(Material material)
        {
            // Ambient, emissive and diffuse are each stored as A, R, G, B bytes; no other material
            // field is saved.
            List<byte> ret = new List<byte>();
            ret.Add(material.Ambient.A);
            ret.Add(material.Ambient.R);
            ret.Add(material.Ambient.G);
            ret.Add(material.Ambient.B);
            ret.Add(material.Emissive.A);
            ret.Add(material.Emissive.R);
            ret.Add(material.Emissive.G);
            ret.Add(material.Emissive.B);
            ret.Add(material.Diffuse.A);
            ret.Add(material.Diffuse.R);
            ret.Add(material.Diffuse.G);
            ret.Add(material.Diffuse.B);

            return ret.ToArray();
        }

        /// <summary>
        /// マテリアル情報をストリームから構成する
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private Material ConstructMaterialInformationFromStream(System.IO.Stream stream)
        {
            Material material = new Material();
            // C# evaluates arguments left to right, so the four ReadByte calls fill A, R, G, B in
            // the order they were written.
            material.Ambient = Color.FromArgb(stream.ReadByte(), stream.ReadByte(), stream.ReadByte(), stream.ReadByte());
            material.Emissive = Color.FromArgb(stream.ReadByte(), stream.ReadByte(), stream.ReadByte(), stream.ReadByte());
            material.Diffuse = Color.FromArgb(stream.ReadByte(), stream.ReadByte(), stream.ReadByte(), stream.ReadByte());

            return material;

        }

        /// <summary>
        /// テクスチャ情報をバイト列に変換する
        /// </summary>
        /// <param name="texture"></param>
        /// <returns></returns>
        private byte[] ConvertTextureInformationBytes(string[] texture)
        {
            // Layout: a count byte, then for each entry a length byte and that many UTF-16 bytes;
            // length 0 stands for a null entry.
            List<byte> ret = new List<byte>();
            ret.Add((byte)texture.Length);

            for (int i = 0; i < texture.Length; i++)
            {
                // Null entries are written as length 0 and read back as null.
                if (texture[i] == null || texture.Equals(""))
                {
                    ret.Add(0);
                    continue;
                }

                // 絶対パスだったら相対パスに直す
                // The relative name is kept apart, so the model's own array, which is the one
                // GetTextureFileName returned, keeps its absolute path.
                string texture_file_name = texture[i];
                // Only rooted paths are rewritten, and only while saving to a file. For a file
                // C:\maps\a.map and a texture C:\maps\tex\b.png, MakeRelativeUri gives tex/b.png.
                // UrlDecode turns escapes such as %20 back into characters, and the slashes become
                // backslashes: tex\b.png.
                if (System.IO.Path.IsPathRooted(texture[i]) && temp_base_path != null)
                {
                    Uri u1 = new Uri(temp_base_path);
                    Uri u2 = new Uri(texture[i]);
                    Uri relative = u1.MakeRelativeUri(u2);
                    texture_file_name = System.Web.HttpUtility.UrlDecode(relative.ToString()).Replace("/", "\\");
                }

                byte[] texture_name = System.Text.Encoding.Unicode.GetBytes(texture_file_name);
                // The length is one byte, so paths of up to 127 UTF-16 code units fit.
                ret.Add((byte)texture_name.Length);
                for (int j = 0; j < texture_name.Length; j++)
                {
                    ret.Add(texture_name[j]);
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// テクスチャ情報をストリームから構成する
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private string[] ConstructTextureInformationFromStream(System.IO.Stream stream)
        {
            // Reads what ConvertTextureInformationBytes wrote and returns an array of the stored
            // count, with null for entries of length 0.
            int array_length = stream.ReadByte();
            string[] texture_file_names = new string[array_length];

            for (int i = 0; i < array_length; i++)
            {
                byte length = (byte)stream.ReadByte();
                if (length == 0)
                {
                    texture_file_names[i] = null;
                    continue;
                }

                byte[] temp = new byte[length];
                stream.Read(temp, 0, length);
                texture_file_names[i] = System.Text.Encoding.Unicode.GetString(temp);


                // 絶対パスに直す
                if (!System.IO.Path.IsPathRooted(texture_file_names[i]) && temp_base_path != null)
                {
                    // A relative name is resolved against the file's path: tex\b.png beside
                    // C:\maps\a.map becomes C:\maps\tex\b.png through LocalPath. Rooted names, and
                    // any name read from a memory snapshot, are kept as stored.
                    Uri u1 = new Uri(temp_base_path);
                    Uri u2 = new Uri(u1, texture_file_names[i]);
                    texture_file_names[i] = u2.LocalPath;
                }
            }


            return texture_file_names;
        }

       


        /// <summary>
        /// 指定した階層をCSV形式のデータに変換する
        /// </summary>
        /// <param name="level"></param>
        private string ConvertFiledInformationToCSV(int level)
        {
            // For a level 3 wide and 2 deep whose first square holds model number 4, the result is
            // 4,0,0,0,0,0.
            string data = "";

            // Each level becomes one comma-separated line, depth outer and width inner; an empty
            // square, or one that holds no model, is written as 0.
            for (int depth = 0; depth < field.GetFieldDepth(); depth++)
            {
                for (int width = 0; width < field.GetFieldWidth(); width++)
                {
                    // A comma goes before every value except the first.
                    if (data.Length != 0) data += ",";
                    if (field.GetSquare(width, level, depth) == null || field.GetSquare(width, level, depth).GetModel() == null)
                    {
                        data += "0";
                    }
                    else
                    {
                        data += Convert.ToString(model_table[field.GetSquare(width, level, depth).GetModel()]);
                    }
                }
            }

            return data;
        }

        #region プラグインの操作

        /// <summary>
        /// Loads every DLL in the plugins folder next to the executable and registers one instance
        /// of each public, concrete ModelFilePlugin subclass under its PluginName.
        /// </summary>
        private void LoadPlugin()
        {
            string plugin_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\plugins";
            if (!Directory.Exists(plugin_path))
                return;

            string[] dlls = Directory.GetFiles(plugin_path, "*.dll");
            if (dlls == null || dlls.Length == 0)
                return;

            foreach (string dll in dlls)
            {
                try
                {
                    // A DLL that fails to load or to list its types is skipped by the empty catch
                    // below, and the remaining DLLs are still tried.
                    Assembly assembly = Assembly.LoadFile(dll);
                    if (assembly == null)
                        continue;
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.IsClass && !type.IsAbstract && !type.IsNotPublic && type.IsVisible &&
                            type.IsSubclassOf(typeof(Extension.Model.ModelFilePlugin)))
                        {
                            // Creating an instance by full name uses the type's public
                            // parameterless constructor. A type without one throws, which skips
                            // the rest of that DLL.
                            ModelFilePlugin plugin = (ModelFilePlugin)assembly.CreateInstance(type.FullName);
                            // Plugins without a name are ignored, and a later plugin with the same
                            // name replaces the earlier one.
                            if (plugin.PluginName != null)
                                model_file_plugin_table[plugin.PluginName] = plugin;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void AddModelFilePluginMenuItem()
        {
            // Each top-level menu item whose text contains ファイル gets an export submenu, provided
            // at least one plugin is loaded.
            foreach (ToolStripMenuItem it in main_form.MainMenuStrip.Items)
            {
                if (Regex.IsMatch(it.Text, "ファイル") && model_file_plugin_table.Count != 0)
                {
                    ToolStripMenuItem export_menu = new ToolStripMenuItem("モデルデータ出力");
                    foreach (ModelFilePlugin plug in model_file_plugin_table.Values)
                    {
                        // Plugins with no SaveMenuTitle get no menu item.
                        if (plug.SaveMenuTitle != null)
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem();
                            item.Text = plug.SaveMenuTitle;
                            // The tooltip carries the plugin name, and the click handler uses it
                            // as the key back into model_file_plugin_table.
                            item.ToolTipText = plug.PluginName;
                            item.Click += new EventHandler((object sender, EventArgs e) =>
                            {
                                // With no registered models there is nothing to export.
                                if (model_table.Count == 0)
                                {
                                    MessageBox.Show("モデルが登録されていません。");
                                    return;
                                }

                                FolderBrowserDialog dialog = new FolderBrowserDialog();
                                dialog.Description = "フォルダを指定してください。";
                                string path = "";

                                if (dialog.ShowDialog(main_form) == DialogResult.OK)
                                {
                                    path = dialog.SelectedPath;
                                }
                                else
                                {
                                    return;
                                }

                                try
                                {
                                    // Every model key is cast to Figure and exported on its own.
                                    // The first exception stops the loop and shows the failure
                                    // message, and models written before it stay written.
                                    foreach (Figure figure in model_table.Keys)
                                    {
                                        ModelInformation info = new ModelInformation();

                                        // Each model's number, name, texture names, converted
                                        // vertices and material go to the plugin together with the
                                        // chosen folder.
                                        info.ModelNo = Convert.ToUInt32(model_table[figure]);
                                        info.ModelName = Convert.ToString(model_name_table[figure]);
                                        info.Textures = figure.GetTextureFileName();
                                        info.Vertexs = PluginTypeConverter.ConvertToPluginVertexs(figure.GetVertexs());
                                        info.Material = PluginTypeConverter.ConvertToPluginMaterial(figure.GetMaterial());

                                        ((ModelFilePlugin)model_file_plugin_table[((ToolStripMenuItem)sender).ToolTipText]).SaveModelFile(path, info);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("モデルデータ出力に失敗しました");
                                }
                            });
                            export_menu.DropDownItems.Add(item);
                        }
                    }
                    // The submenu is added only if it has items, at index 5 of the menu's
                    // dropdown. A dropdown with fewer than five items makes Insert throw, and
                    // Initialize's catch absorbs that.
                    if (export_menu.DropDownItems.Count != 0)
                        it.DropDownItems.Insert(5, export_menu);
                }
            }
        }
        #endregion
    }
}
