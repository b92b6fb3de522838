/*
 * Checks that the Android main expansion (OBB) file is present, asks for a download if it is not,
 * then waits for the file and loads the "ComicStoryNew" scene. OnGUI, which Unity may call several
 * times a frame, does the checks and starts the loadLevel coroutine. The alreadyLogged and
 * OneTimeFetch flags keep each kind of start to one, and downloadStarted lets only the first
 * coroutine that finds the file do the load.
 */
using UnityEngine;
using System.Collections;

public class DownloadObb : MonoBehaviour
{
    string expPath;
    string nextScene = "ComicStoryNew";
    string logtxt;
    bool alreadyLogged;
    bool downloadStarted;
    public bool OneTimeFetch;

    public UILabel LoadingText;
    void Awake()
    {
        OneTimeFetch = false;
    }
    void log(string t)
    {
        // Lines build up in logtxt and also go to the console with a "MYLOG " prefix.
        logtxt += t + "\n";
        print("MYLOG " + t);
    }

    void OnGUI()
    {
     
            if (!GooglePlayDownloader.RunningOnAndroid()) 
            {
                LoadingText.text = "Use GooglePlayDownloader only on Android device!";
                return;
            }    

        expPath = GooglePlayDownloader.GetExpansionFilePath(); 
            // A null path ends this call with nothing shown, and the check repeats on the next GUI
            // event.
            if (expPath == null) 
            {
                    
                    return;
            }


        string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
        string patchPath = GooglePlayDownloader.GetPatchOBBPath(expPath);                
            if (!alreadyLogged) 
            {
                alreadyLogged = true;                        
                log("expPath = " + expPath);
                log("Main = " + mainPath);
                if (mainPath != null)
                    log("Main = " + mainPath.Substring(expPath.Length));
                    
                        if (mainPath != null)
                            StartCoroutine(loadLevel());
            }
                    
                    if (mainPath == null && !OneTimeFetch)
                    {
                        LoadingText.text = "Downloading From Server";
                        GooglePlayDownloader.FetchOBB();
                        StartCoroutine(loadLevel());
                        OneTimeFetch = true;
                    }
        
    }

    protected IEnumerator loadLevel()
    {
        string mainPath;
        // Polls every half second and treats a null main path as the file not being present yet.
        do
        {
            // Wait for download to complete
            yield return new WaitForSeconds(0.5f);
            mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
            log("waiting mainPath " + mainPath);
            
        }
        while (mainPath == null);

        if (!downloadStarted)
        {
            downloadStarted = true;
            string uri = "file://" + mainPath;
            log("downloading " + uri);
            WWW www = WWW.LoadFromCacheOrDownload(uri, 0);
            yield return www;

            if (www.error != null)
            {
                log("wwww error " + www.error);
            }
            else
            {
                Debug.Log("Loading_MainMenuTest_1");
                Application.LoadLevel(nextScene);
            }

        }
    }

}
