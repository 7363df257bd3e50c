/*
 * Dialog that gathers settings for a new slope: an index, a name, ambient, diffuse and emissive
 * RGBA values, five face texture paths, a slope height, and slope and object rotations. A shared
 * ColorDialog or a shared OpenFileDialog fills the text boxes. The values stay in the form's
 * internal controls for other code to read, and the OK and Cancel buttons set DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _3DMapEditor
{
    public partial class CreateSlopeDialog : Form
    {
        //--------------------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------------------
        public CreateSlopeDialog()
        {
            // Must come first, because openFileDialog is created inside InitializeComponent and is
            // null before it.
            InitializeComponent();

            // オープンファイルダイアログを初期化
            openFileDialog.Filter = "BMPファイル(*.bmp)|*.bmp|JPEGファイル(*.jpg)|*.jpg|PNGファイル(*.png)|*.png|DDSファイル(*.dds)|*.dds|すべてのファイル(*.*)|*.*";
            // FilterIndex counts from 1, so 5 picks the fifth filter pair, all files.
            openFileDialog.FilterIndex = 5;
        }

        //------------------------------------
        // フォーマット / 以下、イベント関数
        //------------------------------------
        // 環境光設定ボタン
        private void AmbientButton_Click(object sender, EventArgs e)
        {
            // カラーダイアログの表示結果が”キャンセル”なら終了
            if (colorDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // Only R, G and B are copied, since ColorDialog offers no alpha, so the A box keeps
            // its value. Each channel is a byte from 0 to 255, which fits the boxes' 0 to 255
            // limits.
            AmbientR.Text = Convert.ToString(colorDialog.Color.R);
            AmbientG.Text = Convert.ToString(colorDialog.Color.G);
            AmbientB.Text = Convert.ToString(colorDialog.Color.B);
        }

        // 拡散反射光設定ボタン
        private void DiffuseButton_Click(object sender, EventArgs e)
        {
            // カラーダイアログの表示結果が”キャンセル”なら終了
            if (colorDialog.ShowDialog() == DialogResult.Cancel)
                return;

            DiffuseR.Text = Convert.ToString(colorDialog.Color.R);
            DiffuseG.Text = Convert.ToString(colorDialog.Color.G);
            DiffuseB.Text = Convert.ToString(colorDialog.Color.B);
        }

        // 発散光設定ボタン
        private void EmissiveButton_Click(object sender, EventArgs e)
        {
            // カラーダイアログの表示結果が”キャンセル”なら終了
            if (colorDialog.ShowDialog() == DialogResult.Cancel)
                return;

            EmissiveR.Text = Convert.ToString(colorDialog.Color.R);
            EmissiveG.Text = Convert.ToString(colorDialog.Color.G);
            EmissiveB.Text = Convert.ToString(colorDialog.Color.B);
        }

        // 上面に張り付けるテクスチャ設定ボタン
        private void TopTextureButton_Click(object sender, EventArgs e)
        {
            // オープンファイルダイアログの表示結果が”キャンセル”なら終了
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // Clearing FileName keeps the next texture button from opening with this path already
            // filled in, because all five buttons share one dialog.
            TopTexture.Text = openFileDialog.FileName;
            openFileDialog.FileName = "";
        }

        // 後ろに張り付けるテクスチャ設定ボタン
        private void UpTextureButton_Click(object sender, EventArgs e)
        {
            // オープンファイルダイアログの表示結果が”キャンセル”なら終了
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // The up button fills BackTexture, which is the box labelled as the upper side face.
            BackTexture.Text = openFileDialog.FileName;
            openFileDialog.FileName = "";
        }

        // 右に張り付けるテクスチャ設定ボタン
        private void RightTextureButton_Click(object sender, EventArgs e)
        {
            // オープンファイルダイアログの表示結果が”キャンセル”なら終了
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            RightTexture.Text = openFileDialog.FileName;
            openFileDialog.FileName = "";
        }

        // 左に張り付けるテクスチャ設定ボタン
        private void LeftTextureButton_Click(object sender, EventArgs e)
        {
            // オープンファイルダイアログの表示結果が”キャンセル”なら終了
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            LeftTexture.Text = openFileDialog.FileName;
            openFileDialog.FileName = "";
        }

        // 手前に張り付けるテクスチャ設定ボタン
        private void BottomTextureButton_Click(object sender, EventArgs e)
        {
            // オープンファイルダイアログの表示結果が”キャンセル”なら終了
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // The bottom button fills the bottom face box. Cancel leaves the field unchanged.
            BottomTexture.Text = openFileDialog.FileName;
            openFileDialog.FileName = "";
        }

    }
}
