// The stand-in phone's main (UI) thread: one thread with a work queue, timers and a
// SynchronizationContext, so that BeginInvokeOnMainThread, StartTimer and await continuations run
// on it as they do on Android's main looper.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Stubs
{
	public sealed class MainLoop : SynchronizationContext
	{
		readonly object gate = new object();
		readonly Queue<(Action action, bool timer)> queue = new Queue<(Action, bool)>();
		readonly List<(DateTime due, TimeSpan interval, Func<bool> callback)> timers = new List<(DateTime, TimeSpan, Func<bool>)>();
		readonly Thread thread;
		bool stopped;
		bool executing;
		DateTime lastActivity = DateTime.UtcNow;
		static int httpInFlight;
		static long lastExternalEnd;

		/// <summary>Runs after each piece of work once the queue is empty (the platform's redraw).</summary>
		public Action AfterWork;
		/// <summary>Receives what the work on the main thread throws (the app's crash).</summary>
		public Action<Exception> Crashed;

		static MainLoop()
		{
			// Requests in flight count as work going on, so that the device waits for the answer.
			DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
			{
				if (listener.Name == "HttpHandlerDiagnosticListener")
					listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
					{
						if (e.Key.EndsWith(".Start")) Interlocked.Increment(ref httpInFlight);
						else if (e.Key.EndsWith(".Stop")) EndExternal();
					}), (name, a, b) => name.StartsWith("System.Net.Http.HttpRequestOut"));
			}));
		}

		public MainLoop()
		{
			thread = new Thread(Run) { IsBackground = true, Name = "main" };
			thread.Start();
		}

		public bool IsMainThread => Thread.CurrentThread == thread;

		/// <summary>Work of the phone's own outside the main thread (a page loading) that the device waits for, as for a request.</summary>
		public static void BeginExternal() => Interlocked.Increment(ref httpInFlight);

		public static void EndExternal()
		{
			// What finished outside may yet post its continuation: the settle time starts again.
			Interlocked.Exchange(ref lastExternalEnd, DateTime.UtcNow.Ticks);
			Interlocked.Decrement(ref httpInFlight);
		}

		public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

		public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

		public override SynchronizationContext CreateCopy() => this;

		public void Post(Action action)
		{
			lock (gate)
			{
				queue.Enqueue((action, false));
				lastActivity = DateTime.UtcNow;
				Monitor.PulseAll(gate);
			}
		}

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			lock (gate)
			{
				timers.Add((DateTime.UtcNow + interval, interval, callback));
				Monitor.PulseAll(gate);
			}
		}

		/// <summary>Runs the action on the main thread and waits for it; what it throws is rethrown here.</summary>
		public T Invoke<T>(Func<T> func)
		{
			if (IsMainThread) return func();
			T result = default(T);
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Post(() =>
				{
					try { result = func(); }
					catch (Exception ex) { error = ex; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
			return result;
		}

		public void Invoke(Action action) => Invoke<object>(() => { action(); return null; });

		/// <summary>Waits until no work has been queued or run for <paramref name="settle"/> and no request is in flight.</summary>
		public bool WaitIdle(TimeSpan settle, TimeSpan timeout)
		{
			var end = DateTime.UtcNow + timeout;
			lock (gate)
			{
				while (true)
				{
					var now = DateTime.UtcNow;
					// Work queued to the thread pool (a request about to start, a continuation) is work going on too.
					bool idle = queue.Count == 0 && !executing && Volatile.Read(ref httpInFlight) <= 0 && ThreadPool.PendingWorkItemCount == 0;
					var last = new DateTime(Math.Max(lastActivity.Ticks, Interlocked.Read(ref lastExternalEnd)), DateTimeKind.Utc);
					if (idle && now - last >= settle) return true;
					if (now >= end) return false;
					Monitor.Wait(gate, 20);
				}
			}
		}

		public void Stop()
		{
			lock (gate)
			{
				stopped = true;
				Monitor.PulseAll(gate);
			}
		}

		void Run()
		{
			SetSynchronizationContext(this);
			while (true)
			{
				(Action action, bool timer) next;
				lock (gate)
				{
					while (true)
					{
						if (stopped) return;
						var now = DateTime.UtcNow;
						for (int i = 0; i < timers.Count; i++)
						{
							var t = timers[i];
							if (t.due > now) continue;
							timers.RemoveAt(i--);
							queue.Enqueue((() =>
							{
								if (t.callback())
									lock (gate) timers.Add((DateTime.UtcNow + t.interval, t.interval, t.callback));
							}, true));
						}
						if (queue.Count > 0) break;
						var wait = 1000;
						foreach (var t in timers)
							wait = Math.Min(wait, Math.Max(1, (int)(t.due - now).TotalMilliseconds));
						Monitor.Wait(gate, wait);
					}
					next = queue.Dequeue();
					executing = true;
				}
				try { next.action(); }
				catch (Exception ex) { Crashed?.Invoke(ex); }
				bool empty;
				lock (gate)
				{
					executing = false;
					// Work that ran long counts as activity until it ends, as what it started may still come back.
					if (!next.timer) lastActivity = DateTime.UtcNow;
					empty = queue.Count == 0;
				}
				if (empty && AfterWork != null)
				{
					try { AfterWork(); }
					catch (Exception ex) { Crashed?.Invoke(ex); }
				}
			}
		}

		sealed class Observer<T> : IObserver<T>
		{
			readonly Action<T> onNext;
			public Observer(Action<T> onNext) { this.onNext = onNext; }
			public void OnCompleted() { }
			public void OnError(Exception error) { }
			public void OnNext(T value) => onNext(value);
		}
	}
}
