/*
 * A computer side whose strokes come from the search in Player.GetBestStroke; its clones share the
 * same Brain, Referee and Board objects.
 */
using System;

namespace Evade
{
    public class ComputerPlayer : Player, ICloneable
    {
        public ComputerPlayer()
        {
            Type = PlayerType.PC;
        }

        public override object Clone()
        {
            ComputerPlayer clone = new ComputerPlayer();
            clone.Depth = Depth;
            clone.Type = Type;
            // Setting Level recomputes Depth as Level + 2, replacing the value copied above.
            clone.Level = Level;
            clone.Brain = Brain;
            clone.Referee = Referee;
            clone.Board = Board;
            return clone;
        }

        public override Stroke GetStroke(EvadeGUI gui)
        {
            return GetBestStroke(gui);
        }
    }
}
