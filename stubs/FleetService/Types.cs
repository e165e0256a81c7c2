// The fleet web service's data types (namespace http://www.lordero.ca/), as the app's proxy sends and reads them.
using System.Xml.Serialization;

[XmlType(Namespace = "http://www.lordero.ca/")]
public class Request
{
	public string UserName;
	public string Password;
	public string CustCode;
	public int CustId;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class Comissioninfo
{
	public string IMEI;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class CommResponse
{
	public bool CommFlag;
	public int Id;
	public string pcCode;
	public string dbCodes;
	public string desc;
	public string Mesg;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class CustomerSettings
{
	public int Handcode;
	public string CameraIP;
	public bool TruckStatus;
	public bool Routing;
	public bool WeatherReports;
	public bool ICReporting;
	public bool FullDiag;
	public bool CamPerms;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class Yard
{
	public int FleetId;
	public string Name;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class Vehicle
{
	public string UnitNum;
	public int DevId;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class Route
{
	public int Id;
	public int Yard;
	public string Name;
	public RoutePoint[] RoutePoints;
	public WayPoint[] WayPoints;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class RoutePoint
{
	public double Lat;
	public double Lon;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class WayPoint
{
	public int Order;
	public string Name;
	public double Lat;
	public double Lon;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class DispatchStatus
{
	public string unitNum;
	public int routeId;
	public string driver;
	public string operations;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class DeviceInfo
{
	public DateTime ServerDate;
	public DateTime WriteDate;
	public int Handcode;
	public double Latitude;
	public double Longitude;
	public int COG;
	public int SOG;
	public bool IgnitionOn;
	public double RoadTemp;
	public double AirTemp;
	public DateTime SpreadDate;
	public double SpreadDry;
	public double SpreadWet;
	public bool Spreading;
	public bool PlowDown;
	public bool WingDown;
	public bool TowDown;
	public DateTime ECMDate;
	public int VehicleSpeed;
	public int EngineRPM;
	public int CellStrength;
	public bool ModemOnline;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class DriverEventInfo
{
	public int outOfBounds;
	public int outOfOpp;
	public int speedEvents;
	public int plan;
	public string routeName;
	public bool Dispatch;
	public string Message;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class evntRecord
{
	public DateTime eventTime;
	public int EventType;
	public string eventMessage;
	public double lat;
	public double lon;
	public int routeId;
	public string driver;
	public string truck;
	public int handcode;
	public int dcdHC;
	public string Ops;
	public int ech;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class HosEvent
{
	public int code;
	public DateTime eventTime;
	public int handcode;
	public string user_name;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class TPatrol511
{
	public int HandCode;
	public DateTime FromDate;
	public DateTime ToDate;
	public DateTime FromTime;
	public DateTime ToTime;
	public int FromSegment;
	public int ToSegment;
	public int PCPercipitationConditions;
	public string PCPercipitationConditionsAN;
	public int PCPercipitation;
	public int PCPercipitationAN;
	public int ACWind;
	public int ACWindAN;
	public string ACWindDirection;
	public int ACVisibility;
	public int ACVisibilityAN;
	public int ACSkyCloudConditions;
	public int ACSkyCloudConditionsAN;
	public int ACFog;
	public int ACFogAN;
	public int ACDrifting;
	public int ACDriftingAN;
	public int RoadConditions;
	public int RoadConditionsAN;
}

[XmlType(Namespace = "http://www.lordero.ca/")]
public class Response
{
	public bool Success;
}
