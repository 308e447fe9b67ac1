using UnityEngine;

namespace DRARITEC.Unity
{
	/// <summary>
	/// Vector utilities.
	/// </summary>
	public static class VectorUtils
	{
		public const float VectorEqualityEpsilon = 0.001f;

		/// <summary>
		/// Maps v from [x1, x2] onto [y1, y2] without clamping; x1 must differ from x2. For v=5,
		/// x1=0, x2=10, y1=(0,0,0), y2=(10,0,0) the result is (5,0,0).
		/// </summary>
		public static Vector3 Linear(float v, float x1, float x2, Vector3 y1, Vector3 y2)
		{
			return ((y2 - y1) * (v - x1) / (x2 - x1)) + y1;
		}

		public static Vector3 LinearClamp(float v, float x1, float x2, Vector3 y1, Vector3 y2)
		{
			// Same mapping kept inside [y1, y2]: v=15 gives (10,0,0).
			return ((y2 - y1) *  Mathf.Clamp01((v - x1) / (x2 - x1))) + y1;
		}

		/// <summary>
		/// Makes vector.
		/// </summary>
		/// <returns>Vector.</returns>
		/// <param name="angle">Angle.</param>
		/// <param name="magnitude">Magnitude.</param>
		public static Vector2 MakeByAngle(float angle, float magnitude = 1.0f)
		{
			// The angle is in radians; angle 0 gives (magnitude, 0).
			return new Vector2(Mathf.Cos(angle), Mathf.Sin(angle)) * magnitude;
		}

		/// <summary>
		/// Triangle area computed from the three points.
		/// </summary>
		/// <param name="pt1">Point 1.</param>
		/// <param name="pt2">Point 2.</param>
		/// <param name="pt3">Point 3.</param>
		public static float TriangleArea(Vector2 pt1, Vector2 pt2, Vector2 pt3)
		{
			float a = (pt2 - pt1).magnitude;
			float b = (pt3 - pt2).magnitude;
			float c = (pt1 - pt3).magnitude;
			float s = (a + b + c) * 0.5f;
			
			// Heron's formula. For (0,0), (3,0), (0,4): sides 3, 5, 4, s=6, area sqrt(6*3*1*2)=6.
			return Mathf.Sqrt(s * (s - a) * (s - b) * (s - c));
		}

        
        public static bool Equals(Vector3 v, Vector3 other, float epsilon)
        {
            // Compares directions only, so lengths are ignored. With epsilon 0.001 the dot product
            // must reach 0.999, about 2.6 degrees apart. A zero vector never matches.
            return Vector3.Dot(v.normalized, other.normalized) >= 1.0f - epsilon;
        }

        public static bool Equals(Vector3 v, Vector3 other)
        {
            return Equals(v, other, VectorEqualityEpsilon);
        }

    }
}
