// Stand-in for LinqToTwitter's authorizers: only the members Posttweetr calls. The service they
// talk to is TwitterService, which works from the folder named by TWITTER_STANDIN_DIR.
using System;
using System.Net;

namespace LinqToTwitter
{
    public class InMemoryCredentials
    {
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
        public string OAuthToken { get; set; }
        // Holds the token secret.
        public string AccessToken { get; set; }
    }

    public class OAuthTwitter
    {
        public string OAuthToken { get; set; }
        public string OAuthTokenSecret { get; set; }
    }

    public enum TwitterErrorStatus
    {
        Success,
        RequestProcessingException,
        TwitterApiError
    }

    public class TwitterAsyncResponse
    {
        public TwitterErrorStatus Status { get; set; }
        public Exception Exception { get; set; }
        public string Message { get; set; }
    }

    public class SingleUserAuthorizer
    {
        public InMemoryCredentials Credentials { get; set; }

        public bool IsAuthorized
        {
            get { return !string.IsNullOrEmpty(Credentials.OAuthToken) && !string.IsNullOrEmpty(Credentials.AccessToken); }
        }
    }

    /// <summary>
    /// Signs in with a PIN that the user reads off the authorize page. Each callback runs on the
    /// calling thread before the call returns.
    /// </summary>
    public class PinAuthorizer
    {
        private string requestToken;

        public InMemoryCredentials Credentials { get; set; }
        public bool UseCompression { get; set; }
        public Action<string> GoToTwitterAuthorization { get; set; }
        public OAuthTwitter OAuthTwitter { get; } = new OAuthTwitter();

        public void BeginAuthorize(Action<TwitterAsyncResponse> callback)
        {
            Call(callback, () =>
            {
                string page;
                requestToken = TwitterService.RequestToken(out page);
                GoToTwitterAuthorization(page);
            });
        }

        public void CompleteAuthorize(string pin, Action<TwitterAsyncResponse> callback)
        {
            Call(callback, () =>
            {
                string secret;
                string token = TwitterService.AccessToken(requestToken, pin, out secret);
                OAuthTwitter.OAuthToken = token;
                OAuthTwitter.OAuthTokenSecret = secret;
            });
        }

        // A refusal from the service is a TwitterApiError; any other failure is a
        // RequestProcessingException.
        private static void Call(Action<TwitterAsyncResponse> callback, Action request)
        {
            var response = new TwitterAsyncResponse { Status = TwitterErrorStatus.Success };
            try
            {
                request();
            }
            catch (Exception exception)
            {
                response.Status = exception is WebException ? TwitterErrorStatus.TwitterApiError : TwitterErrorStatus.RequestProcessingException;
                response.Exception = exception;
                response.Message = exception.Message;
            }
            callback(response);
        }
    }
}
