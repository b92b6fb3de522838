// Stand-in for Unity's engine: Resources.Load, which loads the assets in the folder Resources/ at the repository root.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] extensions = { ".wav", ".ogg", ".png" };
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// The asset at path (no extension) under Resources/: an AudioClip for a .wav or .ogg, a Texture2D for
        /// a .png, each named after its file; null when there is none. The same asset answers each time.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Locate(path);
            if (file == null) return null;
            Object asset;
            if (loaded.TryGetValue(file, out asset)) return asset;
            string name = Path.GetFileNameWithoutExtension(file);
            byte[] data = File.ReadAllBytes(file);
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (ext == ".png") asset = ReadPng(name, data);
            else asset = ext == ".wav" ? ReadWav(name, data) : AudioClip.Create(name, 0, 1, 44100, false);
            loaded[file] = asset;
            return asset;
        }

        /// <summary>The file, found in the Resources folder of the nearest directory at or above the program's own.</summary>
        static string Locate(string path)
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                foreach (string ext in extensions)
                {
                    string file = Path.Combine(dir.FullName, "Resources", path + ext);
                    if (File.Exists(file)) return file;
                }
            return null;
        }

        /// <summary>A clip as long as the WAV's data: its sample count, channels and rate from the fmt and data chunks.</summary>
        static AudioClip ReadWav(string name, byte[] data)
        {
            int channels = 1, rate = 44100, blockAlign = 2, dataSize = 0;
            for (int pos = 12; pos + 8 <= data.Length; )
            {
                string id = System.Text.Encoding.ASCII.GetString(data, pos, 4);
                int size = BitConverter.ToInt32(data, pos + 4);
                if (size < 0) break;
                if (id == "fmt " && pos + 22 <= data.Length)
                {
                    channels = BitConverter.ToInt16(data, pos + 10);
                    rate = BitConverter.ToInt32(data, pos + 12);
                    blockAlign = BitConverter.ToInt16(data, pos + 20);
                }
                else if (id == "data") dataSize = Math.Min(size, data.Length - pos - 8);
                pos += 8 + size + (size & 1);
            }
            return AudioClip.Create(name, dataSize / Math.Max(blockAlign, 1), channels, rate, false);
        }

        /// <summary>A texture of the PNG's size (from its IHDR header).</summary>
        static Texture2D ReadPng(string name, byte[] data)
        {
            int width = data.Length >= 24 ? ReadBigEndian(data, 16) : 1;
            int height = data.Length >= 24 ? ReadBigEndian(data, 20) : 1;
            return new Texture2D(width, height) { name = name };
        }

        static int ReadBigEndian(byte[] data, int at)
        {
            return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
        }
    }
}
