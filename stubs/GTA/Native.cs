// Stand-in for the game's native-call API (GTA.Native): the natives that the mod reads from do
// their work on the stand-in world; the ones that only change the game's look, traffic or sound
// do nothing.
using System;

namespace GTA.Native
{
    public enum Hash : ulong
    {
        /// <summary>
        /// Members here are simply numbered from 1, while in Script Hook V .NET each member's value
        /// is the hash of that native.
        /// </summary>
        ADD_AMMO_TO_PED = 1, APPLY_PED_DAMAGE_PACK, CLEAR_PED_TASKS_IMMEDIATELY, DELETE_ALL_TRAINS, DESTROY_ALL_CAMS,
        DISABLE_VEHICLE_DISTANTLIGHTS, DISPLAY_RADAR, GET_AMMO_IN_PED_WEAPON, GET_RANDOM_FLOAT_IN_RANGE,
        GET_RANDOM_INT_IN_RANGE, GET_WEAPON_DAMAGE_TYPE, HIDE_HUD_COMPONENT_THIS_FRAME, RENDER_SCRIPT_CAMS,
        RESET_PED_MOVEMENT_CLIPSET, SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, SET_ALL_VEHICLE_GENERATORS_ACTIVE,
        SET_CREATE_RANDOM_COPS, SET_GARBAGE_TRUCKS, SET_MAX_WANTED_LEVEL, SET_NUMBER_OF_PARKED_VEHICLES,
        SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, SET_PED_HEARING_RANGE, SET_PED_MOVEMENT_CLIPSET,
        SET_PED_POPULATION_BUDGET, SET_PED_SEEING_RANGE, SET_RANDOM_BOATS, SET_RANDOM_TRAINS,
        SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME,
        SET_VEHICLE_POPULATION_BUDGET, STOP_ALARM, TASK_COMBAT_PED, TASK_STAY_IN_COVER,
        TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, _DISPLAY_DISTANT_VEHICLES,
    }

    public class InputArgument
    {
        internal readonly object Value;
        InputArgument(object value) { Value = value; }

        public static implicit operator InputArgument(Ped value) => new InputArgument(value);
        public static implicit operator InputArgument(WeaponHash value) => new InputArgument((uint)value);
        public static implicit operator InputArgument(bool value) => new InputArgument(value);
        public static implicit operator InputArgument(float value) => new InputArgument(value);
        public static implicit operator InputArgument(int value) => new InputArgument(value);
        public static implicit operator InputArgument(string value) => new InputArgument(value);
        public static implicit operator InputArgument(uint value) => new InputArgument(value);

        internal float Float => Convert.ToSingle(Value);
        internal int Int => Convert.ToInt32(Value);
        internal WeaponHash Weapon => (WeaponHash)unchecked((uint)Convert.ToInt64(Value));
    }

    public static class Function
    {
        public static T Call<T>(Hash hash, params InputArgument[] arguments) => (T)Convert.ChangeType(Run(hash, arguments), typeof(T));

        public static void Call(Hash hash, params InputArgument[] arguments) => Run(hash, arguments);

        static object Run(Hash hash, InputArgument[] a)
        {
            switch (hash)
            {
                case Hash.GET_RANDOM_INT_IN_RANGE:
                    return World.Random.Next(a[0].Int, a[1].Int);
                case Hash.GET_RANDOM_FLOAT_IN_RANGE:
                    return a[0].Float + (float)World.Random.NextDouble() * (a[1].Float - a[0].Float);
                case Hash.ADD_AMMO_TO_PED:
                    ((Ped)a[0].Value).Weapons.AddAmmo(a[1].Weapon, a[2].Int);
                    return 0;
                case Hash.GET_AMMO_IN_PED_WEAPON:
                    return ((Ped)a[0].Value).Weapons.AmmoOf(a[1].Weapon);
                case Hash.GET_WEAPON_DAMAGE_TYPE:
                    return (int)Weapon.DamageType((WeaponHash)unchecked((uint)a[0].Int));
                case Hash.TASK_COMBAT_PED:
                    ((Ped)a[0].Value).CombatTarget = (Ped)a[1].Value;
                    return 0;
                case Hash.CLEAR_PED_TASKS_IMMEDIATELY:
                    ((Ped)a[0].Value).CombatTarget = null;
                    return 0;
                default:
                    // Natives that only change the game's look, traffic, sound or a ped's fall
                    // state: nothing here to change, and 0 for the one whose value is read.
                    return 0;
            }
        }
    }
}
