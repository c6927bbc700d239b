using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// One request at a time, as a person at a browser: Mono's SQLite membership provider fails concurrent password changes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackLogger.Tests
{
    /// <summary>A browser session with the running site (its cookies kept), at BACKLOGGER_URL.</summary>
    public class Site
    {
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("BACKLOGGER_URL") ?? "http://127.0.0.1:8080"),
            Timeout = TimeSpan.FromMinutes(5)
        };

        /// <summary>The address the last request ended at, after redirects.</summary>
        public string Path { get; private set; }

        public string Get(string path)
        {
            return Read(_client.GetAsync(path).Result);
        }

        public string Post(string path, params string[] fields)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2)
                pairs.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return Read(_client.PostAsync(path, new FormUrlEncodedContent(pairs)).Result);
        }

        private string Read(HttpResponseMessage response)
        {
            Path = response.RequestMessage.RequestUri.PathAndQuery;
            string body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, response.StatusCode + ": " + body);
            return body;
        }

        /// <summary>The id in the first link to /Controller/Details/{id} whose text is the given title.</summary>
        public static int IdOf(string page, string controller, string title)
        {
            Match link = Regex.Match(page, "/" + controller + "/Details/(\\d+)\">" + Regex.Escape(title) + "<");
            Assert.True(link.Success, title + " is not linked in " + page);
            return int.Parse(link.Groups[1].Value);
        }

        public static string Unique(string name)
        {
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
