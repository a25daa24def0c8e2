// Plain stand-in of the Unity 4 engine's WWW, WWWForm and WaitForSeconds, written for this project.
// WWW does a real HTTP GET, or a POST of its form, with System.Net.Http.HttpClient, whose DefaultProxy
// can point the addresses at a server on this machine.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    public sealed class WWW
    {
        readonly Task<string> task;
        string _error;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            task = Fetch(url, form);
        }

        async Task<string> Fetch(string url, WWWForm form)
        {
            try
            {
                using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                using (HttpResponseMessage answer = form == null ? await client.GetAsync(url)
                    : await client.PostAsync(url, new FormUrlEncodedContent(form.fields)))
                {
                    string body = await answer.Content.ReadAsStringAsync();
                    if (answer.IsSuccessStatusCode) return body;
                    _error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                _error = e.GetBaseException().Message;
            }
            return "";
        }

        internal void Wait() { task.Wait(); }

        public bool isDone { get { return task.IsCompleted; } }
        public string text { get { return isDone ? task.Result : ""; } }
        public string error { get { return isDone ? _error : null; } }
    }
}
