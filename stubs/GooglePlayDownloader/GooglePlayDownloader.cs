// Stand-in for the Play expansion-file downloader: files in the OBB_FOLDER folder; FetchOBB writes a blank main file.
using System;
using System.IO;

public static class GooglePlayDownloader
{
    /// <summary>Whether the game runs on an Android device; off Android the downloader is not used.</summary>
    public static bool OnAndroid = true;

    /// <summary>The app's package name and version code, which name the expansion files.</summary>
    public static string PackageName = "app";
    public static int VersionCode = 1;

    /// <summary>How many times FetchOBB was asked.</summary>
    public static int FetchRequests;

    public static bool RunningOnAndroid()
    {
        return OnAndroid;
    }

    /// <summary>The folder that the OBB_FOLDER environment variable names, else "obb" under the temp folder.</summary>
    public static string GetExpansionFilePath()
    {
        string folder = Environment.GetEnvironmentVariable("OBB_FOLDER");
        if (string.IsNullOrEmpty(folder))
            folder = Path.Combine(Path.GetTempPath(), "obb");
        return folder;
    }

    public static string GetMainOBBPath(string expansionFilePath)
    {
        return ExistingFile(expansionFilePath, "main");
    }

    public static string GetPatchOBBPath(string expansionFilePath)
    {
        return ExistingFile(expansionFilePath, "patch");
    }

    /// <summary>Downloads the main expansion file: a blank one is written to the expansion folder.</summary>
    public static void FetchOBB()
    {
        FetchRequests++;
        string folder = GetExpansionFilePath();
        Directory.CreateDirectory(folder);
        File.WriteAllBytes(FileName(folder, "main"), new byte[0]);
    }

    static string FileName(string folder, string kind)
    {
        return Path.Combine(folder, kind + "." + VersionCode + "." + PackageName + ".obb");
    }

    static string ExistingFile(string folder, string kind)
    {
        if (folder == null)
            return null;
        string path = FileName(folder, kind);
        return File.Exists(path) ? path : null;
    }

    public static void Reset()
    {
        OnAndroid = true;
        PackageName = "app";
        VersionCode = 1;
        FetchRequests = 0;
    }
}
