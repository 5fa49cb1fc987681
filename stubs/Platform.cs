// Stands in for the Unity engine: stored settings, the device's folders and screen, pictures, the
// web request, the log and the plain value types, with only the members that src/ and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using BigGustave;

namespace UnityEngine
{
    /// <summary>Typed values kept in a file in persistentDataPath, so they outlast the process.</summary>
    public static class PlayerPrefs
    {
        class Stored
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Stored stored;
        static string storedIn;

        /// <summary>
        /// Values live in a JSON file under persistentDataPath, and the cache reloads whenever that
        /// path changes, so each test folder has its own values; Unity keeps them in a platform
        /// store outside that folder.
        /// </summary>
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Stored Values
        {
            get
            {
                if (storedIn != FilePath)
                {
                    storedIn = FilePath;
                    stored = File.Exists(storedIn) ? JsonSerializer.Deserialize<Stored>(File.ReadAllText(storedIn)) : new Stored();
                }
                return stored;
            }
        }

        static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values.strings.Remove(key);
            Values.ints[key] = value;
            // Each Set and DeleteKey writes the file at once, while Unity writes on quit or on
            // PlayerPrefs.Save.
            Save();
        }

        public static void SetString(string key, string value)
        {
            Values.ints.Remove(key);
            Values.strings[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return Values.ints.ContainsKey(key) || Values.strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.ints.Remove(key);
            Values.strings.Remove(key);
            Save();
        }
    }

    public static class Application
    {
        public static string productName { get { return "DressUp"; } }

        /// <summary>The user's data folder by default; the host and the tests may set another.</summary>
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), productName);

        /// <summary>The device's browser is not rebuilt: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// Writable fields fixed at 360 by 640 here; in Unity these are read-only properties of the
        /// real screen.
        /// </summary>
        public static int width = 360;
        public static int height = 640;
        public static int sleepTimeout;
    }

    /// <summary>The renderer is not rebuilt: a capture is a blank PNG of the screen's size, written at the end of the frame.</summary>
    public static class ScreenCapture
    {
        public static void CaptureScreenshot(string filename)
        {
            Engine.Capture(filename);
        }

        internal static void Write(string filename)
        {
            string file = Path.IsPathRooted(filename) ? filename : Path.Combine(Application.persistentDataPath, filename);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, PngBuilder.Create(Screen.width, Screen.height, false).Save(new PngBuilder.SaveOptions()));
        }
    }

    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public bool LoadImage(byte[] data)
        {
            // Only the size is read and no pixels are kept, while Unity loads the pixels into the
            // texture.
            Png png = Png.Open(data, new PngOpenerSettings());
            width = png.Width;
            height = png.Height;
            return true;
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The pivot is ignored here; Unity places the sprite around it.
            return new Sprite { rect = rect, texture = texture };
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    /// <summary>A real GET through HttpClient, which honours HTTPS_PROXY; yielded until it ends.</summary>
    public class WWW : IEnumerator
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<string> request;

        public WWW(string url)
        {
            request = Get(url);
        }

        static async Task<string> Get(string url)
        {
            try
            {
                using (HttpResponseMessage response = await client.GetAsync(url))
                    return response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public string error { get { return request.Result; } }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return !request.IsCompleted;
        }

        public void Reset() { }
    }
}
