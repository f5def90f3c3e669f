// Stand-in for the Unity engine's time, saved prefs, log and web requests (not Unity itself).
// Prefs live in memory; WWW makes a real HTTP request through HttpClient.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Scaled seconds since the level began, and of the last frame.</summary>
        public static float time, deltaTime;
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log.Add(message?.ToString());
            Console.WriteLine(message);
        }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    /// <summary>A GET, or a form POST, that runs while the frames go on; a coroutine that yields it waits until it is done.</summary>
    public class WWW
    {
        readonly Task<(string text, string error)> request;

        public WWW(string url) { request = Send(client => client.GetAsync(url)); }
        public WWW(string url, WWWForm form) { request = Send(client => client.PostAsync(url, new FormUrlEncodedContent(form.fields))); }

        static async Task<(string, string)> Send(Func<HttpClient, Task<HttpResponseMessage>> send)
        {
            try
            {
                using var client = new HttpClient();
                using var reply = await send(client).ConfigureAwait(false);
                var body = await reply.Content.ReadAsStringAsync().ConfigureAwait(false);
                return reply.IsSuccessStatusCode ? (body, null) : (body, (int)reply.StatusCode + " " + reply.ReasonPhrase);
            }
            catch (Exception e)
            {
                return ("", e.Message);
            }
        }

        public bool isDone => request.IsCompleted;
        public string text => isDone ? request.Result.text : "";
        /// <summary>Null on success.</summary>
        public string error => isDone ? request.Result.error : null;
    }
}

namespace UnityEngine.UI
{
}
