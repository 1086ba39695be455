// Stand-in for UnityEngine.MonoBehaviour and its coroutines, which can yield null, WaitForSeconds or WWW.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// As in Unity, the routine runs at once up to its first yield.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			Engine.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		double resumeAt;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		// A routine waits for its seconds to pass, or for the next frame.
		internal bool Due { get { return Engine.time >= resumeAt; } }

		internal void Step()
		{
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			resumeAt = Engine.time + (routine.Current is WaitForSeconds wait ? wait.seconds - 1e-6 : 1e-6);
		}
	}
}
