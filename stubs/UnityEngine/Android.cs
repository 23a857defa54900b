// Stand-in for Unity's Android bridge: no Java runs here; each object logs what it is asked to
// do, a static field reads as its qualified name, and calls that return an object return the
// object called (as the Intent builder methods do).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject (string className, params object[] args) { this.className = className; }

		public override string ToString () { return className; }

		public T GetStatic<T> (string fieldName)
		{
			object value = typeof (T) == typeof (string) ? (object) (className + "." + fieldName) : new AndroidJavaObject (className + "." + fieldName);
			return (T) value;
		}

		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return (T) (object) this;
		}

		public void Call (string methodName, params object[] args)
		{
			Debug.Log ("Android " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}
