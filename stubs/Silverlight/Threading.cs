// Stand-in for Silverlight's System.Windows.Threading (System.Windows.dll): the UI thread's
// dispatcher with its queue and SynchronizationContext (so WCF proxies and WebClient complete on
// it), DispatcherTimer ticking on it by the real clock, and Dispatcher.RunUntil, the one member
// that runs the queue (the host and tests call it; Silverlight's own message loop has no name here).
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace System.Windows.Threading
{
    /// <summary>
    /// The dispatcher of a UI thread. The thread that builds elements is the UI thread: the first element
    /// made on a thread gives it a dispatcher and puts the dispatcher's SynchronizationContext on it.
    /// Queued work and timer ticks run only inside RunUntil, on that thread.
    /// </summary>
    public sealed class Dispatcher
    {
        [ThreadStatic] private static Dispatcher current;

        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly AutoResetEvent posted = new AutoResetEvent(false);
        private readonly List<DispatcherTimer> timers = new List<DispatcherTimer>();
        private readonly Thread thread;
        private readonly SynchronizationContext context;

        private Dispatcher()
        {
            thread = Thread.CurrentThread;
            context = new DispatcherSynchronizationContext(this);
        }

        /// <summary>The calling thread's dispatcher (made on first use); its context becomes the thread's current one.</summary>
        public static Dispatcher CurrentDispatcher
        {
            get
            {
                if (current == null) current = new Dispatcher();
                if (SynchronizationContext.Current != current.context)
                    SynchronizationContext.SetSynchronizationContext(current.context);
                return current;
            }
        }

        public bool CheckAccess() { return Thread.CurrentThread == thread; }

        public void BeginInvoke(Action a)
        {
            lock (queue) queue.Enqueue(a);
            posted.Set();
        }

        /// <summary>
        /// Runs the calling thread's dispatcher (queued work, then due timer ticks, in order) until the
        /// condition holds or the time has passed, waiting for work posted from other threads meanwhile.
        /// With a null condition it runs for the whole time. Returns whether the condition holds at the end.
        /// </summary>
        public static bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            return CurrentDispatcher.Run(condition, timeout);
        }

        private bool Run(Func<bool> condition, TimeSpan timeout)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (true)
            {
                if (condition != null && condition()) return true;
                if (clock.Elapsed >= timeout) return condition == null;
                Action next = null;
                lock (queue) if (queue.Count > 0) next = queue.Dequeue();
                if (next != null) { next(); continue; }
                DispatcherTimer due = NextDue();
                DateTime now = DateTime.UtcNow;
                if (due != null && due.due <= now) { due.Fire(now); continue; }
                TimeSpan wait = timeout - clock.Elapsed;
                if (due != null && due.due - now < wait) wait = due.due - now;
                if (wait > TimeSpan.Zero) posted.WaitOne(wait < TimeSpan.FromMilliseconds(1) ? TimeSpan.FromMilliseconds(1) : wait);
            }
        }

        private DispatcherTimer NextDue()
        {
            DispatcherTimer first = null;
            foreach (DispatcherTimer t in timers)
                if (first == null || t.due < first.due) first = t;
            return first;
        }

        internal void AddTimer(DispatcherTimer t) { if (!timers.Contains(t)) timers.Add(t); posted.Set(); }
        internal void RemoveTimer(DispatcherTimer t) { timers.Remove(t); }
    }

    /// <summary>Posts to the dispatcher's queue; Send runs at once on the UI thread.</summary>
    public sealed class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher dispatcher;

        internal DispatcherSynchronizationContext(Dispatcher dispatcher) { this.dispatcher = dispatcher; }

        public override void Post(SendOrPostCallback d, object state) { dispatcher.BeginInvoke(() => d(state)); }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (dispatcher.CheckAccess()) { d(state); return; }
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                dispatcher.BeginInvoke(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy() { return this; }
    }

    /// <summary>Ticks on its dispatcher every Interval of real time while started.</summary>
    public class DispatcherTimer
    {
        private readonly Dispatcher dispatcher;
        private TimeSpan interval;
        internal DateTime due;

        public DispatcherTimer() { dispatcher = Dispatcher.CurrentDispatcher; }

        public TimeSpan Interval
        {
            get { return interval; }
            set
            {
                if (value < TimeSpan.Zero) throw new ArgumentOutOfRangeException("value");
                interval = value;
                if (IsEnabled) due = DateTime.UtcNow + interval;
            }
        }

        public bool IsEnabled { get; private set; }
        public event EventHandler Tick;

        public void Start()
        {
            due = DateTime.UtcNow + interval;
            IsEnabled = true;
            dispatcher.AddTimer(this);
        }

        public void Stop()
        {
            IsEnabled = false;
            dispatcher.RemoveTimer(this);
        }

        internal void Fire(DateTime now)
        {
            due = now + interval;
            if (Tick != null) Tick(this, EventArgs.Empty);
        }
    }
}
