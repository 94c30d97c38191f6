// Stand-in for the game engine (UnityEngine), which is not here and is not rebuilt: only the members
// that the scripts in src/ call, plus what the host in example/ needs to drive them. Transform maths,
// ray hits against sphere colliders and saved preferences do the real work; there is no renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;

		public static float Distance(Vector3 a, Vector3 b) => Numerics.Vector3.Distance(a, b);

		public static implicit operator Numerics.Vector3(Vector3 v) => new Numerics.Vector3(v.x, v.y, v.z);

		public static implicit operator Vector3(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public static Quaternion identity => new Numerics.Quaternion(0, 0, 0, 1);

		/// <summary>
		/// Degrees; turns about z, then x, then y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = MathF.PI / 180;
			return Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => Numerics.Quaternion.Multiply(a, b);

		public static Vector3 operator *(Quaternion q, Vector3 v) => Numerics.Vector3.Transform(v, q);

		public static implicit operator Numerics.Quaternion(Quaternion q) => new Numerics.Quaternion(q.x, q.y, q.z, q.w);

		public static implicit operator Quaternion(Numerics.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		private Quaternion stored = Quaternion.identity;

		public Vector3 position;

		/// <summary>
		/// What is set is normalised, as the engine does with fields written one by one.
		/// </summary>
		public Quaternion rotation
		{
			get => stored;
			set => stored = Numerics.Quaternion.Normalize(value);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void Translate(float x, float y, float z) => position += TransformDirection(new Vector3(x, y, z));

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

		/// <summary>
		/// Turns the forward axis at the point, keeping the world up as near as it can.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Numerics.Vector3 forward = Numerics.Vector3.Normalize(worldPosition - position);
			Numerics.Vector3 right = Numerics.Vector3.Normalize(Numerics.Vector3.Cross(Vector3.up, forward));
			Numerics.Vector3 up = Numerics.Vector3.Cross(forward, right);
			rotation = Numerics.Quaternion.CreateFromRotationMatrix(new Numerics.Matrix4x4(
				right.X, right.Y, right.Z, 0,
				up.X, up.Y, up.Z, 0,
				forward.X, forward.Y, forward.Z, 0,
				0, 0, 0, 1));
		}
	}

	public class GameObject
	{
		/// <summary>
		/// The objects of the loaded scene; the host clears it when it loads another.
		/// </summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		private readonly List<Component> components = new List<Component>();

		public string name;

		public bool activeSelf = true;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>
		/// Finds an object of the loaded scene by name, shown or hidden.
		/// </summary>
		public static GameObject Find(string name) => scene.Find(found => found.name == name);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);

		/// <summary>
		/// Calls the method of that name, where it has one, on every component, as the engine calls
		/// Main, Start and Update, and as a button calls its handler.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
			}
		}
	}

	public class AudioSource : Component
	{
		public float pitch = 1;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public static class Time
	{
		public static float deltaTime;

		public static float timeSinceLevelLoad;

		public static float timeScale = 1;
	}

	public static class Input
	{
		/// <summary>
		/// The keys the player holds down, set by the host.
		/// </summary>
		public static readonly HashSet<string> held = new HashSet<string>();

		public static bool GetKey(string name) => held.Contains(name);
	}

	public static class Physics
	{
		/// <summary>
		/// True when the ray meets a sphere collider of an active object of the loaded scene within
		/// maxDistance; a collider that holds the origin is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			Numerics.Vector3 unit = Numerics.Vector3.Normalize(direction);
			foreach (GameObject found in GameObject.scene)
			{
				SphereCollider collider = found.GetComponent<SphereCollider>();
				if (!found.activeSelf || collider == null)
				{
					continue;
				}
				Numerics.Vector3 offset = origin - found.transform.position;
				float along = Numerics.Vector3.Dot(offset, unit);
				float outside = offset.LengthSquared() - collider.radius * collider.radius;
				float discriminant = along * along - outside;
				if (outside > 0 && along < 0 && discriminant >= 0 && -along - MathF.Sqrt(discriminant) <= maxDistance)
				{
					return true;
				}
			}
			return false;
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static string loadedLevelName;

		/// <summary>
		/// Set by LoadLevel; the host loads the scene after the frame and clears it.
		/// </summary>
		public static bool isLoadingLevel;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			isLoadingLevel = true;
			Console.WriteLine("LoadLevel: " + name);
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>
	/// Named only by the scripts' using lines.
	/// </summary>
	public static class Random
	{
	}

	/// <summary>
	/// Keeps its ints in a plain text file in the working directory, key=value a line.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string Saved = "PlayerPrefs.txt";

		public static int GetInt(string key) => Read().TryGetValue(key, out string value) ? int.Parse(value) : 0;

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> saved = Read();
			saved[key] = value.ToString();
			File.WriteAllLines(Saved, saved.Select(pair => pair.Key + "=" + pair.Value));
		}

		private static Dictionary<string, string> Read() => !File.Exists(Saved)
			? new Dictionary<string, string>()
			: File.ReadAllLines(Saved).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
	}

	/// <summary>
	/// The Android bridge: writes each Java call it would make as one line.
	/// </summary>
	public class AndroidJavaObject
	{
		protected string name;

		protected AndroidJavaObject()
		{
		}

		public AndroidJavaObject(string className, params object[] args)
		{
			name = className;
			Write("new " + className, args);
		}

		public void Call(string methodName, params object[] args) => Write(name + "." + methodName, args);

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return default(T);
		}

		/// <summary>
		/// A static field reads as class.FIELD.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			AndroidJavaClass field = new AndroidJavaClass(name + "." + fieldName);
			return typeof(T) == typeof(string) ? (T)(object)field.name : (T)(object)field;
		}

		public override string ToString() => name;

		private static void Write(string call, object[] args) => Console.WriteLine("Android: " + call + "(" + string.Join(", ", args) + ")");
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			name = className;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
	}

	public class Slider : Component
	{
		public float value;
	}
}
