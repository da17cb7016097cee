/*
 * Integration tests that boot the host in memory through WebApplicationFactory and call its routes
 * over HttpClient. xUnit builds a new instance for each test, so each gets its own temporary
 * SQLite file and no rows carry over. Helpers attach a Bearer value of a user name followed by
 * permission names, send JSON bodies and parse 200 responses.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace QuaviNia.XTime.Module.Tests;

/// <summary>
/// Drives the host over HTTP; each test gets its own temporary database.
/// </summary>
public class ModuleApiTests
{
    private const string Host = "/api/module/host/modules";
    private const string Admin = "/api/module/admin/modules";
    /// <summary>
    /// Bearer values: the user ada with the base permission and the create, update and delete ones
    /// for one side.
    /// </summary>
    private const string HostAll = "ada Module.Host.Modules Module.Host.Modules.Create Module.Host.Modules.Update Module.Host.Modules.Delete";
    private const string AdminAll = "ada Module.Admin.Modules Module.Admin.Modules.Create Module.Admin.Modules.Update Module.Admin.Modules.Delete";

    /// <summary>
    /// Overrides the Default connection string that HostModule reads; GetTempFileName creates an
    /// empty file, and the host's EnsureCreated adds the schema at start-up.
    /// </summary>
    private readonly HttpClient _client = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}"))
        .CreateClient();

    [Fact]
    public async Task Sample_counts_modules_and_authorized_route_needs_sign_in()
    {
        await CreateAsync(Host, HostAll, "a", true);

        Assert.Equal(1, (await ReadAsync(HttpMethod.Get, "/api/Module/sample")).GetProperty("value").GetInt32());
        // No header gives 401; the bare user ada with no permissions then reads it, so this route
        // needs only sign-in.
        Assert.Equal(HttpStatusCode.Unauthorized, (await SendAsync(HttpMethod.Get, "/api/Module/sample/authorized")).StatusCode);
        Assert.Equal(1, (await ReadAsync(HttpMethod.Get, "/api/Module/sample/authorized", "ada")).GetProperty("value").GetInt32());
    }

    /// <summary>
    /// The same steps run on the host and admin routes, each with its side's full permission set.
    /// </summary>
    [Theory]
    [InlineData(Host, HostAll)]
    [InlineData(Admin, AdminAll)]
    public async Task Create_read_update_page_and_delete(string route, string bearer)
    {
        var id = await CreateAsync(route, bearer, "b", true);
        await CreateAsync(route, bearer, "c", true);

        var read = await ReadAsync(HttpMethod.Get, $"{route}/{id}", bearer);
        Assert.Equal("b", read.GetProperty("code").GetString());

        // The update renames b to d, leaving codes c and d.
        var updated = await ReadAsync(HttpMethod.Put, $"{route}/{id}", bearer, new { code = "d", name = "D", isEnabled = false });
        Assert.Equal(("d", "D", false), (updated.GetProperty("code").GetString(), updated.GetProperty("name").GetString(), updated.GetProperty("isEnabled").GetBoolean()));

        // Ordered by code, c then d: skipping one and taking one leaves d, while totalCount still
        // counts both.
        var page = await ReadAsync(HttpMethod.Get, $"{route}/page?SkipCount=1&MaxResultCount=1", bearer);
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal("d", page.GetProperty("items").EnumerateArray().Single().GetProperty("code").GetString());

        Assert.Equal(HttpStatusCode.OK, (await SendAsync(HttpMethod.Delete, $"{route}/{id}", bearer)).StatusCode);
        // A second delete of the same id still answers 200, since a delete that finds nothing is
        // no error.
        Assert.Equal(HttpStatusCode.OK, (await SendAsync(HttpMethod.Delete, $"{route}/{id}", bearer)).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await SendAsync(HttpMethod.Get, $"{route}/{id}", bearer)).StatusCode);
        // The PUT is 404 as well, because the lookup fails before any field is copied.
        Assert.Equal(HttpStatusCode.NotFound, (await SendAsync(HttpMethod.Put, $"{route}/{id}", bearer, new { code = "e" })).StatusCode);
    }

    [Fact]
    public async Task Routes_need_sign_in_and_every_permission_on_the_action()
    {
        Assert.Equal(HttpStatusCode.Unauthorized, (await SendAsync(HttpMethod.Get, $"{Host}/page")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await SendAsync(HttpMethod.Get, $"{Host}/page", "ada")).StatusCode);
        // Creating needs both the base permission and the Create one; either alone is refused.
        Assert.Equal(HttpStatusCode.Forbidden, (await SendAsync(HttpMethod.Post, Host, "ada Module.Host.Modules", new { code = "a" })).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await SendAsync(HttpMethod.Post, Host, "ada Module.Host.Modules.Create", new { code = "a" })).StatusCode);
        // Host permissions give no access to the admin routes.
        Assert.Equal(HttpStatusCode.Forbidden, (await SendAsync(HttpMethod.Get, $"{Admin}/page", HostAll)).StatusCode);
    }

    [Fact]
    public async Task Admin_lists_enabled_modules_and_reads_by_id_and_code()
    {
        var enabled = await CreateAsync(Host, HostAll, "b", true);
        // a is disabled and b enabled, so the list below holds b alone while a read by id still
        // finds a.
        var disabled = await CreateAsync(Host, HostAll, "a", false);

        var list = await ReadAsync(HttpMethod.Get, $"{Admin}/feature-modules-list", AdminAll);
        Assert.Equal(enabled, list.EnumerateArray().Single().GetProperty("id").GetString());
        Assert.Equal("a", (await ReadAsync(HttpMethod.Get, $"{Admin}/{disabled}", AdminAll)).GetProperty("code").GetString());
        Assert.Equal(enabled, (await ReadAsync(HttpMethod.Get, $"{Admin}/code?code=b", AdminAll)).GetProperty("id").GetString());
        Assert.Equal(HttpStatusCode.NotFound, (await SendAsync(HttpMethod.Get, $"{Admin}/code?code=z", AdminAll)).StatusCode);
    }

    private async Task<string> CreateAsync(string route, string bearer, string code, bool isEnabled)
    {
        // Name is the code in capitals, e.g. b gives B.
        var created = await ReadAsync(HttpMethod.Post, route, bearer, new { code, name = code.ToUpperInvariant(), isEnabled });
        return created.GetProperty("id").GetString();
    }

    private async Task<JsonElement> ReadAsync(HttpMethod method, string url, string bearer = null, object body = null)
    {
        var response = await SendAsync(method, url, bearer, body);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string url, string bearer = null, object body = null)
    {
        var request = new HttpRequestMessage(method, url) { Content = body == null ? null : JsonContent.Create(body) };
        if (bearer != null)
        {
            // The header becomes "Bearer" followed by the given words, e.g. "Bearer ada".
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearer);
        }

        return await _client.SendAsync(request);
    }
}
