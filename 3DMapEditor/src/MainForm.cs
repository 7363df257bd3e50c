/*
 * Runs the main window of a 3D map editor. The window keeps a list view of placed objects in step
 * with the model table held by the ApplicationManager singleton. Each list row shows the object
 * number, padded to width 4, in its own text and the object name in SubItems[1]. Its image index
 * points either at one of four built-in icons or at a texture thumbnail stored after them. Create
 * and property handlers follow the same sequence: read a dialog, push undo state, build a Box,
 * Slope or BillBoard, register it with the manager, then add or update the row. New, open, undo
 * and redo reset the list with InitializeListViewItem and rebuild it from the manager's tables
 * through ReConstructListView.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Text.RegularExpressions;
using _3DMapEditor.Properties;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;

namespace _3DMapEditor
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Path used by overwrite-save. It is null after construction and after a new field is
        /// made. Save-as and open set it only when they succeed. Overwrite-save falls back to
        /// save-as while it is null or empty.
        /// </summary>
        private string currentOpenFileName;

        //アイコンイメージリストの番号
        private enum ICON_INDEX
        {
            /// <summary>
            /// These values also serve as image indexes. InitializeListViewItem adds the four icons
            /// to the ImageList in exactly this order, so each value is the index of its built-in
            /// icon. Texture thumbnails are appended after them and so start at index 4.
            /// </summary>
            ERASE_ICON_INDEX     = 0,
            /// <summary>
            /// Box rows fall back to this icon when their top texture cannot be loaded.
            /// </summary>
            BOX_ICON_INDEX       = 1,
            /// <summary>
            /// Slope rows fall back to this icon when their top texture cannot be loaded.
            /// </summary>
            SLOPE_ICON_INDEX     = 2,
            /// <summary>
            /// Billboard rows fall back to this icon. A new icon must be added both here and to the
            /// ImageList at the same position, because IsIconIndex treats every enum value as a
            /// built-in icon slot.
            /// </summary>
            BILL_BOARD_ICON_INDEX = 3
        }

        /// <summary>
        /// 各オブジェクトの番号順に並び変えるインターフェース
        /// </summary>
        private class ListViewItemSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Index into SubItems of the text being compared. Column 0 is the row's own text,
            /// which holds the padded object number.
            /// </summary>
            int column;

            /// <summary>
            /// The form always creates this with column 0, so rows are ordered by object number.
            /// </summary>
            public ListViewItemSorter(int column)
            {
                this.column = column;
            }

            /// <summary>
            /// Orders rows numerically rather than by string. Each text is trimmed and parsed as
            /// Int16, and the difference is returned. Text that is not a number throws
            /// FormatException, and a value outside the Int16 range throws OverflowException.
            /// </summary>
            public int Compare(object x, object y)
            {
                ListViewItem lhs = (ListViewItem)x;
                ListViewItem rhs = (ListViewItem)y;

                // Example: "   3" and "  12" give 3 - 12 = -9, so 3 comes first. The difference of
                // two Int16 values always fits in the int result.
                return Convert.ToInt16(lhs.SubItems[this.column].Text.Trim()) - Convert.ToInt16(rhs.SubItems[this.column].Text.Trim());
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // Must run first, because every control, menu item and dialog used below is created
            // there.
            InitializeComponent();
            //オブジェクトリスト関連の初期化
            this.objectListView.View = View.Details; //ビュープロパティを設定する
            // Details view with two columns. The number column is 70 pixels wide.
            this.objectListView.Columns.Add("  番号",70); //ヘッダ項目を追加
            // The name column gets the largest short value as its width, so long names are never
            // cut off by the column edge.
            this.objectListView.Columns.Add("オブジェクト名", short.MaxValue); //同上
            // Title without a file name. New, open and save-as later append " - " and the file
            // name or a label.
            this.Text = Diffinition.ApplicationName;
            this.Icon = Resources.ApplicationIcon;
            // Builds the icon list and the eraser row. It also clears the manager's model table,
            // so the form starts with an empty table.
            this.InitializeListViewItem();
            // Dialog for the editor's own project format. Save-as uses it, and a successful save
            // makes its path the overwrite target.
            this.saveFileDialog.FileName = "3DMapEditorFile.3dme";
            this.saveFileDialog.Filter = "3DMapEditorファイル(*.3dme)|*.3dme|すべてのファイル(*.*)|*.*";
            this.saveFileDialog.FilterIndex = 1;
            this.saveFileDialog.Title = "名前を付けて保存";
            this.saveFileDialog.RestoreDirectory = true;
            // Shared by the UTF-8 and UTF-16 XML exports, so the last chosen XML path is offered
            // again whichever encoding is picked next.
            this.saveXMLDialog.FileName = "3DMapData.xml";
            this.saveXMLDialog.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*";
            this.saveXMLDialog.FilterIndex = 1;
            this.saveXMLDialog.Title = "名前を付けて保存";
            this.saveXMLDialog.RestoreDirectory = true;
            // Used only by the binary export. Its path is not remembered as the current file.
            this.saveBinaryDialog.FileName = "3DMapData.dat";
            this.saveBinaryDialog.Filter = "バイナリファイル(*.dat)|*.dat|すべてのファイル(*.*)|*.*";
            this.saveBinaryDialog.FilterIndex = 1;
            this.saveBinaryDialog.Title = "名前を付けて保存";
            this.saveBinaryDialog.RestoreDirectory = true;
            // No preset file name when the open dialog is first shown.
            this.openFileDialog.FileName = null; //デフォルトのファイル名
            // Open accepts the same project extension that save-as writes.
            this.openFileDialog.Filter = "3DMapEditorファイル(*.3dme)|*.3dme|すべてのファイル(*.*)|*.*";
            this.openFileDialog.FilterIndex = 1;
            this.openFileDialog.Title = "ファイルを開く";
            this.openFileDialog.RestoreDirectory = true;
        }

        /// <summary>
        /// オブジェクトリストの初期化処理
        /// </summary>
        private void InitializeListViewItem()
        {
            // Rows are cleared before the old ImageList is disposed, so no remaining row points
            // into a disposed list.
            this.objectListView.Items.Clear();
            //イメージリストの初期化
            if (this.objectListView.SmallImageList != null)
            {
                // Disposing the old list also drops every thumbnail that AddListViewItem appended
                // to it.
                this.objectListView.SmallImageList.Dispose();
            }
            //データのクリア
            ApplicationManager.GetInstance().ClearModelTable();
            // The icons are added in ICON_INDEX order, so the enum values match their positions
            // here.
            ImageList img_list = new ImageList();
            img_list.Images.Add(Resources.EraserIcon);
            img_list.Images.Add(Resources.BoxIcon);
            img_list.Images.Add(Resources.SlopeIcon);
            img_list.Images.Add(Resources.BillBoardIcon);
            // After the list is attached, the eraser row is added with number 0 and a null
            // texture. Loading that texture fails, so the catch in AddListViewItem gives the row
            // the eraser icon.
            this.objectListView.SmallImageList = img_list;

            //消しゴムをデフォルトで追加
            this.AddListViewItem(0,"消しゴム",null,(int)ICON_INDEX.ERASE_ICON_INDEX);
        }

        /// <summary>
        /// リストのインデックスがアイコンのインデックス(削除用アイコン)であるか調べる
        /// </summary>
        /// <param name="index">選択されたリストビューのインデックス</param>
        /// <returns>アイコンのインデックスならtrue</returns>
        private bool IsIconIndex(int index) {
            // Returns true exactly for image indexes 0 to 3. Callers use it to decide whether a
            // row owns a thumbnail that must be removed, replaced or disposed, or only points at a
            // shared built-in icon.
            foreach (int icon_index in Enum.GetValues(typeof(ICON_INDEX)))
            {
                if (index == icon_index)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// リストビューアイテム(選択されたリスト)の取得
        /// </summary>
        /// <returns>選択されたリストビューアイテム</returns>
        private ListViewItem GetSelectListViewItem()
        {
            // Returns the first entry of SelectedItems, or null when nothing is selected. Callers
            // use it to find the row that was clicked.
            foreach (ListViewItem list in this.objectListView.SelectedItems)
            {
                return list;
            }
            return null;
        }

        /// <summary>
        /// リストビューアイテムの追加
        /// </summary>
        /// <param name="index">アイテムの番号</param>
        /// <param name="object_name">アイテムの名前</param>
        /// <param name="texture">モデルのテクスチャファイル名</param>
        /// <param name="icon_index">モデルのタイプを表すアイコンの番号</param>
        private void AddListViewItem(int index, String object_name, String texture,int icon_index)
        {
            // Adds one row and re-sorts the list. The texture path only decides which image the
            // row shows. When the file loads, the row gets its own thumbnail; on any failure the
            // row gets the shared icon given in icon_index.
            ListViewItem obj = null;
            try
            {
                //テクスチャ読み込みができればアイテムを作って登録
                // The file is copied into a new image and released at once.
                Image img;
                // A null path, a missing file or a file that is not an image all throw here and
                // send control to the catch.
                using (Image file = Image.FromFile(texture))
                {
                    // The ImageList receives the Bitmap copy, which stays usable after the source
                    // image is disposed.
                    img = new Bitmap(file);
                }
                // The icons occupy slots 0 to 3, so a new texture image lands at the last slot,
                // index 4 or higher. Example: with only the icons present, Count becomes 5 and the
                // row gets index 4.
                this.objectListView.SmallImageList.Images.Add(img);
                // The number is right-aligned to width 4, so 7 becomes "   7". Every reader trims
                // this text before parsing it back.
                obj = new ListViewItem(string.Format("{0,4}", Convert.ToInt16(index)), this.objectListView.SmallImageList.Images.Count-1);
            }
            catch
            {
                //テクスチャ取得に失敗したらアイコンのインデックスを設定
                obj = new ListViewItem(string.Format("{0,4}", Convert.ToInt16(index)), icon_index);
            }
            // The name goes into the second column. NoUseingObjectNameIndex and the property
            // dialogs read it from SubItems[1].
            obj.SubItems.Add(object_name);
            // The row is appended at the end first. The sorter set on the next line then moves it
            // to its numeric place.
            this.objectListView.Items.Add(obj);
            // Setting a sorter makes the ListView sort straight away. A new sorter is set on each
            // add, so every add leaves the rows in ascending number order.
            this.objectListView.ListViewItemSorter = new ListViewItemSorter(0); //並び替え
        }

        /// <summary>
        /// リストビューアイテムの削除
        /// </summary>
        /// <param name="index">削除するアイテムの番号</param>
        private void RemoveListViewItem(int index)
        {
            // index is the row's position in the list, not the object number. The object number is
            // parsed from the row text below.
            ListViewItem item = this.objectListView.Items[index];
            // A snapshot is pushed before anything is removed, so undo can bring back the object
            // together with its row.
            ApplicationManager.GetInstance().PushStateToAndoStack(); 
            //アプリケーションマネージャのモデルテーブルから情報の削除
            ApplicationManager.GetInstance().RemoveModel(Convert.ToInt16(item.Text.Trim()));
            //アイコンのインデックスを修正
            if (!IsIconIndex(item.ImageIndex))
            {
                // Removing an image shifts every later image down one slot. Rows pointing past the
                // removed slot are moved down to match. Example: thumbnails at 4, 5 and 6;
                // removing the one at 5 moves the row at 6 to 5. The removed row keeps its own
                // index, which is needed for the RemoveAt below.
                foreach (ListViewItem items in this.objectListView.Items)
                {
                    if (items.ImageIndex > item.ImageIndex)
                    {
                        items.ImageIndex -= 1;
                    }
                }
                //テクスチャがある場合はSmallImageListから削除
                Image img = this.objectListView.SmallImageList.Images[item.ImageIndex];
                // The thumbnail is taken out of the list and then disposed. Built-in icons never
                // reach this path, because IsIconIndex guards it.
                this.objectListView.SmallImageList.Images.RemoveAt(item.ImageIndex);
                img.Dispose();
            }

            // The row is removed last, after its ImageIndex has been used for the image cleanup.
            this.objectListView.Items.Remove(item);
        }

        /// <summary>
        /// リストビューアイテムの削除
        /// </summary>
        /// <param name="index">削除するアイテムの番号</param>
        private void RemoveListViewItemByModelTableIndex(int index)
        {
            // Same cleanup as RemoveListViewItem, but the target is found by object number. The
            // model is removed from the manager's table first. The row is then searched for, and
            // if no row has that number only the table entry goes.
            ApplicationManager.GetInstance().PushStateToAndoStack();
            //アプリケーションマネージャのモデルテーブルから情報の削除
            ApplicationManager.GetInstance().RemoveModel(index);

            //アイコンのインデックスを修正
            foreach (ListViewItem item in this.objectListView.Items)
            {
                // Rows are matched by parsing their trimmed text, the same way the number was
                // written by AddListViewItem.
                if (Convert.ToInt16(item.Text.Trim()) == index)
                {
                    if (!IsIconIndex(item.ImageIndex))
                    {
                        // Later thumbnail rows shift down one slot, the same re-indexing as in
                        // RemoveListViewItem.
                        foreach (ListViewItem items in this.objectListView.Items)
                        {
                            if (items.ImageIndex > item.ImageIndex)
                            {
                                items.ImageIndex -= 1;
                            }
                        }
                        //テクスチャがある場合はSmallImageListから削除
                        Image img = this.objectListView.SmallImageList.Images[item.ImageIndex];
                        // The matched row's thumbnail is removed from the list and disposed. Rows
                        // with built-in icons skip this.
                        this.objectListView.SmallImageList.Images.RemoveAt(item.ImageIndex);
                        img.Dispose();
                    }
                    // Removing the row changes the collection being enumerated.
                    this.objectListView.Items.Remove(item);
                    // The loop stops right after the removal, so it never goes on enumerating the
                    // collection it just changed. Only the first row with the number is handled.
                    break;
                }
            }
        }

        /// <summary>
        /// リストビューで選択中のオブジェクトが変更された時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objectListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared. In that case there is no row,
            // and the manager's selection is left as it was.
            ListViewItem select_item = this.GetSelectListViewItem();
            if (select_item == null) return;
            // Every row is visited so exactly one row ends up grey and all the others white.
            foreach (ListViewItem item in this.objectListView.Items)
            {
                //選択されたオブジェクトを指定して選択中のオブジェクト情報の変更
                if (select_item == item)
                {
                    // The manager's selection is set by the number in the row text. The eraser row
                    // passes 0.
                    ApplicationManager.GetInstance().SetSelectModel(Convert.ToInt16(item.Text.Trim()));
                    // A grey background marks the selected row.
                    item.BackColor = Color.FromArgb(192, 192, 192);
                }
                else
                {
                    // Every other row is reset to white, which clears the grey from the previously
                    // selected row.
                    item.BackColor = Color.FromArgb(255, 255, 255);
                }
            }
        }

        /// <summary>
        /// オブジェクト選択時に右クリックされた時のダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objectListView_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the context menu. Left clicks only go through the
            // selection event.
            if (e.Button == MouseButtons.Right)
            {
                // The row must already be selected. If nothing is selected, no menu is shown.
                ListViewItem select_item = this.GetSelectListViewItem();
                if (select_item == null) return;

                //消しゴムだったらプロパティ画面、削除は表示させない 
                if (select_item.ImageIndex == (int)ICON_INDEX.ERASE_ICON_INDEX)
                {
                    // For the eraser, delete and properties are disabled, but the menu still
                    // opens.
                    foreach (ToolStripItem ts in this.listViewContextMenuStrip.Items)
                    {
                        ts.Enabled = false;
                    }
                }
                else
                {
                    // Any other row turns every context menu item back on, since a previous eraser
                    // click may have left them disabled.
                    foreach (ToolStripItem ts in this.listViewContextMenuStrip.Items)
                    {
                        ts.Enabled = true;
                    }
                }
                // Control.MousePosition is in screen coordinates, which is what Show(Point)
                // expects, so the menu appears at the cursor.
                this.listViewContextMenuStrip.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// オブジェクト名が使われていないインデックスを返す
        /// </summary>
        private int NoUseingObjectNameIndex(String object_name)
        {
            //+1する理由は、配列のインデックスは0から始まるので
            //オブジェクトリストのインデックスと合わせたい
            bool[] index_flag = new bool[this.objectListView.Items.Count + 1];
            // Finds the smallest positive n for which object_name followed by n is not yet used.
            // Only suffixes smaller than the row count are recorded. Because slot Count of the
            // array is never flagged, the scan always finds a free number at or below the row
            // count.
            foreach (ListViewItem obj in this.objectListView.Items)
            {
                // The pattern accepts the name followed only by digits, so "ボックス12" matches but
                // "ボックスA" or "ボックス1x" does not.
                Regex regex = new Regex("^"+object_name+"[0-9]+$");
                // A suffix equal to or above the row count is ignored. It could not index the flag
                // array, and a lower free number will be found anyway.
                if (regex.IsMatch(obj.SubItems[1].Text) && 
                    Convert.ToInt16(obj.SubItems[1].Text.Substring(object_name.Length)) < this.objectListView.Items.Count)
                {
                    // Example: rows eraser, "ボックス1" and "ボックス3" give Count 3 and four flags. 1 is
                    // flagged, and 3 is skipped because it is not below 3. The scan then returns
                    // 2.
                    index_flag[Convert.ToInt16(obj.SubItems[1].Text.Substring(object_name.Length))] = true;
                }
            }
            // The scan starts at 1, so a suffix 0 never blocks anything and is never suggested.
            for (int i = 1; i < index_flag.Length; i++)
            {
                if (!index_flag[i])
                {
                    // Example: rows eraser, "ボックス1" and "ボックス2" flag 1 and 2, so 3 is returned.
                    return i;
                }
            }
            // Reached only when the array has a single slot, which means the list had no rows at
            // all.
            return 1;
        }
       
        /// <summary>
        /// リストビューの再構築
        /// </summary>
        private void ReConstructListView()
        {
            // Callers run InitializeListViewItem just before this, so the icon list and the eraser
            // row already exist and model rows are appended after them.
            ApplicationManager app = ApplicationManager.GetInstance();
            // Maps each model object to its number. The keys are the model instances.
            Hashtable model_table = app.GetModelTable();
            // Maps each model object to its display name, keyed the same way as the number table.
            Hashtable model_name_table = app.GetModelNameTable();
            // Hashtable order is arbitrary. The sorter set inside AddListViewItem puts the rows
            // back in number order after each add.
            foreach (Object obj in model_table.Keys)
            {
                // The type decides the fallback icon. Keys that are not Box, Slope or BillBoard
                // get no row.
                if (obj is Box)
                {
                    Box box = (Box)obj;
                    // The thumbnail comes from the top texture name, the same face the create
                    // handlers pass to AddListViewItem.
                    this.AddListViewItem(Convert.ToInt16(model_table[box]),
                                         Convert.ToString(model_name_table[box]),
                                         box.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.TOP_TEXTURE_INDEX],
                                         (int)ICON_INDEX.BOX_ICON_INDEX);
                }
                else if (obj is Slope)
                {
                    Slope slope = (Slope)obj;
                    // Slopes also use their top texture for the thumbnail, with the slope icon as
                    // fallback.
                    this.AddListViewItem(Convert.ToInt16(model_table[slope]),
                                         Convert.ToString(model_name_table[slope]),
                                         slope.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.TOP_TEXTURE_INDEX],
                                         (int)ICON_INDEX.SLOPE_ICON_INDEX);
                }
                else if (obj is BillBoard)
                {
                    BillBoard bill_board = (BillBoard)obj;
                    // Billboards have one texture, which is read through the top index, with the
                    // billboard icon as fallback.
                    this.AddListViewItem(Convert.ToInt16(model_table[bill_board]),
                                         Convert.ToString(model_name_table[bill_board]),
                                         bill_board.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.TOP_TEXTURE_INDEX],
                                         (int)ICON_INDEX.BILL_BOARD_ICON_INDEX);
                }
            }
            // Redraw after the batch of adds.
            this.objectListView.Refresh();
            // Row 0 is the lowest number after sorting. Selecting it raises the selection event,
            // which passes that row's number to the manager.
            this.objectListView.Items[0].Selected = true;
        }

        /// <summary>
        /// 新規作成選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新規作成NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so the code below runs only after the dialog has closed.
            NewDialog dialog = new NewDialog();
            dialog.ShowDialog();
            //ダイアログボックスが閉じられた時にはダイアログの終了処理は終わっている
            if (dialog.DialogResult == DialogResult.Cancel)
            {
                return;
            }
            // The cube sizes are read as floats. Field counts are read as Int16, so text outside
            // that range throws OverflowException.
            float cube_x = Convert.ToSingle(dialog.CubeX.Text);
            float cube_y = Convert.ToSingle(dialog.CubeY.Text);
            float cube_z = Convert.ToSingle(dialog.CubeZ.Text);
            int square_x = Convert.ToInt16(dialog.FieldX.Text);
            int square_y = Convert.ToInt16(dialog.FieldY.Text);
            int square_z = Convert.ToInt16(dialog.FieldZ.Text);
            
            // The field is created before the selection, background and list are reset.
            ApplicationManager manager = ApplicationManager.GetInstance();
            manager.CreateField(cube_x, cube_y, cube_z, square_x, square_y, square_z);
            dialog.Dispose();
            //選択中のオブジェクト情報を初期化(全体情報)する
            manager.SetSelectModel(null);
            manager.SetBackGroundColor(Color.FromArgb(255,255,255,255)); //白に初期化
            manager.ClearAnRedoStack();
            // Clears the list and the manager's model table together, leaving only the eraser row.
            this.InitializeListViewItem();
            // With no current file, the next overwrite-save goes through save-as.
            this.currentOpenFileName = null;
            this.Text = Diffinition.ApplicationName + " - 新規作成";
        }

        /// <summary>
        /// ウインドウを閉じる時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the window has closed, so any cancel from FormClosing has already been
            // settled.
            ApplicationManager manager = ApplicationManager.GetInstance();
            // The manager releases its application resources once the form has closed.
            manager.ReleaseApplication();
            manager = null;
        }

        /// <summary>
        /// Asks for confirmation only while the manager's update flag is set. Answering No sets
        /// Cancel, which keeps the window open. Menu Close goes through the same check.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //更新フラグがfalse(プログラム起動or最新のデータが保存された)の場合は終了
            if (!ApplicationManager.GetInstance().GetUpdateFlag())
            {
                return;
            }

            //ウインドウを閉じる時は終了の確認
            if (MessageBox.Show("最新の状態が保存されていません。\n終了してもよろしいですか？", "確認",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Cancelling the event keeps the form and its data as they are.
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// "編集"が開かれた時のスタック確認
        /// </summary>
        private void 編集EToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            //スタックが空になっていたら、ボタンを押せなくする
            ApplicationManager manager = ApplicationManager.GetInstance();
            // Undo is enabled only when its stack holds at least one state.
            this.元に戻すUToolStripMenuItem.Enabled = (manager.GetAndoStackSize() != 0);
            // Redo is enabled only when its stack holds at least one state.
            this.やり直しRToolStripMenuItem.Enabled= (manager.GetRedoStackSize() != 0);
        }

        /// <summary>
        /// "編集"が閉じらた時
        /// </summary>
        private void 編集EToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            //有効にして戻しておく
            this.元に戻すUToolStripMenuItem.Enabled = true;
            // Both items are enabled again when the menu closes, so their Ctrl+Z and Ctrl+Y
            // shortcuts keep working; a disabled menu item does not handle its shortcut. The
            // handlers themselves return when the stack is empty, so a shortcut pressed with an
            // empty stack does nothing.
            this.やり直しRToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// "表示"が開かれた時のスライスモード表示確認
        /// </summary>
        private void 表示VToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            //モードを表示
            bool result = ApplicationManager.GetInstance().IsSlice();
            // The two items work as a pair: exactly one is checked, based on the manager's current
            // mode each time the menu opens.
            this.全体表示AToolStripMenuItem.Checked = !result;
            // Checked while slice mode is on, and cleared otherwise.
            this.スライス表示SToolStripMenuItem.Checked = result;
        }

        /// <summary>
        /// 全体表示ボタン選択時
        /// </summary>
        private void 全体表示AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the manager back to whole-map display. The check marks are updated the next
            // time the menu opens.
            ApplicationManager.GetInstance().CancelSliceMode();
        }

        /// <summary>
        /// スライス表示ボタン選択時
        /// </summary>
        private void スライス表示SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the manager to slice display.
            ApplicationManager.GetInstance().SetSliceMode();
        }

        /// <summary>
        /// "オブジェクト"→"ボックスの作成"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ボックスの作成BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a box one field cell in size. Sequence: field check, dialog with suggested
            // number and name, duplicate-number check, undo push, model build, registration, and
            // finally the list row.
            ApplicationManager manager = ApplicationManager.GetInstance();
            Field field = manager.GetField();
            if (field == null)
            {
                // Without a field there are no cell sizes to build from, so the dialog is never
                // shown.
                MessageBox.Show("フィールドが生成されていません");
                return;
            }

            CreateBoxDialog dialog = new CreateBoxDialog();
            
            // The suggested number is only a default. The user may edit it, so it is checked again
            // after the dialog closes.
            //ずらして次に使用できるインデックスを割り出し、代入
            dialog.Index.Text = Convert.ToString(manager.GetNoUseingIndex());
            // The suggested name uses the lowest free suffix. For example, with "ボックス1" taken, it
            // offers "ボックス2".
            dialog.ObjectName.Text = "ボックス" + this.NoUseingObjectNameIndex("ボックス");
            //選択ダイアログを表示
            dialog.ShowDialog();
            {
                //キャンセル
                if (dialog.DialogResult == DialogResult.Cancel) return;
                // The number is read back from the dialog because the user may have edited it.
                int index = Convert.ToInt32(dialog.Index.Text);
                // Duplicate numbers are refused before anything changes, so no undo state is
                // pushed for them.
                if (manager.ContainsIndex(index))
                {
                    MessageBox.Show("既にインデックスが登録されています");
                    return;
                }
                // The snapshot is pushed before the box is built. If registration fails below, the
                // pushed state stays on the undo stack.
                manager.PushStateToAndoStack();

                //家タイプ決定
                Figure.DIRECTION direction = Figure.DIRECTION.TOP;
                // Every control in the group is treated as a RadioButton. The checked one is
                // matched by Name.
                foreach (RadioButton radio_button in dialog.groupRotation.Controls)
                {
                    if (!radio_button.Checked)
                    {
                        continue;
                    }
                    // TOP stays the default when no button in the group is checked.
                    if (radio_button.Name.Equals(dialog.RadioTop.Name))
                    {
                        direction = Figure.DIRECTION.TOP;
                    }
                    else if (radio_button.Name.Equals(dialog.RadioRight.Name))
                    {
                        direction = Figure.DIRECTION.RIGHT;
                    }
                    else if (radio_button.Name.Equals(dialog.RadioBottom.Name))
                    {
                        direction = Figure.DIRECTION.BOTTOM;
                    }
                    else if (radio_button.Name.Equals(dialog.RadioLeft.Name))
                    {
                        direction = Figure.DIRECTION.LEFT;
                    }
                }
                // A box is one cell in width, height and depth, taken from the field's square
                // sizes.
                Box box = new Box(manager.GetDevice(),
                                         field.GetSquareWidth(),
                                         field.GetSquareHeight(),
                                         field.GetSquareDepth()
                                         , direction
                                        );
                {
                    //マテリアル作成
                    Material material = new Material();
                    // Each channel is parsed from text. Non-numeric text throws FormatException,
                    // and a value outside 0 to 255 makes Color.FromArgb throw ArgumentException.
                    // Neither exception is caught in this handler.
                    material.Ambient = Color.FromArgb(Convert.ToInt32(dialog.AmbientA.Text),
                                                      Convert.ToInt32(dialog.AmbientR.Text),
                                                      Convert.ToInt32(dialog.AmbientG.Text),
                                                      Convert.ToInt32(dialog.AmbientB.Text));
                    // Diffuse uses the same alpha, red, green, blue argument order as ambient.
                    material.Diffuse = Color.FromArgb(Convert.ToInt32(dialog.DiffuseA.Text),
                                                      Convert.ToInt32(dialog.DiffuseR.Text),
                                                      Convert.ToInt32(dialog.DiffuseG.Text),
                                                      Convert.ToInt32(dialog.DiffuseB.Text));
                    // Emissive uses the same alpha, red, green, blue argument order as ambient.
                    material.Emissive = Color.FromArgb(Convert.ToInt32(dialog.EmissiveA.Text),
                                                       Convert.ToInt32(dialog.EmissiveR.Text),
                                                       Convert.ToInt32(dialog.EmissiveG.Text),
                                                       Convert.ToInt32(dialog.EmissiveB.Text));
                    // The material is set on the box before it is registered with the manager.
                    box.SetMaterial(material);
                    {
                        //テクスチャ作成
                        box.SetTexture(dialog.TopTexture.Text,
                                       dialog.LeftTexture.Text,
                                       dialog.BackTexture.Text,
                                       dialog.RightTexture.Text,
                                       dialog.FrontTexture.Text,
                                       dialog.BottomTexture.Text);
                    }
                    //テーブルに挿入
                    if (!manager.AddModel(index, box, dialog.ObjectName.Text))
                    {
                        // When registration fails, the new box is disposed and no row is added, so
                        // the list and the table stay in step.
                        MessageBox.Show("登録できませんでした");
                        // The box has already been built and given its material and textures, so
                        // it is disposed here because it was never registered.
                        box.Dispose();
                        return;
                    }
                    // The row's thumbnail comes from the top texture. If that texture cannot load,
                    // the row shows the box icon.
                    this.AddListViewItem(Convert.ToInt16(dialog.Index.Text),
                                         dialog.ObjectName.Text,
                                         dialog.TopTexture.Text,
                                         (int)ICON_INDEX.BOX_ICON_INDEX);
                }
            }
        }

        /// <summary>
        /// "オブジェクト"→"スロープの作成"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void スロープの作成SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a slope through the same sequence as the box handler, with a height
            // multiplier and two direction groups.
            ApplicationManager manager = ApplicationManager.GetInstance();
            Field field = manager.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }

            CreateSlopeDialog dialog = new CreateSlopeDialog();
            
            // Suggested number comes from the manager. It is checked again after the dialog
            // closes, because the user may change it.
            dialog.Index.Text = Convert.ToString(manager.GetNoUseingIndex());
            // The name suffix is chosen among existing "スロープ" names.
            dialog.ObjectName.Text = "スロープ" + this.NoUseingObjectNameIndex("スロープ");
           
            //選択ダイアログを表示
            dialog.ShowDialog();
            {
                //キャンセル
                if (dialog.DialogResult == DialogResult.Cancel) return;
                // The number is read as Int32 for the duplicate check, then read again as Int16
                // when the row is added.
                int index = Convert.ToInt32(dialog.Index.Text);
                // Existing numbers are refused before any state changes.
                if (manager.ContainsIndex(index))
                {
                    MessageBox.Show("既にインデックスが登録されています");
                    return;
                }
                // The undo snapshot comes before the slope is built and registered.
                manager.PushStateToAndoStack();
                //高さ取得
                int height = Convert.ToInt32(dialog.SlopeHeight.Text);
                //傾きタイプ決定
                Figure.DIRECTION slope_direction = Figure.DIRECTION.TOP;
                // First radio group: the direction of the slope itself.
                foreach (RadioButton radio_button in dialog.slopeGroupRotation.Controls)
                {
                    if (!radio_button.Checked)
                    {
                        continue;
                    }
                    // Slope direction defaults to TOP when no button is checked.
                    if (radio_button.Name.Equals(dialog.SlopeRadioTop.Name))
                    {
                        slope_direction = Figure.DIRECTION.TOP;
                    }
                    else if (radio_button.Name.Equals(dialog.SlopeRadioRight.Name))
                    {
                        slope_direction = Figure.DIRECTION.RIGHT;
                    }
                    else if (radio_button.Name.Equals(dialog.SlopeRadioBottom.Name))
                    {
                        slope_direction = Figure.DIRECTION.BOTTOM;
                    }
                    else if (radio_button.Name.Equals(dialog.SlopeRadioLeft.Name))
                    {
                        slope_direction = Figure.DIRECTION.LEFT;
                    }
                }
                //家タイプ決定
                Figure.DIRECTION object_direction = Figure.DIRECTION.TOP;
                // Second radio group: the orientation of the object. It is read separately from
                // the slope direction.
                foreach (RadioButton radio_button in dialog.objectGroupRotation.Controls)
                {
                    if (!radio_button.Checked)
                    {
                        continue;
                    }
                    // Object direction also defaults to TOP.
                    if (radio_button.Name.Equals(dialog.ObjectRadioTop.Name))
                    {
                        object_direction = Figure.DIRECTION.TOP;
                    }
                    else if (radio_button.Name.Equals(dialog.ObjectRadioRight.Name))
                    {
                        object_direction = Figure.DIRECTION.RIGHT;
                    }
                    else if (radio_button.Name.Equals(dialog.ObjectRadioBottom.Name))
                    {
                        object_direction = Figure.DIRECTION.BOTTOM;
                    }
                    else if (radio_button.Name.Equals(dialog.ObjectRadioLeft.Name))
                    {
                        object_direction = Figure.DIRECTION.LEFT;
                    }
                }
                // The height is the square height times the entered integer. Example: square
                // height 1.5 with 2 entered gives 3.0. Width and depth are one cell each.
                Slope slope = new Slope(manager.GetDevice(),
                                         field.GetSquareWidth(),
                                         field.GetSquareHeight()*height,
                                         field.GetSquareDepth(),
                                         slope_direction, object_direction
                                        );
                {
                    //マテリアル作成
                    Material material = new Material();
                    // Material channels are parsed the same way as for boxes, and the same
                    // exceptions apply on bad text.
                    material.Ambient = Color.FromArgb(Convert.ToInt32(dialog.AmbientA.Text),
                                                      Convert.ToInt32(dialog.AmbientR.Text),
                                                      Convert.ToInt32(dialog.AmbientG.Text),
                                                      Convert.ToInt32(dialog.AmbientB.Text));
                    // Diffuse uses the same alpha, red, green, blue argument order as ambient.
                    material.Diffuse = Color.FromArgb(Convert.ToInt32(dialog.DiffuseA.Text),
                                                      Convert.ToInt32(dialog.DiffuseR.Text),
                                                      Convert.ToInt32(dialog.DiffuseG.Text),
                                                      Convert.ToInt32(dialog.DiffuseB.Text));
                    // Emissive uses the same alpha, red, green, blue argument order as ambient.
                    material.Emissive = Color.FromArgb(Convert.ToInt32(dialog.EmissiveA.Text),
                                                       Convert.ToInt32(dialog.EmissiveR.Text),
                                                       Convert.ToInt32(dialog.EmissiveG.Text),
                                                       Convert.ToInt32(dialog.EmissiveB.Text));
                    // The material is attached before registration.
                    slope.SetMaterial(material);
                    {
                        //テクスチャ作成
                        slope.SetTexture(dialog.TopTexture.Text,
                                         dialog.LeftTexture.Text,
                                         dialog.BackTexture.Text,
                                         dialog.RightTexture.Text,
                                         dialog.BottomTexture.Text);
                    }
                    //テーブルに挿入
                    if (!manager.AddModel(index, slope, dialog.ObjectName.Text))
                    {
                        // Registration failure shows a message and leaves no row.
                        MessageBox.Show("登録できませんでした");
                        // The unregistered slope is disposed, since nothing else holds it.
                        slope.Dispose();
                        return;
                    }
                    // The row takes the top texture as its thumbnail, with the slope icon as
                    // fallback.
                    this.AddListViewItem(Convert.ToInt16(dialog.Index.Text),
                                         dialog.ObjectName.Text,
                                         dialog.TopTexture.Text,
                                         (int)ICON_INDEX.SLOPE_ICON_INDEX);
                }
            }
        }

        /// <summary>
        /// "オブジェクト"→"ビルボードの作成"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ビルボードの作成_Click(object sender, EventArgs e)
        {
            // Creates a billboard. Unlike boxes and slopes, its width and height come straight
            // from the dialog instead of the field cell size, but a field must still exist.
            ApplicationManager manager = ApplicationManager.GetInstance();
            Field field = manager.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            CreateBillBoardDialog dialog = new CreateBillBoardDialog();
            // Suggested number, checked again after the dialog closes.
            dialog.Index.Text = Convert.ToString(manager.GetNoUseingIndex());
            // The name suffix is chosen among existing "ビルボード" names.
            dialog.ObjectName.Text = "ビルボード" + this.NoUseingObjectNameIndex("ビルボード");
            
            //選択ダイアログを表示
            dialog.ShowDialog();
            {
                //ダイアログボックスが閉じられた時にはダイアログの終了処理は終わっている
                if (dialog.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                // The number typed or kept in the dialog is read back here.
                int index = Convert.ToInt32(dialog.Index.Text);
                //同じ番号があった場合は作成させない
                if (manager.ContainsIndex(index))
                {
                    MessageBox.Show("既にインデックスが登録されています");
                    return;
                }
                // The undo snapshot precedes the build, so undo removes the billboard.
                manager.PushStateToAndoStack();
                // Width and height are parsed as floats in the current culture.
                float width = Convert.ToSingle(dialog.BoardWidth.Text);
                float height = Convert.ToSingle(dialog.BoardHeight.Text);
                // The billboard is sized only by these two values.
                BillBoard bill_board = new BillBoard(manager.GetDevice(),
                                                            width,
                                                            height);
                {
                    //マテリアル作成
                    Material material = new Material();
                    // Material channels are parsed as for the other shapes.
                    material.Ambient = Color.FromArgb(Convert.ToInt32(dialog.AmbientA.Text),
                                                      Convert.ToInt32(dialog.AmbientR.Text),
                                                      Convert.ToInt32(dialog.AmbientG.Text),
                                                      Convert.ToInt32(dialog.AmbientB.Text));
                    // Diffuse uses the same alpha, red, green, blue argument order as ambient.
                    material.Diffuse = Color.FromArgb(Convert.ToInt32(dialog.DiffuseA.Text),
                                                      Convert.ToInt32(dialog.DiffuseR.Text),
                                                      Convert.ToInt32(dialog.DiffuseG.Text),
                                                      Convert.ToInt32(dialog.DiffuseB.Text));
                    // Emissive uses the same alpha, red, green, blue argument order as ambient.
                    material.Emissive = Color.FromArgb(Convert.ToInt32(dialog.EmissiveA.Text),
                                                       Convert.ToInt32(dialog.EmissiveR.Text),
                                                       Convert.ToInt32(dialog.EmissiveG.Text),
                                                       Convert.ToInt32(dialog.EmissiveB.Text));
                    // The material is attached before registration.
                    bill_board.SetMaterial(material);
                    {
                        //テクスチャ作成
                        bill_board.SetTexture(dialog.Texture.Text);
                    }
                    //テーブルに挿入
                    if (!manager.AddModel(index, bill_board, dialog.ObjectName.Text))
                    {
                        // Registration failure leaves the list unchanged.
                        MessageBox.Show("登録できませんでした");
                        // The billboard is disposed because it was never registered.
                        bill_board.Dispose();
                        return;
                    }
                    // The single texture doubles as the row thumbnail, with the billboard icon as
                    // fallback.
                    this.AddListViewItem(Convert.ToInt16(dialog.Index.Text),
                                         dialog.ObjectName.Text,
                                         dialog.Texture.Text,
                                         (int)ICON_INDEX.BILL_BOARD_ICON_INDEX);
                }
            }
        }
        
        /// <summary>
        /// オブジェクト削除選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void オブジェクトの削除DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes an object chosen by number in a dialog, not through the list selection.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            // A count of 1 means only the eraser row is left, so there is nothing to delete.
            if (this.objectListView.Items.Count == 1)
            {
                MessageBox.Show("削除できるオブジェクトがありません");
                return;
            }
            
            //ダイアログの初期化
            DeleteObjectDialog dialog = new DeleteObjectDialog();

            //選択ダイアログを表示
            dialog.ShowDialog();
            {
                //ダイアログボックスが閉じられた時にはダイアログの終了処理は終わっている
                if (dialog.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                // The number is parsed as Int16 after trimming.
                int index = Convert.ToInt16(dialog.Index.Text.Trim());
                // An unknown number is reported, and nothing is pushed or removed.
                if (!app.ContainsIndex(index))
                {
                    MessageBox.Show("指定した番号のオブジェクトは存在しません");
                    return;
                }
                // Pushes undo, removes the model and then the matching row with its thumbnail.
                this.RemoveListViewItemByModelTableIndex(index);
            }
        }

        /// <summary>
        /// 背景色変更選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 背景色変更BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //選択ダイアログを表示
            if (this.colorDialog.ShowDialog() == DialogResult.Cancel)
            {
                // Cancel leaves the background unchanged.
                return;
            }            
            // The background color is set even when no field exists, unlike the panel color.
            ApplicationManager app = ApplicationManager.GetInstance();
            // The color chosen in the shared color dialog is passed to the manager.
            app.SetBackGroundColor(this.colorDialog.Color);
        }

        /// <summary>
        /// パネルの色変更選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パネルの色変更PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The panel color needs a field, so the field is checked before the color dialog
            // opens.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //選択ダイアログを表示
            if (this.colorDialog.ShowDialog() == DialogResult.Cancel)
            {
                // The color dialog is shared with the background item, so it opens with the last
                // color chosen by either.
                return;
            }
            // The chosen color goes to the manager, which owns the field.
            app.SetPanelColor(this.colorDialog.Color);
        }
        
        /// <summary>
        /// "名前を付けて保存Ａ"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 名前を付けて保存AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save-as requires a field, because there is nothing to save without one.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //選択ダイアログを表示
            if ( this.saveFileDialog.ShowDialog() == DialogResult.Cancel )
            {
                // Cancelling keeps the current file name unchanged.
                return;
            }
            //ファイルの保存方式にしたがって保存
            if ( !app.SaveToFile(this.saveFileDialog.FileName) )
            {
                // SaveToFile returns false on failure. The current file name is then left
                // unchanged.
                MessageBox.Show("ファイルの保存に失敗しました");
                // The title keeps its previous text after a failed save.
                return;
            }
            //保存に成功したら、現在のファイル名を表示
            this.currentOpenFileName = this.saveFileDialog.FileName;
            // Only after a successful save does the path become the overwrite target and show in
            // the title.
            this.Text = Diffinition.ApplicationName + " - " + this.currentOpenFileName ;
        }

        /// <summary>
        /// "上書き保存S"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 上書き保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Overwrite-save. Without a field it returns without any message.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                // Unlike the other file commands, this path shows no message when there is no
                // field.
                return;
            }
            //現在読み込んでいるファイルがなかったら「名前を付けて保存」を実行させる
            if (this.currentOpenFileName == null || this.currentOpenFileName.Equals(""))
            {
                // The same sender and arguments are passed on, so save-as runs exactly as if
                // chosen from the menu.
                this.名前を付けて保存AToolStripMenuItem_Click(sender, e);
                return;
            }
            //ファイルの保存方式にしたがって保存
            if (!app.SaveToFile(this.currentOpenFileName))
            {
                // On failure the current file name stays, so a later overwrite-save tries the same
                // path again.
                MessageBox.Show("ファイルの保存に失敗しました");
            }
        }

        /// <summary>
        /// "ファイルを開くO"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 開くOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Open resets everything before loading: the field and stacks (when a field exists),
            // the selection and the list. A failed load leaves an empty editor.
            ApplicationManager app = ApplicationManager.GetInstance();
            //選択ダイアログを表示
            if (this.openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                // Cancelling the dialog leaves the current field untouched.
                return;
            }
            //すでにフィールドが確認された場合はクリアする
            if (app.GetField() != null)
            {
                // The existing field and the stacks are cleared only when a field exists.
                // Otherwise only the list and table are reset below.
                app.ClearField();
                // The stacks are reset together with the old field.
                app.ClearAnRedoStack();
            }
            //選択中のオブジェクト情報を初期化(全体情報)する
            app.SetSelectModel(null);
            //リストビューのデータの削除
            this.InitializeListViewItem();
            {
                //ファイルの読み込み
                if (!app.LoadFromFile(this.openFileDialog.FileName))
                {
                    // After a failed load the field is cleared and the list rebuilt with only the
                    // eraser row, so list and table stay empty together.
                    MessageBox.Show("ファイルの読み込みに失敗しました");
                    // Clears whatever a partial load may have put in the field.
                    app.ClearField();
                    // Restores the list to only the eraser row.
                    this.InitializeListViewItem();
                    // The current file name and title keep their previous values after a failed
                    // load.
                    return;
                }
            }
            //リストビューにデータを読み込ませる
            this.ReConstructListView();
            // The path is recorded only after a successful load and list rebuild.
            this.currentOpenFileName = this.openFileDialog.FileName;
            this.Text = Diffinition.ApplicationName + " - " + this.currentOpenFileName;
        }

        /// <summary>
        /// "バイナリ形式"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void バイナリ形式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Binary export needs a field and does not change the current file name.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //選択ダイアログを表示
            if (this.saveBinaryDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            //ファイルの保存方式にしたがって保存
            if (!app.OutputByBinary(this.saveBinaryDialog.FileName))
            {
                // OutputByBinary returns false on failure, and only a message is shown.
                MessageBox.Show("バイナリ出力に失敗しました");
            }
        }
        
       /// <summary>
        /// "XML(UTF-8)"選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XML形式UTF8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // UTF-8 XML export. It shares its dialog with the UTF-16 handler.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //選択ダイアログを表示
            if (this.saveXMLDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            //ファイルの保存方式にしたがって保存
            if (!app.OutputByXML(this.saveXMLDialog.FileName, Encoding.GetEncoding("UTF-8")))
            {
                // Failure only shows a message. No state changes.
                MessageBox.Show("XML出力に失敗しました");
            }
        }

       /// <summary>
        /// "XML(UTF-16)"選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XML形式UTF16ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the UTF-8 export except for the encoding passed to OutputByXML.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //選択ダイアログを表示
            if (this.saveXMLDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            //ファイルの保存方式にしたがって保存
            if (!app.OutputByXML(this.saveXMLDialog.FileName, Encoding.GetEncoding("UTF-16")))
            {
                // The UTF-16 encoding from Encoding.GetEncoding is little-endian.
                MessageBox.Show("XML出力に失敗しました");
            }
        }

        /// <summary>
        /// "閉じる"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 閉じるCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the unsaved-changes prompt applies here too.
            this.Close();
        }

        /// <summary>
        /// "元に戻す"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 元に戻すUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Undo: saves the selected number, runs the manager's pre-step, clears the field and
            // list, restores the previous state from the undo stack, rebuilds the list and
            // reselects by number. Any failure clears the field, the stacks and the list.
            ApplicationManager app = ApplicationManager.GetInstance();
            // Also guards the Ctrl+Z shortcut, which stays active while the menu is closed.
            if (app.GetAndoStackSize() == 0)
            {
                return;
            }
            // The selection is saved as a number, because the model instances are replaced when
            // the state is restored.
            Object select_obj = app.GetSelectModel();
            // With no selection, 0 is restored afterwards.
            int index = 0;
            //選択しているオブジェクトを保存
            if (select_obj != null)
            {
                // The number is looked up in the model table by the selected instance.
                index = Convert.ToInt16(app.GetModelTable()[select_obj]);
            }
            // AndoPreProcessor runs before the field is cleared. If it fails, the editor is fully
            // reset.
            if (!app.AndoPreProcessor())
            {
                // Failure shows a message and then resets the editor.
                MessageBox.Show("アンドゥ処理に失敗しました");
                // The field is cleared after the failed pre-step.
                app.ClearField();
                app.ClearAnRedoStack();
                this.InitializeListViewItem();
                return;
            }
            // The field is cleared only if one exists, before the selection and list are reset.
            if (app.GetField() != null)
            {
                app.ClearField();
            }
            // Selection is dropped before the list is rebuilt.
            app.SetSelectModel(null);
            // Clears the list and the model table, so the restored state fills an empty table.
            this.InitializeListViewItem();
            // PopStateFromAndoStack fills the manager's tables again. On failure the editor is
            // fully reset.
            if (!app.PopStateFromAndoStack())
            {
                // Failure shows a message and then resets the editor.
                MessageBox.Show("アンドゥ処理に失敗しました");
                app.ClearField();
                app.ClearAnRedoStack();
                this.InitializeListViewItem();
                return;
            }
            //リストビューにデータを読み込ませる
            this.ReConstructListView();
            // ReConstructListView's selection of row 0 may already have set a selection in the
            // manager. This call replaces it with the saved number, while the row highlight stays
            // on row 0.
            app.SetSelectModel(index); //保存しておいたオブジェクトを復元してあげる
        }

        /// <summary>
        /// "やり直し"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void やり直しRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Redo follows the same steps as undo, but has no pre-step and restores from the redo
            // stack.
            ApplicationManager app = ApplicationManager.GetInstance();
            // Also guards the Ctrl+Y shortcut.
            if (app.GetRedoStackSize() == 0)
            {
                return;
            }
            // The selection is saved by number, as in undo.
            Object select_obj = app.GetSelectModel();
            // With no selection, 0 is restored afterwards.
            int index = 0;
            //選択しているオブジェクトを保存
            if (select_obj != null)
            {
                // The number is looked up in the model table by the selected instance.
                index = Convert.ToInt16(app.GetModelTable()[select_obj]);
            }
            if (app.GetField() != null)
            {
                // The field is cleared before the state is popped.
                app.ClearField();
            }
            // Selection is dropped before the list is rebuilt.
            app.SetSelectModel(null);
            // Clears the list and the model table before the restored state fills them.
            this.InitializeListViewItem();
            // On failure the field, stacks and list are all reset.
            if (!app.PopStateFromRedoStack())
            {
                // Failure shows a message and then resets the editor.
                MessageBox.Show("リドゥ処理に失敗しました");
                app.ClearField();
                app.ClearAnRedoStack();
                this.InitializeListViewItem();
                return;
            }
            //リストビューにデータを読み込ませる
            this.ReConstructListView();
            // Replaces the selection set through row 0 with the saved number.
            app.SetSelectModel(index); //保存しておいたオブジェクトを復元してあげる
        }

        /// <summary>
        /// "バージョン情報A"選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally. The handler returns only after the dialog closes.
            VersionInformationDialog dialog = new VersionInformationDialog();
            dialog.ShowDialog();
        }

        /// <summary>
        /// ボックスモデルのプロパティを変更する
        /// </summary>
        /// <param name="select_item">リストビュー・選択したアイテム</param>
        /// <param name="model">選択したオブジェクト</param>
        private void ChangeBoxProperty(ListViewItem select_item, Box model)
        {
            // Edits a box by replacing it: the dialog is filled from the model, a new Box is built
            // from the result, and ChangeModel swaps it in under the same number.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //ダイアログの初期化
            CreateBoxDialog dialog = new CreateBoxDialog();
            // The number is shown but locked, so the replacement keeps its table slot.
            dialog.Index.Text = select_item.Text.Trim();
            // The current name is read from the second column.
            dialog.ObjectName.Text = select_item.SubItems[1].Text;
            // Each material channel is written as decimal text, which the parse code below reads
            // back.
            dialog.AmbientA.Text = Convert.ToString(model.GetMaterial().Ambient.A);
            dialog.AmbientR.Text = Convert.ToString(model.GetMaterial().Ambient.R);
            dialog.AmbientG.Text = Convert.ToString(model.GetMaterial().Ambient.G);
            dialog.AmbientB.Text = Convert.ToString(model.GetMaterial().Ambient.B);
            dialog.DiffuseA.Text = Convert.ToString(model.GetMaterial().Diffuse.A);
            dialog.DiffuseR.Text = Convert.ToString(model.GetMaterial().Diffuse.R);
            dialog.DiffuseG.Text = Convert.ToString(model.GetMaterial().Diffuse.G);
            dialog.DiffuseB.Text = Convert.ToString(model.GetMaterial().Diffuse.B);
            dialog.EmissiveA.Text = Convert.ToString(model.GetMaterial().Emissive.A);
            dialog.EmissiveR.Text = Convert.ToString(model.GetMaterial().Emissive.R);
            dialog.EmissiveG.Text = Convert.ToString(model.GetMaterial().Emissive.G);
            dialog.EmissiveB.Text = Convert.ToString(model.GetMaterial().Emissive.B);
            // Every face texture name is written to the matching box in the dialog.
            dialog.TopTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.TOP_TEXTURE_INDEX];
            dialog.BackTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.BACK_TEXTURE_INDEX];
            dialog.RightTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.RIGHT_TEXTURE_INDEX];
            dialog.FrontTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.FRONT_TEXTURE_INDEX];
            dialog.LeftTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.LEFT_TEXTURE_INDEX];
            dialog.BottomTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.BOTTOM_TEXTURE_INDEX];
            // Exactly one direction button is checked, the one matching the model's direction.
            dialog.RadioTop.Checked = (model.GetDirection() == Figure.DIRECTION.TOP) ? true : false;
            dialog.RadioRight.Checked = (model.GetDirection() == Figure.DIRECTION.RIGHT) ? true : false;
            dialog.RadioBottom.Checked = (model.GetDirection() == Figure.DIRECTION.BOTTOM) ? true : false;
            dialog.RadioLeft.Checked = (model.GetDirection() == Figure.DIRECTION.LEFT) ? true : false;
            // The number field is disabled, so the user cannot change it.
            dialog.Index.Enabled = false;

            //選択ダイアログを表示
            dialog.ShowDialog();
            {
                //キャンセル
                if (dialog.DialogResult == DialogResult.Cancel)
                {
                    // Cancel leaves the model and its row unchanged, and no undo state is pushed.
                    return;
                }
                // The snapshot is taken before any change to the row or the model.
                app.PushStateToAndoStack();
                //家タイプ決定
                Figure.DIRECTION direction = Figure.DIRECTION.TOP;
                // Direction is read back the same way as when a box is created.
                foreach (RadioButton radio_button in dialog.groupRotation.Controls)
                {
                    if (!radio_button.Checked)
                    {
                        continue;
                    }
                    // TOP is the default when no button in the group is checked.
                    if (radio_button.Name.Equals(dialog.RadioTop.Name))
                    {
                        direction = Figure.DIRECTION.TOP;
                    }
                    else if (radio_button.Name.Equals(dialog.RadioRight.Name))
                    {
                        direction = Figure.DIRECTION.RIGHT;
                    }
                    else if (radio_button.Name.Equals(dialog.RadioBottom.Name))
                    {
                        direction = Figure.DIRECTION.BOTTOM;
                    }
                    else if (radio_button.Name.Equals(dialog.RadioLeft.Name))
                    {
                        direction = Figure.DIRECTION.LEFT;
                    }
                }
                // A new box is built instead of modifying the old one. It keeps the cell size of
                // the current field.
                Box box = new Box(app.GetDevice(),
                                         field.GetSquareWidth(),
                                         field.GetSquareHeight(),
                                         field.GetSquareDepth()
                                         , direction
                                        );
                {
                    //マテリアル作成
                    Material material = new Material();
                    // The same parsing as creation, with the same exceptions on bad text.
                    material.Ambient = Color.FromArgb(Convert.ToInt32(dialog.AmbientA.Text),
                                                      Convert.ToInt32(dialog.AmbientR.Text),
                                                      Convert.ToInt32(dialog.AmbientG.Text),
                                                      Convert.ToInt32(dialog.AmbientB.Text));
                    // Diffuse uses the same alpha, red, green, blue argument order as ambient.
                    material.Diffuse = Color.FromArgb(Convert.ToInt32(dialog.DiffuseA.Text),
                                                      Convert.ToInt32(dialog.DiffuseR.Text),
                                                      Convert.ToInt32(dialog.DiffuseG.Text),
                                                      Convert.ToInt32(dialog.DiffuseB.Text));
                    // Emissive uses the same alpha, red, green, blue argument order as ambient.
                    material.Emissive = Color.FromArgb(Convert.ToInt32(dialog.EmissiveA.Text),
                                                       Convert.ToInt32(dialog.EmissiveR.Text),
                                                       Convert.ToInt32(dialog.EmissiveG.Text),
                                                       Convert.ToInt32(dialog.EmissiveB.Text));
                    // The material is set on the replacement box before it is swapped in.
                    box.SetMaterial(material);
                    {
                        //テクスチャ作成
                        box.SetTexture(dialog.TopTexture.Text,
                                       dialog.LeftTexture.Text,
                                       dialog.BackTexture.Text,
                                       dialog.RightTexture.Text,
                                       dialog.FrontTexture.Text,
                                       dialog.BottomTexture.Text);
                    }
                    //文字列のオブジェクト名変更
                    select_item.SubItems[1].Text = dialog.ObjectName.Text;
                    {
                        // The image currently at the row's index is fetched and disposed before
                        // the replacement thumbnail is made.
                        Image img = this.objectListView.SmallImageList.Images[select_item.ImageIndex];
                        // The fetched image is released before a new one is loaded.
                        img.Dispose();
                        //変更する
                        try
                        {
                            // The thumbnail is scaled to the list's image size. A load failure
                            // goes to the catch.
                            using (Image source = Image.FromFile(dialog.TopTexture.Text))
                            {
                                // GetThumbnailImage needs an abort callback. This one always
                                // returns false, and IntPtr.Zero is the required callback data.
                                img = source.GetThumbnailImage(this.objectListView.SmallImageList.ImageSize.Width,
                                                               this.objectListView.SmallImageList.ImageSize.Height,
                                                               delegate() { return false; }, IntPtr.Zero);
                            }
                            //テクスチャを持っていた場合はイメージを差し替え
                            if (!IsIconIndex(select_item.ImageIndex))
                            {
                                // A row that already owns a thumbnail has it replaced in place, so
                                // no other row's index shifts.
                                this.objectListView.SmallImageList.Images[select_item.ImageIndex] = img;
                            }
                            //テクスチャを持っていない場合は画像取得に成功したら、リストビューの数字を変更
                            else
                            {
                                // A row showing a built-in icon gets a new slot at the end of the
                                // list and is pointed at it.
                                this.objectListView.SmallImageList.Images.Add(img);
                                select_item.ImageIndex = this.objectListView.SmallImageList.Images.Count - 1;
                            }
                        }
                        catch
                        {
                            // If the texture cannot load, the row shows the box icon.
                            select_item.ImageIndex = (int)ICON_INDEX.BOX_ICON_INDEX;
                        }
                        // The old instance is swapped for the new one under the same number, with
                        // the name from the dialog.
                        app.ChangeModel(model, box, dialog.ObjectName.Text); 
                        // The new instance becomes the selection, because the old one has left the
                        // table.
                        app.SetSelectModel(box);
                    }
                }
            }
        }

        /// <summary>
        /// スロープモデルのプロパティを変更する
        /// </summary>
        /// <param name="select_item">リストビュー・選択したアイテム</param>
        /// <param name="model">選択したオブジェクト</param>
        private void ChangeSlopeProperty(ListViewItem select_item, Slope model)
        {
            // Edits a slope by replacing it, like the box path. It also translates the height back
            // to a cell multiplier and shifts the new model vertically.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //ダイアログの初期化
            CreateSlopeDialog dialog = new CreateSlopeDialog();
            // The number is locked, so the replacement stays in the same table slot.
            dialog.Index.Text = select_item.Text.Trim();
            // The current name is read from the second column.
            dialog.ObjectName.Text = select_item.SubItems[1].Text;
            // Each material channel is written as decimal text.
            dialog.AmbientA.Text = Convert.ToString(model.GetMaterial().Ambient.A);
            dialog.AmbientR.Text = Convert.ToString(model.GetMaterial().Ambient.R);
            dialog.AmbientG.Text = Convert.ToString(model.GetMaterial().Ambient.G);
            dialog.AmbientB.Text = Convert.ToString(model.GetMaterial().Ambient.B);
            dialog.DiffuseA.Text = Convert.ToString(model.GetMaterial().Diffuse.A);
            dialog.DiffuseR.Text = Convert.ToString(model.GetMaterial().Diffuse.R);
            dialog.DiffuseG.Text = Convert.ToString(model.GetMaterial().Diffuse.G);
            dialog.DiffuseB.Text = Convert.ToString(model.GetMaterial().Diffuse.B);
            dialog.EmissiveA.Text = Convert.ToString(model.GetMaterial().Emissive.A);
            dialog.EmissiveR.Text = Convert.ToString(model.GetMaterial().Emissive.R);
            dialog.EmissiveG.Text = Convert.ToString(model.GetMaterial().Emissive.G);
            dialog.EmissiveB.Text = Convert.ToString(model.GetMaterial().Emissive.B);
            // Five texture names are shown. The front texture is not part of a slope.
            dialog.TopTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.TOP_TEXTURE_INDEX];
            dialog.BackTexture.Text = model.GetTextureFileName()[3];
            dialog.RightTexture.Text = model.GetTextureFileName()[5];
            dialog.LeftTexture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.LEFT_TEXTURE_INDEX];
            dialog.BottomTexture.Text = model.GetTextureFileName()[7];
            // The height is turned back into a whole number of cells, truncated. Example: 3.0 /
            // 1.5 gives 2, and 4.0 / 1.5 also gives 2.
            dialog.SlopeHeight.Text = Convert.ToString((int)(model.GetHeight() / app.GetField().GetSquareHeight())); //スクエアの高さを参照し、割って整数変換
            // Exactly one slope direction button matches the model.
            dialog.SlopeRadioTop.Checked = (model.GetSlopeDirection() == Figure.DIRECTION.TOP) ? true : false;
            dialog.SlopeRadioRight.Checked = (model.GetSlopeDirection() == Figure.DIRECTION.RIGHT) ? true : false;
            dialog.SlopeRadioBottom.Checked = (model.GetSlopeDirection() == Figure.DIRECTION.BOTTOM) ? true : false;
            dialog.SlopeRadioLeft.Checked = (model.GetSlopeDirection() == Figure.DIRECTION.LEFT) ? true : false;
            // Exactly one object direction button matches the model.
            dialog.ObjectRadioTop.Checked = (model.GetDirection() == Figure.DIRECTION.TOP) ? true : false;
            dialog.ObjectRadioRight.Checked = (model.GetDirection() == Figure.DIRECTION.RIGHT) ? true : false;
            dialog.ObjectRadioBottom.Checked = (model.GetDirection() == Figure.DIRECTION.BOTTOM) ? true : false;
            dialog.ObjectRadioLeft.Checked = (model.GetDirection() == Figure.DIRECTION.LEFT) ? true : false;
            // The number field is disabled, so the user cannot change it.
            dialog.Index.Enabled = false;

            //選択ダイアログを表示
            dialog.ShowDialog();
            {
                //キャンセル
                if (dialog.DialogResult == DialogResult.Cancel)
                {
                    // Cancel leaves everything unchanged and pushes nothing.
                    return;
                }
                // The snapshot is taken before the row or the model changes.
                app.PushStateToAndoStack();
                //高さ取得
                int height = Convert.ToInt32(dialog.SlopeHeight.Text);
                //傾きタイプ決定
                Figure.DIRECTION slope_direction = Figure.DIRECTION.TOP;
                // Slope direction is read back the same way as when a slope is created.
                foreach (RadioButton radio_button in dialog.slopeGroupRotation.Controls)
                {
                    if (!radio_button.Checked)
                    {
                        continue;
                    }
                    // TOP is the default when no slope direction button is checked.
                    if (radio_button.Name.Equals(dialog.SlopeRadioTop.Name))
                    {
                        slope_direction = Figure.DIRECTION.TOP;
                    }
                    else if (radio_button.Name.Equals(dialog.SlopeRadioRight.Name))
                    {
                        slope_direction = Figure.DIRECTION.RIGHT;
                    }
                    else if (radio_button.Name.Equals(dialog.SlopeRadioBottom.Name))
                    {
                        slope_direction = Figure.DIRECTION.BOTTOM;
                    }
                    else if (radio_button.Name.Equals(dialog.SlopeRadioLeft.Name))
                    {
                        slope_direction = Figure.DIRECTION.LEFT;
                    }
                }
                //家タイプ決定
                Figure.DIRECTION object_direction = Figure.DIRECTION.TOP;
                // Object direction is read back from the second group.
                foreach (RadioButton radio_button in dialog.objectGroupRotation.Controls)
                {
                    if (!radio_button.Checked)
                    {
                        continue;
                    }
                    // TOP is the default when no object direction button is checked.
                    if (radio_button.Name.Equals(dialog.ObjectRadioTop.Name))
                    {
                        object_direction = Figure.DIRECTION.TOP;
                    }
                    else if (radio_button.Name.Equals(dialog.ObjectRadioRight.Name))
                    {
                        object_direction = Figure.DIRECTION.RIGHT;
                    }
                    else if (radio_button.Name.Equals(dialog.ObjectRadioBottom.Name))
                    {
                        object_direction = Figure.DIRECTION.BOTTOM;
                    }
                    else if (radio_button.Name.Equals(dialog.ObjectRadioLeft.Name))
                    {
                        object_direction = Figure.DIRECTION.LEFT;
                    }
                }
                // Height is the cell height times the multiplier. Example: cell height 1.5 with 2
                // entered gives 3.0.
                Slope slope = new Slope(app.GetDevice(),
                                         field.GetSquareWidth(),
                                         field.GetSquareHeight() * height,
                                         field.GetSquareDepth(),
                                         slope_direction, object_direction
                                        );
                {
                    //マテリアル作成
                    Material material = new Material();
                    // The same parsing as creation, with the same exceptions on bad text.
                    material.Ambient = Color.FromArgb(Convert.ToInt32(dialog.AmbientA.Text),
                                                      Convert.ToInt32(dialog.AmbientR.Text),
                                                      Convert.ToInt32(dialog.AmbientG.Text),
                                                      Convert.ToInt32(dialog.AmbientB.Text));
                    // Diffuse uses the same alpha, red, green, blue argument order as ambient.
                    material.Diffuse = Color.FromArgb(Convert.ToInt32(dialog.DiffuseA.Text),
                                                      Convert.ToInt32(dialog.DiffuseR.Text),
                                                      Convert.ToInt32(dialog.DiffuseG.Text),
                                                      Convert.ToInt32(dialog.DiffuseB.Text));
                    // Emissive uses the same alpha, red, green, blue argument order as ambient.
                    material.Emissive = Color.FromArgb(Convert.ToInt32(dialog.EmissiveA.Text),
                                                       Convert.ToInt32(dialog.EmissiveR.Text),
                                                       Convert.ToInt32(dialog.EmissiveG.Text),
                                                       Convert.ToInt32(dialog.EmissiveB.Text));
                    // The material is attached before the swap.
                    slope.SetMaterial(material);
                    {
                        //テクスチャ作成
                        slope.SetTexture(dialog.TopTexture.Text,
                                         dialog.LeftTexture.Text,
                                         dialog.BackTexture.Text,
                                         dialog.RightTexture.Text,
                                         dialog.BottomTexture.Text);
                    }
                    //文字列のオブジェクト名変更
                    select_item.SubItems[1].Text = dialog.ObjectName.Text;
                    {
                        // The image at the row's current index is fetched and disposed before the
                        // new thumbnail is made.
                        Image img = this.objectListView.SmallImageList.Images[select_item.ImageIndex];
                        // The fetched image is released before a new one is loaded.
                        img.Dispose();
                        //変更する
                        try
                        {
                            // The thumbnail is sized to the ImageList and built from the top
                            // texture.
                            using (Image source = Image.FromFile(dialog.TopTexture.Text))
                            {
                                // The abort callback always returns false, so the thumbnail is
                                // always built.
                                img = source.GetThumbnailImage(this.objectListView.SmallImageList.ImageSize.Width,
                                                               this.objectListView.SmallImageList.ImageSize.Height,
                                                               delegate() { return false; }, IntPtr.Zero);
                            }
                            //テクスチャを持っていた場合はイメージを差し替え
                            if (!IsIconIndex(select_item.ImageIndex))
                            {
                                // An owned thumbnail slot is reused in place.
                                this.objectListView.SmallImageList.Images[select_item.ImageIndex] = img;
                            }
                            //テクスチャを持っていない場合は画像取得に成功したら、リストビューの数字を変更
                            else
                            {
                                // A row with a built-in icon gets a new trailing slot.
                                this.objectListView.SmallImageList.Images.Add(img);
                                select_item.ImageIndex = this.objectListView.SmallImageList.Images.Count - 1;
                            }
                        }
                        catch
                        {
                            // A failed load falls back to the slope icon.
                            select_item.ImageIndex = (int)ICON_INDEX.SLOPE_ICON_INDEX;
                        }
                        {
                            //座標が変わる可能性があるので、新たに作ったsliceに情報をもたす前に座標を移してあげる
                            Microsoft.DirectX.Vector3 move = new Microsoft.DirectX.Vector3(0, (slope.GetHeight() - app.GetField().GetSquareHeight()) / 2, 0);
                            // The vertical offset is half the difference between the slope height
                            // and one cell. Example: height 3.0 and cell 1.5 give (3.0 - 1.5) / 2
                            // = 0.75. A multiplier of 1 gives 0.
                            app.ChangeModel(model, slope, dialog.ObjectName.Text, move); 
                            // The new instance is selected in place of the removed one.
                            app.SetSelectModel(slope);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// ビルボードの情報を変更する
        /// </summary>
        /// <param name="select_item">リストビュー・選択したアイテム</param>
        /// <param name="model">選択したアイテムが情報を持つオブジェクト</param>
        private void ChangeBillBoardProperty(ListViewItem select_item, BillBoard model)
        {
            // Edits a billboard by replacing it. The size comes from the dialog, and the new model
            // is shifted vertically by half its height beyond one cell.
            ApplicationManager app = ApplicationManager.GetInstance();
            Field field = app.GetField();
            if (field == null)
            {
                MessageBox.Show("フィールドが生成されていません");
                return;
            }
            //ダイアログの初期化
            CreateBillBoardDialog dialog = new CreateBillBoardDialog();
            // The number is locked, so the table slot is kept.
            dialog.Index.Text= select_item.Text.Trim();
            // The current name is read from the second column.
            dialog.ObjectName.Text = select_item.SubItems[1].Text;
            // Each material channel is written as decimal text.
            dialog.AmbientA.Text = Convert.ToString(model.GetMaterial().Ambient.A);
            dialog.AmbientR.Text = Convert.ToString(model.GetMaterial().Ambient.R);
            dialog.AmbientG.Text = Convert.ToString(model.GetMaterial().Ambient.G);
            dialog.AmbientB.Text = Convert.ToString(model.GetMaterial().Ambient.B);
            dialog.DiffuseA.Text = Convert.ToString(model.GetMaterial().Diffuse.A);
            dialog.DiffuseR.Text = Convert.ToString(model.GetMaterial().Diffuse.R);
            dialog.DiffuseG.Text = Convert.ToString(model.GetMaterial().Diffuse.G);
            dialog.DiffuseB.Text = Convert.ToString(model.GetMaterial().Diffuse.B);
            dialog.EmissiveA.Text = Convert.ToString(model.GetMaterial().Emissive.A);
            dialog.EmissiveR.Text = Convert.ToString(model.GetMaterial().Emissive.R);
            dialog.EmissiveG.Text = Convert.ToString(model.GetMaterial().Emissive.G);
            dialog.EmissiveB.Text = Convert.ToString(model.GetMaterial().Emissive.B);
            // A billboard has a single texture, stored at the top index.
            dialog.Texture.Text = model.GetTextureFileName()[(int)Figure.TEXTURE_INDEX.TOP_TEXTURE_INDEX];
            // Written in fixed-point format with the culture's default number of decimals, then
            // parsed back below in the same culture.
            dialog.BoardWidth.Text = model.GetWidth().ToString("F");
            dialog.BoardHeight.Text = model.GetHeight().ToString("F");
            // The number field is disabled, so the user cannot change it.
            dialog.Index.Enabled = false;

            //選択ダイアログを表示
            dialog.ShowDialog();
            {
                //キャンセル
                if (dialog.DialogResult == DialogResult.Cancel)
                {
                    // Cancel changes nothing.
                    return;
                }
                // The snapshot is taken before the replacement.
                app.PushStateToAndoStack();
                // The size is read as floats, independent of the field cell.
                float width = Convert.ToSingle(dialog.BoardWidth.Text);
                float height = Convert.ToSingle(dialog.BoardHeight.Text);
                // The replacement billboard is sized only by these two values.
                BillBoard bill_board = new BillBoard(app.GetDevice(),
                                                            width,
                                                            height);
                {
                    //マテリアル作成
                    Material material = new Material();
                    // The same parsing as creation, with the same exceptions on bad text.
                    material.Ambient = Color.FromArgb(Convert.ToInt32(dialog.AmbientA.Text),
                                                      Convert.ToInt32(dialog.AmbientR.Text),
                                                      Convert.ToInt32(dialog.AmbientG.Text),
                                                      Convert.ToInt32(dialog.AmbientB.Text));
                    // Diffuse uses the same alpha, red, green, blue argument order as ambient.
                    material.Diffuse = Color.FromArgb(Convert.ToInt32(dialog.DiffuseA.Text),
                                                      Convert.ToInt32(dialog.DiffuseR.Text),
                                                      Convert.ToInt32(dialog.DiffuseG.Text),
                                                      Convert.ToInt32(dialog.DiffuseB.Text));
                    // Emissive uses the same alpha, red, green, blue argument order as ambient.
                    material.Emissive = Color.FromArgb(Convert.ToInt32(dialog.EmissiveA.Text),
                                                       Convert.ToInt32(dialog.EmissiveR.Text),
                                                       Convert.ToInt32(dialog.EmissiveG.Text),
                                                       Convert.ToInt32(dialog.EmissiveB.Text));
                    // The material is attached before the swap.
                    bill_board.SetMaterial(material);
                    {
                        //テクスチャ作成
                        bill_board.SetTexture(dialog.Texture.Text);
                    }
                    //文字列のオブジェクト名変更
                    select_item.SubItems[1].Text = dialog.ObjectName.Text;
                    {
                        // The image at the row's current index is fetched and disposed before the
                        // new thumbnail is made.
                        Image img = this.objectListView.SmallImageList.Images[select_item.ImageIndex];
                        // The fetched image is released before a new one is loaded.
                        img.Dispose();
                        //変更する
                        try
                        {
                            // The thumbnail comes from the billboard's only texture.
                            using (Image source = Image.FromFile(dialog.Texture.Text))
                            {
                                // The abort callback always returns false, so the thumbnail is
                                // always built.
                                img = source.GetThumbnailImage(this.objectListView.SmallImageList.ImageSize.Width,
                                                               this.objectListView.SmallImageList.ImageSize.Height,
                                                               delegate() { return false; }, IntPtr.Zero);
                            }
                            //テクスチャを持っていた場合はイメージを差し替え
                            if (!IsIconIndex(select_item.ImageIndex))
                            {
                                // An owned thumbnail slot is reused in place.
                                this.objectListView.SmallImageList.Images[select_item.ImageIndex] = img;
                            }
                            //テクスチャを持っていない場合は画像取得に成功したら、リストビューの数字を変更
                            else
                            {
                                // A row with a built-in icon gets a new trailing slot.
                                this.objectListView.SmallImageList.Images.Add(img);
                                select_item.ImageIndex = this.objectListView.SmallImageList.Images.Count - 1;
                            }
                        }
                        catch
                        {
                            // A failed load falls back to the billboard icon.
                            select_item.ImageIndex = (int)ICON_INDEX.BILL_BOARD_ICON_INDEX;
                        }
                        {
                            //座標が変わる可能性があるので、新たに作ったsliceに情報をもたす前に座標を移してあげる
                            Microsoft.DirectX.Vector3 move = new Microsoft.DirectX.Vector3(0, (bill_board.GetHeight() - app.GetField().GetSquareHeight()) / 2, 0);
                            // Example: a billboard 2.0 high with cell height 1.0 is moved up (2.0
                            // - 1.0) / 2 = 0.5.
                            app.ChangeModel(model, bill_board, dialog.ObjectName.Text, move);
                            // The new instance is selected in place of the removed one.
                            app.SetSelectModel(bill_board);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 削除を選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 削除DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context menu delete. It acts on the selected row's position in the list.
            ListViewItem select_item = this.GetSelectListViewItem();
            // The eraser row, recognized by image index 0, is never deleted. Neither is anything
            // when no row is selected.
            if (select_item == null || select_item.ImageIndex == (int)ICON_INDEX.ERASE_ICON_INDEX)
            {
                return;
            }
            // Passes the list position, not the object number. RemoveListViewItem reads the number
            // from the row text.
            this.RemoveListViewItem(select_item.Index);
        }

        /// <summary>
        /// プロパティを選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void プロパティPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context menu properties. Chooses the edit dialog by the runtime type of the model
            // behind the selected row.
            ListViewItem select_item = this.GetSelectListViewItem();
            // The eraser and an empty selection are ignored.
            if (select_item == null || select_item.ImageIndex == (int)ICON_INDEX.ERASE_ICON_INDEX)
            {
                return;
            }
            ApplicationManager manager = ApplicationManager.GetInstance();
            // The model is looked up by the number in the row text.
            Object select_obj = manager.GetModelFromModelTable(Convert.ToInt16(select_item.Text.Trim()));
            // Types other than the three shapes match no branch, so nothing is edited for them.
            if (select_obj is Box)
            {
                // Opens the box editor with the row and the model that it replaces.
                ChangeBoxProperty(select_item, (Box)select_obj);
            }
            else if (select_obj is Slope)
            {
                // Opens the slope editor with the row and the model that it replaces.
                ChangeSlopeProperty(select_item, (Slope)select_obj);
            }
            else if (select_obj is BillBoard)
            {
                // Opens the billboard editor with the row and the model that it replaces.
                ChangeBillBoardProperty(select_item, (BillBoard)select_obj);
            }
            // Redraws the list so a changed name or thumbnail shows.
            this.objectListView.Refresh();
        }
    }
}
