// Stand-in for ExtendAero.dll, the title-bar control that the setup pages dock at their top.
// The real control draws Aero glass through Windows' desktop compositor, which is not here;
// this one is a plain control, and the pages set only standard Control properties on it.
namespace ExtendAero
{
    public class ExtendAero : System.Windows.Forms.UserControl
    {
    }
}
