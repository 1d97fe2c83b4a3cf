using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Posttweetr.Tests
{
    /// <summary>
    /// Starts the program's forms against a fresh data folder for the Twitter stand-in, and
    /// delivers the window messages that Windows would send for a user's keys.
    /// </summary>
    static class Driver
    {
        private static string dataFolder;

        /// <summary>
        /// The stand-in service's data folder. Its first use signs in through OAuthForm in a
        /// domain of its own, as the program's first start would: Mono's WebBrowser loads the
        /// AppSettings there, and Mono's RefreshSection doesn't make a domain read them again.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                if (dataFolder == null)
                {
                    dataFolder = Path.Combine(Path.GetTempPath(), "posttweetr-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(dataFolder);
                    File.Copy("users.txt", Path.Combine(dataFolder, "users.txt"));
                    Environment.SetEnvironmentVariable("TWITTER_STANDIN_DIR", dataFolder);
                    AppDomain.CreateDomain("first start", null, AppDomain.CurrentDomain.SetupInformation).DoCallBack(SignIn);
                }
                return dataFolder;
            }
        }

        // Reads the PIN off the authorize page and submits it.
        private static void SignIn()
        {
            using (var oauth = new OAuthForm())
            {
                oauth.Show();
                string page = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("TWITTER_STANDIN_DIR"), "authorize.html"));
                Field<TextBox>(oauth, "PinTextBox").Text = Regex.Match(page, @"\d{7}").Value;
                Field<Button>(oauth, "SubmitButton").PerformClick();
            }
        }

        /// <summary>
        /// Starts Tweet_form with the tokens that the sign-in stored.
        /// </summary>
        public static Tweet_form Start()
        {
            Assert.True(File.Exists(Path.Combine(DataFolder, "tokens.txt")));
            var form = new Tweet_form();
            form.Show();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Send(Control control, int msg, int wParam)
        {
            var message = Message.Create(control.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { message });
        }

        // WM_KEYDOWN, then WM_CHAR for keys that type a character.
        public static void Press(Control control, Keys key)
        {
            Send(control, 0x0100, (int)key);
            if (key == Keys.Enter || key == Keys.Tab || key == Keys.Space)
                Send(control, 0x0102, key == Keys.Enter ? '\r' : key == Keys.Tab ? '\t' : ' ');
        }

        public static void Type(Control control, string text)
        {
            foreach (char c in text)
                Send(control, 0x0102, c);
        }
    }
}
