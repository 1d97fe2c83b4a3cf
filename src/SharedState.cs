using LinqToTwitter;

namespace Posttweetr
{
    /// <summary>
    /// Holds the PIN authorizer that OAuthForm signed in with, for Tweet_form to use in this session.
    /// </summary>
    static class SharedState
    {
        public static PinAuthorizer Authorizer { get; set; }
    }
}
