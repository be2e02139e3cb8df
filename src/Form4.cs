/*
 * Builds a borderless options page with its own title bar, where the user picks between two radio
 * choices. Checking the first choice reveals a Next button, which shows Form5 through the
 * My.MyProject.Forms default instances and hides this page. Checking the second choice downloads
 * the installer ISO from the IsoUrl setting into a fixed folder. If the download succeeds, the
 * page opens that folder and reports success; if a web error occurs, it shows the error and stops.
 * The property setters attach the event handlers when InitializeComponent assigns each control, so
 * handlers fire only for controls set through those properties.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RWOS2_Setup;

[DesignerGenerated]
public class Form4 : Form
{
    private IContainer components;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("ExtendAero1")]
    private ExtendAero.ExtendAero _ExtendAero1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Label3")]
    private Label _Label3;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Label2")]
    private Label _Label2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Label1")]
    private Label _Label1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("PictureBox1")]
    private PictureBox _PictureBox1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Button2")]
    private Button _Button2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Button1")]
    private Button _Button1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Button4")]
    private Button _Button4;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("RadioButton1")]
    private RadioButton _RadioButton1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("RadioButton2")]
    private RadioButton _RadioButton2;

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        // The finally block makes sure base disposal still runs even if disposing the container
        // throws.
        try
        {
            if (disposing && components != null)
                components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Assigning through the properties rather than the fields is what wires the Click and
    /// CheckedChanged handlers. BeginInit and SuspendLayout hold back layout until EndInit,
    /// ResumeLayout and PerformLayout apply it once. Both radio buttons sit directly on the form,
    /// so they share one container and checking one unchecks the other.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(Form4));
        ExtendAero1 = new ExtendAero.ExtendAero();
        Label3 = new Label();
        Label2 = new Label();
        Label1 = new Label();
        PictureBox1 = new PictureBox();
        Button2 = new Button();
        Button1 = new Button();
        Button4 = new Button();
        RadioButton1 = new RadioButton();
        RadioButton2 = new RadioButton();
        ((ISupportInitialize)PictureBox1).BeginInit();
        SuspendLayout();
        ExtendAero1.BackColor = Color.DimGray;
        ExtendAero1.Dock = DockStyle.Top;
        ExtendAero1.Location = new Point(0, 0);
        ExtendAero1.Name = "ExtendAero1";
        ExtendAero1.Size = new Size(526, 23);
        ExtendAero1.TabIndex = 0;
        Label3.AutoSize = true;
        Label3.BackColor = SystemColors.ButtonShadow;
        Label3.Location = new Point(40, 74);
        Label3.Name = "Label3";
        Label3.Size = new Size(325, 13);
        Label3.TabIndex = 22;
        Label3.Text = "Select if your making media for another computer or upgrade this pc";
        Label2.AutoSize = true;
        Label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        Label2.ForeColor = Color.White;
        Label2.Location = new Point(30, 45);
        Label2.Name = "Label2";
        Label2.Size = new Size(143, 13);
        Label2.TabIndex = 21;
        Label2.Text = "What will you be doing?";
        Label1.AutoSize = true;
        Label1.BackColor = Color.DimGray;
        Label1.FlatStyle = FlatStyle.Flat;
        Label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        Label1.ForeColor = Color.White;
        Label1.Location = new Point(190, 5);
        Label1.Name = "Label1";
        Label1.Size = new Size(89, 13);
        Label1.TabIndex = 20;
        Label1.Text = "RWOS2 Setup";
        PictureBox1.Image = My.Resources.Resources.RWOS2DVD;
        PictureBox1.Location = new Point(0, 0);
        PictureBox1.Name = "PictureBox1";
        PictureBox1.Size = new Size(31, 23);
        PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        PictureBox1.TabIndex = 19;
        PictureBox1.TabStop = false;
        Button2.BackColor = SystemColors.ControlDarkDark;
        Button2.Cursor = Cursors.Default;
        Button2.FlatStyle = FlatStyle.Flat;
        Button2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        Button2.ForeColor = Color.White;
        Button2.Location = new Point(433, 0);
        Button2.Name = "Button2";
        Button2.Size = new Size(26, 23);
        Button2.TabIndex = 18;
        Button2.Text = "-";
        Button2.UseVisualStyleBackColor = false;
        Button1.BackColor = Color.Maroon;
        Button1.FlatStyle = FlatStyle.Flat;
        Button1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        Button1.ForeColor = Color.White;
        Button1.Location = new Point(465, 0);
        Button1.Name = "Button1";
        Button1.Size = new Size(60, 23);
        Button1.TabIndex = 17;
        Button1.Text = "X";
        Button1.UseVisualStyleBackColor = false;
        Button4.BackColor = SystemColors.ControlDarkDark;
        Button4.FlatStyle = FlatStyle.Flat;
        Button4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        Button4.ForeColor = Color.White;
        Button4.Location = new Point(413, 371);
        Button4.Name = "Button4";
        Button4.Size = new Size(101, 34);
        Button4.TabIndex = 23;
        Button4.Text = "Next";
        Button4.UseVisualStyleBackColor = false;
        RadioButton1.AutoSize = true;
        RadioButton1.ForeColor = Color.White;
        RadioButton1.Location = new Point(86, 144);
        RadioButton1.Name = "RadioButton1";
        RadioButton1.Size = new Size(106, 17);
        RadioButton1.TabIndex = 24;
        RadioButton1.TabStop = true;
        RadioButton1.Text = "Upgrade This PC";
        RadioButton1.UseVisualStyleBackColor = true;
        RadioButton2.AutoSize = true;
        RadioButton2.ForeColor = Color.White;
        RadioButton2.Location = new Point(86, 178);
        RadioButton2.Name = "RadioButton2";
        RadioButton2.Size = new Size(186, 17);
        RadioButton2.TabIndex = 25;
        RadioButton2.TabStop = true;
        RadioButton2.Text = "Make Media for another Computer";
        RadioButton2.UseVisualStyleBackColor = true;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.ButtonShadow;
        ClientSize = new Size(526, 417);
        Controls.Add(RadioButton2);
        Controls.Add(RadioButton1);
        Controls.Add(Button4);
        Controls.Add(Label3);
        Controls.Add(Label2);
        Controls.Add(Label1);
        Controls.Add(PictureBox1);
        Controls.Add(Button2);
        Controls.Add(Button1);
        Controls.Add(ExtendAero1);
        FormBorderStyle = FormBorderStyle.None;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "Form4";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "RWOS2 Setup - Options";
        ((ISupportInitialize)PictureBox1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    internal virtual ExtendAero.ExtendAero ExtendAero1
    {
        get
        {
            return _ExtendAero1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _ExtendAero1 = value;
        }
    }

    internal virtual Label Label3
    {
        get
        {
            return _Label3;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label3 = value;
        }
    }

    internal virtual Label Label2
    {
        get
        {
            return _Label2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label2 = value;
        }
    }

    internal virtual Label Label1
    {
        get
        {
            return _Label1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label1 = value;
        }
    }

    internal virtual PictureBox PictureBox1
    {
        get
        {
            return _PictureBox1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _PictureBox1 = value;
        }
    }

    internal virtual Button Button2
    {
        get
        {
            return _Button2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // The handler is detached from the old button before it is replaced. A discarded
            // button therefore stops calling Button2_Click, and reassigning the same button never
            // attaches the handler twice.
            if (_Button2 != null)
            {
                _Button2.Click -= Button2_Click;
            }

            _Button2 = value;
            if (_Button2 != null)
            {
                _Button2.Click += Button2_Click;
            }
        }
    }

    internal virtual Button Button1
    {
        get
        {
            return _Button1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_Button1 != null)
            {
                _Button1.Click -= Button1_Click;
            }

            _Button1 = value;
            if (_Button1 != null)
            {
                _Button1.Click += Button1_Click;
            }
        }
    }

    internal virtual Button Button4
    {
        get
        {
            return _Button4;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_Button4 != null)
            {
                _Button4.Click -= Button4_Click;
            }

            _Button4 = value;
            if (_Button4 != null)
            {
                _Button4.Click += Button4_Click;
            }
        }
    }

    internal virtual RadioButton RadioButton1
    {
        get
        {
            return _RadioButton1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_RadioButton1 != null)
            {
                // The setter detaches and then reattaches the handler, as the button setters do,
                // so the toggle handler is attached at most once.
                _RadioButton1.CheckedChanged -= RadioButton1_CheckedChanged;
            }

            _RadioButton1 = value;
            if (_RadioButton1 != null)
            {
                _RadioButton1.CheckedChanged += RadioButton1_CheckedChanged;
            }
        }
    }

    internal virtual RadioButton RadioButton2
    {
        get
        {
            return _RadioButton2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_RadioButton2 != null)
            {
                _RadioButton2.CheckedChanged -= RadioButton2_CheckedChanged;
            }

            _RadioButton2 = value;
            if (_RadioButton2 != null)
            {
                _RadioButton2.CheckedChanged += RadioButton2_CheckedChanged;
            }
        }
    }

    public Form4()
    {
        // The Load handler is attached before the controls exist, but Load only fires when the
        // form is first shown, which is after InitializeComponent has run.
        Load += Form4_Load;
        InitializeComponent();
    }

    private void Form4_Load(object sender, EventArgs e)
    {
        // Next stays hidden until "Upgrade This PC" is checked.
        Button4.Visible = false;
    }

    private void RadioButton2_CheckedChanged(object sender, EventArgs e)
    {
        // CheckedChanged fires on unchecking too. For example, picking the first option after this
        // one raises this handler with Checked false, and the early return skips the download.
        if (!RadioButton2.Checked)
            return;
        try
        {
            // The arguments are an empty user name and password, no progress UI, a 100000 ms
            // connection timeout, and overwriting any existing file. The call blocks the UI thread
            // until the download ends.
            My.MyProject.Computer.Network.DownloadFile(My.MySettings.Default.IsoUrl, "C:\\RWOS2\\App Data\\ISO\\Build 2111\\RWOS2+Installer.iso", "", "", false, 100000, true);
        }
        catch (WebException ex)
        {
            // Only WebException is caught here; any other exception from the download leaves this
            // handler.
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "RW Setup > Download failed");
            return;
        }
        // This step is reached only after a successful download, and it opens the destination
        // folder in the shell.
        Process.Start("C:\\RWOS2\\App Data\\ISO\\Build 2111\\");
        Interaction.MsgBox("Downloaded sucessfully", MsgBoxStyle.Information, "RW Setup > Installed ISO");
    }

    private void RadioButton1_CheckedChanged(object sender, EventArgs e)
    {
        // Visibility follows the check state, so switching to the second option unchecks this one
        // and hides Next again.
        Button4.Visible = RadioButton1.Checked;
    }

    private void Button4_Click(object sender, EventArgs e)
    {
        // Form4 is only hidden, not closed, so its default instance stays alive behind Form5.
        My.MyProject.Forms.Form5.Show();
        Hide();
    }

    private void Button1_Click(object sender, EventArgs e)
    {
        // This ends the whole application, not just this page.
        Application.Exit();
    }

    private void Button2_Click(object sender, EventArgs e)
    {
        // With FormBorderStyle.None there are no system caption buttons, so this button takes
        // their place.
        WindowState = FormWindowState.Minimized;
    }
}
