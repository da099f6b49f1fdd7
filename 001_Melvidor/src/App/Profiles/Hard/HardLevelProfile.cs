/*
 * Returns a constant from every ProfileBase override and keeps no state, so callers get identical
 * results on each call in any order. Every value matches MediumLevelProfile except SightRange,
 * which is 2000 here against 700 there.
 */
namespace App.Profiles.Hard
{
    public class HardLevelProfile : ProfileBase
    {
        public override float InitialSpeed()
        {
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

        /// <summary>
        /// Equal to MaxRange (2000), while the Easy and Medium profiles keep SightRange at 700,
        /// below their MaxRange of 2000.
        /// </summary>
        public override float SightRange()
        {
            return 2000f;
        }

        /// <summary>
        /// CooldownTicks and RespawnTicks are both 3000 in all three profiles; as uint they cannot
        /// be negative.
        /// </summary>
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

        /// <summary>
        /// ViewWidth 800 and ViewHeight 960 give a view that is not square and is larger than the
        /// 640 by 640 map in both directions.
        /// </summary>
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
            // A quarter of the Easy profile's step of 20.
            return 5f;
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
