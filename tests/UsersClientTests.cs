/*
 * Tests the users client against an in-memory HTTP handler. Refit builds the client over an
 * HttpClient whose handler answers every request, so each test checks both the requests the client
 * sends and how it reads the replies. xUnit creates a new class instance for each test, which
 * gives each test its own handler and an empty store. That is why every test posts its own user
 * first.
 */
using Lordetro.Em2s.Identity.Common.Model;
using Lordetro.Em2s.Identity.HttpClients;
using Refit;
using Xunit;

public class UsersClientTests
{
    /// <summary>
    /// Refit needs an absolute base address to resolve relative routes. The handler reads only the
    /// last path segment and the query or JSON body, so no host is ever contacted.
    /// </summary>
    readonly IUsersClient client = RestService.For<IUsersClient>(new HttpClient(new IdentityServiceStub()) { BaseAddress = new Uri("http://localhost") });

    [Fact]
    public async Task UsersAreCreatedUpdatedReadListedAndDeleted()
    {
        // Record equality means both the user name and the email in the reply must match.
        Assert.Equal(new UserResponseModel("ann", "a@x"), await client.PostAsync(new UserModel("ann", "a@x")));
        await client.PutAsync(new UserModel("ann", "b@x"));
        Assert.Equal("b@x", (await client.GetUserAsync("ann")).Email);
        Assert.Equal("b@x", (await client.GetUserFromLdapAsync("ann")).Email);
        Assert.Equal([new UserResponseModel("ann", "b@x")], await client.GetAllAsync());
        Assert.Contains("ann", await client.DeleteAsync("ann"));
        // After the deletion the handler answers 404, which Refit raises as an ApiException.
        await Assert.ThrowsAsync<ApiException>(() => client.GetUserAsync("ann"));
    }

    [Fact]
    public async Task PasswordIsReset()
    {
        await client.PostAsync(new UserModel("ann", "a@x"));
        Assert.Contains("ann", await client.ResetPasswordAsync(new PasswordResetModel("ann", "secret")));
    }

    [Fact]
    public async Task ApplicationsAreAddedReplacedAndRemoved()
    {
        await client.PostAsync(new UserModel("ann", "a@x"));
        await client.AddToApplicationAsync(new AppUserApplicationModel("ann", "a"));
        await client.AddToApplicationAsync(new AppUserApplicationModel("ann", "b"));
        await client.UpdateApplicationAsync(new ReplaceApplicationModel("ann", "a", "c"));
        await client.DeleteApplicationAsync(new AppUserApplicationModel("ann", "b"));
        // The set goes from {a} to {a, b}, then to {b, c} after a is replaced by c, and finally to
        // {c} once b is removed.
        Assert.Equal(["c"], await client.GetApplicationsAsync("ann"));
    }

    [Fact]
    public async Task UsersOfAnApplicationComeWithTheNamedClaims()
    {
        await client.PostAsync(new UserModel("ann", "a@x"));
        await client.AddToApplicationAsync(new AppUserApplicationModel("ann", "a"));
        await client.AddToApplicationAsync(new AppUserApplicationModel("ann", "b"));
        // Ann holds a and b, so filtering by application a matches only her. Keeping only claims
        // from the list [b, c] leaves just b.
        Assert.Equal(["b"], Assert.Single(await client.GetAsync("a", ["b", "c"])).Claims);
    }
}
