namespace _3DMapEditor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.マップデータ出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バイナリ形式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.XML形式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xML形式UTF16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.閉じるCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.元に戻すUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.やり直しRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全体表示AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スライス表示SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.背景色変更BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.パネルの色変更PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.オブジェクトOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ボックスの作成BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スロープの作成SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ビルボードの作成 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.オブジェクトの削除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.objectListView = new System.Windows.Forms.ListView();
            this.listViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.削除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.プロパティPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveXMLDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveBinaryDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.listViewContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.オブジェクトOToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(792, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成NToolStripMenuItem,
            this.開くOToolStripMenuItem,
            this.上書き保存ToolStripMenuItem,
            this.名前を付けて保存AToolStripMenuItem,
            this.マップデータ出力ToolStripMenuItem,
            this.toolStripSeparator1,
            this.閉じるCToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 新規作成NToolStripMenuItem
            // 
            this.新規作成NToolStripMenuItem.Name = "新規作成NToolStripMenuItem";
            this.新規作成NToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.新規作成NToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.新規作成NToolStripMenuItem.Text = "新規作成(&N)";
            this.新規作成NToolStripMenuItem.Click += new System.EventHandler(this.新規作成NToolStripMenuItem_Click);
            // 
            // 開くOToolStripMenuItem
            // 
            this.開くOToolStripMenuItem.Name = "開くOToolStripMenuItem";
            this.開くOToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.開くOToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.開くOToolStripMenuItem.Text = "開く(&O)";
            this.開くOToolStripMenuItem.Click += new System.EventHandler(this.開くOToolStripMenuItem_Click);
            // 
            // 上書き保存ToolStripMenuItem
            // 
            this.上書き保存ToolStripMenuItem.Name = "上書き保存ToolStripMenuItem";
            this.上書き保存ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.上書き保存ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.上書き保存ToolStripMenuItem.Text = "上書き保存(&S)";
            this.上書き保存ToolStripMenuItem.Click += new System.EventHandler(this.上書き保存ToolStripMenuItem_Click);
            // 
            // 名前を付けて保存AToolStripMenuItem
            // 
            this.名前を付けて保存AToolStripMenuItem.Name = "名前を付けて保存AToolStripMenuItem";
            this.名前を付けて保存AToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.名前を付けて保存AToolStripMenuItem.Text = "名前を付けて保存(&A)";
            this.名前を付けて保存AToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存AToolStripMenuItem_Click);
            // 
            // マップデータ出力ToolStripMenuItem
            // 
            this.マップデータ出力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バイナリ形式ToolStripMenuItem,
            this.XML形式ToolStripMenuItem,
            this.xML形式UTF16ToolStripMenuItem});
            this.マップデータ出力ToolStripMenuItem.Name = "マップデータ出力ToolStripMenuItem";
            this.マップデータ出力ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.マップデータ出力ToolStripMenuItem.Text = "マップデータ出力";
            // 
            // バイナリ形式ToolStripMenuItem
            // 
            this.バイナリ形式ToolStripMenuItem.Name = "バイナリ形式ToolStripMenuItem";
            this.バイナリ形式ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.バイナリ形式ToolStripMenuItem.Text = "バイナリ形式";
            this.バイナリ形式ToolStripMenuItem.Click += new System.EventHandler(this.バイナリ形式ToolStripMenuItem_Click);
            // 
            // XML形式ToolStripMenuItem
            // 
            this.XML形式ToolStripMenuItem.Name = "XML形式ToolStripMenuItem";
            this.XML形式ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.XML形式ToolStripMenuItem.Text = "XML形式(UTF-8)";
            this.XML形式ToolStripMenuItem.Click += new System.EventHandler(this.XML形式UTF8ToolStripMenuItem_Click);
            // 
            // xML形式UTF16ToolStripMenuItem
            // 
            this.xML形式UTF16ToolStripMenuItem.Name = "xML形式UTF16ToolStripMenuItem";
            this.xML形式UTF16ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.xML形式UTF16ToolStripMenuItem.Text = "XML形式(UTF-16)";
            this.xML形式UTF16ToolStripMenuItem.Click += new System.EventHandler(this.XML形式UTF16ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // 閉じるCToolStripMenuItem
            // 
            this.閉じるCToolStripMenuItem.Name = "閉じるCToolStripMenuItem";
            this.閉じるCToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.閉じるCToolStripMenuItem.Text = "閉じる(&C)";
            this.閉じるCToolStripMenuItem.Click += new System.EventHandler(this.閉じるCToolStripMenuItem_Click);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.元に戻すUToolStripMenuItem,
            this.やり直しRToolStripMenuItem});
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.編集EToolStripMenuItem.Text = "編集(&E)";
            this.編集EToolStripMenuItem.DropDownClosed += new System.EventHandler(this.編集EToolStripMenuItem_DropDownClosed);
            this.編集EToolStripMenuItem.DropDownOpening += new System.EventHandler(this.編集EToolStripMenuItem_DropDownOpening);
            // 
            // 元に戻すUToolStripMenuItem
            // 
            this.元に戻すUToolStripMenuItem.Name = "元に戻すUToolStripMenuItem";
            this.元に戻すUToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.元に戻すUToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.元に戻すUToolStripMenuItem.Text = "元に戻す(&U)";
            this.元に戻すUToolStripMenuItem.Click += new System.EventHandler(this.元に戻すUToolStripMenuItem_Click);
            // 
            // やり直しRToolStripMenuItem
            // 
            this.やり直しRToolStripMenuItem.Name = "やり直しRToolStripMenuItem";
            this.やり直しRToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.やり直しRToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.やり直しRToolStripMenuItem.Text = "やり直し(&R)";
            this.やり直しRToolStripMenuItem.Click += new System.EventHandler(this.やり直しRToolStripMenuItem_Click);
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全体表示AToolStripMenuItem,
            this.スライス表示SToolStripMenuItem,
            this.toolStripMenuItem3,
            this.背景色変更BToolStripMenuItem,
            this.パネルの色変更PToolStripMenuItem});
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            this.表示VToolStripMenuItem.DropDownOpened += new System.EventHandler(this.表示VToolStripMenuItem_DropDownOpened);
            // 
            // 全体表示AToolStripMenuItem
            // 
            this.全体表示AToolStripMenuItem.Name = "全体表示AToolStripMenuItem";
            this.全体表示AToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.A)));
            this.全体表示AToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.全体表示AToolStripMenuItem.Text = "全体表示(&A)";
            this.全体表示AToolStripMenuItem.Click += new System.EventHandler(this.全体表示AToolStripMenuItem_Click);
            // 
            // スライス表示SToolStripMenuItem
            // 
            this.スライス表示SToolStripMenuItem.Name = "スライス表示SToolStripMenuItem";
            this.スライス表示SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.スライス表示SToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.スライス表示SToolStripMenuItem.Text = "スライス表示(&S)";
            this.スライス表示SToolStripMenuItem.Click += new System.EventHandler(this.スライス表示SToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(248, 6);
            // 
            // 背景色変更BToolStripMenuItem
            // 
            this.背景色変更BToolStripMenuItem.Name = "背景色変更BToolStripMenuItem";
            this.背景色変更BToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.背景色変更BToolStripMenuItem.Text = "背景色変更(&B)";
            this.背景色変更BToolStripMenuItem.Click += new System.EventHandler(this.背景色変更BToolStripMenuItem_Click);
            // 
            // パネルの色変更PToolStripMenuItem
            // 
            this.パネルの色変更PToolStripMenuItem.Name = "パネルの色変更PToolStripMenuItem";
            this.パネルの色変更PToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.パネルの色変更PToolStripMenuItem.Text = "パネルの色変更(&P)";
            this.パネルの色変更PToolStripMenuItem.Click += new System.EventHandler(this.パネルの色変更PToolStripMenuItem_Click);
            // 
            // オブジェクトOToolStripMenuItem
            // 
            this.オブジェクトOToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ボックスの作成BToolStripMenuItem,
            this.スロープの作成SToolStripMenuItem,
            this.ビルボードの作成,
            this.toolStripMenuItem1,
            this.オブジェクトの削除DToolStripMenuItem});
            this.オブジェクトOToolStripMenuItem.Name = "オブジェクトOToolStripMenuItem";
            this.オブジェクトOToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.オブジェクトOToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.オブジェクトOToolStripMenuItem.Text = "オブジェクト(&O)";
            // 
            // ボックスの作成BToolStripMenuItem
            // 
            this.ボックスの作成BToolStripMenuItem.Name = "ボックスの作成BToolStripMenuItem";
            this.ボックスの作成BToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ボックスの作成BToolStripMenuItem.Text = "ボックスの作成(&B)";
            this.ボックスの作成BToolStripMenuItem.Click += new System.EventHandler(this.ボックスの作成BToolStripMenuItem_Click);
            // 
            // スロープの作成SToolStripMenuItem
            // 
            this.スロープの作成SToolStripMenuItem.Name = "スロープの作成SToolStripMenuItem";
            this.スロープの作成SToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.スロープの作成SToolStripMenuItem.Text = "スロープの作成(&S)";
            this.スロープの作成SToolStripMenuItem.Click += new System.EventHandler(this.スロープの作成SToolStripMenuItem_Click);
            // 
            // ビルボードの作成
            // 
            this.ビルボードの作成.Name = "ビルボードの作成";
            this.ビルボードの作成.Size = new System.Drawing.Size(200, 22);
            this.ビルボードの作成.Text = "ビルボードの作成(&B)";
            this.ビルボードの作成.Click += new System.EventHandler(this.ビルボードの作成_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(197, 6);
            // 
            // オブジェクトの削除DToolStripMenuItem
            // 
            this.オブジェクトの削除DToolStripMenuItem.Name = "オブジェクトの削除DToolStripMenuItem";
            this.オブジェクトの削除DToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.オブジェクトの削除DToolStripMenuItem.Text = "オブジェクトの削除(&D)";
            this.オブジェクトの削除DToolStripMenuItem.Click += new System.EventHandler(this.オブジェクトの削除DToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報AToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.objectListView);
            this.splitContainer.Size = new System.Drawing.Size(792, 542);
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.TabIndex = 1;
            // 
            // objectListView
            // 
            this.objectListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objectListView.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.objectListView.FullRowSelect = true;
            this.objectListView.GridLines = true;
            this.objectListView.Location = new System.Drawing.Point(-2, -2);
            this.objectListView.Name = "objectListView";
            this.objectListView.Size = new System.Drawing.Size(204, 542);
            this.objectListView.TabIndex = 0;
            this.objectListView.UseCompatibleStateImageBehavior = false;
            this.objectListView.SelectedIndexChanged += new System.EventHandler(this.objectListView_SelectedIndexChanged);
            this.objectListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objectListView_MouseUp);
            // 
            // listViewContextMenuStrip
            // 
            this.listViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.削除DToolStripMenuItem,
            this.toolStripMenuItem2,
            this.プロパティPToolStripMenuItem});
            this.listViewContextMenuStrip.Name = "listViewContextMenuStrip";
            this.listViewContextMenuStrip.Size = new System.Drawing.Size(147, 54);
            // 
            // 削除DToolStripMenuItem
            // 
            this.削除DToolStripMenuItem.Name = "削除DToolStripMenuItem";
            this.削除DToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.削除DToolStripMenuItem.Text = "削除(&D)";
            this.削除DToolStripMenuItem.Click += new System.EventHandler(this.削除DToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(143, 6);
            // 
            // プロパティPToolStripMenuItem
            // 
            this.プロパティPToolStripMenuItem.Name = "プロパティPToolStripMenuItem";
            this.プロパティPToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.プロパティPToolStripMenuItem.Text = "プロパティ(&P)";
            this.プロパティPToolStripMenuItem.Click += new System.EventHandler(this.プロパティPToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "3DMapEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.listViewContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規作成NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 元に戻すUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem やり直しRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全体表示AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem スライス表示SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem オブジェクトOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ボックスの作成BToolStripMenuItem;
        internal System.Windows.Forms.SplitContainer splitContainer;
        internal System.Windows.Forms.ListView objectListView;
        private System.Windows.Forms.ToolStripMenuItem オブジェクトの削除DToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip listViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 削除DToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem プロパティPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem スロープの作成SToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 背景色変更BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem パネルの色変更PToolStripMenuItem;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.ToolStripMenuItem 開くOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書き保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存AToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 閉じるCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem マップデータ出力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem XML形式ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveXMLDialog;
        private System.Windows.Forms.ToolStripMenuItem xML形式UTF16ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バイナリ形式ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveBinaryDialog;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ビルボードの作成;
    }
}
