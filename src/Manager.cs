/*
 * Singleton base whose surviving instance persists across scene loads.
 */
using UnityEngine;

public class Manager<TManager> : SingletonW<TManager>
	where TManager : MonoBehaviour
{
	protected override void Awake()
	{
		base.Awake();

		DontDestroyOnLoad(this);
		DontDestroyOnLoad(gameObject);
	}
}
