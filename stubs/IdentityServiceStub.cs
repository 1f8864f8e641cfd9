// Stand-in for the identity service, in memory; it keeps no passwords.
using System.Net;
using System.Net.Http.Json;
using System.Web;

public class IdentityServiceStub : HttpMessageHandler
{
    readonly Dictionary<string, object> users = new();
    readonly Dictionary<string, HashSet<string>> applications = new();

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var query = HttpUtility.ParseQueryString(request.RequestUri.Query);
        var body = request.Content == null ? new() : await request.Content.ReadFromJsonAsync<Dictionary<string, string>>();
        string Read(string name) => query[name] ?? body.GetValueOrDefault(name);
        var action = request.RequestUri.Segments[^1];
        var user = Read("userName");
        if (action is not ("GetAll" or "Get" or "Post") && !users.ContainsKey(user))
            return new HttpResponseMessage(HttpStatusCode.NotFound) { RequestMessage = request };
        if (action == "Post")
            applications[user] = new();
        object reply = action switch
        {
            "Post" or "Put" => users[user] = new { userName = user, email = Read("email") },
            "GetAll" => users.Values,
            "GetApplications" => applications[user],
            "Get" => applications.Where(u => Read("applicationClaim") is not string claim || u.Value.Contains(claim))
                .Select(u => new { userName = u.Key, claims = u.Value.Where(c => query.GetValues("claims")?.Contains(c) ?? true) }),
            "Delete" => users.Remove(user) & applications.Remove(user),
            "ResetPassword" => true,
            "AddToApplication" => applications[user].Add(Read("application")),
            "UpdateApplication" => applications[user].Remove(Read("application")) && applications[user].Add(Read("newApplication")),
            "DeleteApplication" => applications[user].Remove(Read("application")),
            _ => users[user]
        };
        return new HttpResponseMessage { RequestMessage = request, Content = reply is bool done
            ? new StringContent($"{action} {user}: {done}") : JsonContent.Create(reply) };
    }
}
