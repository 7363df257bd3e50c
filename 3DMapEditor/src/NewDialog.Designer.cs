namespace _3DMapEditor
{
    partial class NewDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button DialogOKButton;
        private System.Windows.Forms.Button DialogCancelButton;
        private System.Windows.Forms.GroupBox groupCube;
        private System.Windows.Forms.Label label1;
        internal WellaNex.Control.NumberTextBox CubeX;
        private System.Windows.Forms.Label label2;
        internal WellaNex.Control.NumberTextBox CubeY;
        private System.Windows.Forms.Label label3;
        internal WellaNex.Control.NumberTextBox CubeZ;
        private System.Windows.Forms.GroupBox groupField;
        private System.Windows.Forms.Label label4;
        internal WellaNex.Control.NumberTextBox FieldX;
        private System.Windows.Forms.Label label5;
        internal WellaNex.Control.NumberTextBox FieldY;
        private System.Windows.Forms.Label label6;
        internal WellaNex.Control.NumberTextBox FieldZ;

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
            this.DialogOKButton = new System.Windows.Forms.Button();
            this.DialogCancelButton = new System.Windows.Forms.Button();
            this.groupCube = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CubeX = new WellaNex.Control.NumberTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CubeY = new WellaNex.Control.NumberTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CubeZ = new WellaNex.Control.NumberTextBox();
            this.groupField = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.FieldX = new WellaNex.Control.NumberTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.FieldY = new WellaNex.Control.NumberTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.FieldZ = new WellaNex.Control.NumberTextBox();
            this.groupCube.SuspendLayout();
            this.groupField.SuspendLayout();
            this.SuspendLayout();
            // 
            // DialogOKButton
            // 
            this.DialogOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DialogOKButton.Location = new System.Drawing.Point(282, 140);
            this.DialogOKButton.Name = "DialogOKButton";
            this.DialogOKButton.Size = new System.Drawing.Size(75, 23);
            this.DialogOKButton.TabIndex = 6;
            this.DialogOKButton.Text = "OK";
            this.DialogOKButton.UseVisualStyleBackColor = true;
            // 
            // DialogCancelButton
            // 
            this.DialogCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DialogCancelButton.Location = new System.Drawing.Point(363, 140);
            this.DialogCancelButton.Name = "DialogCancelButton";
            this.DialogCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DialogCancelButton.TabIndex = 7;
            this.DialogCancelButton.Text = "キャンセル";
            this.DialogCancelButton.UseVisualStyleBackColor = true;
            // 
            // groupCube
            // 
            this.groupCube.Controls.Add(this.label1);
            this.groupCube.Controls.Add(this.CubeX);
            this.groupCube.Controls.Add(this.label2);
            this.groupCube.Controls.Add(this.CubeY);
            this.groupCube.Controls.Add(this.label3);
            this.groupCube.Controls.Add(this.CubeZ);
            this.groupCube.Location = new System.Drawing.Point(11, 12);
            this.groupCube.Name = "groupCube";
            this.groupCube.Size = new System.Drawing.Size(205, 115);
            this.groupCube.TabIndex = 0;
            this.groupCube.TabStop = false;
            this.groupCube.Text = "1マスの大きさ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "幅：";
            // 
            // CubeX
            // 
            this.CubeX.Location = new System.Drawing.Point(90, 27);
            this.CubeX.MaxLength = 6;
            this.CubeX.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.CubeX.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CubeX.Name = "CubeX";
            this.CubeX.Size = new System.Drawing.Size(60, 22);
            this.CubeX.TabIndex = 0;
            this.CubeX.Text = "1";
            this.CubeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CubeX.UsedLimit = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "高さ：";
            // 
            // CubeY
            // 
            this.CubeY.Location = new System.Drawing.Point(90, 55);
            this.CubeY.MaxLength = 6;
            this.CubeY.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.CubeY.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CubeY.Name = "CubeY";
            this.CubeY.Size = new System.Drawing.Size(60, 22);
            this.CubeY.TabIndex = 1;
            this.CubeY.Text = "0.5";
            this.CubeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CubeY.UsedLimit = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "奥行き：";
            // 
            // CubeZ
            // 
            this.CubeZ.Location = new System.Drawing.Point(90, 83);
            this.CubeZ.MaxLength = 6;
            this.CubeZ.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.CubeZ.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CubeZ.Name = "CubeZ";
            this.CubeZ.Size = new System.Drawing.Size(60, 22);
            this.CubeZ.TabIndex = 2;
            this.CubeZ.Text = "1";
            this.CubeZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CubeZ.UsedLimit = true;
            // 
            // groupField
            // 
            this.groupField.Controls.Add(this.label4);
            this.groupField.Controls.Add(this.FieldX);
            this.groupField.Controls.Add(this.label5);
            this.groupField.Controls.Add(this.FieldY);
            this.groupField.Controls.Add(this.label6);
            this.groupField.Controls.Add(this.FieldZ);
            this.groupField.Location = new System.Drawing.Point(233, 12);
            this.groupField.Name = "groupField";
            this.groupField.Size = new System.Drawing.Size(205, 115);
            this.groupField.TabIndex = 1;
            this.groupField.TabStop = false;
            this.groupField.Text = "マスの数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "幅：";
            // 
            // FieldX
            // 
            this.FieldX.Location = new System.Drawing.Point(90, 27);
            this.FieldX.MaxLength = 3;
            this.FieldX.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.FieldX.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FieldX.Name = "FieldX";
            this.FieldX.OnlyInteger = true;
            this.FieldX.Size = new System.Drawing.Size(45, 22);
            this.FieldX.TabIndex = 3;
            this.FieldX.Text = "10";
            this.FieldX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FieldX.UsedLimit = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 15);
            this.label5.TabIndex = 12;
            this.label5.Text = "高さ：";
            // 
            // FieldY
            // 
            this.FieldY.Location = new System.Drawing.Point(90, 55);
            this.FieldY.MaxLength = 3;
            this.FieldY.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.FieldY.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FieldY.Name = "FieldY";
            this.FieldY.OnlyInteger = true;
            this.FieldY.Size = new System.Drawing.Size(45, 22);
            this.FieldY.TabIndex = 4;
            this.FieldY.Text = "5";
            this.FieldY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FieldY.UsedLimit = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 15);
            this.label6.TabIndex = 13;
            this.label6.Text = "奥行き：";
            // 
            // FieldZ
            // 
            this.FieldZ.Location = new System.Drawing.Point(90, 83);
            this.FieldZ.MaxLength = 3;
            this.FieldZ.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.FieldZ.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FieldZ.Name = "FieldZ";
            this.FieldZ.OnlyInteger = true;
            this.FieldZ.Size = new System.Drawing.Size(45, 22);
            this.FieldZ.TabIndex = 5;
            this.FieldZ.Text = "10";
            this.FieldZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FieldZ.UsedLimit = true;
            // 
            // NewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 176);
            this.Controls.Add(this.groupField);
            this.Controls.Add(this.groupCube);
            this.Controls.Add(this.DialogCancelButton);
            this.Controls.Add(this.DialogOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NewDialog";
            this.Text = "NewDialog";
            this.groupCube.ResumeLayout(false);
            this.groupCube.PerformLayout();
            this.groupField.ResumeLayout(false);
            this.groupField.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
