// Stand-in for the Unity engine (UnityEngine): the frame loop and its bookkeeping (live objects, Start/Update, Invoke, coroutines, level loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	// The engine's frame: the host program and tests call RunFrame once per frame.
	public static class Engine
	{
		private class PendingInvoke
		{
			public MonoBehaviour owner;
			public string methodName;
			public float dueTime;
		}

		private class RunningCoroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int lastSteppedFrame;
		}

		private class PendingLoad
		{
			public int index;
			public AsyncOperation operation;
		}

		private static readonly List<GameObject> s_liveObjects = new List<GameObject>();
		private static readonly HashSet<MonoBehaviour> s_started = new HashSet<MonoBehaviour>(ReferenceEqualityComparer.Instance);
		private static readonly List<PendingInvoke> s_invokes = new List<PendingInvoke>();
		private static readonly List<RunningCoroutine> s_coroutines = new List<RunningCoroutine>();
		private static readonly List<PendingLoad> s_loads = new List<PendingLoad>();
		private static int s_frame;

		public static void RunFrame(float deltaTime)
		{
			s_frame++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (GameObject gameObject in s_liveObjects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour == null || !gameObject.m_isLive || !gameObject.activeInHierarchy)
					{
						continue;
					}
					if (s_started.Add(behaviour))
					{
						CallIfPresent(behaviour, "Start");
					}
					CallIfPresent(behaviour, "Update");
				}
			}

			foreach (PendingInvoke invoke in s_invokes.ToArray())
			{
				if (invoke.dueTime > Time.time)
				{
					continue;
				}
				s_invokes.Remove(invoke);
				if (!invoke.owner.gameObject.m_isLive)
				{
					continue;
				}
				MethodInfo method = FindMethod(invoke.owner.GetType(), invoke.methodName, 0);
				if (method == null)
				{
					Debug.Log("Trying to Invoke method: " + invoke.owner.GetType().Name + "." + invoke.methodName + " couldn't be called.");
					continue;
				}
				Call(method, invoke.owner, null);
			}

			foreach (RunningCoroutine coroutine in s_coroutines.ToArray())
			{
				if (coroutine.lastSteppedFrame == s_frame)
				{
					continue;
				}
				// A coroutine stops only when a level load drops its object; Unity also stops it
				// when the object is deactivated.
				if (!coroutine.owner.gameObject.m_isLive)
				{
					s_coroutines.Remove(coroutine);
					continue;
				}
				// Only an AsyncOperation holds a coroutine back. Any other yielded value,
				// WaitForEndOfFrame included, resumes it next frame, while Unity resumes
				// WaitForEndOfFrame at the end of the same frame.
				AsyncOperation waitingOn = coroutine.routine.Current as AsyncOperation;
				if (waitingOn != null && !waitingOn.isDone)
				{
					continue;
				}
				Step(coroutine);
			}

			while (s_loads.Count > 0)
			{
				PendingLoad load = s_loads[0];
				s_loads.RemoveAt(0);
				PerformLoad(load);
			}
		}

		internal static void Register(GameObject gameObject)
		{
			gameObject.m_isLive = true;
			s_liveObjects.Add(gameObject);
		}

		internal static GameObject FindLive(string name)
		{
			foreach (GameObject gameObject in s_liveObjects)
			{
				if (gameObject.name == name && gameObject.activeInHierarchy)
				{
					return gameObject;
				}
			}
			return null;
		}

		internal static void AddInvoke(MonoBehaviour owner, string methodName, float dueTime)
		{
			PendingInvoke invoke = new PendingInvoke();
			invoke.owner = owner;
			invoke.methodName = methodName;
			invoke.dueTime = dueTime;
			s_invokes.Add(invoke);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			RunningCoroutine coroutine = new RunningCoroutine();
			coroutine.owner = owner;
			coroutine.routine = routine;
			s_coroutines.Add(coroutine);
			Step(coroutine);
			return new Coroutine();
		}

		internal static void QueueLoad(int index, AsyncOperation operation)
		{
			PendingLoad load = new PendingLoad();
			load.index = index;
			load.operation = operation;
			s_loads.Add(load);
		}

		// Finds a method (static ones too) by name and parameter count, private ones too, on the type or its base types.
		internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type current = type; current != null; current = current.BaseType)
			{
				foreach (MethodInfo method in current.GetMethods(flags))
				{
					if (method.Name == name && method.GetParameters().Length == parameterCount)
					{
						return method;
					}
				}
			}
			return null;
		}

		// Calls a method found by reflection, letting its own exception through rather than TargetInvocationException.
		internal static object Call(MethodInfo method, object target, object[] arguments)
		{
			try
			{
				return method.Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}

		private static void CallIfPresent(MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = FindMethod(behaviour.GetType(), methodName, 0);
			if (method != null)
			{
				Call(method, behaviour, null);
			}
		}

		private static void Step(RunningCoroutine coroutine)
		{
			coroutine.lastSteppedFrame = s_frame;
			bool running;
			try
			{
				running = coroutine.routine.MoveNext();
			}
			catch
			{
				s_coroutines.Remove(coroutine);
				throw;
			}
			if (!running)
			{
				s_coroutines.Remove(coroutine);
			}
		}

		private static void PerformLoad(PendingLoad load)
		{
			// Every live object is dropped; nothing survives a load the way Unity's
			// DontDestroyOnLoad objects do.
			foreach (GameObject gameObject in s_liveObjects)
			{
				gameObject.m_isLive = false;
			}
			s_liveObjects.Clear();
			s_started.Clear();
			s_invokes.Clear();
			s_coroutines.Clear();

			Application.loadedLevel = load.index;
			Application.loadedLevelName = Application.levels[load.index];
			if (Application.levelBuilder != null)
			{
				Application.levelBuilder(load.index);
			}
			load.operation.isDone = true;
		}
	}
}
