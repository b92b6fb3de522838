/*
 * Fades a full-screen colour in and out around a scene change. Alpha rises 0.05 per frame, and at
 * 1 the target scene loads while this object is kept alive. OnLevelWasLoaded then flips to fading
 * in, and the object destroys itself once alpha is back to 0.
 */
using UnityEngine;

public class Fader : MonoBehaviour
{
public bool start;
 /// <summary>
 /// This is static, so every Fader shares one alpha; starting from 0, it reaches 1 after 20 frames.
 /// </summary>
 public static float alpha = 0;
 public float fadeDamp;
 public string fadescene;
 public string LevelName;
 public Color fadecolor;
 public static bool isFadeIn;
 public int loadLevel;
 public bool LoadOnStr;
 Texture2D texture2d;
	// Use this for initialization
	void Start ()
    {
        AudioListener.volume = 1;
        isFadeIn = false;
	}

    void Update()
    {
        if (isFadeIn)
        {
            alpha -= 0.05f;
        }
        else
        {
            alpha += 0.05f;
        }

        // LoadOnStr picks loading by LevelName instead of by the build index in loadLevel.
        if (LoadOnStr)
        {
            if (alpha >= 1 && !isFadeIn)
            {
                Application.LoadLevel(LevelName);
                DontDestroyOnLoad(gameObject);
            }
            else if (alpha <= 0 && isFadeIn)
            {

                Destroy(gameObject);
            }
        }
        else
        {
            if (alpha >= 1 && !isFadeIn)
            {
                Application.LoadLevel(loadLevel);
                DontDestroyOnLoad(gameObject);
            }
            else if (alpha <= 0 && isFadeIn)
            {

                Destroy(gameObject);
            }
        }
        
    }
 	void OnGUI()
    {
        // Drawing is optional; with start false, the timing and the scene load still run but
        // nothing is shown.
        if (!start)
        {
            return;
        }
        
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        // One 1x1 texture is made on the first OnGUI call and painted on each.
        if (texture2d == null) texture2d = new Texture2D(1, 1);
        texture2d.SetPixel(0, 0, fadecolor);
        texture2d.Apply();

        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), texture2d);
    }

    void OnLevelWasLoaded(int Level)
    {
        AudioManager.fader = AudioManager.Fade.In;
        isFadeIn = true;
    }
}
