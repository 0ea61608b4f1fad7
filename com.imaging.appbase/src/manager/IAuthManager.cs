/*
 * Licence state queries, each answering with a bool, plus authorize, which takes a username and a
 * licence.
 */
namespace com.imaging.appbase.manager
{
    public interface IAuthManager
    {
        bool IsFreeVersion { get; }
        bool isFreeVersion();
        bool authorize(string username, string license);
        bool isNoLazyAuthorized();
        bool isAuthorized();
        bool isExpired();
    }
}
