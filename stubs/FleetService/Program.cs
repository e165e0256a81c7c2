// Stands in for the fleet web service (LORDEROService, SOAP, namespace http://www.lordero.ca/) that the app calls.
// Serves /webservice/main.asmx on --urls; its state is one data file in --data DIR (copied from seed.xml when missing),
// read on each call and written back with what the app sends.
using System.ServiceModel;
using System.Xml.Serialization;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<FleetService>();
var app = builder.Build();
Directory.CreateDirectory(builder.Configuration["data"] ?? ".");
FleetService.DataFile = Path.Combine(builder.Configuration["data"] ?? ".", "fleet.xml");
if (!File.Exists(FleetService.DataFile))
	File.WriteAllText(FleetService.DataFile, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.xml")).Replace(">now<", ">" + DateTime.Now.ToString("o") + "<"));
((IApplicationBuilder)app).UseSoapEndpoint<FleetService>("/webservice/main.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("listening on " + string.Join(" ", app.Urls) + " data " + FleetService.DataFile));
app.Run();

[ServiceContract(Namespace = "http://www.lordero.ca/")]
public class FleetService
{
	public static string DataFile;
	static readonly object Gate = new();
	static readonly XmlSerializer Ser = new(typeof(Fleet), "http://www.lordero.ca/");

	static T Use<T>(Func<Fleet, T> f, bool save = false)
	{
		lock (Gate)
		{
			Fleet fleet;
			using (var r = File.OpenRead(DataFile)) fleet = (Fleet)Ser.Deserialize(r);
			T result = f(fleet);
			if (save) using (var w = File.Create(DataFile)) Ser.Serialize(w, fleet);
			return result;
		}
	}
	static Customer Cust(Fleet f, Request req) => f.Customers.First(c => c.Code == req.CustCode);
	static Truck Truck(Fleet f, Request req, string unit) => Cust(f, req).Trucks.First(t => t.UnitNum == unit);

	[OperationContract]
	public int SendCommision(Request req, Comissioninfo info) => string.IsNullOrEmpty(info?.IMEI) ? 0 : Use(f =>
	{
		var c = f.Customers.First(x => x.Code == f.NewDevices);
		var p = f.Phones.FirstOrDefault(x => x.IMEI == info.IMEI);
		if (p == null) f.Phones.Add(p = new Phone { IMEI = info.IMEI });
		p.CustId = c.Id;
		return c.Id;
	}, true);

	[OperationContract]
	public CommResponse PhoneSoft(Request req, string imei) => Use(f =>
	{
		var p = f.Phones.FirstOrDefault(x => x.IMEI == imei);
		if (p == null) return new CommResponse { Mesg = "Device " + imei + " is not commissioned" };
		if (p.CustId != req.CustId) return new CommResponse { Mesg = "Device is commissioned to another customer" };
		var c = f.Customers.First(x => x.Id == p.CustId);
		return new CommResponse { CommFlag = true, Id = c.Id, pcCode = c.User, dbCodes = c.Code, desc = c.Desc, Mesg = "Granted" };
	});

	[OperationContract]
	public Yard[] RequestYards(Request req) => Use(f => Cust(f, req).Yards.ToArray());

	[OperationContract]
	public Vehicle[] GetVehicleList(Request req, string yard) => Use(f => Cust(f, req).Vehicles.ToArray());

	[OperationContract]
	public CustomerSettings GetCustomerSettings(Request req, int handcode, string imei) => Use(f =>
	{
		var c = Cust(f, req);
		var p = f.Phones.First(x => x.IMEI == imei && x.CustId == c.Id);
		if (p.Handcode == 0) p.Handcode = c.NextHandcode++;
		c.Settings.Handcode = p.Handcode;
		return c.Settings;
	}, true);

	[OperationContract]
	public DeviceInfo GetDeviceInfo(Request req, int devId) => Use(f =>
	{
		var d = Cust(f, req).Devices.FirstOrDefault(x => x.Id == devId)?.Info ?? new DeviceInfo();
		d.ServerDate = DateTime.Now;
		return d;
	});

	[OperationContract]
	public Response SendEvent(Request req, evntRecord record) => Use(f => { Cust(f, req).Events.Add(record); return new Response { Success = true }; }, true);

	[OperationContract]
	public Response SendHosEvent(Request req, HosEvent record) => Use(f => { Cust(f, req).HosEvents.Add(record); return new Response { Success = true }; }, true);

	[OperationContract]
	public DriverEventInfo GetDriverEvents(Request req, string unitNum) => Use(f =>
	{
		var t = Truck(f, req, unitNum);
		var e = new DriverEventInfo { outOfBounds = t.OutOfBounds, outOfOpp = t.OutOfOpp, speedEvents = t.SpeedEvents, plan = t.Plan, routeName = t.RouteName, Dispatch = t.Dispatch != null };
		if (t.Messages.Count > 0) { e.Message = t.Messages[0]; t.Messages.RemoveAt(0); }
		return e;
	}, true);

	[OperationContract]
	public Route[] GetRouteList(Request req) => Use(f => Cust(f, req).Routes.Select(r => new Route { Id = r.Id, Yard = r.Yard }).ToArray());

	[OperationContract]
	public Route GetRoute(Request req, string name, int id) => Use(f => Cust(f, req).Routes.First(r => r.Id == id));

	[OperationContract]
	public DispatchStatus UpdateDispatch(Request req, DispatchStatus status) => Use(f =>
	{
		var t = Truck(f, req, status.unitNum);
		var d = t.Dispatch ?? new DispatchStatus();
		d.unitNum = t.UnitNum;
		if (t.Dispatch != null) t.RouteName = Cust(f, req).Routes.FirstOrDefault(r => r.Id == d.routeId)?.Name;
		t.Dispatch = null;
		return d;
	}, true);

	[OperationContract]
	public int SendPatrol511(Request req, TPatrol511 report, decimal lat, decimal lon) => report.FromDate == default ? 0 : Use(f =>
	{
		var p = new Patrol { Number = f.Customers.Sum(c => c.Patrols.Count) + 1, Lat = lat, Lon = lon, Report = report };
		Cust(f, req).Patrols.Add(p);
		return p.Number;
	}, true);
}

public class Fleet { public string NewDevices; public List<Phone> Phones = new(); public List<Customer> Customers = new(); }
public class Phone { public string IMEI; public int CustId; public int Handcode; }
public class Customer
{
	public int Id; public string Code, User, Desc; public int NextHandcode; public CustomerSettings Settings;
	public List<Yard> Yards = new(); public List<Vehicle> Vehicles = new(); public List<Route> Routes = new(); public List<Device> Devices = new();
	public List<Truck> Trucks = new(); public List<evntRecord> Events = new(); public List<HosEvent> HosEvents = new(); public List<Patrol> Patrols = new();
}
public class Device { public int Id; public DeviceInfo Info; }
public class Truck { public string UnitNum; public int OutOfBounds, OutOfOpp, SpeedEvents, Plan; public string RouteName; public DispatchStatus Dispatch; public List<string> Messages = new(); }
public class Patrol { public int Number; public decimal Lat, Lon; public TPatrol511 Report; }
