using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WellaNex.Control
{
    /// <summary>
    /// 数値テキストボックスクラス
    /// </summary>
    public class NumberTextBox : System.Windows.Forms.TextBox
    {
        private System.ComponentModel.IContainer components = null;
        decimal max_value; //最大値
        decimal min_value = 0M; //最小値
        bool used_limit = false; //最大値最小値制限利用フラグ
        bool only_integer = false; //整数のみ使えるようにするフラグ

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NumberTextBox()
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ・メソッド

        /// <summary>
        /// 最大値
        /// </summary>
        [System.ComponentModel.Description("最大値の設定")]
        [System.ComponentModel.Category("入力オプション設定")]
        public decimal MaxValue
        {
            get { return max_value; }
            set { max_value = value; }
        }
        /// <summary>
        /// 最小値
        /// </summary>
        [System.ComponentModel.Description("最小値の設定")]
        [System.ComponentModel.Category("入力オプション設定")]
        public decimal MinValue
        {
            get { return min_value; }
            set { min_value = value; }
        }
        /// <summary>
        /// 最大値最小値制限利用フラグ
        /// </summary>
        [System.ComponentModel.Description("最大値・最小値の設定使用フラグ")]
        [System.ComponentModel.Category("入力オプション設定")]
        public bool UsedLimit
        {
            get { return used_limit; }
            set { used_limit = value; }
        }
        /// <summary>
        /// 整数のみ使えるようにするフラグ
        /// </summary>
        [System.ComponentModel.Description("整数のみ使用フラグ")]
        [System.ComponentModel.Category("入力オプション設定")]
        public bool OnlyInteger
        {
            get { return only_integer; }
            set { only_integer = value; }
        }

        /// <summary>
        /// キー押下イベント
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (e.KeyChar == '.')
            {
                // A point is refused as the first character or a second time. Pasted text skips
                // this handler and is cleaned up in OnTextChanged.
                if (this.only_integer
                      || this.Text.IndexOf(".") >= 0
                      || this.Text.Length == 0)
                {
                    e.Handled = true;
                }
            }
            //0-9までだったらOK
            else if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                //BackSpace・Delete・コピーや貼り付けなどの制御文字だったらOK
                if (!char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            //空か小数点だけだったら0に置き換える
            if (this.Text.Equals("") || this.Text.Equals("."))
            {
                // Empty text becomes "0", so clearing the box always leaves a zero. It is left
                // selected, so the digits typed next replace it.
                this.Text = "0";
                this.SelectAll();
            }

            //.が2つ以上あったら0に置き換える
            if (System.Text.RegularExpressions.Regex.Matches(this.Text, @"\.").Count >= 2)
            {
                this.Text = "0";
            }

            //0-9.以外が入っていたら0に置き換える
            if (System.Text.RegularExpressions.Regex.IsMatch(this.Text, "[^0-9\\.]"))
            {
                this.Text = "0";
            }

            //小数点以下の数値を切り捨てる処理
            if (only_integer && this.Text.IndexOf('.') >= 0)
            {
                // Cuts at the first point, so "12.9" becomes "12".
                this.Text = this.Text.Substring(0, this.Text.IndexOf('.'));
            }

            //先頭の余分な0を取り除く処理
            this.Text = System.Text.RegularExpressions.Regex.Replace(this.Text, @"^0+(?=[1-9])", "");
            // Collapses extra leading zeros before a point, so "00.5" becomes "0.5"; a single "0."
            // is kept.
            this.Text = System.Text.RegularExpressions.Regex.Replace(this.Text, @"^00+(?=\.)", "0");
            // Treats an all-zero string such as "000" as "0". The first pattern above handles
            // "007", which becomes "7".
            this.Text = System.Text.RegularExpressions.Regex.Replace(this.Text, @"^0+$", "0");

            //最大値・最小値を制限する処理
            if (used_limit)
            {
                // The maximum is checked before the minimum, so if MinValue is above MaxValue the
                // minimum wins. MaxValue starts at 0, so turning on UsedLimit without setting it
                // clamps every positive entry to 0. Digits too many for a decimal are above any
                // maximum.
                decimal value;
                if (!decimal.TryParse(this.Text, out value) || value > max_value)
                {
                    this.Text = max_value.ToString();
                }
                if (Convert.ToDecimal(this.Text) < min_value)
                {
                    this.Text = min_value.ToString();
                }
            }
        }

        #endregion
    }
}
