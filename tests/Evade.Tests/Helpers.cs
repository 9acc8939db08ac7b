/*
 * Gives the tests access to private members by reflection, lays out positions on the shared Desk
 * instance, renders a board as a comparable string, plays strokes the way a game turn does, and
 * waits on conditions while pumping messages. The tests share that single board, so the assembly
 * attribute turns off parallel test runs.
 */
using System;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evade.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Instance members of any visibility, so handlers and designer fields can be reached by
        /// name.
        /// </summary>
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // GetMethod looks up by name alone. An overloaded name throws
                // AmbiguousMatchException, and an unknown name leaves null.
                return target.GetType().GetMethod(method, Flags).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the exception the invoked method raised, so Assert.Throws sees the real
                // type instead of the reflection wrapper.
                throw e.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            // The cast throws InvalidCastException when T does not match the field's value.
            return (T)target.GetType().GetField(name, Flags).GetValue(target);
        }

        /// <summary>
        /// Empties the shared board, then puts each piece: row, column, player one, type.
        /// </summary>
        public static Desk Board(params (byte x, byte y, bool one, Square.TYPE type)[] pieces)
        {
            // Every square is replaced with a new Square first, so nothing from the starting
            // position or an earlier test is left.
            Desk desk = Desk.GetInstance();
            for (int i = 0; i < Desk.BoardX; i++)
                for (int j = 0; j < Desk.BoardY; j++)
                    desk.Board[i, j] = new Square();
            // Each square has one slot per side. A second entry for the same square and side
            // overwrites the first.
            foreach (var p in pieces)
            {
                if (p.one)
                    desk.Board[p.x, p.y].PlayerOne = p.type;
                else
                    desk.Board[p.x, p.y].PlayerTwo = p.type;
            }
            return desk;
        }

        public static string Snapshot(Desk desk)
        {
            StringBuilder sb = new StringBuilder();
            // Enumerates the 2D array row by row and writes two numbers per square, player one's
            // then player two's. Equal strings mean equal boards.
            foreach (Square s in desk.Board)
                sb.Append((int)s.PlayerOne).Append((int)s.PlayerTwo);
            return sb.ToString();
        }

        /// <summary>
        /// Plays strokes as one turn each of Manager.Game does: checked, moved, recorded, switched.
        /// </summary>
        public static void Play(Manager manager, params Stroke[] strokes)
        {
            // Each stroke is checked before it moves anything, so an illegal stroke throws and
            // leaves the board, the history and the side on move as they were.
            foreach (Stroke s in strokes)
            {
                manager.Referee.CheckStroke(s);
                manager.Board.MovePiece(s);
                manager.History.AddStroke(s);
                manager.SwitchPlayers();
            }
        }

        /// <summary>
        /// Pumps the calling thread's messages until the condition holds or ten seconds pass.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            // The loop stops on the condition or after ten seconds. The final assert then fails
            // the test when time ran out.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }
    }
}
