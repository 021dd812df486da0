// Stand-in for the host platform: who is signed in for the request being validated.
namespace Dalsalix.Zalvalor.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }
        public string[] Roles { get; set; } = new string[0];
    }
}
