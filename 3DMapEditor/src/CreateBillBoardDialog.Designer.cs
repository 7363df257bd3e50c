namespace _3DMapEditor
{
    partial class CreateBillBoardDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button EmissiveButton;
        private System.Windows.Forms.Button AmbientButton;
        internal WellaNex.Control.NumberTextBox EmissiveA;
        private System.Windows.Forms.Button DialogCancelButton;
        private System.Windows.Forms.Label label15;
        internal WellaNex.Control.NumberTextBox AmbientA;
        private System.Windows.Forms.Button DialogOKButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button TextureButton;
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
        internal System.Windows.Forms.TextBox Texture;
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
        private System.Windows.Forms.Label label19;
        internal WellaNex.Control.NumberTextBox BoardWidth;
        internal WellaNex.Control.NumberTextBox BoardHeight;
        private System.Windows.Forms.Label label24;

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
            this.AmbientButton = new System.Windows.Forms.Button();
            this.DialogCancelButton = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.DialogOKButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label22 = new System.Windows.Forms.Label();
            this.TextureButton = new System.Windows.Forms.Button();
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
            this.Texture = new System.Windows.Forms.TextBox();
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
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.BoardWidth = new WellaNex.Control.NumberTextBox();
            this.BoardHeight = new WellaNex.Control.NumberTextBox();
            this.Index = new WellaNex.Control.NumberTextBox();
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
            this.DialogCancelButton.Location = new System.Drawing.Point(363, 330);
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
            this.DialogOKButton.Location = new System.Drawing.Point(282, 330);
            this.DialogOKButton.Name = "DialogOKButton";
            this.DialogOKButton.Size = new System.Drawing.Size(75, 23);
            this.DialogOKButton.TabIndex = 45;
            this.DialogOKButton.Text = "OK";
            this.DialogOKButton.UseVisualStyleBackColor = true;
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
            // TextureButton
            // 
            this.TextureButton.Location = new System.Drawing.Point(383, 30);
            this.TextureButton.Name = "TextureButton";
            this.TextureButton.Size = new System.Drawing.Size(23, 23);
            this.TextureButton.TabIndex = 18;
            this.TextureButton.UseVisualStyleBackColor = true;
            this.TextureButton.Click += new System.EventHandler(this.TextureButton_Click);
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
            this.groupTexture.Controls.Add(this.TextureButton);
            this.groupTexture.Controls.Add(this.Texture);
            this.groupTexture.Controls.Add(this.label16);
            this.groupTexture.Location = new System.Drawing.Point(11, 210);
            this.groupTexture.Name = "groupTexture";
            this.groupTexture.Size = new System.Drawing.Size(428, 65);
            this.groupTexture.TabIndex = 49;
            this.groupTexture.TabStop = false;
            this.groupTexture.Text = "テクスチャの設定";
            // 
            // Texture
            // 
            this.Texture.Location = new System.Drawing.Point(77, 31);
            this.Texture.Name = "Texture";
            this.Texture.Size = new System.Drawing.Size(300, 22);
            this.Texture.TabIndex = 17;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 15);
            this.label16.TabIndex = 28;
            this.label16.Text = "画像：";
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
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(22, 293);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 15);
            this.label19.TabIndex = 56;
            this.label19.Text = "幅：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(150, 293);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(45, 15);
            this.label24.TabIndex = 57;
            this.label24.Text = "高さ：";
            // 
            // BoardWidth
            // 
            this.BoardWidth.Location = new System.Drawing.Point(71, 290);
            this.BoardWidth.MaxLength = 6;
            this.BoardWidth.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.BoardWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BoardWidth.Name = "BoardWidth";
            this.BoardWidth.Size = new System.Drawing.Size(60, 22);
            this.BoardWidth.TabIndex = 27;
            this.BoardWidth.Text = "1";
            this.BoardWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.BoardWidth.UsedLimit = true;
            // 
            // BoardHeight
            // 
            this.BoardHeight.Location = new System.Drawing.Point(199, 290);
            this.BoardHeight.MaxLength = 6;
            this.BoardHeight.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.BoardHeight.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BoardHeight.Name = "BoardHeight";
            this.BoardHeight.Size = new System.Drawing.Size(60, 22);
            this.BoardHeight.TabIndex = 28;
            this.BoardHeight.Text = "1";
            this.BoardHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.BoardHeight.UsedLimit = true;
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
            // CreateBillBoardDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 365);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.BoardWidth);
            this.Controls.Add(this.BoardHeight);
            this.Controls.Add(this.DialogCancelButton);
            this.Controls.Add(this.DialogOKButton);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.ObjectName);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.groupTexture);
            this.Controls.Add(this.groupColor);
            this.Controls.Add(this.Index);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreateBillBoardDialog";
            this.Text = "CreateBillBoardDialog";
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
