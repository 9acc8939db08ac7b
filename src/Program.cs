using System;
using System.Windows.Forms;

namespace Evade
{
	static class Program
	{
		/// <summary>
		/// Windows Forms requires a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Evade());
		}
	}

	/// <summary>
	/// Event args that contains error message that should be displayed.
	/// </summary>
	public class InvalidStrokeEventArgs : EventArgs
	{
		public string Message {get; set;}
		
		public InvalidStrokeEventArgs(string msg)
		{
			this.Message = msg;
		} // InvalidStrokeEventArgs constructor
	}
}
