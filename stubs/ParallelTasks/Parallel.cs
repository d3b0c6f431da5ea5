// Stand-in for the engine's task scheduler: the work and then its completion run at once on the calling thread.
using System;

namespace ParallelTasks
{
	public class WorkData
	{
	}

	public static class Parallel
	{
		public static void Start(Action<WorkData> action, Action<WorkData> completionCallback, WorkData workData)
		{
			action(workData);
			completionCallback(workData);
		}
	}
}
