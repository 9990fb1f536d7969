// Stand-in for the Unity engine, which is not rebuilt here: only what the project's scripts call.
namespace UnityEngine
{
	public class Object
	{
		bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		// As in Unity, an object tests true in an if while it exists, false when null or destroyed.
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}
	}

	public class MonoBehaviour : Object
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}
