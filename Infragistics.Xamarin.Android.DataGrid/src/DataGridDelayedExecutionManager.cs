/*
 * Runs actions on the main looper after a delay and returns an id for each. Cancelling only drops
 * the id from the map; the posted wrapper still fires but skips its action once the id is gone.
 */
using System;
using System.Collections.Generic;
using Infragistics.Controls.Grid.Implementation;
using Android.OS;
using Android.Content;

namespace Infragistics.Controls.Grids
{
	class DataGridDelayedExecutionManager : IDelayedExecutionManager
	{
		Dictionary<int, Action> _runningTimers;
		/// <summary>
		/// Static, so ids are unique across all instances.
		/// </summary>
		static int _id;
		Handler _handler;

		public DataGridDelayedExecutionManager(Context context)
		{
			_handler = new Handler(context.MainLooper);
			_runningTimers = new Dictionary<int, Action>();
		}

		public void CancelPending(int id)
		{
			if (_runningTimers.ContainsKey(id))
			{
				_runningTimers.Remove(id);
			}
		}

		public int ExecuteIn(Action action, int delayInMS)
		{
			int id = _id++;
			Action actionNew = () =>
			{
				if (_runningTimers.ContainsKey(id))
				{
					_runningTimers.Remove(id);
					action();
				}
			};

			_runningTimers.Add(id, actionNew);
			_handler.PostDelayed(actionNew, delayInMS);
			return id;
		}
	}
}
