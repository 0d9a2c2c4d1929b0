using GTA;
using GTA.Math;

namespace FiveBattlegrounds
{
    /// <summary>
    /// Values the loot code shares: the weapon-loot prop models and the battle zone's radius.
    /// </summary>
    public static class Constants
    {
        public const string ModelLootPistol = "w_pi_pistol";
        public const string ModelLootRevolver = "w_pi_revolver";
        public const string ModelLootMicroSMG = "w_sb_microsmg";
        public const string ModelLootSMG = "w_sb_smg";
        public const string ModelLootShotgun = "w_sg_pumpshotgun";

        /// <summary>
        /// FB_game.currentZoneRadius is the zone's width, so its radius is half of it.
        /// </summary>
        public static float getBattleZoneRadius()
        {
            return FB_game.currentZoneRadius / 2f;
        }

        /// <summary>
        /// A damage point on the ground at target, dealt from this position: every ped within
        /// radius of it, and on the ground no higher than height when onGround is set, loses
        /// damage health.
        /// </summary>
        public static void AddWorldDamagePointGround(this Vector3 position, Vector3 target, int damage, int radius, int height, bool onGround)
        {
            foreach (Ped ped in World.GetAllPeds())
            {
                if (ped.Position.DistanceTo2D(target) <= radius && (!onGround || ped.HeightAboveGround <= height))
                {
                    ped.Health = ped.Health - damage;
                }
            }
        }
    }
}
