/*
 * Records played strokes on two stacks so they can be undone and redone in reverse order. Undo and
 * Redo move the top stroke from one stack to the other and return it; Stack.Pop throws
 * InvalidOperationException when its stack is empty.
 */
using System.Collections.Generic;

namespace Evade
{
    public class History
    {
        public Stack<Stroke> UndoStack { get; set; }
        public Stack<Stroke> RedoStack { get; set; }
        
        public History()
        {
            this.UndoStack = new Stack<Stroke>();
            this.RedoStack = new Stack<Stroke>();
        }

        public void AddStroke(Stroke stroke)
        {
            this.UndoStack.Push(stroke);
            // A new stroke starts a new line of play, so strokes that were undone can no longer be
            // redone.
            this.RedoStack.Clear();
        } 

        public Stroke Undo()
        {
            Stroke stroke = this.UndoStack.Pop();
            this.RedoStack.Push(stroke);
            return stroke;
        } 
        
        public Stroke Redo()
        {
            Stroke stroke = this.RedoStack.Pop();
            this.UndoStack.Push(stroke);
            return stroke;
        } 

    } // History
}
