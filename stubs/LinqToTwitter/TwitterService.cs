// Stand-in for the Twitter service, which can't be reached from here. Its data lives in the
// folder named by the environment variable TWITTER_STANDIN_DIR: users.txt (each line an account's
// screen name, then the names it follows; the first account is the one that signs in), and the
// files it writes: authorize.html, tokens.txt and statuses.txt. Refusals are WebExceptions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace LinqToTwitter
{
    static class TwitterService
    {
        private static readonly Random random = new Random();
        private static readonly Dictionary<string, string> pins = new Dictionary<string, string>();

        private static string DataFile(string name)
        {
            string folder = Environment.GetEnvironmentVariable("TWITTER_STANDIN_DIR")
                ?? throw new InvalidOperationException("TWITTER_STANDIN_DIR is not set.");
            return Path.Combine(folder, name);
        }

        private static IEnumerable<string[]> Lines(string name)
        {
            string path = DataFile(name);
            if (!File.Exists(path)) return Enumerable.Empty<string[]>();
            return File.ReadAllLines(path).Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(fields => fields.Length > 0);
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static IEnumerable<string[]> Users()
        {
            return Lines("users.txt");
        }

        /// <summary>
        /// Makes a request token and its PIN, and writes the authorize page that shows the PIN.
        /// </summary>
        public static string RequestToken(out string pageUrl)
        {
            string token = NewToken();
            string pin = random.Next(10000000).ToString("D7");
            pins[token] = pin;
            string page = DataFile("authorize.html");
            File.WriteAllText(page, "<html><body><p>Sign in as @" + Users().First()[0] + ". Your PIN: <b>" + pin + "</b></p></body></html>");
            pageUrl = new Uri(Path.GetFullPath(page)).AbsoluteUri;
            return token;
        }

        /// <summary>
        /// Exchanges a request token and its PIN for an access token and secret, which are kept.
        /// </summary>
        public static string AccessToken(string requestToken, string pin, out string secret)
        {
            string expected;
            if (requestToken == null || !pins.TryGetValue(requestToken, out expected) || expected != pin)
                throw new WebException("(401) Unauthorized: the PIN is not valid.");
            pins.Remove(requestToken);
            string token = NewToken();
            secret = NewToken();
            File.AppendAllText(DataFile("tokens.txt"), token + " " + secret + " " + Users().First()[0] + Environment.NewLine);
            return token;
        }

        /// <summary>
        /// The screen name of the account that the token pair was issued for.
        /// </summary>
        public static string ScreenName(string token, string secret)
        {
            var issued = Lines("tokens.txt").FirstOrDefault(fields => fields.Length == 3 && fields[0] == token && fields[1] == secret);
            if (issued == null)
                throw new WebException("(401) Unauthorized: the token is not valid.");
            return issued[2];
        }

        public static void Post(string screenName, string status)
        {
            if (string.IsNullOrEmpty(status))
                throw new WebException("(403) Forbidden: the status is empty.");
            string line = screenName + "\t" + status.Replace("\r", "").Replace("\n", "\\n");
            string path = DataFile("statuses.txt");
            if (File.Exists(path) && File.ReadLines(path).LastOrDefault(l => l.StartsWith(screenName + "\t")) == line)
                throw new WebException("(403) Forbidden: the status is a duplicate of the last one.");
            File.AppendAllText(path, line + Environment.NewLine);
        }
    }
}
