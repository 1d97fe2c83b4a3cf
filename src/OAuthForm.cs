/*
 * Runs Twitter's PIN sign-in inside a modal dialog. On load it builds a PinAuthorizer and starts
 * authorization, which opens the sign-in page in the embedded browser; a successful start
 * publishes the authorizer through SharedState.Authorizer. Submit then finishes authorization with
 * the PIN the user typed and, on success, writes the token pair into the executable's appSettings,
 * where Tweet_form's constructor reads them. The dialog ends with OK unless finishing reports an
 * error, in which case it ends with Cancel.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;
using LinqToTwitter;

namespace Posttweetr
{
    /// <summary>
    /// Collects PIN from user through UI.
    /// </summary>
    public partial class OAuthForm : Form
    {
        /// <summary>
        /// A new authorizer is created on every Load, and Submit uses the one Load made, so Load
        /// must have run first.
        /// </summary>
        public PinAuthorizer Authorizer { get; set; }
        public OAuthForm()
        {
            InitializeComponent();
        }

        void OAuthForm_Load(object sender, EventArgs e)
        {
            // The PIN flow does not show the authorization page itself: the
            // GoToTwitterAuthorization callback loads the page link into the embedded browser.
            this.Authorizer = new PinAuthorizer {
                Credentials = new InMemoryCredentials {
                    ConsumerKey    = "YOUR_CONSUMER_KEY",
                    ConsumerSecret = "YOUR_CONSUMER_SECRET"
                },
                UseCompression = true,
                GoToTwitterAuthorization = pageLink => TwitterWebBrowser.Navigate(pageLink),

            };

            this.Authorizer.BeginAuthorize(resp =>
            {
                switch (resp.Status)
                {
                    case TwitterErrorStatus.Success:
                        // Tweet_form uses this shared authorizer in place of its own whenever this
                        // dialog ends with OK.
                        SharedState.Authorizer = this.Authorizer;
                        break;
                    case TwitterErrorStatus.RequestProcessingException:
                    case TwitterErrorStatus.TwitterApiError:
                        MessageBox.Show(resp.Exception.ToString(), resp.Message, MessageBoxButtons.OK);
                        break;
                }
            });
        }

        void SubmitButton_Click(object sender, EventArgs e)
        {
            // The handler blocks until the callback has run. SubmitButton's
            // DialogResult closes the dialog only after this handler returns.
            var callbackComplete = new ManualResetEvent(false);
            this.Authorizer.CompleteAuthorize(
                this.PinTextBox.Text,
                completeResp =>
                {
                    switch (completeResp.Status)
                    {
                        case TwitterErrorStatus.RequestProcessingException:
                        case TwitterErrorStatus.TwitterApiError:
                            MessageBox.Show(completeResp.Exception.ToString(), completeResp.Message, MessageBoxButtons.OK);
                            // The stored tokens stay, and the dialog closes as cancelled.
                            DialogResult = DialogResult.Cancel;
                            callbackComplete.Set();
                            return;
                        default: break;
                    }

                    // Tokens are saved only after a successful sign-in.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // Both keys must already exist in appSettings, because the indexer gives null
                    // for a missing key. The token secret is saved under twitterAccessToken, the
                    // key Tweet_form reads back as AccessToken.
                    config.AppSettings.Settings["twitterOAuthToken"].Value = Authorizer.OAuthTwitter.OAuthToken;
                    config.AppSettings.Settings["twitterAccessToken"].Value = Authorizer.OAuthTwitter.OAuthTokenSecret;
                    config.Save(ConfigurationSaveMode.Modified);
                    // This drops the cached section, so later ConfigurationManager.AppSettings
                    // reads see the saved values.
                    ConfigurationManager.RefreshSection("appSettings");

                    callbackComplete.Set();
                });
            callbackComplete.WaitOne();
            callbackComplete.Dispose();
        }
    }

}
