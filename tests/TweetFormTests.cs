using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Posttweetr.Tests.Driver;

namespace Posttweetr.Tests
{
    public class TweetFormTests
    {
        [Fact]
        public void TypingCountsDownFrom140()
        {
            using (var form = Start())
            {
                var box = Field<TextBox>(form, "Tweet_text");
                box.Text = "";
                Type(box, "hello");
                Assert.Equal("hello", box.Text);
                // The counter holds 140 minus the text's length: 140 - 5 = 135.
                Assert.Equal("135", Field<Label>(form, "Counter").Text);
            }
        }

        [Fact]
        public void MentionCompletesFromFriendList()
        {
            using (var form = Start())
            {
                var box = Field<TextBox>(form, "Tweet_text");
                var list = Field<ListBox>(form, "friendlistbox");
                box.Text = "hi ";
                box.SelectionStart = box.Text.Length;
                Type(box, "@al");
                Assert.True(list.Visible);
                Assert.Equal("@alice", list.SelectedItem);
                // Down and Up move through the matches; a second Up at the first match stays on
                // @alice.
                Press(box, Keys.Down);
                Assert.Equal("@albert", list.SelectedItem);
                Press(box, Keys.Up);
                Press(box, Keys.Up);
                Assert.Equal("@alice", list.SelectedItem);
                Press(box, Keys.Down);
                // Enter replaces the typed "@al" with the selected name and hides the list; Tab
                // does the same below.
                Press(box, Keys.Enter);
                Assert.Equal("hi @albert", box.Text);
                Assert.False(list.Visible);

                Press(box, Keys.Space);
                Type(box, "@ch");
                Assert.Equal("@chris", list.SelectedItem);
                Press(box, Keys.Tab);
                Assert.Equal("hi @albert @chris", box.Text);

                Press(box, Keys.Space);
                Type(box, "@k");
                Assert.True(list.Visible);
                // A space ends the mention and hides the list, and plain letters typed after it
                // don't reopen it.
                Press(box, Keys.Space);
                Assert.False(list.Visible);
                Type(box, "x");
                Assert.False(list.Visible);

                box.Text = "hello world";
                box.SelectionStart = 5;
                Type(box, "@al");
                Press(box, Keys.Enter);
                // Completion works mid-text: "hello@al world" becomes "hello@alice world", and the
                // space lands before the existing one, giving two.
                Press(box, Keys.Space);
                Assert.Equal("hello@alice  world", box.Text);

                Type(box, "@zz");
                // With no name matching "@zz", Up is expected to select @alice.
                Press(box, Keys.Up);
                Assert.Equal("@alice", list.SelectedItem);

                Press(box, Keys.Space);
                // Typing "@al" is expected to show the list even after its items are cleared.
                list.Items.Clear();
                Type(box, "@al");
                Assert.True(list.Visible);
            }
        }

        [Fact]
        public void SignInStoresTokensThatLoadFriendsAtNextStart()
        {
            // Only Driver's single sign-in has written tokens.txt, so it holds one "token secret
            // name" line.
            string issued = File.ReadAllLines(Path.Combine(DataFolder, "tokens.txt")).Single();
            // A wrong PIN: the error box is closed, the dialog ends as cancelled and keeps the tokens.
            using (var oauth = new OAuthForm())
            using (var timer = new Timer { Interval = 100, Enabled = true })
            {
                // Closes each modal form, such as the error box for the refused PIN, every 100 ms
                // so that PerformClick can return.
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                oauth.Show();
                Field<TextBox>(oauth, "PinTextBox").Text = "wrong";
                Field<Button>(oauth, "SubmitButton").PerformClick();
                Assert.Equal(DialogResult.Cancel, oauth.DialogResult);
            }
            var settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            // The kept settings must match that line: the token, the secret stored as
            // twitterAccessToken, then kate, the first account in users.txt.
            Assert.Equal(issued, settings["twitterOAuthToken"].Value + " " + settings["twitterAccessToken"].Value + " kate");
            using (var form = Start())
                Assert.NotEmpty(Field<ListBox>(form, "friendlistbox").Items);
        }

        [Fact]
        public void LoadFillsFriendListAcrossPages()
        {
            var follows = File.ReadLines(Path.Combine(DataFolder, "users.txt")).First().Split(' ').Skip(1).Select(name => "@" + name);
            // More than 20 names need more than one 20-user page, so the equality checks that the
            // pages are joined in order.
            Assert.True(follows.Count() > 20);
            using (var form = Start())
                Assert.Equal(follows, Field<ListBox>(form, "friendlistbox").Items.Cast<string>());
        }

        [Fact]
        public void EnterPostsAndResetsTheBox()
        {
            using (var form = Start())
            {
                var box = Field<TextBox>(form, "Tweet_text");
                string text = "posted " + Guid.NewGuid();
                box.Text = text;
                Press(box, Keys.Enter);
                Assert.Equal("kate\t" + text, File.ReadLines(Path.Combine(DataFolder, "statuses.txt")).Last());
                Assert.Equal("What's happening?", box.Text);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void HotkeyShowsTheBoxAndDeactivateHidesIt()
        {
            using (var form = Start())
            {
                var box = Field<TextBox>(form, "Tweet_text");
                form.Hide();
                Type(box, "abc");
                // 0x0312 is WM_HOTKEY; it must show the form with all its text selected and the
                // counter at 140.
                Send(form, 0x0312, 0);
                Assert.True(form.Visible);
                Assert.Equal(box.Text, box.SelectedText);
                Assert.Equal("140", Field<Label>(form, "Counter").Text);
                // Deactivation is raised through the protected OnDeactivate, as no real focus
                // change happens here.
                typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void AboutOpensSettingsOnAboutPage()
        {
            using (var form = Start())
            {
                Field<ToolStripMenuItem>(form, "aboutMenuItem").PerformClick();
                // Single fails unless exactly one settings form is open.
                using (var settings = Application.OpenForms.OfType<settings_form>().Single())
                    Assert.Equal("About", settings.sett_tab.SelectedTab.Text);
            }
        }

        [Fact]
        public void ExitClosesOpenForms()
        {
            using (var form = Start())
            {
                Field<ToolStripMenuItem>(form, "exitMenuItem").PerformClick();
                // Exit closes every open form, including the one this using block still disposes.
                Assert.Empty(Application.OpenForms);
            }
        }
    }
}
