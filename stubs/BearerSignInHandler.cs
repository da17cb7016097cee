// Sign-in stand-in (the sign-in server is not rebuilt): "Authorization: Bearer <user> [<permission> ...]"
// signs the caller in as <user> holding those permissions; no header leaves the caller anonymous.
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Stubs;

public class BearerSignInHandler : AuthenticationHandler<AuthenticationSchemeOptions>
{
    public const string SchemeName = "Bearer";

    public BearerSignInHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
        : base(options, logger, encoder)
    {
    }

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var header = Request.Headers.Authorization.ToString();
        var words = header.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        if (words.Length < 2 || words[0] != SchemeName)
        {
            return Task.FromResult(AuthenticateResult.NoResult());
        }

        var claims = words.Skip(2).Select(p => new Claim("permission", p)).Prepend(new Claim(ClaimTypes.Name, words[1]));
        var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName));
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(principal, SchemeName)));
    }
}
