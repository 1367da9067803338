/*
 * Defines a RAIN action whose three lifecycle callbacks each return SUCCESS at once, ignoring the
 * agent and elapsed time, so running it changes nothing.
 */
using RAIN.Action;
using RAIN.Core;
using System; // Required for the [Serializable] attribute

[Serializable]
public class ActionTemplate_BOO : RAIN.Action.Action
{
    public ActionTemplate_BOO() : base()
    {
        // Gives the action a name that matches the class name.
        actionName = "ActionTemplate_BOO"; 
    }

    public override ActionResult Start(Agent agent, decimal deltaTime)
    {
        return ActionResult.SUCCESS;
    }

    public override ActionResult Execute(Agent agent, decimal deltaTime)
    {
        return ActionResult.SUCCESS;
    }

    public override ActionResult Stop(Agent agent, decimal deltaTime)
    {
        return ActionResult.SUCCESS;
    }
}
