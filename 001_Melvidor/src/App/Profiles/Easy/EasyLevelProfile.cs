/*
 * Supplies one fixed set of tuning values by overriding each ProfileBase method with a constant,
 * so an instance holds no state and returns the same result however often or in whatever order its
 * methods are called. It differs from MediumLevelProfile only in InitialSpeed, ArenaSize, the map
 * and view sizes and ScrollStep.
 */
namespace App.Profiles.Easy
{
    public class EasyLevelProfile : ProfileBase
    {
        public override float InitialSpeed()
        {
            // Half the value of 10 used by both MediumLevelProfile and HardLevelProfile.
            return 5f;
        }

        public override float Friction()
        {
            return 0.4f;
        }

        public override float Gravity()
        {
            return 10f;
        }

        public override float Drag()
        {
            return 0.05f;
        }

        public override float MaxHealth()
        {
            return 100f;
        }

        public override float MaxRange()
        {
            return 2000f;
        }

        public override float SightRange()
        {
            return 700f;
        }

        public override uint CooldownTicks()
        {
            return 3000u;
        }

        public override uint RespawnTicks()
        {
            return 3000u;
        }

        public override uint RetryCount()
        {
            return 50u;
        }

        /// <summary>
        /// 5000 here, while the other two profiles use 4000.
        /// </summary>
        public override uint ArenaSize()
        {
            return 5000u;
        }

        public override float MapWidth()
        {
            return 1000f;
        }

        public override float MapHeight()
        {
            return 1000f;
        }

        /// <summary>
        /// View and map are both 1000 by 1000 here, whereas the other two profiles pair a 640 by
        /// 640 map with a larger 800 by 960 view.
        /// </summary>
        public override float ViewWidth()
        {
            return 1000f;
        }

        public override float ViewHeight()
        {
            return 1000f;
        }

        public override float Padding()
        {
            return 200f;
        }

        public override float Margin()
        {
            return 200f;
        }

        public override float ScrollStep()
        {
            // Four times the step of 5 used by the other two profiles.
            return 20f;
        }

        public override float ViewAngle()
        {
            return 45f;
        }

        public override bool IsLocked()
        {
            return false;
        }
    }
}
