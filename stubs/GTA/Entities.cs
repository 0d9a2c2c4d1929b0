// Stand-in for the game's entities (GTA namespace): peds, props, vehicles, the player, weapons
// and models. Each keeps what the mod sets and gives it back; there is no physics or AI.
using System;
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA
{
    public enum WeaponHash : uint
    {
        AdvancedRifle = 2937143193u, AssaultRifle = 3220176749u, AssaultRifleMk2 = 961495388u, AssaultSMG = 4024951519u,
        AssaultShotgun = 3800352039u, BullpupRifle = 2132975508u, BullpupRifleMk2 = 2228681469u, CarbineRifle = 2210333304u,
        CarbineRifleMk2 = 4208062921u, CombatMG = 2144741730u, CombatMGMk2 = 3686625920u, CombatPistol = 1593441988u,
        CompactRifle = 1649403952u, DoubleBarrelShotgun = 2786451280u, Grenade = 2481070269u, HeavyShotgun = 984333226u,
        HeavySniper = 205991906u, HeavySniperMk2 = 177293209u, MG = 2634544996u, MarksmanRifle = 3342088282u,
        MarksmanRifleMk2 = 1785463520u, MicroSMG = 324215364u, MiniSMG = 3173288789u, Parachute = 4222310262u,
        Pistol = 453432689u, PistolMk2 = 3219281620u, PumpShotgun = 487013001u, PumpShotgunMk2 = 1432025498u,
        Revolver = 3249783761u, RevolverMk2 = 3415619887u, SMG = 736523883u, SMGMk2 = 2024373456u,
        SniperRifle = 100416529u, SpecialCarbine = 3231910285u, SpecialCarbineMk2 = 2526821735u, Unarmed = 2725352035u,
    }

    public enum WeaponGroup : uint { Unarmed, Melee, Pistol, SMG, AssaultRifle, MG, Shotgun, Sniper, Thrown, PetrolCan }
    public enum VehicleHash : uint { Barracks = 3471458123u, Titan = 1981688531u }
    public enum VehicleClass { Other, Planes }
    public enum VehicleSeat { Driver = -1, LeftRear = 1 }
    public enum VehicleLandingGear { Deployed, Closing }
    public enum VehicleLockStatus { Unlocked, StickPlayerInside }
    public enum FiringPattern : uint { Default, FullAuto }
    public enum Relationship { Companion, Hate }

    public struct Model
    {
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        public int Hash { get; }

        public Model(int hash) { Hash = hash; }

        /// <summary>The game's hash of a model name: Jenkins one-at-a-time over the lower-case name.</summary>
        public Model(string name)
        {
            uint h = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                h += c; h += h << 10; h ^= h >> 6;
            }
            h += h << 3; h ^= h >> 11; h += h << 15;
            Hash = unchecked((int)h);
            lock (names) names[Hash] = name;
        }

        public static implicit operator Model(int source) => new Model(source);
        public static implicit operator Model(string source) => new Model(source);
        public static implicit operator Model(VehicleHash source) => new Model(source.ToString());
        public static implicit operator int(Model source) => source.Hash;
        public static bool operator ==(Model left, Model right) => left.Hash == right.Hash;
        public static bool operator !=(Model left, Model right) => left.Hash != right.Hash;
        public override bool Equals(object obj) => obj is Model m && m.Hash == Hash;
        public override int GetHashCode() => Hash;
        public override string ToString() { lock (names) return names.TryGetValue(Hash, out var n) ? n : Hash.ToString(); }
    }

    public abstract class Entity
    {
        static int lastHandle;
        internal readonly int Handle = ++lastHandle;
        internal bool deleted, noLongerNeeded;
        Vector3 position;
        internal Vector3 rotation;

        protected Entity(Model model, Vector3 position) { Model = model; this.position = position; }

        public Model Model { get; internal set; }
        public virtual Vector3 Position { get => position; set => position = value; }
        public Vector3 Rotation { set { rotation = value; Heading = value.Z; } }
        public float Heading { get; set; }
        public int Health { get; set; } = 200;
        public int MaxHealth { get; set; } = 200;
        public bool IsDead => Health <= 0;
        public bool IsInvincible { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool FreezePosition { get; set; }
        public bool HasGravity { get; set; } = true;
        public int Alpha { get; set; } = 255;
        public int LodDistance { get; set; }
        public float MaxSpeed { get; set; }
        /// <summary>
        /// This stub measures height against flat ground at Z 0, unlike the game, which measures to
        /// the actual terrain below the entity.
        /// </summary>
        public float HeightAboveGround => Position.Z - World.GroundZ;
        public bool IsInAir => this is Ped p && p.CurrentVehicle == null && HeightAboveGround > 1f;

        public bool Exists() => !deleted;
        /// <summary>As in the game, the player's own ped is never deleted.</summary>
        public void Delete()
        {
            if (this == Game.Player.Character) return;
            deleted = true;
            World.Remove(this);
        }
        public void MarkAsNoLongerNeeded() => noLongerNeeded = true;
        /// <summary>
        /// This does nothing in this stub, unlike the game, which pushes the entity along the given
        /// direction.
        /// </summary>
        public void ApplyForce(Vector3 direction) { }
        public Vector3 GetOffsetInWorldCoords(Vector3 offset) => Position.Offset(Heading, offset);
    }

    public sealed class Prop : Entity
    {
        internal Prop(Model model, Vector3 position) : base(model, position) { }
    }

    public sealed class Ped : Entity
    {
        internal Vehicle vehicle;
        internal VehicleSeat seat;
        internal Entity killer;
        internal int shotFrame = -1;

        internal Ped(Model model, Vector3 position) : base(model, position)
        {
            Weapons = new WeaponCollection(this);
            Task = new Tasks();
        }

        public override Vector3 Position
        {
            get => vehicle != null ? vehicle.Position : base.Position;
            set { vehicle = null; base.Position = value; }
        }

        public WeaponCollection Weapons { get; }
        public Tasks Task { get; }
        public Vehicle CurrentVehicle => vehicle;
        public bool IsInVehicle() => vehicle != null;
        public bool IsInVehicle(Vehicle vehicle) => this.vehicle == vehicle;
        public void SetIntoVehicle(Vehicle vehicle, VehicleSeat seat) { this.vehicle = vehicle; this.seat = seat; }
        public bool IsShooting => shotFrame == Game.Frame;
        public bool IsFalling => IsInAir && !Task.Parachuting;
        public bool IsInCombat => CombatTarget != null && !IsDead;
        internal Ped CombatTarget { get; set; }
        public Ped GetMeleeTarget() => CombatTarget;
        /// <summary>
        /// This is always false in this stub, unlike the game, where it is true while the ped is
        /// taking cover.
        /// </summary>
        public bool IsInCover() => false;
        public Entity GetKiller() => killer;

        public int Accuracy { get; set; }
        public int Armor { get; set; }
        public int Money { get; set; }
        public int RelationshipGroup { get; set; }
        public FiringPattern FiringPattern { get; set; }
        public string MovementAnimationSet { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public bool CanBeTargetted { get; set; } = true;
        public bool CanRagdoll { get; set; } = true;
        public bool CanSwitchWeapons { get; set; } = true;
        public bool CanWrithe { get; set; } = true;
        public bool DropsWeaponsOnDeath { get; set; } = true;
        /// <summary>
        /// This does nothing in this stub, unlike the game, which gives the ped random clothing.
        /// </summary>
        public void RandomizeOutfit() { }
    }

    public sealed class Vehicle : Entity
    {
        internal Vehicle(Model model, Vector3 position) : base(model, position) { Health = 1000; MaxHealth = 1000; }

        public VehicleClass ClassType => Model == VehicleHash.Titan ? VehicleClass.Planes : VehicleClass.Other;
        public Ped Driver => World.Peds.FirstOrDefault(p => p.vehicle == this && p.seat == VehicleSeat.Driver);
        public Ped CreatePedOnSeat(VehicleSeat seat, Model model)
        {
            var ped = World.CreatePed(model, Position);
            ped.vehicle = this;
            ped.seat = seat;
            return ped;
        }
        public float EngineHealth { get; set; } = 1000;
        public bool EngineRunning { get; set; }
        public bool LightsOn { get; set; }
        public float Speed { get; set; }
        public VehicleLandingGear LandingGear { get; set; }
        public VehicleLockStatus LockStatus { get; set; }
        /// <summary>
        /// This stub keeps X and Y and only drops the vehicle to Z 0, unlike the game, which moves
        /// it onto the nearest road.
        /// </summary>
        public void PlaceOnNextStreet() => Position = new Vector3(Position.X, Position.Y, World.GroundZ);
    }

    public sealed class Player
    {
        internal Ped character;
        internal Entity target;

        public Ped Character => character;
        /// <summary>
        /// This stub gives the operating system's user name, unlike the game, which gives the
        /// player's in-game name.
        /// </summary>
        public string Name => Environment.UserName;
        public bool CanControlCharacter { get; set; } = true;
        public Entity GetTargetedEntity() => target;
        /// <summary>
        /// The value is ignored in this stub, unlike the game, which changes the player's run speed
        /// for that frame.
        /// </summary>
        public void SetRunSpeedMultThisFrame(float value) { }

        /// <summary>As in the game, the player gets a new ped of that model where the old one stood.</summary>
        public bool ChangeModel(Model model)
        {
            var old = character;
            character = World.CreatePed(model, old.Position);
            character.Heading = old.Heading;
            old.Delete();
            return true;
        }
    }

    public sealed class Tasks
    {
        internal bool Parachuting;

        /// <summary>
        /// This does nothing in this stub, unlike the game, which sends the ped running to the
        /// position.
        /// </summary>
        public void RunTo(Vector3 position) { }
        /// <summary>
        /// This stub only sets a flag, which makes IsFalling false. The game steers the ped's
        /// parachute toward the position.
        /// </summary>
        public void ParachuteTo(Vector3 position) => Parachuting = true;
    }

    public sealed class Weapon
    {
        internal Weapon(WeaponHash hash) { Hash = hash; }

        public WeaponHash Hash { get; }
        public int Ammo { get; set; }
        public int AmmoInClip { get; set; }
        public WeaponGroup Group => GroupOf(Hash);

        static WeaponGroup GroupOf(WeaponHash hash)
        {
            string name = hash.ToString();
            if (hash == WeaponHash.Unarmed) return WeaponGroup.Unarmed;
            if (hash == WeaponHash.Grenade) return WeaponGroup.Thrown;
            if (hash == WeaponHash.Parachute) return WeaponGroup.PetrolCan;
            if (name.Contains("Shotgun")) return WeaponGroup.Shotgun;
            if (name.Contains("Sniper") || name.StartsWith("Marksman")) return WeaponGroup.Sniper;
            if (name.Contains("SMG")) return WeaponGroup.SMG;
            if (name.Contains("MG")) return WeaponGroup.MG;
            if (name.Contains("Pistol") || name.StartsWith("Revolver")) return WeaponGroup.Pistol;
            return WeaponGroup.AssaultRifle;
        }

        /// <summary>The game's damage types: 2 melee, 3 bullet, 5 explosive.</summary>
        internal static int DamageType(WeaponHash hash)
        {
            var group = GroupOf(hash);
            return group == WeaponGroup.Unarmed || group == WeaponGroup.Melee ? 2 : group == WeaponGroup.Thrown ? 5 : 3;
        }
    }

    public sealed class WeaponCollection
    {
        readonly Ped owner;
        readonly Dictionary<WeaponHash, Weapon> weapons = new Dictionary<WeaponHash, Weapon>();
        readonly Dictionary<WeaponHash, int> spareAmmo = new Dictionary<WeaponHash, int>();
        Weapon unarmed = new Weapon(WeaponHash.Unarmed);
        Weapon current;
        Prop weaponObject;

        internal WeaponCollection(Ped owner) { this.owner = owner; }
        internal IEnumerable<Weapon> All => weapons.Values;

        public Weapon Current => current ?? unarmed;
        public Prop CurrentWeaponObject => weaponObject ?? (weaponObject = new Prop(new Model(Current.Hash.ToString()), owner.Position));
        public bool HasWeapon(WeaponHash weaponHash) => weapons.ContainsKey(weaponHash);

        public Weapon Give(WeaponHash hash, int ammoCount, bool equipNow, bool isAmmoLoaded)
        {
            if (hash == WeaponHash.Unarmed) return unarmed;
            if (!weapons.TryGetValue(hash, out var weapon))
            {
                weapons[hash] = weapon = new Weapon(hash);
                if (spareAmmo.TryGetValue(hash, out int spare)) { weapon.Ammo = spare; spareAmmo.Remove(hash); }
            }
            weapon.Ammo += ammoCount;
            if (isAmmoLoaded) weapon.AmmoInClip = weapon.Ammo;
            if (equipNow) current = weapon;
            return weapon;
        }

        public bool Select(WeaponHash weaponHash)
        {
            if (weaponHash == WeaponHash.Unarmed) { current = null; return true; }
            if (!weapons.TryGetValue(weaponHash, out var weapon)) return false;
            current = weapon;
            return true;
        }

        public void RemoveAll()
        {
            weapons.Clear();
            current = null;
        }

        internal void AddAmmo(WeaponHash hash, int amount)
        {
            if (weapons.TryGetValue(hash, out var weapon)) weapon.Ammo += amount;
            else spareAmmo[hash] = (spareAmmo.TryGetValue(hash, out int spare) ? spare : 0) + amount;
        }

        internal int AmmoOf(WeaponHash hash) => weapons.TryGetValue(hash, out var weapon) ? weapon.Ammo : 0;
    }
}
