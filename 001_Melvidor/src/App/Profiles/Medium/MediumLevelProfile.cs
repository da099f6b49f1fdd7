/*
 * Overrides each ProfileBase method with a constant and holds no state, so every call returns the
 * same value regardless of order. It sits between the other two profiles: it matches
 * HardLevelProfile in all values but SightRange, and matches EasyLevelProfile in SightRange,
 * Friction, Gravity, Drag, health, range, tick counts, Padding, Margin, ViewAngle and IsLocked.
 */
namespace App.Profiles.Medium
{
    public class MediumLevelProfile : ProfileBase
    {
        public override float InitialSpeed()
        {
            // Twice the Easy profile's 5 and the same as Hard.
            return 10f;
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
            // Kept at 700, below MaxRange of 2000, as in the Easy profile.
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

        public override uint ArenaSize()
        {
            // Shared with Hard; Easy uses 5000.
            return 4000u;
        }

        public override float MapWidth()
        {
            return 640f;
        }

        public override float MapHeight()
        {
            return 640f;
        }

        public override float ViewWidth()
        {
            return 800f;
        }

        public override float ViewHeight()
        {
            return 960f;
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
            return 5f;
        }

        public override float ViewAngle()
        {
            return 45f;
        }

        public override bool IsLocked()
        {
            // IsLocked returns false in all three profiles.
            return false;
        }
    }
}
