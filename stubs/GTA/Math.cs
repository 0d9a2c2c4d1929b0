// Stand-in for the game's GTA.Math types: only the members that the mod calls.
using System;

namespace GTA.Math
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public static Vector3 Zero => new Vector3(0f, 0f, 0f);

        public float DistanceTo(Vector3 position) => (float)System.Math.Sqrt(Sq(X - position.X) + Sq(Y - position.Y) + Sq(Z - position.Z));
        public float DistanceTo2D(Vector3 position) => Distance2D(this, position);
        public static float Distance2D(Vector3 position1, Vector3 position2) => (float)System.Math.Sqrt(Sq(position1.X - position2.X) + Sq(position1.Y - position2.Y));

        /// <summary>A random point at the given distance on the ground plane around this one.</summary>
        public Vector3 Around(float distance)
        {
            double angle = World.Random.NextDouble() * 2 * System.Math.PI;
            return new Vector3(X + (float)(System.Math.Cos(angle) * distance), Y + (float)(System.Math.Sin(angle) * distance), Z);
        }

        public static bool operator ==(Vector3 left, Vector3 right) => left.X == right.X && left.Y == right.Y && left.Z == right.Z;
        public static bool operator !=(Vector3 left, Vector3 right) => !(left == right);
        public override bool Equals(object obj) => obj is Vector3 v && v == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() * 31 ^ Z.GetHashCode() * 17;
        /// <summary>
        /// This stub prints the three values with up to two decimals and spaces between them,
        /// unlike the library, which labels them "X:", "Y:" and "Z:".
        /// </summary>
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} {2:0.##}", X, Y, Z);

        static double Sq(float v) => (double)v * v;

        /// <summary>Offset (right, forward, up) turned by a heading in degrees, counter-clockwise from north.</summary>
        internal Vector3 Offset(float heading, Vector3 offset)
        {
            double h = heading * System.Math.PI / 180;
            float cos = (float)System.Math.Cos(h), sin = (float)System.Math.Sin(h);
            return new Vector3(X + offset.X * cos - offset.Y * sin, Y + offset.X * sin + offset.Y * cos, Z + offset.Z);
        }
    }

    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y) { X = x; Y = y; }
    }
}
