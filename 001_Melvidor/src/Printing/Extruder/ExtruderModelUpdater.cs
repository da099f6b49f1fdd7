
/*
 * Applies the extruder model taken from the global configuration, whatever extruder index is
 * passed, and otherwise reports that it handles no extruder, needs no restart and has no model
 * switch pending.
 */
namespace Printing.Extruder
{
    public class ExtruderModelUpdater : ExtruderModelBase
    {
        public ExtruderModelUpdater(PlannerContext context) : base(context)
        {
        }

        internal override void ApplyExtruderModel(int extruderIndex)
        {
            ConfigStore.SetExtruderModel(ConfigStore.GetInstance().Configuration.ES_ExtruderNrModel);
            // Records the same configured value as the current model once it has been set.
            ConfigStore.CurrentExtruderModel = ConfigStore.GetInstance().Configuration.ES_ExtruderNrModel;
        }

        internal override bool CanHandleExtruder(int extruderIndex)
        {
            return false;
        }

        internal override bool RequiresRestart()
        {
            return false;
        }

        internal override bool IsModelSwitchPending()
        {
            return false;
        }
    }
}
