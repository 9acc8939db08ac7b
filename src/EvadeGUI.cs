using System.Windows.Forms;

namespace Evade
{
    /// <summary>
    /// The main window's base class; it hands a human player's move to HumanPlayer.GetStroke.
    /// </summary>
    public class EvadeGUI : Form
    {
        public Stroke HumanPlayerStroke { get; set; }
    }
}
