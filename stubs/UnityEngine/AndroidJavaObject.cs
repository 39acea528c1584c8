// Stands in for Unity's AndroidJavaObject and the Java ad plugin behind it: nothing is called in
// Java; the constructor and each Call print the Java class and the method, and Call<T> answers
// the default, so Call<bool> is false (no interstitial loaded, no mini ad).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		private readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Debug.Log("new " + className);
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log(className + "." + methodName);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName);
			return default(T);
		}
	}
}
