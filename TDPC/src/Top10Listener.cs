using System.Collections.Generic;
using System.Diagnostics;

namespace TDPC
{
    /// <summary>
    /// Keeps the last lines written to it, at most the number given; each write is a line.
    /// Callers lock on it.
    /// </summary>
    public class Top10Listener : TraceListener
    {
        private int capacity;
        private LinkedList<string> lines = new LinkedList<string>();

        public Top10Listener(int capacity)
        {
            this.capacity = capacity;
        }

        public override void Write(string message)
        {
            WriteLine(message);
        }

        public override void WriteLine(string message)
        {
            lines.AddLast(message);
            if (lines.Count > capacity)
                lines.RemoveFirst();
        }
    }
}
