/*
 * Supplies a human player's move by blocking until the GUI has one ready.
 */
using System;
using System.Threading;

namespace Evade
{
	internal class HumanPlayer : Player, ICloneable
	{
		public HumanPlayer()
		{
			Type = PlayerType.Human;
		}
		
		/// <summary>
		/// ICloneable interface implementation
		/// </summary>
		public override object Clone()
		{
			return new HumanPlayer()
				{
					Type = this.Type,
					Level = this.Level,
					Brain = this.Brain,
					Referee = this.Referee,
					Board = this.Board,
				};
		}
		
		public override Stroke GetStroke(EvadeGUI gui)
		{
            try
            {   
                // If no named event exists, the catch falls back to polling HumanPlayerStroke
                // every 50 ms.
                using (EventWaitHandle wait = EventWaitHandle.OpenExisting(EvadeGUI.StrokeHandleName))
                    wait.WaitOne();
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                while (gui.HumanPlayerStroke == null) 
                    Thread.Sleep(50);
            }
            
			Stroke ret = gui.HumanPlayerStroke;
			// Clearing the shared field means the next call waits for a new stroke instead of
			// returning the old one again.
			gui.HumanPlayerStroke = null;
			return ret;
		}
	}
}
