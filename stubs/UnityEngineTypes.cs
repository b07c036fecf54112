// Stand-in for the Unity engine (UnityEngine): plain value types and static services (time, screen, levels, resources, logging).
using System;
using System.Globalization;
using System.IO;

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

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		/// <summary>
		/// Each axis may differ by up to 1e-5. Unity instead compares the squared length of the
		/// difference with 1e-10, so points (9e-6, 9e-6, 9e-6) apart are equal here but not in
		/// Unity.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return Math.Abs(a.x - b.x) <= 1e-5f && Math.Abs(a.y - b.y) <= 1e-5f && Math.Abs(a.z - b.z) <= 1e-5f;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			if (!(other is Vector3))
			{
				return false;
			}
			Vector3 v = (Vector3)other;
			return x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(x, y, z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public static class Screen
	{
		// No display here, so the size is whatever the host sets.
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		private static readonly System.Random s_random = new System.Random();

		public static int Range(int min, int max)
		{
			return s_random.Next(min, max);
		}
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public class WaitForEndOfFrame
	{
	}

	public class Coroutine
	{
	}

	public static class Resources
	{
		/// <summary>
		/// The type argument is ignored. Only a .txt file under Resources beside the program is
		/// read, always as a TextAsset.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file))
			{
				return null;
			}
			TextAsset asset = new TextAsset();
			asset.name = Path.GetFileName(path);
			asset.text = File.ReadAllText(file, System.Text.Encoding.UTF8);
			return asset;
		}
	}

	public static class Application
	{
		private static string m_persistentDataPath;

		// The build settings' scene list.
		public static string[] levels { get; set; } = { "Loading", "Menu_Main", "World", "Game" };

		public static int loadedLevel { get; internal set; } = 0;
		public static string loadedLevelName { get; internal set; } = "Loading";

		// Builds a level's objects in code once it is loaded, standing in for the scene file.
		public static Action<int> levelBuilder;

		public static string persistentDataPath
		{
			get
			{
				if (m_persistentDataPath == null)
				{
					m_persistentDataPath = Path.Combine(AppContext.BaseDirectory, "persistent");
				}
				Directory.CreateDirectory(m_persistentDataPath);
				return m_persistentDataPath;
			}
			set { m_persistentDataPath = value; }
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			int index = Array.IndexOf(levels, name);
			if (index < 0)
			{
				throw new ArgumentException("Level '" + name + "' is not in the build settings");
			}
			return LoadLevelAsync(index);
		}

		public static AsyncOperation LoadLevelAsync(int index)
		{
			if (index < 0 || index >= levels.Length)
			{
				throw new ArgumentException("Level " + index + " is not in the build settings");
			}
			AsyncOperation operation = new AsyncOperation();
			Engine.QueueLoad(index, operation);
			return operation;
		}
	}
}
