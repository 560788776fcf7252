using UnityEngine;

public abstract class Singletone<T> : EventDispatcher where T : MonoBehaviour
{
	private static T _instance = default(T);
	
	protected Singletone()
	{
	}
	
	public static T instance
	{
		get
		{
			// Unity's overloaded null check also treats a destroyed component as null, so a stale
			// reference is looked up again.
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(T)) as T;
				//if singleton instance is null, it forces a new instance of object to be created
				if (_instance == null)
				{
					// With no instance in the scene, a new GameObject named after the type is
					// created to host one.
					_instance = new GameObject().AddComponent<T>();
					_instance.gameObject.name = _instance.GetType().Name;
				}
			}
			
			return _instance;
		}
	}

	/// <summary>
	/// Destroyed을 체크하여 인스턴스의 제거유무를 확인할 수 있다.
	/// </summary>
	public static bool IsDestroyed
	{
		get
		{
			// True before first access as well as after destruction.
			if(_instance == null)
				return true;
			return false;
		}
	}
}
