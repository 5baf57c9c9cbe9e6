/*
 * Keeps one static instance per TSelf. Awake registers the first one and destroys the GameObject
 * of any later duplicate, and OnDestroy clears the slot when the registered instance goes.
 */
using UnityEngine;

public class SingletonW<TSelf> : MonoBehaviour
	where TSelf : MonoBehaviour
{
	protected static TSelf instance;
	protected string nc = string.Empty;
	
	public static TSelf Instance
	{
		get
		{
			return instance;
		}
		private set
		{
			instance = value;
		}
	}
	
	protected virtual void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
		}
		else if (nc == "pause")
		{
			instance = this as TSelf;
		}
		else
		{
			instance = this as TSelf;
		}
	}
	
	protected void OnDestroy()
	{
		if (instance == this)
			Instance = null;
	}
}
