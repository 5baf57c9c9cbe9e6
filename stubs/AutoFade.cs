// A small working replacement for AutoFade, which src/ calls and no file holds: a fade object
// kept across the load waits out the fade-out, loads the level, waits out the fade-in and
// removes itself. Drawing the colour is the renderer's, which is not here.
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	static AutoFade fading;
	string level;
	float fadeOut, fadeIn;
	bool loaded;

	// While a fade runs, further calls are ignored.
	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
	{
		if (fading != null)
			return;
		fading = new GameObject("AutoFade").AddComponent<AutoFade>();
		DontDestroyOnLoad(fading);
		fading.level = level;
		fading.fadeOut = fadeOutTime;
		fading.fadeIn = fadeInTime;
	}

	void Update()
	{
		if (!loaded)
		{
			fadeOut -= Time.deltaTime;
			if (fadeOut <= 0)
			{
				loaded = true;
				Application.LoadLevel(level);
			}
		}
		else
		{
			fadeIn -= Time.deltaTime;
			if (fadeIn <= 0)
				Destroy(gameObject);
		}
	}
}
