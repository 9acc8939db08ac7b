using System.Diagnostics;
using System.Windows.Forms;

namespace Evade
{
    /// <summary>
    /// The main window's base class; it hands a human player's move to HumanPlayer.GetStroke.
    /// </summary>
    public class EvadeGUI : Form
    {
        public Stroke HumanPlayerStroke { get; set; }

        /// <summary>
        /// Name of the stroke wait handle. It holds the process id, so another running instance
        /// has its own handle.
        /// </summary>
        public static readonly string StrokeHandleName = "TalleTia.EvadeStroke" + Process.GetCurrentProcess().Id;
    }
}
