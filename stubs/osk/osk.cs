// Stand-in for Windows' on-screen keyboard, C:\WINDOWS\system32\osk.exe, which Form3's
// "On Screen Keyboard" starts. start.sh compiles it to /WINDOWS/system32/osk.exe, the path that
// Process.Start runs under Mono. It only shows that it started.
using System;
using System.Windows.Forms;

class Osk
{
    static void Main()
    {
        Console.WriteLine("On-screen keyboard stand-in started");
        MessageBox.Show("On-screen keyboard stand-in started", "osk.exe");
    }
}
