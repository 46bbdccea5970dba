// Stand-in for the server's HTTP API that the app calls through HelperAPI: only those routes,
// answered from the seed data in seed.json, kept in memory with what was posted since the start.
using System.Text.Json;
using ElvitixPlus.DomainModel.Catalogos;
using ElvitixPlus.DomainModel.Operacion;
using ElvitixPlus.DomainModel.Seguridad;

var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

app.MapGet("api/User/{id:int}/{psw}", (int id, string psw) =>
    Results.Text(seed.Users.Any(u => u.USER_ID == id && u.USER_PWD == psw && u.USER_ACTIVE != false) ? "true" : "false"));

app.MapGet("api/Atc/{id:int}/{psw}", (int id, string psw) =>
    Results.Text(seed.Atcs.Any(a => a.ATC_ID == id && a.ATC_PWD == psw && a.ATC_ACTIVE != false) ? "true" : "false"));

app.MapGet("api/Program", () => seed.Programs.Where(p => p.PROGRAM_ACTIVE == true)
    .Select(p => new CATT_PROGRAM_DTO { PROGRAM_ID = p.PROGRAM_ID, PROGRAM_NAME = p.PROGRAM_NAME }));

app.MapGet("api/Reseller/{id:int}", (int id) => seed.Resellers.Where(r => r.ATC_ID == id)
    .Select(r => new CATT_RESELLER_DTO { RESELLER_ID = r.RESELLER_ID, RESELLER_NAME = r.RESELLER_NAME }));

app.MapPost("api/Barcode/", async (HttpRequest request) =>
{
    // HelperAPI posts the JSON as plain text; a representative's scan also carries atc and reseller.
    var body = await new StreamReader(request.Body).ReadToEndAsync();
    var json = JsonDocument.Parse(body).RootElement;
    string code;
    int program;
    if (json.TryGetProperty("atc", out _) && json.TryGetProperty("reseller", out _))
    {
        var scan = json.Deserialize<ATC_BARCODE_JSON>();
        (code, program) = (scan.barcode, scan.program);
    }
    else
    {
        var scan = json.Deserialize<USER_BARCODE_JSON>();
        (code, program) = (scan.barcode, scan.program);
    }
    lock (seed)
    {
        var barcode = seed.Barcodes.SingleOrDefault(b => b.BARCODE_ID == code && b.PROGRAM_ID == program);
        if (barcode == null)
            return Results.Text($"Rechazado: el cupón {code} no existe en el programa {program}");
        if (barcode.BARCODE_APPLIED == true)
            return Results.Text($"Rechazado: el cupón {code} ya fue aplicado");
        if (barcode.BARCODE_ACTIVE != true)
            return Results.Text($"Rechazado: el cupón {code} está inactivo");
        barcode.BARCODE_APPLIED = true;
        return Results.Text($"Aprobado: cupón {code} registrado en el programa {program}");
    }
});

app.Run();

record Seed(List<CATT_PROGRAM> Programs, List<SECT_USER> Users, List<SECT_ATC> Atcs, List<CATT_RESELLER> Resellers, List<CATT_BARCODE> Barcodes);
