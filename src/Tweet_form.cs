/*
 * Pops up a borderless tweet box on a global hotkey and posts its text when Enter is pressed.
 * TransparencyKey matches BackColor, so only the controls and background image show, and the
 * window hides whenever it loses focus. The constructor builds an authorizer from the tokens saved
 * in appSettings. Load registers the hotkey, opens OAuthForm if that authorizer is not authorized,
 * and then fills friendlistbox with "@name" entries page by page. KeyPress and KeyDown share
 * listShow, keyword and count to complete "@" mentions from that list. The first field decides
 * whether each TwitterContext uses auth or SharedState.Authorizer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hotkeys;
using System.Configuration;
using LinqToTwitter;

namespace Posttweetr
{
    public partial class Tweet_form : Form
    {
        /// <summary>
        /// Global hotkey for this window; WndProc turns its message into a HandleHotkey call.
        /// </summary>
        private GlobalHotkey ghk;
        /// <summary>
        /// True while a mention is being completed. It is set when '@' is typed and cleared by
        /// Space, Backspace or accepting a name.
        /// </summary>
        private Boolean listShow;
        private String keyword;
        private String screenName;
        private int count;
        /// <summary>
        /// True only when this run signed in through OAuthForm. It then sends every TwitterContext
        /// to SharedState.Authorizer instead of auth.
        /// </summary>
        private bool first;
        private SingleUserAuthorizer auth;

        public Tweet_form()
        {
            keyword = "@";
            screenName = "";
            // The tokens are read from the appSettings keys that OAuthForm's Submit writes after a
            // successful sign-in.
            auth = new SingleUserAuthorizer {
                Credentials = new InMemoryCredentials
                {
                    ConsumerKey     = "YOUR_CONSUMER_KEY",      // API key
                    ConsumerSecret  = "YOUR_CONSUMER_SECRET",    // API secret
                    OAuthToken      = ConfigurationManager.AppSettings["twitterOAuthToken"],
                    AccessToken     = ConfigurationManager.AppSettings["twitterAccessToken"]
                }
            };
            InitializeComponent();
            // Register the hotkey.
            ghk = new GlobalHotkey(8, Keys.X, this);
        }

        /// <summary>
        /// Counter is reset to the full 140 here. Because all the text is selected, the first key
        /// typed replaces it, and TextChanged then recomputes the count from the real text.
        /// </summary>
        private void HandleHotkey()
        {
            Visible = true;
            Tweet_text.Focus();
            Tweet_text.SelectAll();
            Counter.Text = Convert.ToString(Tweet_text.MaxLength);
            Activate();
        }
        //Event handlers below!
        protected override void WndProc(ref Message m)
        {
            // Messages with this code are treated as the registered hotkey firing. All messages,
            // this one included, still go on to the base handler.
            if (m.Msg == 0x0312)
                HandleHotkey();
            base.WndProc(ref m);
        }

        /// <summary>
        /// Clicking anywhere else hides the box, and only the hotkey shows it again.
        /// </summary>
        private void Tweet_form_Deactivate(object sender, EventArgs e)
        {
                Visible = false;
        }

        private void Tweet_form_Load(object sender, EventArgs e)
        {
            // Now register the hotkey.
            if (ghk.Register())
            {
                Tray_Icon.ShowBalloonTip(5000, "Postweetr Info", "Hotkey registered!", ToolTipIcon.Info);
                
            }
            else
            {
                Tray_Icon.ShowBalloonTip(5000, "Error!", "An error occurred in the hotkey register!", ToolTipIcon.Error);
            }

            // The PIN dialog opens only when auth cannot be used.
            if (auth == null || !auth.IsAuthorized)
            {
                var oauthScreen = new OAuthForm();
                DialogResult dialogResult = oauthScreen.ShowDialog();
                // Any result but OK, including the Cancel set after a failed PIN, stops Load here,
                // so the friend list stays empty.
                if (dialogResult != DialogResult.OK)
                {
                    MessageBox.Show("Not Yet Authorized.", "Authorization Status");
                    return;
                }
                else first = true;

            }
            // Both branches load the friend list the same way and differ only in which authorizer
            // the TwitterContext uses.
            if (first != true)
            {
                string name = "";
                string cursor = "-1";

                // Create a Twitter context to start LINQ to Twitter queries
                var twitterCtx = new TwitterContext(auth);
                // The Credentials account query returns the signed-in user, whose screen name keys
                // the friend-list query.
                var acct = twitterCtx.Account.Single(accountType => accountType.Type == AccountType.Credentials);
                var user = acct.User;

                // If the status isn't loaded, create an empty one
                if (user.Status == null)
                {
                    user.Status = new Status();
                }

                name = user.Identifier.ScreenName;

                // Cursor paging starts at "-1", which asks for the first page. Each page supplies
                // the next cursor, and "0" means no pages remain.
                do
                {
                    var friendData =
                        from friend in twitterCtx.Friendship
                        where friend.Type == FriendshipType.FriendsList &&
                                friend.ScreenName == name &&
                                friend.Cursor == cursor
                        select friend;

                    var specifiedFriend = friendData.SingleOrDefault();
                    cursor = specifiedFriend.CursorMovement.Next;
                    // Each entry keeps a leading "@" so that FindString can match it directly
                    // against keyword.
                    specifiedFriend.Users.ForEach(friend => friendlistbox.Items.Add("@" + friend.Identifier.ScreenName));
                } while (cursor != "0");
                //Init (List of friends) end;
            }
            else
            {
                string name = "";
                string cursor = "-1";

                // Create a Twitter context to start LINQ to Twitter queries
                var twitterCtx = new TwitterContext(SharedState.Authorizer);
                var acct = twitterCtx.Account.Single(accountType => accountType.Type == AccountType.Credentials);
                var user = acct.User;

                // If the status isn't loaded, create an empty one
                if (user.Status == null)
                {
                    user.Status = new Status();
                }

                name = user.Identifier.ScreenName;

                do
                {
                    var friendData =
                        from friend in twitterCtx.Friendship
                        where friend.Type   == FriendshipType.FriendsList &&
                                friend.ScreenName == name &&
                                friend.Cursor   == cursor
                        select friend;

                    var specifiedFriend = friendData.SingleOrDefault();
                    cursor = specifiedFriend.CursorMovement.Next;
                    specifiedFriend.Users.ForEach(friend => friendlistbox.Items.Add("@" + friend.Identifier.ScreenName));
                } while (cursor != "0");
                //Init (List of friends) end;
            }
        }
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void Tweet_text_KeyDown(object sender, KeyEventArgs e)
        {
            var key = e.KeyCode;
            // Space or Backspace ends any mention in progress before the list keys below are
            // checked.
            if (key == Keys.Space || key == Keys.Back)
            {
                count = 0;
                keyword = "@";
                listShow = false;
                friendlistbox.Hide();
            }
            if (listShow == true)
            {
                // Up and Down move the list selection. Focus goes back to the text box after each
                // move, so typing continues there.
                if (e.KeyCode == Keys.Up)
                {
                    friendlistbox.Focus();
                    if (friendlistbox.SelectedIndex > 0) friendlistbox.SelectedIndex -= 1;
                    else if (friendlistbox.Items.Count > 0) friendlistbox.SelectedIndex = 0;
                    Tweet_text.Focus();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    friendlistbox.Focus();
                    try
                    {
                        // Going past the last item makes the setter throw
                        // ArgumentOutOfRangeException, and the empty catch leaves the selection
                        // where it was.
                        friendlistbox.SelectedIndex += 1;
                    }
                    catch { }
                    Tweet_text.Focus();
                }
                // For "hi @jo" with the caret at 6 and count 3, selStart is 3. The text "@jo" is
                // selected and replaced by the chosen "@john", and the caret moves to 3 + 5 = 8.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    String selected = Convert.ToString(friendlistbox.SelectedItem);
                    int selStart = Tweet_text.SelectionStart - count;
                    Tweet_text.Select(selStart, count);
                    // With no friend selected, the typed fragment stays as it is.
                    if (selected == "") selected = Tweet_text.SelectedText;
                    Tweet_text.SelectedText = selected;
                    Tweet_text.Focus();
                    listShow = false;
                    friendlistbox.Hide();
                    int newselStart = selected.Length + selStart;
                    Tweet_text.Select(newselStart, 0);
                    // Suppressing the key keeps it from also being typed into the text box after
                    // the inserted name.
                    e.SuppressKeyPress = true;
                    count = 0;

                }

            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter posts; it isn't typed into the box as a new line.
                e.SuppressKeyPress = true;
                // Posting uses the same authorizer choice as Load.
                if (first != true)
                {
                    var twitterCtx = new TwitterContext(auth);
                    try
                    {
                        twitterCtx.UpdateStatus(Tweet_text.Text);
                        // After a successful post the prompt text comes back and the window hides.
                        // After a failure the text stays, so the tweet can be sent again.
                        Tweet_text.Text = "What's happening?";
                        Tray_Icon.ShowBalloonTip(5000, "Status", "Tweet send!", ToolTipIcon.Info);
                        Visible = false;
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "Error!");
                    }
                }
                else
                {
                    var twitterCtx = new TwitterContext(SharedState.Authorizer);
                    try
                    {
                        twitterCtx.UpdateStatus(Tweet_text.Text);
                        Tweet_text.Text = "What's happening?";
                        Tray_Icon.ShowBalloonTip(5000, "Status", "Tweet send!", ToolTipIcon.Info);
                        Visible = false;
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "Error!");
                    }
                }
            }

        }

        private void Tweet_text_TextChanged(object sender, EventArgs e)
        {
            // Remaining characters are MaxLength 140 minus the text length; "hello" leaves 135.
            Counter.Text = Convert.ToString(Tweet_text.MaxLength - Tweet_text.Text.Length);
        }

        private void Tweet_text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyDown has already run for this key. While a mention is open, each character
            // extends keyword and count and runs the prefix search again.
            if (listShow == true)
            {
                keyword += e.KeyChar;
                count += 1;
                friendlistbox.Show();
                if (friendlistbox.Items.Count > 0) friendlistbox.SelectedIndex = 0;
                // FindString returns ListBox.NoMatches (-1) when no entry starts with keyword, and
                // that clears the selection.
                friendlistbox.SelectedIndex = friendlistbox.FindString(keyword);
                Tweet_text.Focus();
            }
            // Typing '@' opens the list with keyword still "@", so the first entry starting with
            // "@" is selected.
            if (e.KeyChar == '@')
            {
                listShow = true;
                count += 1;
                friendlistbox.Show();
                if (friendlistbox.Items.Count > 0) friendlistbox.SelectedIndex = 0;
                friendlistbox.SelectedIndex = friendlistbox.FindString(keyword);
                Tweet_text.Focus();
            }
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            // The settings window opens without blocking, and then its tab at index 1 is selected.
            settings_form settingsform = new settings_form();
            settingsform.Show();
            settingsform.sett_tab.SelectedIndex = 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
    }

}
