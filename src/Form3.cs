/*
 * Shows a borderless product-key page of the setup and records the user's choice as an empty
 * marker file under C:\RWOS2\RWOS\System32bit\. On load it makes sure that folder exists, so later
 * writes there have a destination. Next compares the typed key with the ActivatedKey setting: on a
 * match it writes Activated.RWSYSINFO, and on a mismatch it only updates Label5. Skip writes
 * Trial.RWSYSINFO instead. Both paths then show Form4 and hide this form. Button click handlers
 * are attached by the property setters, which run when InitializeComponent assigns each button.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RWOS2_Setup
{
    /// <summary>
    /// The form has no system border, so the 23-pixel strip along the top supplies the window's
    /// close and minimize controls: the "X" and "-" buttons sit there.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form3 : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block ensures base.Dispose runs even if disposing the component
            // container throws.
            try
            {
                // The null check covers the case where no component was ever added to the
                // container.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            ExtendAero1 = new ExtendAero.ExtendAero();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Button2 = new System.Windows.Forms.Button();
            Button1 = new System.Windows.Forms.Button();
            Button3 = new System.Windows.Forms.Button();
            Button4 = new System.Windows.Forms.Button();
            TextBox1 = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            Button5 = new System.Windows.Forms.Button();
            Label5 = new System.Windows.Forms.Label();
            LinkLabel1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // ExtendAero1
            // 
            ExtendAero1.BackColor = System.Drawing.Color.DimGray;
            ExtendAero1.Dock = System.Windows.Forms.DockStyle.Top;
            ExtendAero1.Location = new System.Drawing.Point(0, 0);
            ExtendAero1.Name = "ExtendAero1";
            ExtendAero1.Size = new System.Drawing.Size(528, 23);
            ExtendAero1.TabIndex = 0;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BackColor = System.Drawing.SystemColors.ButtonShadow;
            Label3.Location = new System.Drawing.Point(40, 74);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(423, 13);
            Label3.TabIndex = 16;
            Label3.Text = "Enter your Product key to confirm you have purcahsed RWOS2 or skip if you want a " + "trial";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label2.ForeColor = System.Drawing.Color.White;
            Label2.Location = new System.Drawing.Point(30, 45);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(109, 13);
            Label2.TabIndex = 15;
            Label2.Text = "Enter Product key";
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
            Label1.TabIndex = 14;
            Label1.Text = "RWOS2 Setup";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = RWOS2_Setup.My.Resources.Resources.RWOS2DVD;
            PictureBox1.Location = new System.Drawing.Point(0, 0);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(31, 23);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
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
            Button2.TabIndex = 12;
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
            Button1.TabIndex = 11;
            Button1.Text = "X";
            Button1.UseVisualStyleBackColor = false;
            // 
            // Button3
            // 
            Button3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            Button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button3.ForeColor = System.Drawing.Color.White;
            Button3.Location = new System.Drawing.Point(43, 260);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(102, 37);
            Button3.TabIndex = 17;
            Button3.Text = "On Screen Keyboard";
            Button3.UseVisualStyleBackColor = false;
            // 
            // Button4
            // 
            Button4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            Button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button4.ForeColor = System.Drawing.Color.White;
            Button4.Location = new System.Drawing.Point(415, 371);
            Button4.Name = "Button4";
            Button4.Size = new System.Drawing.Size(101, 34);
            Button4.TabIndex = 18;
            Button4.Text = "Next";
            Button4.UseVisualStyleBackColor = false;
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(117, 185);
            TextBox1.MaxLength = 29;
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(266, 20);
            TextBox1.TabIndex = 19;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(47, 188);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(64, 13);
            Label4.TabIndex = 20;
            Label4.Text = "25 Digit Key";
            // 
            // Button5
            // 
            Button5.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            Button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button5.ForeColor = System.Drawing.Color.White;
            Button5.Location = new System.Drawing.Point(308, 371);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(101, 34);
            Button5.TabIndex = 21;
            Button5.Text = "Skip";
            Button5.UseVisualStyleBackColor = false;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(105, 226);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(83, 13);
            Label5.TabIndex = 22;
            Label5.Text = "No Key Inserted";
            // 
            // LinkLabel1
            // 
            LinkLabel1.AutoSize = true;
            LinkLabel1.Location = new System.Drawing.Point(317, 226);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new System.Drawing.Size(66, 13);
            LinkLabel1.TabIndex = 23;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "Activate key";
            // 
            // Form3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ButtonShadow;
            ClientSize = new System.Drawing.Size(528, 417);
            Controls.Add(LinkLabel1);
            Controls.Add(Label5);
            Controls.Add(Button5);
            Controls.Add(Label4);
            Controls.Add(TextBox1);
            Controls.Add(Button4);
            Controls.Add(Button3);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(PictureBox1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(ExtendAero1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form3";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "RWOS2 Setup - Product Key";
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// These control properties only store their field; their controls raise no events that
        /// this form handles.
        /// </summary>
        internal virtual ExtendAero.ExtendAero ExtendAero1 { get => _ExtendAero1; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _ExtendAero1 = value; }
        private ExtendAero.ExtendAero _ExtendAero1;
        internal virtual System.Windows.Forms.Label Label3 { get => _Label3; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _Label3 = value; }
        private System.Windows.Forms.Label _Label3;
        internal virtual System.Windows.Forms.Label Label2 { get => _Label2; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _Label2 = value; }
        private System.Windows.Forms.Label _Label2;
        internal virtual System.Windows.Forms.Label Label1 { get => _Label1; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _Label1 = value; }
        private System.Windows.Forms.Label _Label1;
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get => _PictureBox1; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _PictureBox1 = value; }
        private System.Windows.Forms.PictureBox _PictureBox1;
        /// <summary>
        /// Moving the handler in the setter means replacing the button detaches Button2_Click from
        /// the old instance first. This keeps one subscription and never leaves the handler on a
        /// discarded button; assigning null just detaches.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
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

        private System.Windows.Forms.Button _Button2;
        /// <summary>
        /// This uses the same rewiring pattern, routing Click to Button1_Click.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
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

        private System.Windows.Forms.Button _Button1;
        /// <summary>
        /// This uses the same rewiring pattern, routing Click to Button3_Click.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button3
        {
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button3 is object)
                {
                    _Button3.Click -= Button3_Click;
                }

                _Button3 = value;
                if (_Button3 is object)
                {
                    _Button3.Click += Button3_Click;
                }
            }
        }

        private System.Windows.Forms.Button _Button3;
        /// <summary>
        /// This uses the same rewiring pattern, routing Click to Button4_Click, the Next button.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button4
        {
            get
            {
                return _Button4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button4 is object)
                {
                    _Button4.Click -= Button4_Click;
                }

                _Button4 = value;
                if (_Button4 is object)
                {
                    _Button4.Click += Button4_Click;
                }
            }
        }

        private System.Windows.Forms.Button _Button4;
        internal virtual System.Windows.Forms.TextBox TextBox1 { get => _TextBox1; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _TextBox1 = value; }
        private System.Windows.Forms.TextBox _TextBox1;
        internal virtual System.Windows.Forms.Label Label4 { get => _Label4; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _Label4 = value; }
        private System.Windows.Forms.Label _Label4;
        /// <summary>
        /// This uses the same rewiring pattern, routing Click to Button5_Click, the Skip button.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button5
        {
            get
            {
                return _Button5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button5 is object)
                {
                    _Button5.Click -= Button5_Click;
                }

                _Button5 = value;
                if (_Button5 is object)
                {
                    _Button5.Click += Button5_Click;
                }
            }
        }

        private System.Windows.Forms.Button _Button5;
        internal virtual System.Windows.Forms.Label Label5 { get => _Label5; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _Label5 = value; }
        private System.Windows.Forms.Label _Label5;
        internal virtual System.Windows.Forms.LinkLabel LinkLabel1 { get => _LinkLabel1; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set => _LinkLabel1 = value; }
        private System.Windows.Forms.LinkLabel _LinkLabel1;

        public Form3()
        {
            // Load is raised only when the form is first shown, so subscribing before
            // InitializeComponent is enough. InitializeComponent must still run here, because its
            // button assignments are what attach the click handlers.
            Load += Form3_Load;
            InitializeComponent();
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            // The keyboard is launched from a fixed path with no error handling. If the executable
            // cannot be started, the exception surfaces from this click.
            Process.Start(@"C:\WINDOWS\system32\osk.exe");
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            // Only the System32bit path is tested. If it already exists, the Program Files folder
            // is not created here either.
            if (My.MyProject.Computer.FileSystem.DirectoryExists(@"C:\RWOS2\RWOS\System32bit\"))
            {
            }
            else
            {
                // CreateDirectory builds every missing parent, so C:\RWOS2\RWOS is created along
                // the way.
                My.MyProject.Computer.FileSystem.CreateDirectory(@"C:\RWOS2\RWOS\System32bit\");
                My.MyProject.Computer.FileSystem.CreateDirectory(@"C:\RWOS2\Program Files\");
            }
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            // Constructing the StreamWriter creates the file, or empties an existing one. It is
            // closed at once, so only the file's presence carries meaning. The write depends on
            // Form3_Load having created the folder.
            var Wript = new StreamWriter(@"C:\RWOS2\RWOS\System32bit\Trial.RWSYSINFO");
            Wript.Close();
            // Hide, not Close, keeps this form's instance alive while Form4 takes over.
            My.MyProject.Forms.Form4.Show();
            Hide();
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive string comparison. A key typed with different
            // casing or extra spaces fails, and the 29-character MaxLength limits what can be
            // entered.
            if (TextBox1.Text == My.MySettings.Default.ActivatedKey)
            {
                // As with Skip, this writes an empty marker file whose presence records
                // activation.
                var Writer = new StreamWriter(@"C:\RWOS2\RWOS\System32bit\Activated.RWSYSINFO");
                Writer.Close();
                Label5.Text = "Sucessfully Activated RWOS2!";
                My.MyProject.Forms.Form4.Show();
                Hide();
            }
            else
            {
                // The user stays on this page and can retry any number of times; no file is
                // written.
                Label5.Text = "That Key Didn't work try again";
            }
        }

        /// <summary>
        /// The close button ends the setup.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form, so the whole setup ends, not just this
            // page.
            Application.Exit();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            // Minimizing through WindowState stands in for the system minimize box, which a
            // borderless form lacks.
            WindowState = FormWindowState.Minimized;
        }
    }
}
