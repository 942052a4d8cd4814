namespace AsiExtensionCtrl
{
    partial class SlaveProcessDataControl2
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>

        private System.ComponentModel.IContainer components;


        public enum StateColors
        {
            GRAY,
            GREEN,
            RED,
            YELLOW
        }

        private StateColors SlaveStateColor;
        private StateColors[] InputStateColor;
        private StateColors[] OutputStateColor;

        public enum IO_Type
        {
            NOTYPE,
            DIGITAL,
            ANALOG_IN,
            ANALOG_OUT
        }
        IO_Type _ioType; 

        private int _AnalogMinimum;
        private int _AnalogMaximum;

        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.Label label_SlaveAddress;
        private System.Windows.Forms.Panel panel_Digital;
        private System.Windows.Forms.Panel panel_Analog;
        private System.Windows.Forms.ProgressBar progressBar_Analog4;
        private System.Windows.Forms.ProgressBar progressBar_Analog3;
        private System.Windows.Forms.ProgressBar progressBar_Analog2;
        private System.Windows.Forms.ProgressBar progressBar_Analog1;
        private System.Windows.Forms.Label label_Analog1;
        private System.Windows.Forms.Label label_Analog4;
        private System.Windows.Forms.Label label_Analog3;
        private System.Windows.Forms.Label label_Analog2;
        private System.Windows.Forms.Label label_OUT;
        private System.Windows.Forms.Label label_IN;
        private System.Windows.Forms.Label label_Bit3;
        private System.Windows.Forms.Label label_Bit2;
        private System.Windows.Forms.Label label_Bit1;
        private System.Windows.Forms.Label label_Bit0;
        private System.Windows.Forms.PictureBox pictureBox_SlaveState;
        private System.Windows.Forms.PictureBox pictureBox_Input1;
        private System.Windows.Forms.PictureBox pictureBox_Output4;
        private System.Windows.Forms.PictureBox pictureBox_Output3;
        private System.Windows.Forms.PictureBox pictureBox_Output2;
        private System.Windows.Forms.PictureBox pictureBox_Output1;
        private System.Windows.Forms.PictureBox pictureBox_Input4;
        private System.Windows.Forms.PictureBox pictureBox_Input3;
        private System.Windows.Forms.PictureBox pictureBox_Input2;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.panel_Main = new System.Windows.Forms.Panel();
            this.pictureBox_SlaveState = new System.Windows.Forms.PictureBox();
            this.panel_Digital = new System.Windows.Forms.Panel();
            this.pictureBox_Output4 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Output3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Output2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Output1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Input4 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Input1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Input2 = new System.Windows.Forms.PictureBox();
            this.label_Bit0 = new System.Windows.Forms.Label();
            this.pictureBox_Input3 = new System.Windows.Forms.PictureBox();
            this.label_OUT = new System.Windows.Forms.Label();
            this.label_IN = new System.Windows.Forms.Label();
            this.label_Bit3 = new System.Windows.Forms.Label();
            this.label_Bit1 = new System.Windows.Forms.Label();
            this.label_Bit2 = new System.Windows.Forms.Label();
            this.panel_Analog = new System.Windows.Forms.Panel();
            this.progressBar_Analog4 = new System.Windows.Forms.ProgressBar();
            this.label_Analog4 = new System.Windows.Forms.Label();
            this.progressBar_Analog3 = new System.Windows.Forms.ProgressBar();
            this.label_Analog3 = new System.Windows.Forms.Label();
            this.progressBar_Analog2 = new System.Windows.Forms.ProgressBar();
            this.label_Analog2 = new System.Windows.Forms.Label();
            this.progressBar_Analog1 = new System.Windows.Forms.ProgressBar();
            this.label_Analog1 = new System.Windows.Forms.Label();
            this.label_SlaveAddress = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SlaveState)).BeginInit();
            this.panel_Digital.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input3)).BeginInit();
            this.panel_Analog.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Main.Controls.Add(this.pictureBox_SlaveState);
            this.panel_Main.Controls.Add(this.panel_Digital);
            this.panel_Main.Controls.Add(this.panel_Analog);
            this.panel_Main.Controls.Add(this.label_SlaveAddress);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(88, 60);
            this.panel_Main.TabIndex = 121;
            this.panel_Main.Tag = "0";
            this.panel_Main.DoubleClick += new System.EventHandler(this.panel_Main_DoubleClick);
            this.panel_Main.Click += new System.EventHandler(this.SlaveAddress_Click);
            this.panel_Main.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Main_MouseClick);
            this.panel_Main.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_SlaveState
            // 
            this.pictureBox_SlaveState.Image = global::AsiExtensionCtrl.Properties.Resources.yellow_big;
            this.pictureBox_SlaveState.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_big;
            this.pictureBox_SlaveState.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_SlaveState.Name = "pictureBox_SlaveState";
            this.pictureBox_SlaveState.Size = new System.Drawing.Size(15, 15);
            this.pictureBox_SlaveState.TabIndex = 5;
            this.pictureBox_SlaveState.TabStop = false;
            this.pictureBox_SlaveState.DoubleClick += new System.EventHandler(this.panel_Main_DoubleClick);
            this.pictureBox_SlaveState.Click += new System.EventHandler(this.SlaveAddress_Click);
            this.pictureBox_SlaveState.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Main_MouseClick);
            this.pictureBox_SlaveState.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // panel_Digital
            // 
            this.panel_Digital.Controls.Add(this.pictureBox_Output4);
            this.panel_Digital.Controls.Add(this.pictureBox_Output3);
            this.panel_Digital.Controls.Add(this.pictureBox_Output2);
            this.panel_Digital.Controls.Add(this.pictureBox_Output1);
            this.panel_Digital.Controls.Add(this.pictureBox_Input4);
            this.panel_Digital.Controls.Add(this.pictureBox_Input1);
            this.panel_Digital.Controls.Add(this.pictureBox_Input2);
            this.panel_Digital.Controls.Add(this.label_Bit0);
            this.panel_Digital.Controls.Add(this.pictureBox_Input3);
            this.panel_Digital.Controls.Add(this.label_OUT);
            this.panel_Digital.Controls.Add(this.label_IN);
            this.panel_Digital.Controls.Add(this.label_Bit3);
            this.panel_Digital.Controls.Add(this.label_Bit1);
            this.panel_Digital.Controls.Add(this.label_Bit2);
            this.panel_Digital.Location = new System.Drawing.Point(0, 20);
            this.panel_Digital.Name = "panel_Digital";
            this.panel_Digital.Size = new System.Drawing.Size(86, 39);
            this.panel_Digital.TabIndex = 2;
            // 
            // pictureBox_Output4
            // 
            this.pictureBox_Output4.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output4.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output4.Location = new System.Drawing.Point(26, 26);
            this.pictureBox_Output4.Name = "pictureBox_Output4";
            this.pictureBox_Output4.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Output4.TabIndex = 14;
            this.pictureBox_Output4.TabStop = false;
            this.pictureBox_Output4.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_Output3
            // 
            this.pictureBox_Output3.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output3.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output3.Location = new System.Drawing.Point(41, 26);
            this.pictureBox_Output3.Name = "pictureBox_Output3";
            this.pictureBox_Output3.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Output3.TabIndex = 13;
            this.pictureBox_Output3.TabStop = false;
            this.pictureBox_Output3.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_Output2
            // 
            this.pictureBox_Output2.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output2.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output2.Location = new System.Drawing.Point(56, 26);
            this.pictureBox_Output2.Name = "pictureBox_Output2";
            this.pictureBox_Output2.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Output2.TabIndex = 12;
            this.pictureBox_Output2.TabStop = false;
            this.pictureBox_Output2.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_Output1
            // 
            this.pictureBox_Output1.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output1.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Output1.Location = new System.Drawing.Point(71, 26);
            this.pictureBox_Output1.Name = "pictureBox_Output1";
            this.pictureBox_Output1.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Output1.TabIndex = 11;
            this.pictureBox_Output1.TabStop = false;
            this.pictureBox_Output1.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_Input4
            // 
            this.pictureBox_Input4.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input4.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input4.Location = new System.Drawing.Point(26, 5);
            this.pictureBox_Input4.Name = "pictureBox_Input4";
            this.pictureBox_Input4.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Input4.TabIndex = 10;
            this.pictureBox_Input4.TabStop = false;
            this.pictureBox_Input4.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_Input1
            // 
            this.pictureBox_Input1.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input1.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input1.Location = new System.Drawing.Point(71, 5);
            this.pictureBox_Input1.Name = "pictureBox_Input1";
            this.pictureBox_Input1.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Input1.TabIndex = 7;
            this.pictureBox_Input1.TabStop = false;
            this.pictureBox_Input1.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_Input2
            // 
            this.pictureBox_Input2.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input2.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input2.Location = new System.Drawing.Point(56, 5);
            this.pictureBox_Input2.Name = "pictureBox_Input2";
            this.pictureBox_Input2.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Input2.TabIndex = 8;
            this.pictureBox_Input2.TabStop = false;
            this.pictureBox_Input2.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // label_Bit0
            // 
            this.label_Bit0.AutoSize = true;
            this.label_Bit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Bit0.Location = new System.Drawing.Point(72, 13);
            this.label_Bit0.Name = "label_Bit0";
            this.label_Bit0.Size = new System.Drawing.Size(10, 12);
            this.label_Bit0.TabIndex = 3;
            this.label_Bit0.Text = "0";
            this.label_Bit0.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // pictureBox_Input3
            // 
            this.pictureBox_Input3.Image = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input3.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_small;
            this.pictureBox_Input3.Location = new System.Drawing.Point(41, 5);
            this.pictureBox_Input3.Name = "pictureBox_Input3";
            this.pictureBox_Input3.Size = new System.Drawing.Size(9, 9);
            this.pictureBox_Input3.TabIndex = 9;
            this.pictureBox_Input3.TabStop = false;
            this.pictureBox_Input3.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // label_OUT
            // 
            this.label_OUT.AutoSize = true;
            this.label_OUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OUT.Location = new System.Drawing.Point(0, 23);
            this.label_OUT.Name = "label_OUT";
            this.label_OUT.Size = new System.Drawing.Size(27, 12);
            this.label_OUT.TabIndex = 2;
            this.label_OUT.Text = "OUT:";
            this.label_OUT.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // label_IN
            // 
            this.label_IN.AutoSize = true;
            this.label_IN.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_IN.Location = new System.Drawing.Point(5, 4);
            this.label_IN.Name = "label_IN";
            this.label_IN.Size = new System.Drawing.Size(18, 12);
            this.label_IN.TabIndex = 1;
            this.label_IN.Text = "IN:";
            this.label_IN.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // label_Bit3
            // 
            this.label_Bit3.AutoSize = true;
            this.label_Bit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Bit3.Location = new System.Drawing.Point(27, 13);
            this.label_Bit3.Name = "label_Bit3";
            this.label_Bit3.Size = new System.Drawing.Size(10, 12);
            this.label_Bit3.TabIndex = 6;
            this.label_Bit3.Text = "3";
            this.label_Bit3.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // label_Bit1
            // 
            this.label_Bit1.AutoSize = true;
            this.label_Bit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Bit1.Location = new System.Drawing.Point(57, 13);
            this.label_Bit1.Name = "label_Bit1";
            this.label_Bit1.Size = new System.Drawing.Size(10, 12);
            this.label_Bit1.TabIndex = 4;
            this.label_Bit1.Text = "1";
            this.label_Bit1.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // label_Bit2
            // 
            this.label_Bit2.AutoSize = true;
            this.label_Bit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Bit2.Location = new System.Drawing.Point(42, 13);
            this.label_Bit2.Name = "label_Bit2";
            this.label_Bit2.Size = new System.Drawing.Size(10, 12);
            this.label_Bit2.TabIndex = 5;
            this.label_Bit2.Text = "2";
            this.label_Bit2.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // panel_Analog
            // 
            this.panel_Analog.Controls.Add(this.progressBar_Analog4);
            this.panel_Analog.Controls.Add(this.label_Analog4);
            this.panel_Analog.Controls.Add(this.progressBar_Analog3);
            this.panel_Analog.Controls.Add(this.label_Analog3);
            this.panel_Analog.Controls.Add(this.progressBar_Analog2);
            this.panel_Analog.Controls.Add(this.label_Analog2);
            this.panel_Analog.Controls.Add(this.progressBar_Analog1);
            this.panel_Analog.Controls.Add(this.label_Analog1);
            this.panel_Analog.Location = new System.Drawing.Point(0, 20);
            this.panel_Analog.Name = "panel_Analog";
            this.panel_Analog.Size = new System.Drawing.Size(86, 39);
            this.panel_Analog.TabIndex = 4;
            // 
            // progressBar_Analog4
            // 
            this.progressBar_Analog4.Location = new System.Drawing.Point(0, 30);
            this.progressBar_Analog4.Maximum = 65535;
            this.progressBar_Analog4.Name = "progressBar_Analog4";
            this.progressBar_Analog4.Size = new System.Drawing.Size(56, 9);
            this.progressBar_Analog4.Step = 1;
            this.progressBar_Analog4.TabIndex = 7;
            // 
            // label_Analog4
            // 
            this.label_Analog4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Analog4.Location = new System.Drawing.Point(55, 28);
            this.label_Analog4.Name = "label_Analog4";
            this.label_Analog4.Size = new System.Drawing.Size(33, 12);
            this.label_Analog4.TabIndex = 11;
            this.label_Analog4.Text = "0";
            this.label_Analog4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBar_Analog3
            // 
            this.progressBar_Analog3.Location = new System.Drawing.Point(0, 20);
            this.progressBar_Analog3.Maximum = 65535;
            this.progressBar_Analog3.Name = "progressBar_Analog3";
            this.progressBar_Analog3.Size = new System.Drawing.Size(56, 9);
            this.progressBar_Analog3.Step = 1;
            this.progressBar_Analog3.TabIndex = 6;
            // 
            // label_Analog3
            // 
            this.label_Analog3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label_Analog3.Location = new System.Drawing.Point(55, 18);
            this.label_Analog3.Name = "label_Analog3";
            this.label_Analog3.Size = new System.Drawing.Size(33, 12);
            this.label_Analog3.TabIndex = 10;
            this.label_Analog3.Text = "0";
            this.label_Analog3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBar_Analog2
            // 
            this.progressBar_Analog2.Location = new System.Drawing.Point(0, 10);
            this.progressBar_Analog2.Maximum = 65535;
            this.progressBar_Analog2.Name = "progressBar_Analog2";
            this.progressBar_Analog2.Size = new System.Drawing.Size(56, 9);
            this.progressBar_Analog2.Step = 1;
            this.progressBar_Analog2.TabIndex = 5;
            // 
            // label_Analog2
            // 
            this.label_Analog2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Analog2.Location = new System.Drawing.Point(55, 8);
            this.label_Analog2.Name = "label_Analog2";
            this.label_Analog2.Size = new System.Drawing.Size(33, 12);
            this.label_Analog2.TabIndex = 9;
            this.label_Analog2.Text = "0";
            this.label_Analog2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBar_Analog1
            // 
            this.progressBar_Analog1.Location = new System.Drawing.Point(0, 0);
            this.progressBar_Analog1.Maximum = 65535;
            this.progressBar_Analog1.Name = "progressBar_Analog1";
            this.progressBar_Analog1.Size = new System.Drawing.Size(56, 9);
            this.progressBar_Analog1.Step = 1;
            this.progressBar_Analog1.TabIndex = 4;
            // 
            // label_Analog1
            // 
            this.label_Analog1.BackColor = System.Drawing.Color.Transparent;
            this.label_Analog1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_Analog1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Analog1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Analog1.Location = new System.Drawing.Point(55, -2);
            this.label_Analog1.Name = "label_Analog1";
            this.label_Analog1.Size = new System.Drawing.Size(33, 12);
            this.label_Analog1.TabIndex = 8;
            this.label_Analog1.Text = "0";
            this.label_Analog1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_SlaveAddress
            // 
            this.label_SlaveAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SlaveAddress.Location = new System.Drawing.Point(18, 4);
            this.label_SlaveAddress.Name = "label_SlaveAddress";
            this.label_SlaveAddress.Size = new System.Drawing.Size(29, 11);
            this.label_SlaveAddress.TabIndex = 1;
            this.label_SlaveAddress.Tag = "0";
            this.label_SlaveAddress.Text = "0";
            this.label_SlaveAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_SlaveAddress.DoubleClick += new System.EventHandler(this.panel_Main_DoubleClick);
            this.label_SlaveAddress.Click += new System.EventHandler(this.SlaveAddress_Click);
            this.label_SlaveAddress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Main_MouseClick);
            this.label_SlaveAddress.MouseEnter += new System.EventHandler(this.panel_Main_MouseEnter);
            // 
            // SlaveProcessDataControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Main);
            this.Name = "SlaveProcessDataControl2";
            this.Size = new System.Drawing.Size(88, 60);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SlaveState)).EndInit();
            this.panel_Digital.ResumeLayout(false);
            this.panel_Digital.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input3)).EndInit();
            this.panel_Analog.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
