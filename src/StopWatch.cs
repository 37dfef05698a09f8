/*
 * Measures elapsed time with a wrapped System.Diagnostics.Stopwatch and hands out marks holding
 * both the time since start and the interval since the previous mark. Reading Mark changes state,
 * because each read moves the last-mark reference forward. Reset restarts the timing and clears
 * that reference.
 */
using System;
using System.Diagnostics;

namespace Norletec
{
    // Helper to calculate runtime

    [DebuggerDisplay("Runtime = {Runtime}")]
    public class Stopwatch
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_starttime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan m_lastmark;

        /// <summary>
        /// The full name is needed because this class shadows the framework Stopwatch.
        /// </summary>
        private System.Diagnostics.Stopwatch m_stopwatch = new System.Diagnostics.Stopwatch();

        public Stopwatch()
        {
            // Starttime is wall-clock time, while Runtime comes from the monotonic timer, so the
            // two can disagree if the system clock is adjusted.
            Starttime = DateTime.Now;
            LastTimeSpan = new TimeSpan(0);
            m_stopwatch.Start();
        }

        public DateTime Starttime
        {
            get { return m_starttime; }
            private set { m_starttime = value; }
        }

        public TimeSpan Runtime => m_stopwatch.Elapsed;

        private TimeSpan LastTimeSpan
        {
            get { return m_lastmark; }
            set { m_lastmark = value; }
        }

        public void Reset()
        {
            Starttime = DateTime.Now;
            LastTimeSpan = new TimeSpan(0);
            m_stopwatch.Restart();
        }

        public StopwatchMark Mark
        {
            get
            {
                DateTime marktime = DateTime.Now;

                var elapsed = m_stopwatch.Elapsed;
                // For marks read at 200 ms and then 350 ms, the deltas are 200 ms and 150 ms; the
                // first mark's delta equals its total.
                var delta = elapsed - LastTimeSpan;

                LastTimeSpan = elapsed;
                return new StopwatchMark(marktime, elapsed, delta);
            }
        }
    }

    [DebuggerDisplay("FromLast = {FromLastMs} ms")]
    public class StopwatchMark
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DateTime m_time;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TimeSpan m_frombegin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TimeSpan m_fromlast;

        internal StopwatchMark(DateTime time, TimeSpan frombegin, TimeSpan fromlast)
        {
            m_time = time;
            m_frombegin = frombegin;
            m_fromlast = fromlast;
        }

        public DateTime Time => m_time;
        public TimeSpan FromBegin => m_frombegin;
        public TimeSpan FromLast => m_fromlast;

        /// <summary>
        /// The cast truncates toward zero, so a 1.9 ms interval gives 1.
        /// </summary>
        public int MilliSeconds => (int)FromLast.TotalMilliseconds;
    }
}
