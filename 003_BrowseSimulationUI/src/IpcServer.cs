/*
 * Passes each finished keyword to TaskCompleted subscribers as the sender, and does nothing when
 * there are none.
 */
using System;
using BrowseSimulation.Entity;

namespace BrowseSimulation.UI {
	public class IpcServer : MarshalByRefObject {
		public EventHandler TaskCompleted;

		public void UpdateTask(Keyword keyword) {
			if (TaskCompleted != null)
				TaskCompleted(keyword, EventArgs.Empty);
		}
	}
}
