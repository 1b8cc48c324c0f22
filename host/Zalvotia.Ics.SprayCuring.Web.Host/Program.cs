/*
 * Starts the web host: registers the module, creates the SQLite tables at startup if they are
 * missing, then maps the pages and endpoints.
 */
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;
using Zalvotia.Ics.SprayCuring.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSprayCuring();

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<SprayCuringDbContext>().Database.EnsureCreated();
}
app.MapSprayCuring();
app.Run();
