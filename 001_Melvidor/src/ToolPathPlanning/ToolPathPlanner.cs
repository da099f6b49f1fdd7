/*
 * A planner subclass that passes its context to the base class and answers B30rrHPQ8MR from a
 * ConfigStore lookup.
 */
namespace ToolPathPlanning
{
    public class ToolPathPlanner : FwKfRDlSrZ2uvVU9WMx.PlannerBase
    {
        public ToolPathPlanner(xePjPQUS7WG29jVDVKC.PlannerContext context)
          : base(context)
        {
        }

        internal override bool B30rrHPQ8MR()
        {
            return ConfigStore.DUEmt4aey34().FO3ambmG205();
        }
    }
}
