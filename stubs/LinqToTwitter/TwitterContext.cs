// Stand-in for LinqToTwitter's TwitterContext and the types its queries return: only the
// members Posttweetr calls. Queries are answered by TwitterService and run as LINQ to Objects.
using System.Collections.Generic;
using System.Linq;

namespace LinqToTwitter
{
    public enum AccountType
    {
        Credentials
    }

    public enum FriendshipType
    {
        FriendsList
    }

    public class UserIdentifier
    {
        public string ScreenName { get; set; }
    }

    public class Status
    {
    }

    public class User
    {
        public UserIdentifier Identifier { get; set; }
        public Status Status { get; set; }
    }

    public class Account
    {
        public AccountType Type { get; set; }
        public User User { get; set; }
    }

    public class Cursors
    {
        public string Next { get; set; }
    }

    public class Friendship
    {
        public FriendshipType Type { get; set; }
        public string ScreenName { get; set; }
        public string Cursor { get; set; }
        public List<User> Users { get; set; }
        public Cursors CursorMovement { get; set; }
    }

    public class TwitterContext
    {
        private const int PageSize = 20;
        private readonly string token;
        private readonly string secret;

        /// <summary>
        /// Copies the token pair once, so a context built before sign-in finishes keeps nulls;
        /// LinqToTwitter's context holds the authorizer and reads its credentials for each request.
        /// </summary>
        public TwitterContext(SingleUserAuthorizer authorizer)
        {
            token = authorizer.Credentials.OAuthToken;
            secret = authorizer.Credentials.AccessToken;
        }

        public TwitterContext(PinAuthorizer authorizer)
        {
            token = authorizer.OAuthTwitter.OAuthToken;
            secret = authorizer.OAuthTwitter.OAuthTokenSecret;
        }

        /// <summary>
        /// The signed-in account.
        /// </summary>
        public IQueryable<Account> Account
        {
            get { return Accounts().AsQueryable(); }
        }

        /// <summary>
        /// Every account's friends, one page of at most PageSize users each. The first page's
        /// cursor is "-1", and the last page's next cursor is "0".
        /// </summary>
        public IQueryable<Friendship> Friendship
        {
            get { return FriendPages().AsQueryable(); }
        }

        public void UpdateStatus(string status)
        {
            TwitterService.Post(TwitterService.ScreenName(token, secret), status);
        }

        private IEnumerable<Account> Accounts()
        {
            string name = TwitterService.ScreenName(token, secret);
            yield return new Account { Type = AccountType.Credentials, User = NewUser(name) };
        }

        /// <summary>
        /// Yields every listed account's pages for the caller's Where to pick from; LinqToTwitter
        /// instead sends ScreenName and Cursor with the request and gets back one page.
        /// </summary>
        private IEnumerable<Friendship> FriendPages()
        {
            TwitterService.ScreenName(token, secret);
            foreach (var follows in TwitterService.Users())
            {
                for (int start = 1; start == 1 || start < follows.Length; start += PageSize)
                {
                    int next = start + PageSize;
                    yield return new Friendship
                    {
                        Type = FriendshipType.FriendsList,
                        ScreenName = follows[0],
                        Cursor = start == 1 ? "-1" : start.ToString(),
                        Users = follows.Skip(start).Take(PageSize).Select(NewUser).ToList(),
                        CursorMovement = new Cursors { Next = next < follows.Length ? next.ToString() : "0" }
                    };
                }
            }
        }

        private static User NewUser(string name)
        {
            return new User { Identifier = new UserIdentifier { ScreenName = name } };
        }
    }
}
