using System;

using com.imaging.appbase.model.processor;

namespace com.imaging.appbase.model.processor.impl
{
	/// <summary>
	/// Subclasses supply run, runStart and runEnd. The worker thread calls them through run0, in
	/// that order.
	/// </summary>
	public abstract class ProcessorBase : Processor
	{
		private string _name;
		private bool _isInit = false;
		private volatile bool _isSuspend = false;
		protected System.Threading.Thread _thread;


		#region event

		public abstract void addProgressChangedEventHandle(System.EventHandler handle);
		public abstract void removeProgressChangedEventHandle(System.EventHandler handle);
		public abstract void addProcessCompletedEventHandle(System.EventHandler handle);
		public abstract void removeProcessCompletedEventHandle(System.EventHandler handle);


		#endregion

		#region protected method


		protected ProcessorBase(string name)
		{
			_name = name;
		}


		protected abstract void run();

		protected abstract void runStart();
		protected abstract void runEnd();


		#endregion
		#region Processor

		public string getName()
		{
			return _name;
		}

		public void setBackgroundThread(bool isback)
		{
			if(_thread!=null){
				_thread.IsBackground = isback;
			}
		}

		public bool isRunning()
		{
			if (_thread == null)
				return false;

			return _thread.IsAlive;
		}


		public void setPriority(System.Threading.ThreadPriority priority)
		{
			if(_thread!=null){
				_thread.Priority = priority;
			}
		}

		/// <summary>
		/// Does nothing until a subclass calls setInitStatus(true). The first call creates the
		/// thread, and later calls only resume it.
		/// </summary>
		public void start()
		{
			if(_isInit){
				readyProcess();
			}
		}


		void Processor.suspend()
		{
			if (_thread != null)
			{
				lock (this)
				{
					if (!_isSuspend)
					{
						_isSuspend = true;
						sleeptime = 100000000;
					}
				}
			}
		}

		/// <summary>
		/// Marks the thread suspended before sleeping, so resume() can cut this sleep short with
		/// Interrupt.
		/// </summary>
		protected void sleep(int time)
		{

			lock (this)
			{
				if (!_isSuspend)
				{
					_isSuspend = true;
				}
			}

			System.Threading.Thread.Sleep(time);

		}

		protected void setSleepStatus()
		{
			lock (this)
			{
				if (!_isSuspend)
				{
					_isSuspend = true;
				}
			}

		}



		public void suspend(int msec)
		{
			if (_thread != null)
			{
				lock (this)
				{
					if (!_isSuspend)
					{
						_isSuspend = true;
						sleeptime = msec;
					}
				}
			}
		}

		public void resume()
		{
			if (_thread != null)
			{
				lock (this)
				{
					if (_isSuspend)
					{
						_isSuspend = false;

						// Interrupts only a thread that is already blocked. Otherwise the pending
						// interrupt would land on its next unrelated wait. ThreadState is a set of
						// flags; a background thread also carries Background.
						if ((_thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0)
						{
							_thread.Interrupt();
						}
					}
				}
			}
		}



		/// <summary>
		/// Thread.Abort raises ThreadAbortException in the worker. run0 has no finally, so runEnd
		/// is skipped.
		/// </summary>
		public virtual void abort()
		{
			if (_thread != null)
			{
				_isInit = false;
				_thread.Abort();
				_thread = null;
			}
		}


		public virtual void reset()
		{
			_isInit = false;
			this.abort();

		}

		/// <summary>
		/// The default is 100,000,000 ms, about 27.8 hours. In practice a suspend lasts until
		/// resume interrupts it.
		/// </summary>
		private int sleeptime = 100000000;

		/// <summary>
		/// Reuses the existing thread while it is non-null, so a second start on a running
		/// processor never creates a second thread.
		/// </summary>
		private void readyProcess()
		{
			if (_thread == null)
			{
				if (_isInit)
				{
					_thread = new System.Threading.Thread(new System.Threading.ThreadStart(run0));

					// Runs before Start, so subclasses can set priority or background mode on the
					// unstarted thread.
					initThread();

					_thread.Start();
				}
			}
			else if (_isInit)
			{
				resume();
			}
		}

		protected virtual void initThread()
		{
		
		}

		/// <summary>
		/// run must call this at its own checkpoints, because suspension only takes effect here. A
		/// wait cut short by resume() raises ThreadInterruptedException, which is swallowed, so
		/// run simply continues.
		/// </summary>
		protected void processSuspend()
		{
			bool isSuspend = false;

			lock (this)
			{
				isSuspend = _isSuspend;
			}

			if (isSuspend)
			{

				try
				{

					if ((_thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) == 0)
					{
						// The flag is read again under the lock that resume() takes, and Wait
						// releases it only once this thread waits, so a resume() in between is
						// not missed.
						lock (this)
						{
							if (_isSuspend)
							{
								System.Threading.Monitor.Wait(this, sleeptime);
							}
						}
					}

				}
				catch (Exception)
				{
				}

			}
		}


		protected void setInitStatus(bool isInit)
		{
			this._isInit = isInit;
		}


		protected void checkAuth()
		{
		}

		/// <summary>
		/// The order is fixed: runStart, then run, then runEnd on normal return.
		/// </summary>
		private void run0()
		{
			runStart();

				run();

			runEnd();
		}

		#endregion
	}
}
