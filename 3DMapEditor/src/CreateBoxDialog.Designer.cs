namespace _3DMapEditor
{
    partial class CreateBoxDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button EmissiveButton;
        internal System.Windows.Forms.GroupBox groupRotation;
        internal System.Windows.Forms.RadioButton RadioLeft;
        internal System.Windows.Forms.RadioButton RadioBottom;
        internal System.Windows.Forms.RadioButton RadioRight;
        internal System.Windows.Forms.RadioButton RadioTop;
        private System.Windows.Forms.Button AmbientButton;
        internal WellaNex.Control.NumberTextBox EmissiveA;
        private System.Windows.Forms.Button DialogCancelButton;
        private System.Windows.Forms.Label label15;
        internal WellaNex.Control.NumberTextBox AmbientA;
        private System.Windows.Forms.Button DialogOKButton;
        private System.Windows.Forms.Button BottomTextureButton;
        private System.Windows.Forms.Button FrontTextureButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button LeftTextureButton;
        private System.Windows.Forms.Button RightTextureButton;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button BackTextureButton;
        private System.Windows.Forms.Button TopTextureButton;
        private System.Windows.Forms.Button DiffuseButton;
        private System.Windows.Forms.Label label14;
        internal WellaNex.Control.NumberTextBox DiffuseA;
        private System.Windows.Forms.Label label13;
        internal WellaNex.Control.NumberTextBox EmissiveG;
        internal WellaNex.Control.NumberTextBox EmissiveB;
        internal WellaNex.Control.NumberTextBox EmissiveR;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox ObjectName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label12;
        internal WellaNex.Control.NumberTextBox DiffuseG;
        internal WellaNex.Control.NumberTextBox DiffuseB;
        internal WellaNex.Control.NumberTextBox DiffuseR;
        internal WellaNex.Control.NumberTextBox AmbientG;
        internal WellaNex.Control.NumberTextBox AmbientB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupTexture;
        internal System.Windows.Forms.TextBox BottomTexture;
        internal System.Windows.Forms.TextBox FrontTexture;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label25;
        internal System.Windows.Forms.TextBox LeftTexture;
        private System.Windows.Forms.Label label20;
        internal System.Windows.Forms.TextBox RightTexture;
        private System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TextBox BackTexture;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox TopTexture;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        internal WellaNex.Control.NumberTextBox AmbientR;
        private System.Windows.Forms.GroupBox groupColor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal WellaNex.Control.NumberTextBox Index;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.EmissiveButton = new System.Windows.Forms.Button();
            this.groupRotation = new System.Windows.Forms.GroupBox();
            this.RadioLeft = new System.Windows.Forms.RadioButton();
            this.RadioBottom = new System.Windows.Forms.RadioButton();
            this.RadioRight = new System.Windows.Forms.RadioButton();
            this.RadioTop = new System.Windows.Forms.RadioButton();
            this.AmbientButton = new System.Windows.Forms.Button();
            this.DialogCancelButton = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.DialogOKButton = new System.Windows.Forms.Button();
            this.BottomTextureButton = new System.Windows.Forms.Button();
            this.FrontTextureButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.LeftTextureButton = new System.Windows.Forms.Button();
            this.RightTextureButton = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.BackTextureButton = new System.Windows.Forms.Button();
            this.TopTextureButton = new System.Windows.Forms.Button();
            this.DiffuseButton = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ObjectName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupTexture = new System.Windows.Forms.GroupBox();
            this.BottomTexture = new System.Windows.Forms.TextBox();
            this.FrontTexture = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.LeftTexture = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.RightTexture = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.BackTexture = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TopTexture = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupColor = new System.Windows.Forms.GroupBox();
            this.EmissiveA = new WellaNex.Control.NumberTextBox();
            this.AmbientA = new WellaNex.Control.NumberTextBox();
            this.DiffuseA = new WellaNex.Control.NumberTextBox();
            this.EmissiveG = new WellaNex.Control.NumberTextBox();
            this.EmissiveB = new WellaNex.Control.NumberTextBox();
            this.EmissiveR = new WellaNex.Control.NumberTextBox();
            this.DiffuseG = new WellaNex.Control.NumberTextBox();
            this.DiffuseB = new WellaNex.Control.NumberTextBox();
            this.DiffuseR = new WellaNex.Control.NumberTextBox();
            this.AmbientG = new WellaNex.Control.NumberTextBox();
            this.AmbientB = new WellaNex.Control.NumberTextBox();
            this.AmbientR = new WellaNex.Control.NumberTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Index = new WellaNex.Control.NumberTextBox();
            this.groupRotation.SuspendLayout();
            this.groupTexture.SuspendLayout();
            this.groupColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // EmissiveButton
            // 
            this.EmissiveButton.Location = new System.Drawing.Point(383, 105);
            this.EmissiveButton.Name = "EmissiveButton";
            this.EmissiveButton.Size = new System.Drawing.Size(23, 23);
            this.EmissiveButton.TabIndex = 16;
            this.EmissiveButton.UseVisualStyleBackColor = true;
            this.EmissiveButton.Click += new System.EventHandler(this.EmissiveButton_Click);
            // 
            // groupRotation
            // 
            this.groupRotation.Controls.Add(this.RadioLeft);
            this.groupRotation.Controls.Add(this.RadioBottom);
            this.groupRotation.Controls.Add(this.RadioRight);
            this.groupRotation.Controls.Add(this.RadioTop);
            this.groupRotation.Location = new System.Drawing.Point(11, 435);
            this.groupRotation.Name = "groupRotation";
            this.groupRotation.Size = new System.Drawing.Size(277, 56);
            this.groupRotation.TabIndex = 50;
            this.groupRotation.TabStop = false;
            this.groupRotation.Text = "オブジェクトの向き";
            // 
            // RadioLeft
            // 
            this.RadioLeft.AutoSize = true;
            this.RadioLeft.Location = new System.Drawing.Point(209, 21);
            this.RadioLeft.Name = "RadioLeft";
            this.RadioLeft.Size = new System.Drawing.Size(67, 19);
            this.RadioLeft.TabIndex = 3;
            this.RadioLeft.Text = "270°";
            this.RadioLeft.UseVisualStyleBackColor = true;
            // 
            // RadioBottom
            // 
            this.RadioBottom.AutoSize = true;
            this.RadioBottom.Location = new System.Drawing.Point(136, 21);
            this.RadioBottom.Name = "RadioBottom";
            this.RadioBottom.Size = new System.Drawing.Size(67, 19);
            this.RadioBottom.TabIndex = 2;
            this.RadioBottom.Text = "180°";
            this.RadioBottom.UseVisualStyleBackColor = true;
            // 
            // RadioRight
            // 
            this.RadioRight.AutoSize = true;
            this.RadioRight.Location = new System.Drawing.Point(71, 21);
            this.RadioRight.Name = "RadioRight";
            this.RadioRight.Size = new System.Drawing.Size(59, 19);
            this.RadioRight.TabIndex = 1;
            this.RadioRight.Text = "90°";
            this.RadioRight.UseVisualStyleBackColor = true;
            // 
            // RadioTop
            // 
            this.RadioTop.AutoSize = true;
            this.RadioTop.Checked = true;
            this.RadioTop.Location = new System.Drawing.Point(10, 21);
            this.RadioTop.Name = "RadioTop";
            this.RadioTop.Size = new System.Drawing.Size(51, 19);
            this.RadioTop.TabIndex = 29;
            this.RadioTop.TabStop = true;
            this.RadioTop.Text = "0°";
            this.RadioTop.UseVisualStyleBackColor = true;
            // 
            // AmbientButton
            // 
            this.AmbientButton.Location = new System.Drawing.Point(383, 27);
            this.AmbientButton.Name = "AmbientButton";
            this.AmbientButton.Size = new System.Drawing.Size(23, 23);
            this.AmbientButton.TabIndex = 6;
            this.AmbientButton.UseVisualStyleBackColor = true;
            this.AmbientButton.Click += new System.EventHandler(this.AmbientButton_Click);
            // 
            // DialogCancelButton
            // 
            this.DialogCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DialogCancelButton.Location = new System.Drawing.Point(363, 473);
            this.DialogCancelButton.Name = "DialogCancelButton";
            this.DialogCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DialogCancelButton.TabIndex = 51;
            this.DialogCancelButton.Text = "キャンセル";
            this.DialogCancelButton.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(98, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 15);
            this.label15.TabIndex = 25;
            this.label15.Text = "A：";
            // 
            // DialogOKButton
            // 
            this.DialogOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DialogOKButton.Location = new System.Drawing.Point(363, 440);
            this.DialogOKButton.Name = "DialogOKButton";
            this.DialogOKButton.Size = new System.Drawing.Size(75, 23);
            this.DialogOKButton.TabIndex = 45;
            this.DialogOKButton.Text = "OK";
            this.DialogOKButton.UseVisualStyleBackColor = true;
            // 
            // BottomTextureButton
            // 
            this.BottomTextureButton.Location = new System.Drawing.Point(383, 170);
            this.BottomTextureButton.Name = "BottomTextureButton";
            this.BottomTextureButton.Size = new System.Drawing.Size(23, 23);
            this.BottomTextureButton.TabIndex = 28;
            this.BottomTextureButton.UseVisualStyleBackColor = true;
            this.BottomTextureButton.Click += new System.EventHandler(this.BottomTextureButton_Click);
            // 
            // FrontTextureButton
            // 
            this.FrontTextureButton.Location = new System.Drawing.Point(383, 142);
            this.FrontTextureButton.Name = "FrontTextureButton";
            this.FrontTextureButton.Size = new System.Drawing.Size(23, 23);
            this.FrontTextureButton.TabIndex = 26;
            this.FrontTextureButton.UseVisualStyleBackColor = true;
            this.FrontTextureButton.Click += new System.EventHandler(this.FrontTextureButton_Click);
            // 
            // LeftTextureButton
            // 
            this.LeftTextureButton.Location = new System.Drawing.Point(383, 114);
            this.LeftTextureButton.Name = "LeftTextureButton";
            this.LeftTextureButton.Size = new System.Drawing.Size(23, 23);
            this.LeftTextureButton.TabIndex = 24;
            this.LeftTextureButton.UseVisualStyleBackColor = true;
            this.LeftTextureButton.Click += new System.EventHandler(this.LeftTextureButton_Click);
            // 
            // RightTextureButton
            // 
            this.RightTextureButton.Location = new System.Drawing.Point(383, 86);
            this.RightTextureButton.Name = "RightTextureButton";
            this.RightTextureButton.Size = new System.Drawing.Size(23, 23);
            this.RightTextureButton.TabIndex = 22;
            this.RightTextureButton.UseVisualStyleBackColor = true;
            this.RightTextureButton.Click += new System.EventHandler(this.RightTextureButton_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 15);
            this.label22.TabIndex = 52;
            this.label22.Text = "番号：";
            // 
            // BackTextureButton
            // 
            this.BackTextureButton.Location = new System.Drawing.Point(383, 58);
            this.BackTextureButton.Name = "BackTextureButton";
            this.BackTextureButton.Size = new System.Drawing.Size(23, 23);
            this.BackTextureButton.TabIndex = 20;
            this.BackTextureButton.UseVisualStyleBackColor = true;
            this.BackTextureButton.Click += new System.EventHandler(this.BackTextureButton_Click);
            // 
            // TopTextureButton
            // 
            this.TopTextureButton.Location = new System.Drawing.Point(383, 30);
            this.TopTextureButton.Name = "TopTextureButton";
            this.TopTextureButton.Size = new System.Drawing.Size(23, 23);
            this.TopTextureButton.TabIndex = 18;
            this.TopTextureButton.UseVisualStyleBackColor = true;
            this.TopTextureButton.Click += new System.EventHandler(this.TopTextureButton_Click);
            // 
            // DiffuseButton
            // 
            this.DiffuseButton.Location = new System.Drawing.Point(383, 66);
            this.DiffuseButton.Name = "DiffuseButton";
            this.DiffuseButton.Size = new System.Drawing.Size(23, 23);
            this.DiffuseButton.TabIndex = 11;
            this.DiffuseButton.UseVisualStyleBackColor = true;
            this.DiffuseButton.Click += new System.EventHandler(this.DiffuseButton_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(98, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 15);
            this.label14.TabIndex = 23;
            this.label14.Text = "A：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(98, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 15);
            this.label13.TabIndex = 21;
            this.label13.Text = "A：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(240, 109);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 15);
            this.label9.TabIndex = 17;
            this.label9.Text = "G：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(312, 109);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 15);
            this.label10.TabIndex = 16;
            this.label10.Text = "B：";
            // 
            // ObjectName
            // 
            this.ObjectName.Location = new System.Drawing.Point(244, 15);
            this.ObjectName.Name = "ObjectName";
            this.ObjectName.Size = new System.Drawing.Size(173, 22);
            this.ObjectName.TabIndex = 47;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(169, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 15);
            this.label11.TabIndex = 15;
            this.label11.Text = "R：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(144, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(94, 15);
            this.label23.TabIndex = 53;
            this.label23.Text = "オブジェクト名：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 15);
            this.label12.TabIndex = 14;
            this.label12.Text = "発散光";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(240, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 15);
            this.label5.TabIndex = 10;
            this.label5.Text = "G：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(312, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "B：";
            // 
            // groupTexture
            // 
            this.groupTexture.Controls.Add(this.BottomTextureButton);
            this.groupTexture.Controls.Add(this.FrontTextureButton);
            this.groupTexture.Controls.Add(this.LeftTextureButton);
            this.groupTexture.Controls.Add(this.RightTextureButton);
            this.groupTexture.Controls.Add(this.BackTextureButton);
            this.groupTexture.Controls.Add(this.TopTextureButton);
            this.groupTexture.Controls.Add(this.BottomTexture);
            this.groupTexture.Controls.Add(this.label21);
            this.groupTexture.Controls.Add(this.FrontTexture);
            this.groupTexture.Controls.Add(this.label25);
            this.groupTexture.Controls.Add(this.LeftTexture);
            this.groupTexture.Controls.Add(this.label20);
            this.groupTexture.Controls.Add(this.RightTexture);
            this.groupTexture.Controls.Add(this.label18);
            this.groupTexture.Controls.Add(this.BackTexture);
            this.groupTexture.Controls.Add(this.label17);
            this.groupTexture.Controls.Add(this.TopTexture);
            this.groupTexture.Controls.Add(this.label16);
            this.groupTexture.Location = new System.Drawing.Point(11, 210);
            this.groupTexture.Name = "groupTexture";
            this.groupTexture.Size = new System.Drawing.Size(428, 213);
            this.groupTexture.TabIndex = 49;
            this.groupTexture.TabStop = false;
            this.groupTexture.Text = "テクスチャの設定";
            // 
            // BottomTexture
            // 
            this.BottomTexture.Location = new System.Drawing.Point(77, 171);
            this.BottomTexture.Name = "BottomTexture";
            this.BottomTexture.Size = new System.Drawing.Size(300, 22);
            this.BottomTexture.TabIndex = 27;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 174);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(45, 15);
            this.label21.TabIndex = 38;
            this.label21.Text = "下面：";
            // 
            // FrontTexture
            // 
            this.FrontTexture.Location = new System.Drawing.Point(77, 143);
            this.FrontTexture.Name = "FrontTexture";
            this.FrontTexture.Size = new System.Drawing.Size(300, 22);
            this.FrontTexture.TabIndex = 25;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 146);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(45, 15);
            this.label25.TabIndex = 40;
            this.label25.Text = "正面：";
            // 
            // LeftTexture
            // 
            this.LeftTexture.Location = new System.Drawing.Point(77, 115);
            this.LeftTexture.Name = "LeftTexture";
            this.LeftTexture.Size = new System.Drawing.Size(300, 22);
            this.LeftTexture.TabIndex = 23;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 118);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 15);
            this.label20.TabIndex = 36;
            this.label20.Text = "左面：";
            // 
            // RightTexture
            // 
            this.RightTexture.Location = new System.Drawing.Point(77, 87);
            this.RightTexture.Name = "RightTexture";
            this.RightTexture.Size = new System.Drawing.Size(300, 22);
            this.RightTexture.TabIndex = 21;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 90);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 15);
            this.label18.TabIndex = 32;
            this.label18.Text = "右面：";
            // 
            // BackTexture
            // 
            this.BackTexture.Location = new System.Drawing.Point(77, 59);
            this.BackTexture.Name = "BackTexture";
            this.BackTexture.Size = new System.Drawing.Size(300, 22);
            this.BackTexture.TabIndex = 19;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 62);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 15);
            this.label17.TabIndex = 30;
            this.label17.Text = "背面：";
            // 
            // TopTexture
            // 
            this.TopTexture.Location = new System.Drawing.Point(77, 31);
            this.TopTexture.Name = "TopTexture";
            this.TopTexture.Size = new System.Drawing.Size(300, 22);
            this.TopTexture.TabIndex = 17;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 15);
            this.label16.TabIndex = 28;
            this.label16.Text = "上面：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(169, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 15);
            this.label7.TabIndex = 8;
            this.label7.Text = "R：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 15);
            this.label8.TabIndex = 7;
            this.label8.Text = "拡散反射光";
            // 
            // groupColor
            // 
            this.groupColor.Controls.Add(this.EmissiveButton);
            this.groupColor.Controls.Add(this.DiffuseButton);
            this.groupColor.Controls.Add(this.AmbientButton);
            this.groupColor.Controls.Add(this.EmissiveA);
            this.groupColor.Controls.Add(this.label15);
            this.groupColor.Controls.Add(this.AmbientA);
            this.groupColor.Controls.Add(this.label14);
            this.groupColor.Controls.Add(this.DiffuseA);
            this.groupColor.Controls.Add(this.label13);
            this.groupColor.Controls.Add(this.EmissiveG);
            this.groupColor.Controls.Add(this.EmissiveB);
            this.groupColor.Controls.Add(this.EmissiveR);
            this.groupColor.Controls.Add(this.label9);
            this.groupColor.Controls.Add(this.label10);
            this.groupColor.Controls.Add(this.label11);
            this.groupColor.Controls.Add(this.label12);
            this.groupColor.Controls.Add(this.DiffuseG);
            this.groupColor.Controls.Add(this.DiffuseB);
            this.groupColor.Controls.Add(this.DiffuseR);
            this.groupColor.Controls.Add(this.label5);
            this.groupColor.Controls.Add(this.label6);
            this.groupColor.Controls.Add(this.label7);
            this.groupColor.Controls.Add(this.label8);
            this.groupColor.Controls.Add(this.AmbientG);
            this.groupColor.Controls.Add(this.AmbientB);
            this.groupColor.Controls.Add(this.AmbientR);
            this.groupColor.Controls.Add(this.label4);
            this.groupColor.Controls.Add(this.label3);
            this.groupColor.Controls.Add(this.label2);
            this.groupColor.Controls.Add(this.label1);
            this.groupColor.Location = new System.Drawing.Point(11, 53);
            this.groupColor.Name = "groupColor";
            this.groupColor.Size = new System.Drawing.Size(428, 141);
            this.groupColor.TabIndex = 48;
            this.groupColor.TabStop = false;
            this.groupColor.Text = "色の設定";
            // 
            // EmissiveA
            // 
            this.EmissiveA.Location = new System.Drawing.Point(118, 106);
            this.EmissiveA.MaxLength = 3;
            this.EmissiveA.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.EmissiveA.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EmissiveA.Name = "EmissiveA";
            this.EmissiveA.OnlyInteger = true;
            this.EmissiveA.Size = new System.Drawing.Size(45, 22);
            this.EmissiveA.TabIndex = 12;
            this.EmissiveA.Text = "255";
            this.EmissiveA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EmissiveA.UsedLimit = true;
            // 
            // AmbientA
            // 
            this.AmbientA.Location = new System.Drawing.Point(118, 28);
            this.AmbientA.MaxLength = 3;
            this.AmbientA.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.AmbientA.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmbientA.Name = "AmbientA";
            this.AmbientA.OnlyInteger = true;
            this.AmbientA.Size = new System.Drawing.Size(45, 22);
            this.AmbientA.TabIndex = 2;
            this.AmbientA.Text = "255";
            this.AmbientA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AmbientA.UsedLimit = true;
            // 
            // DiffuseA
            // 
            this.DiffuseA.Location = new System.Drawing.Point(118, 67);
            this.DiffuseA.MaxLength = 3;
            this.DiffuseA.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DiffuseA.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DiffuseA.Name = "DiffuseA";
            this.DiffuseA.OnlyInteger = true;
            this.DiffuseA.Size = new System.Drawing.Size(45, 22);
            this.DiffuseA.TabIndex = 7;
            this.DiffuseA.Text = "255";
            this.DiffuseA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DiffuseA.UsedLimit = true;
            // 
            // EmissiveG
            // 
            this.EmissiveG.Location = new System.Drawing.Point(261, 106);
            this.EmissiveG.MaxLength = 3;
            this.EmissiveG.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.EmissiveG.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EmissiveG.Name = "EmissiveG";
            this.EmissiveG.OnlyInteger = true;
            this.EmissiveG.Size = new System.Drawing.Size(45, 22);
            this.EmissiveG.TabIndex = 14;
            this.EmissiveG.Text = "128";
            this.EmissiveG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EmissiveG.UsedLimit = true;
            // 
            // EmissiveB
            // 
            this.EmissiveB.Location = new System.Drawing.Point(332, 106);
            this.EmissiveB.MaxLength = 3;
            this.EmissiveB.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.EmissiveB.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EmissiveB.Name = "EmissiveB";
            this.EmissiveB.OnlyInteger = true;
            this.EmissiveB.Size = new System.Drawing.Size(45, 22);
            this.EmissiveB.TabIndex = 15;
            this.EmissiveB.Text = "128";
            this.EmissiveB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EmissiveB.UsedLimit = true;
            // 
            // EmissiveR
            // 
            this.EmissiveR.Location = new System.Drawing.Point(189, 106);
            this.EmissiveR.MaxLength = 3;
            this.EmissiveR.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.EmissiveR.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EmissiveR.Name = "EmissiveR";
            this.EmissiveR.OnlyInteger = true;
            this.EmissiveR.Size = new System.Drawing.Size(45, 22);
            this.EmissiveR.TabIndex = 13;
            this.EmissiveR.Text = "128";
            this.EmissiveR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EmissiveR.UsedLimit = true;
            // 
            // DiffuseG
            // 
            this.DiffuseG.Location = new System.Drawing.Point(261, 67);
            this.DiffuseG.MaxLength = 3;
            this.DiffuseG.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DiffuseG.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DiffuseG.Name = "DiffuseG";
            this.DiffuseG.OnlyInteger = true;
            this.DiffuseG.Size = new System.Drawing.Size(45, 22);
            this.DiffuseG.TabIndex = 9;
            this.DiffuseG.Text = "255";
            this.DiffuseG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DiffuseG.UsedLimit = true;
            // 
            // DiffuseB
            // 
            this.DiffuseB.Location = new System.Drawing.Point(332, 67);
            this.DiffuseB.MaxLength = 3;
            this.DiffuseB.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DiffuseB.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DiffuseB.Name = "DiffuseB";
            this.DiffuseB.OnlyInteger = true;
            this.DiffuseB.Size = new System.Drawing.Size(45, 22);
            this.DiffuseB.TabIndex = 10;
            this.DiffuseB.Text = "255";
            this.DiffuseB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DiffuseB.UsedLimit = true;
            // 
            // DiffuseR
            // 
            this.DiffuseR.Location = new System.Drawing.Point(189, 67);
            this.DiffuseR.MaxLength = 3;
            this.DiffuseR.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DiffuseR.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DiffuseR.Name = "DiffuseR";
            this.DiffuseR.OnlyInteger = true;
            this.DiffuseR.Size = new System.Drawing.Size(45, 22);
            this.DiffuseR.TabIndex = 8;
            this.DiffuseR.Text = "255";
            this.DiffuseR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DiffuseR.UsedLimit = true;
            // 
            // AmbientG
            // 
            this.AmbientG.Location = new System.Drawing.Point(261, 28);
            this.AmbientG.MaxLength = 3;
            this.AmbientG.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.AmbientG.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmbientG.Name = "AmbientG";
            this.AmbientG.OnlyInteger = true;
            this.AmbientG.Size = new System.Drawing.Size(45, 22);
            this.AmbientG.TabIndex = 4;
            this.AmbientG.Text = "255";
            this.AmbientG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AmbientG.UsedLimit = true;
            // 
            // AmbientB
            // 
            this.AmbientB.Location = new System.Drawing.Point(332, 28);
            this.AmbientB.MaxLength = 3;
            this.AmbientB.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.AmbientB.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmbientB.Name = "AmbientB";
            this.AmbientB.OnlyInteger = true;
            this.AmbientB.Size = new System.Drawing.Size(45, 22);
            this.AmbientB.TabIndex = 5;
            this.AmbientB.Text = "255";
            this.AmbientB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AmbientB.UsedLimit = true;
            // 
            // AmbientR
            // 
            this.AmbientR.Location = new System.Drawing.Point(189, 28);
            this.AmbientR.MaxLength = 3;
            this.AmbientR.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.AmbientR.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmbientR.Name = "AmbientR";
            this.AmbientR.OnlyInteger = true;
            this.AmbientR.Size = new System.Drawing.Size(45, 22);
            this.AmbientR.TabIndex = 3;
            this.AmbientR.Text = "255";
            this.AmbientR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AmbientR.UsedLimit = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "G：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(312, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "B：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "R：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "環境光";
            // 
            // Index
            // 
            this.Index.Location = new System.Drawing.Point(71, 15);
            this.Index.MaxLength = 3;
            this.Index.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Index.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Index.Name = "Index";
            this.Index.OnlyInteger = true;
            this.Index.Size = new System.Drawing.Size(45, 22);
            this.Index.TabIndex = 46;
            this.Index.Text = "1";
            this.Index.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Index.UsedLimit = true;
            // 
            // CreateBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 508);
            this.Controls.Add(this.groupRotation);
            this.Controls.Add(this.DialogCancelButton);
            this.Controls.Add(this.DialogOKButton);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.ObjectName);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.groupTexture);
            this.Controls.Add(this.groupColor);
            this.Controls.Add(this.Index);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreateBoxDialog";
            this.Text = "CreateBoxDialog";
            this.groupRotation.ResumeLayout(false);
            this.groupRotation.PerformLayout();
            this.groupTexture.ResumeLayout(false);
            this.groupTexture.PerformLayout();
            this.groupColor.ResumeLayout(false);
            this.groupColor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
