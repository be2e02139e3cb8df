/*
 * Shows a borderless window that checks whether a newer setup build exists. If one does, it
 * replaces the installed setup program and its ExtendAero library, then starts the new copy. Load
 * starts Timer1, and its Tick handler drives the whole sequence by stepping ProgressBar1 by 5 and
 * acting on particular values. At 10 it fetches the version text from VersionUrl and compares it
 * with the running product version; at 40 and 75 it changes the status text, and at 75 it
 * downloads and starts the new executable. The designer-style properties wire the button and timer
 * events as InitializeComponent assigns the controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace RWOS2_Setup
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Updatefinder : System.Windows.Forms.Form
    {
        public Updatefinder()
        {
            // Load is hooked before InitializeComponent runs; the Tick and Click handlers are
            // hooked inside InitializeComponent through the property setters, so no other event is
            // wired by hand here.
            Load += Updatefinder_Load;
            InitializeComponent();
        }

        #region " Windows Form Designer generated code "

        //This form overrides Dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Timer1 was created with the components container, so disposing the container
                // also disposes the timer.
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

        /// <summary>
        /// Holds the components created with it, here only Timer1, so they are disposed together
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Updatefinder));
            ExtendAero1 = new ExtendAero.ExtendAero();
            Label1 = new System.Windows.Forms.Label();
            Button2 = new System.Windows.Forms.Button();
            Button1 = new System.Windows.Forms.Button();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Timer1 = new System.Windows.Forms.Timer(components);
            ProgressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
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
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = System.Drawing.Color.DimGray;
            Label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label1.ForeColor = System.Drawing.Color.White;
            Label1.Location = new System.Drawing.Point(191, 5);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(89, 13);
            Label1.TabIndex = 8;
            Label1.Text = "RWOS2 Setup";
            // 
            // Button2
            // 
            Button2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            Button2.Cursor = System.Windows.Forms.Cursors.Default;
            Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button2.ForeColor = System.Drawing.Color.White;
            Button2.Location = new System.Drawing.Point(434, 0);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(26, 23);
            Button2.TabIndex = 6;
            Button2.Text = "-";
            Button2.UseVisualStyleBackColor = false;
            // 
            // Button1
            // 
            Button1.BackColor = System.Drawing.Color.Maroon;
            Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button1.ForeColor = System.Drawing.Color.White;
            Button1.Location = new System.Drawing.Point(466, 0);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(60, 23);
            Button1.TabIndex = 5;
            Button1.Text = "X";
            Button1.UseVisualStyleBackColor = false;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BackColor = System.Drawing.SystemColors.ButtonShadow;
            Label3.Location = new System.Drawing.Point(41, 74);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(213, 13);
            Label3.TabIndex = 10;
            Label3.Text = "Setup is checking for updates please wait...";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label2.ForeColor = System.Drawing.Color.White;
            Label2.Location = new System.Drawing.Point(31, 45);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(130, 13);
            Label2.TabIndex = 9;
            Label2.Text = "Checking for Updates";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label4.ForeColor = System.Drawing.Color.White;
            Label4.Location = new System.Drawing.Point(71, 126);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(186, 18);
            Label4.TabIndex = 12;
            Label4.Text = "Checking for Updates...";
            // 
            // PictureBox2
            // 
            PictureBox2.Image = My.Resources.Resources.WindowsLoading;
            PictureBox2.Location = new System.Drawing.Point(34, 120);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(31, 29);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 11;
            PictureBox2.TabStop = false;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.RWOS2DVD;
            PictureBox1.Location = new System.Drawing.Point(1, 0);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(31, 23);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 7;
            PictureBox1.TabStop = false;
            // 
            // ProgressBar1
            // 
            ProgressBar1.Location = new System.Drawing.Point(609, 115);
            ProgressBar1.Maximum = 175;
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new System.Drawing.Size(13, 23);
            ProgressBar1.TabIndex = 13;
            // 
            // Updatefinder
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ButtonShadow;
            ClientSize = new System.Drawing.Size(526, 414);
            Controls.Add(ProgressBar1);
            Controls.Add(Label4);
            Controls.Add(PictureBox2);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(PictureBox1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(ExtendAero1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Updatefinder";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "RWOS2 Setup - Checking for Updates...";
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Each control sits behind a property with a synchronized setter; only the setters for
        /// Button1, Button2 and Timer1 do more than store the value.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("ExtendAero1")]
        private ExtendAero.ExtendAero _ExtendAero1;

        internal virtual ExtendAero.ExtendAero ExtendAero1
        {
            get
            {
                return _ExtendAero1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ExtendAero1 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private Label _Label1;

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private Button _Button2;

        internal virtual Button Button2
        {
            get
            {
                return _Button2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old button is unhooked before replacement so it no longer calls
                // Button2_Click, and hooking the new one is what wires the click when
                // InitializeComponent assigns the control.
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

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private Button _Button1;

        internal virtual Button Button1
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

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private Label _Label3;

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private Label _Label2;

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox2")]
        private PictureBox _PictureBox2;

        internal virtual PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label4")]
        private Label _Label4;

        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Timer1")]
        private Timer _Timer1;

        internal virtual Timer Timer1
        {
            get
            {
                return _Timer1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // This setter is where Timer1_Tick gets attached; assigning null leaves no timer
                // hooked.
                if (_Timer1 is object)
                {
                    _Timer1.Tick -= Timer1_Tick;
                }

                _Timer1 = value;
                if (_Timer1 is object)
                {
                    _Timer1.Tick += Timer1_Tick;
                }
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("ProgressBar1")]
        private ProgressBar _ProgressBar1;

        /// <summary>
        /// ProgressBar1 sits at x 609, outside the 526-pixel-wide client area, so it is not visible
        /// and acts as the tick counter for Timer1_Tick; its Maximum of 175 is never reached
        /// because the form closes at 75.
        /// </summary>
        internal virtual ProgressBar ProgressBar1
        {
            get
            {
                return _ProgressBar1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBar1 = value;
            }
        }

        #endregion

        private void Updatefinder_Load(object sender, EventArgs e)
        {
            // No Interval is set in the designer code, so the Windows Forms default of 100 ms
            // applies and the version check comes on the second tick.
            Timer1.Start();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Starting from 0 the values run 5, 10, 15 and so on, so the checks for 10, 40 and 75
            // hit on the 2nd, 8th and 15th ticks, each once.
            ProgressBar1.Increment(5);
            if (ProgressBar1.Value == 10)
            {
                // Stopping here means the sequence halts unless the mismatch branch restarts it;
                // after a match or a failed request no later tick runs.
                Timer1.Stop();

                var req = (HttpWebRequest)WebRequest.Create(My.MySettings.Default.VersionUrl);
                string data;
                try
                {
                    using (var resp = (HttpWebResponse)req.GetResponse())
                    using (var reader = new StreamReader(resp.GetResponseStream()))
                        data = reader.ReadToEnd();
                }
                catch (WebException ex)
                {
                    // Only a WebException is handled: its message replaces the status text and,
                    // with the timer stopped, the count stays at 10.
                    Label4.Text = ex.Message;
                    return;
                }
                string ver = Application.ProductVersion;

                if (data.Trim() == ver)
                {
                    // Equal versions mean no update: Form3 takes over and this form is hidden
                    // rather than closed.
                    My.MyProject.Forms.Form3.Show();
                    Hide();
                }
                else
                {
                    Label4.Text = "Downloading updates...";
                    // Restarting the timer resumes counting from 10; the later checks in this same
                    // tick see 10 and do nothing.
                    Timer1.Start();
                }
            }

            if (ProgressBar1.Value == 40)
                Label4.Text = "Applying updates...";
            // At 75 the update runs synchronously on the UI thread: both files are downloaded to
            // fixed paths under C:\RWOS2, the new executable is started and this form closes.
            if (ProgressBar1.Value == 75)
            {
                Label4.Text = "Setup needs to restart to continue";

                // When the executable already exists it is deleted first, together with the
                // library if present; otherwise both files are downloaded straight to their
                // targets.
                if (My.MyProject.Computer.FileSystem.FileExists(@"C:\RWOS2\App Data\RWOS2 Setup\RWOS2_Setup.exe"))
                {
                    My.MyProject.Computer.FileSystem.DeleteFile(@"C:\RWOS2\App Data\RWOS2 Setup\RWOS2_Setup.exe");
                    if (My.MyProject.Computer.FileSystem.FileExists(@"C:\RWOS2\App Data\RWOS2 Setup\ExtendAero.dll"))
                        My.MyProject.Computer.FileSystem.DeleteFile(@"C:\RWOS2\App Data\RWOS2 Setup\ExtendAero.dll");
                    My.MyProject.Computer.Network.DownloadFile(My.MySettings.Default.SetupUrl, @"C:\RWOS2\App Data\RWOS2 Setup\RWOS2_Setup.exe");
                    My.MyProject.Computer.Network.DownloadFile(My.MySettings.Default.ExtendAeroUrl, @"C:\RWOS2\App Data\RWOS2 Setup\ExtendAero.dll");
                    // The new executable is launched before Close, so it runs as its own process
                    // after this window goes away.
                    Process.Start(@"C:\RWOS2\App Data\RWOS2 Setup\RWOS2_Setup.exe");
                    Close();
                }
                else
                {
                    My.MyProject.Computer.Network.DownloadFile(My.MySettings.Default.SetupUrl, @"C:\RWOS2\App Data\RWOS2 Setup\RWOS2_Setup.exe");
                    My.MyProject.Computer.Network.DownloadFile(My.MySettings.Default.ExtendAeroUrl, @"C:\RWOS2\App Data\RWOS2 Setup\ExtendAero.dll");
                    Process.Start(@"C:\RWOS2\App Data\RWOS2 Setup\RWOS2_Setup.exe");
                    Close();
                }
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Button1, the "X" in the custom title strip, halts the sequence and ends the whole
            // application rather than only this form.
            Timer1.Stop();
            Application.Exit();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            // With FormBorderStyle set to None there is no system minimize box, so Button2, the
            // "-" button, minimizes the window instead.
            WindowState = FormWindowState.Minimized;
        }
    }
}
