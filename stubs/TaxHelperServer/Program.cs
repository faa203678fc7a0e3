// Stand-in for the tax bureau's web service and pages, which can't be had here: a small working
// replacement that serves TaxHelperWebService.asmx (SOAP 1.1, document/literal, as the client's web
// reference calls it) and the pages the client opens, from the taxpayers and notices in data.xml.
// Start: dotnet TaxHelperServer.dll --urls http://127.0.0.1:8087 (the address in src/App.config).
using System.Net;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(new TaxHelperData(Path.Combine(AppContext.BaseDirectory, "data.xml")));
builder.Services.AddSingleton<TaxHelperWebService>();
var app = builder.Build();
var data = app.Services.GetRequiredService<TaxHelperData>();

((IApplicationBuilder)app).UseSoapEndpoint<TaxHelperWebService>("/TaxHelperWebService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);

app.MapGet("/OnlineAdvisory.html", (HttpRequest r) => Page("在线咨询",
    $"<p>在线咨询服务，用户 {Enc(r.Query["UserID"])}。</p><p><a href=\"javascript:window.external.OpenShow('{Base(r)}Default.aspx?UserID={Enc(r.Query["UserID"])}')\">打开网上办税</a></p>"));
app.MapGet("/Default.aspx", (HttpRequest r) => Page("网上办税", $"<p>欢迎 {Enc(r.Query["UserID"])} 使用网上办税。</p>"));
app.MapGet("/Download.aspx", () => Page("下载中心", "<p>申报软件与表格下载。</p>"));
app.MapGet("/zcfgList.aspx", () => Page("政策法规", "<p>税收政策法规目录。</p>"));
app.MapGet("/lostpwd.aspx", (HttpRequest r) => Page("取回密码", $"<p>取回密码（{Enc(r.Query["url"])}）：请携带税务登记证件到办税服务厅办理。</p>"));
app.MapGet("/afficheList.aspx", (HttpRequest r) => Page("公告",
    "<ul>" + string.Concat(data.Notices.Where(n => n.SwjgDm == r.Query["swjgdm"]).Select(n =>
        $"<li><a href=\"ShowAffiche.aspx?afficheid={n.Id}\">{Enc(n.Title)}</a></li>")) + "</ul>"));
app.MapGet("/ShowAffiche.aspx", (HttpRequest r) =>
{
    var notice = data.Notices.FirstOrDefault(n => n.Id.ToString() == r.Query["afficheid"]);
    return notice == null ? Results.NotFound() : Page(notice.Title, notice.Body);
});

app.Run();

static string Enc(string text) => WebUtility.HtmlEncode(text);
static string Base(HttpRequest r) => $"{r.Scheme}://{r.Host}/";
static IResult Page(string title, string body) => Results.Content(
    $"<html><head><meta charset=\"utf-8\"><title>{Enc(title)}</title></head><body><h3>{Enc(title)}</h3>{body}</body></html>", "text/html; charset=utf-8");

public record Taxpayer(string Nsrsbh, string Password, string[] Roles, string Bsrmc, string Nsrmc, string SwjgDm);
public record Notice(int Id, string SwjgDm, string Title, string Body);

public class TaxHelperData
{
    public readonly List<Taxpayer> Taxpayers;
    public readonly List<Notice> Notices;
    //每个纳税人已收到的公告
    public readonly Dictionary<string, HashSet<int>> Given = new();

    public TaxHelperData(string path)
    {
        var root = XDocument.Load(path).Root;
        Taxpayers = root.Elements("taxpayer").Select(t => new Taxpayer((string)t.Attribute("nsrsbh"), (string)t.Attribute("password"),
            ((string)t.Attribute("roles")).Split(' '), (string)t.Attribute("bsrmc"), (string)t.Attribute("nsrmc"), (string)t.Attribute("swjgdm"))).ToList();
        Notices = root.Elements("notice").Select(n => new Notice((int)n.Attribute("id"), (string)n.Attribute("swjgdm"), (string)n.Attribute("title"), n.Value)).ToList();
    }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class RegUserInfo
{
    public string bsrmc { get; set; }
    public string nsrmc { get; set; }
    public string SwjgDm { get; set; }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class WsbsAfficheInfo
{
    public int AfficheId { get; set; }
    public string AfficheTitle { get; set; }
    public string AfficheInfo { get; set; }
}

[ServiceContract(Namespace = "http://tempuri.org/")]
public class TaxHelperWebService(TaxHelperData data)
{
    /// <summary>code|ticket|returncode: 01 no such taxpayer, 02 wrong password, 03 role not allowed, 00 success.</summary>
    [OperationContract(Action = "http://tempuri.org/SSOLogin")]
    public string SSOLogin(string nsrsbh, string password, string roleId, string ip)
    {
        var taxpayer = data.Taxpayers.FirstOrDefault(t => t.Nsrsbh == nsrsbh);
        if (taxpayer == null) return "01||";
        if (taxpayer.Password != password) return "02||";
        if (!taxpayer.Roles.Contains(roleId)) return "03||";
        return $"00|{Guid.NewGuid():N}|00";
    }

    [OperationContract(Action = "http://tempuri.org/GetModelBynsrsbh")]
    public RegUserInfo GetModelBynsrsbh(string nsrsbh, string roleId)
    {
        var taxpayer = data.Taxpayers.FirstOrDefault(t => t.Nsrsbh == nsrsbh);
        return taxpayer == null ? null : new RegUserInfo { bsrmc = taxpayer.Bsrmc, nsrmc = taxpayer.Nsrmc, SwjgDm = taxpayer.SwjgDm };
    }

    /// <summary>The next notice of that tax office not yet given to that taxpayer, else null.</summary>
    [OperationContract(Action = "http://tempuri.org/GetModelByNews")]
    public WsbsAfficheInfo GetModelByNews(string nsrsbh, string swjgdm)
    {
        lock (data.Given)
        {
            var given = data.Given.TryGetValue(nsrsbh, out var set) ? set : data.Given[nsrsbh] = new HashSet<int>();
            var notice = data.Notices.FirstOrDefault(n => n.SwjgDm == swjgdm && !given.Contains(n.Id));
            if (notice == null) return null;
            given.Add(notice.Id);
            return new WsbsAfficheInfo { AfficheId = notice.Id, AfficheTitle = notice.Title, AfficheInfo = notice.Body };
        }
    }
}
