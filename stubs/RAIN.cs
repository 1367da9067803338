// Stand-in for the RAIN AI plug-in, which these machines lack: the types that ActionTemplate_BOO uses.
namespace RAIN.Core {

	public class Agent {}
}

namespace RAIN.Action {

	public enum ActionResult { SUCCESS }

	public abstract class Action {
		public string actionName;

		public abstract ActionResult Start(RAIN.Core.Agent agent, decimal deltaTime);

		public abstract ActionResult Execute(RAIN.Core.Agent agent, decimal deltaTime);

		public abstract ActionResult Stop(RAIN.Core.Agent agent, decimal deltaTime);
	}
}
