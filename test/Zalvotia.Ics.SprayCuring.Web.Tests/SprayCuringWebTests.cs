/*
 * Drives the module over HTTP through the real Program. Pages are fetched, their inputs are
 * scraped by ReadFormAsync, changed and posted back by PostFormAsync, and the results are checked
 * through the JSON endpoints. All tests in the class share one Host and so one SQLite file. Each
 * test therefore makes fresh clients or Guids and finds rows by them, rather than expecting an
 * empty database. Reading a form before posting it supplies the antiforgery token and every
 * unchanged field.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Web.Tests;

/// <summary>
/// Runs each job through HTTP on the host, as the program joins it, over a temporary SQLite file.
/// </summary>
public class SprayCuringWebTests(SprayCuringWebTests.Host host) : IClassFixture<SprayCuringWebTests.Host>
{
    /// <summary>
    /// Prefix of the client pages; URLs are built as Pages plus a page path, such as
    /// SprayCuringClient.
    /// </summary>
    private const string Pages = "/SprayCuring/Clients/";

    public class Host : WebApplicationFactory<Program>
    {
        /// <summary>
        /// Each call to GetTempFileName creates an empty file, and the host's EnsureCreated then
        /// builds the tables in it.
        /// </summary>
        protected override void ConfigureWebHost(IWebHostBuilder builder) => Configure(builder, "ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}");

        /// <summary>
        /// The in-memory source is added after the app's own sources, so its value wins for that
        /// key.
        /// </summary>
        public static void Configure(IWebHostBuilder builder, string key, string value) =>
            builder.ConfigureAppConfiguration(config => config.AddInMemoryCollection(new Dictionary<string, string> { [key] = value }));
    }

    /// <summary>
    /// CreateClient keeps cookies by default, so the antiforgery cookie from a GET goes back with
    /// the matching POST.
    /// </summary>
    private readonly HttpClient _client = host.CreateClient();

    [Fact]
    public async Task Menu_shows_the_granted_items_and_no_group_when_none_is_granted()
    {
        // Null uses the shared client with the default configuration. Any other value builds a
        // derived host whose GrantedPermissions setting is that string. Only the layout before
        // <main> is returned, and a page without <main> makes the range throw.
        async Task<string> MenuAsync(string granted)
        {
            var client = granted == null ? _client : host.WithWebHostBuilder(b => Host.Configure(b, "GrantedPermissions", granted)).CreateClient();
            var html = await client.GetStringAsync(Pages + "SprayCuringClient");
            return html[..html.IndexOf("<main>")];
        }

        // The default configuration shows the group header and every link.
        var all = await MenuAsync(null);
        Assert.Contains(">SprayCuring</strong>", all);
        Assert.Contains("<a href=\"/SprayCuring/Home\">Home</a>", all);
        Assert.Contains("<a href=\"/SprayCuring/Records/SparyCuringWaterRecord\">", all);
        Assert.Contains("<a href=\"/SprayCuring/Records/SparyCuringTempHumidityRecord\">", all);
        Assert.Contains("<a href=\"/SprayCuring/Clients/SprayCuringClient\">Clients</a>", all);
        // Granting only SprayCuring.SprayCuringClient keeps the Clients link and drops Home.
        var some = await MenuAsync("SprayCuring.SprayCuringClient");
        Assert.Contains("<a href=\"/SprayCuring/Clients/SprayCuringClient\">Clients</a>", some);
        Assert.DoesNotContain("/SprayCuring/Home", some);
        // An empty grant list removes the whole group, header included.
        Assert.DoesNotContain("SprayCuring</strong>", await MenuAsync(""));
    }

    [Fact]
    public async Task Created_client_is_listed()
    {
        // The client index page must contain the list endpoint's URL. CreateClientAsync then
        // checks that the fixed Code and Remark it posted were stored.
        Assert.Contains("/api/spray-curing/clients", await _client.GetStringAsync(Pages + "SprayCuringClient"));
        var client = await CreateClientAsync();
        Assert.Equal("C-1", client.Code);
        Assert.Equal("Near the gate", client.Remark);
    }

    [Fact]
    public async Task Edited_client_is_updated_and_an_unknown_id_is_an_error()
    {
        var client = await CreateClientAsync();
        var url = $"{Pages}SprayCuringClient/EditModal?id={client.Id}";
        // The edit form holds the client in ViewModel fields and its id in a separate Id input.
        var form = await ReadFormAsync(url);
        Assert.Equal(client.Name, form["ViewModel.Name"]);
        Assert.Equal(client.Id.ToString(), form["Id"]);
        // Only Name and Code change; the other fields are posted back as the form showed them.
        await PostFormAsync(url, ("ViewModel.Name", client.Name + "-2"), ("ViewModel.Code", "C-2"));
        var edited = (await ListAsync<SprayCuringClientDto>("/api/spray-curing/clients")).Single(x => x.Id == client.Id);
        Assert.Equal((client.Name + "-2", "C-2"), (edited.Name, edited.Code));
        // A random Guid must not give a success status.
        Assert.False((await _client.GetAsync($"{Pages}SprayCuringClient/EditModal?id={Guid.NewGuid()}")).IsSuccessStatusCode);
    }

    [Fact]
    public async Task Created_node_is_listed_under_its_client_only()
    {
        var client = await CreateClientAsync();
        var other = await CreateClientAsync();
        Assert.Contains(client.Name, await _client.GetStringAsync($"{Pages}SprayCuringClientNode?clientId={client.Id}"));
        await PostFormAsync($"{Pages}SprayCuringClientNode/CreateModal?clientId={client.Id}", ("ViewModel.Name", "N1"), ("ViewModel.Code", "1"), ("ViewModel.Order", "1"));
        await PostFormAsync($"{Pages}SprayCuringClientNode/CreateModal?clientId={other.Id}", ("ViewModel.Name", "N2"), ("ViewModel.Order", "2"));
        // Exactly one node comes back, although a second was posted for the other client, because
        // the list filters by ClientId.
        var node = Assert.Single(await ListAsync<SprayCuringClientNodeDto>($"/api/spray-curing/clients/{client.Id}/nodes"));
        Assert.Equal(("N1", "1", 1, client.Id), (node.Name, node.Code, node.Order, node.ClientId));
    }

    [Fact]
    public async Task Edited_node_is_updated()
    {
        var client = await CreateClientAsync();
        var nodes = $"/api/spray-curing/clients/{client.Id}/nodes";
        await PostFormAsync($"{Pages}SprayCuringClientNode/CreateModal?clientId={client.Id}", ("ViewModel.Name", "N1"), ("ViewModel.Order", "1"));
        // The node's Id is read from the list, because the edit page needs both clientId and id.
        var url = $"{Pages}SprayCuringClientNode/EditModal?clientId={client.Id}&id={(await ListAsync<SprayCuringClientNodeDto>(nodes)).Single().Id}";
        Assert.Equal("N1", (await ReadFormAsync(url))["ViewModel.Name"]);
        // Order is posted as the text 9 and bound to the int Order.
        await PostFormAsync(url, ("ViewModel.Name", "N9"), ("ViewModel.Order", "9"));
        var node = Assert.Single(await ListAsync<SprayCuringClientNodeDto>(nodes));
        Assert.Equal(("N9", 9, client.Id), (node.Name, node.Order, node.ClientId));
    }

    [Fact]
    public async Task One_key_create_adds_Count_numbered_nodes()
    {
        var client = await CreateClientAsync();
        var url = $"{Pages}SprayCuringClientNode/OneKeyCreateModal?clientId={client.Id}";
        var form = await ReadFormAsync(url);
        // The one-key form starts with the default prefix and a Count of 12.
        Assert.Equal(("台座", "12"), (form["ViewModel.PreName"], form["ViewModel.Count"]));
        // A Count of 0 posts successfully and creates nothing.
        await PostFormAsync(url, ("ViewModel.Count", "0"));
        Assert.Empty(await ListAsync<SprayCuringClientNodeDto>($"/api/spray-curing/clients/{client.Id}/nodes"));
        // A Count of 3 then gives the prefix plus 1 to 3 as names, codes 1 to 3 and orders 1 to 3,
        // listed by Order.
        await PostFormAsync(url, ("ViewModel.Count", "3"));
        var nodes = await ListAsync<SprayCuringClientNodeDto>($"/api/spray-curing/clients/{client.Id}/nodes");
        Assert.Equal(["台座1", "台座2", "台座3"], nodes.Select(x => x.Name));
        Assert.Equal(["1", "2", "3"], nodes.Select(x => x.Code));
        Assert.Equal([1, 2, 3], nodes.Select(x => x.Order));
    }

    [Fact]
    public async Task Created_rule_is_listed_under_its_client_only()
    {
        var client = await CreateClientAsync();
        var other = await CreateClientAsync();
        Assert.Contains(client.Name, await _client.GetStringAsync($"{Pages}SprayCuringClientRule?clientId={client.Id}"));
        await CreateRuleAsync(client.Id, "20", "3", "7.5");
        await CreateRuleAsync(other.Id, "21", "3", "8");
        // Only the 20-degree rule comes back, with its 7.5 wait time intact; the 21-degree rule
        // belongs to the other client.
        var rule = Assert.Single(await ListAsync<SprayCuringClientRuleDto>($"/api/spray-curing/clients/{client.Id}/rules"));
        Assert.Equal((20, 3, 7.5), (rule.Temperature, rule.WorkTime, rule.WaitTime));
    }

    [Fact]
    public async Task Edited_rule_keeps_a_fractional_wait_time()
    {
        var client = await CreateClientAsync();
        await CreateRuleAsync(client.Id, "20", "3", "8");
        var rules = $"/api/spray-curing/clients/{client.Id}/rules";
        var url = $"{Pages}SprayCuringClientRule/EditModal?clientId={client.Id}&id={(await ListAsync<SprayCuringClientRuleDto>(rules)).Single().Id}";
        // Only WaitTime changes; Temperature 20 and WorkTime 3 are posted back from the edit form
        // unchanged.
        await PostFormAsync(url, ("ViewModel.WaitTime", "7.5"));
        var rule = Assert.Single(await ListAsync<SprayCuringClientRuleDto>(rules));
        Assert.Equal((20, 3, 7.5), (rule.Temperature, rule.WorkTime, rule.WaitTime));
    }

    [Fact]
    public async Task Set_shows_defaults_and_saves_the_five_bands_by_exact_temperature()
    {
        var client = await CreateClientAsync();
        await CreateRuleAsync(client.Id, "18.5", "9", "9");
        var url = $"{Pages}SprayCuringClientRule/SetModal?clientId={client.Id}";
        var form = await ReadFormAsync(url);
        Assert.Equal(client.Name, form["ViewModel.ClientName"]);
        // Before anything is saved, each of the five bands shows work 2 and wait 10.
        Assert.All(Enumerable.Range(1, 5), i => Assert.Equal(("2", "10"), (form[$"ViewModel.WorkTime{i}"], form[$"ViewModel.WaitTime{i}"])));
        // Two posts are made. Round 1 sends work i and wait i.5 for band i, and round 2 sends work
        // 2i with the same waits. Band 3, for example, is first 3 and 3.5, then 6 and 3.5.
        for (var round = 1; round <= 2; round++)
        {
            await PostFormAsync(url, Enumerable.Range(1, 5).SelectMany(i => new[] { ($"ViewModel.WorkTime{i}", $"{i * round}"), ($"ViewModel.WaitTime{i}", $"{i}.5") }).ToArray());
        }
        var rules = await ListAsync<SprayCuringClientRuleDto>($"/api/spray-curing/clients/{client.Id}/rules");
        // There are six rules, not eleven. Round 2 updated the five band rows saved in round 1,
        // matched by exact temperature. The 18.5 rule stayed separate from the 18 band and kept
        // its 9 and 9. The list is sorted by temperature, so 18.5 sits second.
        Assert.Equal([18, 18.5, 22, 26, 30, 100], rules.Select(x => x.Temperature));
        Assert.Equal([2, 9, 4, 6, 8, 10], rules.Select(x => x.WorkTime));
        Assert.Equal([1.5, 9, 2.5, 3.5, 4.5, 5.5], rules.Select(x => x.WaitTime));
        // Reading the form again shows band 5's saved values, 10 and 5.5.
        form = await ReadFormAsync(url);
        Assert.Equal(("10", "5.5"), (form["ViewModel.WorkTime5"], form["ViewModel.WaitTime5"]));
    }

    [Fact]
    public async Task Edit_list_shows_every_rule_and_saves_the_changed_rows()
    {
        var client = await CreateClientAsync();
        await CreateRuleAsync(client.Id, "18", "2", "10");
        await CreateRuleAsync(client.Id, "22.5", "3", "11");
        var url = $"{Pages}SprayCuringClientRule/EditList?clientId={client.Id}";
        var form = await ReadFormAsync(url);
        // Rows are indexed in temperature order, so the 22.5 rule is ViewModel[1].
        Assert.Equal(("18", "22.5"), (form["ViewModel[0].Temperature"], form["ViewModel[1].Temperature"]));
        // Only row 1 changes. Row 0 is posted back as read, so rule 18 keeps 2 and 10.
        await PostFormAsync(url, ("ViewModel[1].WorkTime", "4"), ("ViewModel[1].WaitTime", "6.5"));
        var rules = await ListAsync<SprayCuringClientRuleDto>($"/api/spray-curing/clients/{client.Id}/rules");
        Assert.Equal([(18, 2, 10), (22.5, 4, 6.5)], rules.Select(x => (x.Temperature, x.WorkTime, x.WaitTime)));
    }

    [Fact]
    public async Task Created_sensor_is_listed_under_its_client_only()
    {
        var client = await CreateClientAsync();
        var other = await CreateClientAsync();
        Assert.Contains(client.Name, await _client.GetStringAsync($"{Pages}SprayCuringTempHumidityClient?clientId={client.Id}"));
        await PostFormAsync($"{Pages}SprayCuringTempHumidityClient/CreateModal?clientId={client.Id}", ("ViewModel.Name", "S1"), ("ViewModel.Code", "T1"));
        await PostFormAsync($"{Pages}SprayCuringTempHumidityClient/CreateModal?clientId={other.Id}", ("ViewModel.Name", "S2"));
        // Only S1 comes back for the first client; S2 was posted for the other one.
        var sensor = Assert.Single(await ListAsync<SprayCuringTempHumidityClientDto>($"/api/spray-curing/clients/{client.Id}/sensors"));
        Assert.Equal(("S1", "T1", client.Id), (sensor.Name, sensor.Code, sensor.ClientId));
    }

    [Fact]
    public async Task Edited_sensor_is_updated()
    {
        var client = await CreateClientAsync();
        var sensors = $"/api/spray-curing/clients/{client.Id}/sensors";
        await PostFormAsync($"{Pages}SprayCuringTempHumidityClient/CreateModal?clientId={client.Id}", ("ViewModel.Name", "S1"));
        var url = $"{Pages}SprayCuringTempHumidityClient/EditModal?clientId={client.Id}&id={(await ListAsync<SprayCuringTempHumidityClientDto>(sensors)).Single().Id}";
        Assert.Equal("S1", (await ReadFormAsync(url))["ViewModel.Name"]);
        await PostFormAsync(url, ("ViewModel.Name", "S9"), ("ViewModel.Remark", "Roof"));
        var sensor = Assert.Single(await ListAsync<SprayCuringTempHumidityClientDto>(sensors));
        // Name and Remark change while ClientId stays the client's.
        Assert.Equal(("S9", "Roof", client.Id), (sensor.Name, sensor.Remark, sensor.ClientId));
    }

    [Fact]
    public async Task Created_auto_time_is_listed()
    {
        // A fresh Guid with no client row; the create still returns 204 and the row is listed
        // under it.
        var clientId = Guid.NewGuid();
        await CreateAutoTimeAsync(clientId, "1.5");
        var autoTime = Assert.Single(await ListAsync<SprayCuringClientAutoTimeDto>($"/api/spray-curing/auto-times?clientId={clientId}"));
        // WorkTime1 is the posted 1.5, and WaitTime5 is the helper's fixed 10.
        Assert.Equal((1.5, 10), (autoTime.WorkTime1, autoTime.WaitTime5));
    }

    [Fact]
    public async Task Auto_time_list_is_filtered_by_each_filled_field()
    {
        // The index page carries an input named for the filter's WorkTime1.
        Assert.Contains("SprayCuringClientAutoTimeFilter.WorkTime1", await _client.GetStringAsync(Pages + "SprayCuringClientAutoTime"));
        var (a, b) = (Guid.NewGuid(), Guid.NewGuid());
        await CreateAutoTimeAsync(a, "1");
        await CreateAutoTimeAsync(a, "2");
        await CreateAutoTimeAsync(b, "1");
        // Client a has two rows; adding workTime1=1 leaves only the one created with 1.
        Assert.Equal(2, (await ListAsync<SprayCuringClientAutoTimeDto>($"/api/spray-curing/auto-times?clientId={a}")).Count);
        Assert.Equal(a, Assert.Single(await ListAsync<SprayCuringClientAutoTimeDto>($"/api/spray-curing/auto-times?clientId={a}&workTime1=1")).ClientId);
        // The page's script leaves the blank boxes out of the query.
        var all = await ListAsync<SprayCuringClientAutoTimeDto>("/api/spray-curing/auto-times");
        // The unfiltered list also holds rows from other tests, so only the three rows of a and b
        // are counted.
        Assert.Equal(3, all.Count(x => x.ClientId == a || x.ClientId == b));
    }

    private async Task<SprayCuringClientDto> CreateClientAsync()
    {
        // A Guid in the name makes it unique in the shared database, so the single created row can
        // be picked out of the full list.
        var name = "Client " + Guid.NewGuid();
        // Code and Remark are fixed, and Created_client_is_listed checks these exact values.
        await PostFormAsync(Pages + "SprayCuringClient/CreateModal", ("ViewModel.Name", name), ("ViewModel.Code", "C-1"), ("ViewModel.Remark", "Near the gate"));
        return (await ListAsync<SprayCuringClientDto>("/api/spray-curing/clients")).Single(x => x.Name == name);
    }

    /// <summary>
    /// clientId goes in the query string, and the three values are posted as form text.
    /// </summary>
    private Task CreateRuleAsync(Guid clientId, string temperature, string workTime, string waitTime) =>
        PostFormAsync($"{Pages}SprayCuringClientRule/CreateModal?clientId={clientId}",
            ("ViewModel.Temperature", temperature), ("ViewModel.WorkTime", workTime), ("ViewModel.WaitTime", waitTime));

    /// <summary>
    /// Band 1's work time is the given value, the other work times are 2 and every wait time is 10.
    /// ClientId is posted as a form field rather than in the query.
    /// </summary>
    private Task CreateAutoTimeAsync(Guid clientId, string workTime1) =>
        PostFormAsync(Pages + "SprayCuringClientAutoTime/CreateModal", Enumerable.Range(1, 5)
            .SelectMany(i => new[] { ($"ViewModel.WorkTime{i}", i == 1 ? workTime1 : "2"), ($"ViewModel.WaitTime{i}", "10") })
            .Append(("ViewModel.ClientId", clientId.ToString())).ToArray());

    /// <summary>
    /// Reads the JSON ListResultDto and returns its Items. A non-success status makes
    /// GetFromJsonAsync throw.
    /// </summary>
    private async Task<List<T>> ListAsync<T>(string url) => (await _client.GetFromJsonAsync<ListResultDto<T>>(url)).Items.ToList();

    /// <summary>
    /// The names and values of a page's inputs, as a browser would post them (with the antiforgery token).
    /// </summary>
    private async Task<Dictionary<string, string>> ReadFormAsync(string url)
    {
        var html = await _client.GetStringAsync(url);
        // Only <input> tags after <main> are read, so layout inputs are skipped and textarea or
        // select fields are absent. An input without a value attribute gets an empty string, and
        // two inputs with the same name make ToDictionary throw.
        return Regex.Matches(html[html.IndexOf("<main>")..], "<input [^>]*>").ToDictionary(
            x => Regex.Match(x.Value, "name=\"([^\"]*)\"").Groups[1].Value,
            x => WebUtility.HtmlDecode(Regex.Match(x.Value, "value=\"([^\"]*)\"").Groups[1].Value));
    }

    private async Task PostFormAsync(string url, params (string Name, string Value)[] changes)
    {
        // Every field not named in changes is sent as the page showed it, and a name not on the
        // page is added.
        var form = await ReadFormAsync(url);
        foreach (var (name, value) in changes)
        {
            form[name] = value;
        }
        var response = await _client.PostAsync(url, new FormUrlEncodedContent(form));
        // Success means 204 No Content; any other status, such as a re-rendered page, fails the
        // test.
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
    }
}
