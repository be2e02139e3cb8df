/*
 * Builds a borderless page that carries the same custom title bar as the options page: a minimize
 * button, a close button that exits the application, and an icon and title label. The page has no
 * other handlers. It is reached when the options page shows its default instance after "Upgrade
 * This PC" is chosen and Next is clicked.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace RWOS2_Setup
{
    /// <summary>
    /// The step after "Upgrade This PC" on Form4. It holds the title bar that every page has and
    /// a heading that names the chosen step.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This page lays out the same title-bar controls at the same positions as Form4, so moving
        /// between the two pages keeps the bar in place.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
            ExtendAero1 = new ExtendAero.ExtendAero();
            Label2 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Button2 = new System.Windows.Forms.Button();
            Button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // ExtendAero1
            // 
            ExtendAero1.BackColor = System.Drawing.Color.DimGray;
            ExtendAero1.Dock = System.Windows.Forms.DockStyle.Top;
            ExtendAero1.Location = new System.Drawing.Point(0, 0);
            ExtendAero1.Name = "ExtendAero1";
            ExtendAero1.Size = new System.Drawing.Size(526, 23);
            ExtendAero1.TabIndex = 0;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label2.ForeColor = System.Drawing.Color.White;
            Label2.Location = new System.Drawing.Point(30, 45);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(104, 13);
            Label2.TabIndex = 5;
            Label2.Text = "Upgrade This PC";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = System.Drawing.Color.DimGray;
            Label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label1.ForeColor = System.Drawing.Color.White;
            Label1.Location = new System.Drawing.Point(190, 5);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(89, 13);
            Label1.TabIndex = 4;
            Label1.Text = "RWOS2 Setup";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.RWOS2DVD;
            PictureBox1.Location = new System.Drawing.Point(0, 0);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(31, 23);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 3;
            PictureBox1.TabStop = false;
            // 
            // Button2
            // 
            Button2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            Button2.Cursor = System.Windows.Forms.Cursors.Default;
            Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button2.ForeColor = System.Drawing.Color.White;
            Button2.Location = new System.Drawing.Point(433, 0);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(26, 23);
            Button2.TabIndex = 2;
            Button2.Text = "-";
            Button2.UseVisualStyleBackColor = false;
            // 
            // Button1
            // 
            Button1.BackColor = System.Drawing.Color.Maroon;
            Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button1.ForeColor = System.Drawing.Color.White;
            Button1.Location = new System.Drawing.Point(465, 0);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(60, 23);
            Button1.TabIndex = 1;
            Button1.Text = "X";
            Button1.UseVisualStyleBackColor = false;
            // 
            // Form5
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ButtonShadow;
            ClientSize = new System.Drawing.Size(526, 417);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(PictureBox1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(ExtendAero1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form5";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "RWOS2 Setup - Upgrade This PC";
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// These controls raise no handled events, so plain auto-properties are enough and no
        /// wiring is needed in their setters.
        /// </summary>
        internal virtual ExtendAero.ExtendAero ExtendAero1 { get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label Label2 { get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label Label1 { get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set; }

        private System.Windows.Forms.Button _Button2;
        internal virtual System.Windows.Forms.Button Button2
        {
            get
            {
                return _Button2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The handler is detached before the button is replaced, so a replaced button
                // stops calling Button2_Click and the handler is never attached twice.
                if (_Button2 is object)
                {
                    _Button2.Click -= Button2_Click;
                }

                _Button2 = value;
                if (_Button2 is object)
                {
                    _Button2.Click += Button2_Click;
                }
            }
        }

        private System.Windows.Forms.Button _Button1;
        internal virtual System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_Button1 is object)
                {
                    _Button1.Click -= Button1_Click;
                }

                _Button1 = value;
                if (_Button1 is object)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }

        /// <summary>
        /// Application.Exit closes every open page and ends the message loop started in Main.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Minimizing is done in code because the borderless form has no caption buttons.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
    }
}
