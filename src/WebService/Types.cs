namespace JalriZo.WebService {
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class Request {
        
        private string userNameField;
        private string passwordField;
        private string custCodeField;
        private int custIdField;
        
        public string UserName { get { return this.userNameField; } set { this.userNameField = value; } }
        public string Password { get { return this.passwordField; } set { this.passwordField = value; } }
        public string CustCode { get { return this.custCodeField; } set { this.custCodeField = value; } }
        public int CustId { get { return this.custIdField; } set { this.custIdField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class Comissioninfo {
        
        private string iMEIField;
        
        public string IMEI { get { return this.iMEIField; } set { this.iMEIField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class CommResponse {
        
        private bool commFlagField;
        private int idField;
        private string pcCodeField;
        private string dbCodesField;
        private string descField;
        private string mesgField;
        
        public bool CommFlag { get { return this.commFlagField; } set { this.commFlagField = value; } }
        public int Id { get { return this.idField; } set { this.idField = value; } }
        public string pcCode { get { return this.pcCodeField; } set { this.pcCodeField = value; } }
        public string dbCodes { get { return this.dbCodesField; } set { this.dbCodesField = value; } }
        public string desc { get { return this.descField; } set { this.descField = value; } }
        public string Mesg { get { return this.mesgField; } set { this.mesgField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class CustomerSettings {
        
        private int handcodeField;
        private string cameraIPField;
        private bool truckStatusField;
        private bool routingField;
        private bool weatherReportsField;
        private bool iCReportingField;
        private bool fullDiagField;
        private bool camPermsField;
        
        public int Handcode { get { return this.handcodeField; } set { this.handcodeField = value; } }
        public string CameraIP { get { return this.cameraIPField; } set { this.cameraIPField = value; } }
        public bool TruckStatus { get { return this.truckStatusField; } set { this.truckStatusField = value; } }
        public bool Routing { get { return this.routingField; } set { this.routingField = value; } }
        public bool WeatherReports { get { return this.weatherReportsField; } set { this.weatherReportsField = value; } }
        public bool ICReporting { get { return this.iCReportingField; } set { this.iCReportingField = value; } }
        public bool FullDiag { get { return this.fullDiagField; } set { this.fullDiagField = value; } }
        public bool CamPerms { get { return this.camPermsField; } set { this.camPermsField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class Yard {
        
        private int fleetIdField;
        private string nameField;
        
        public int FleetId { get { return this.fleetIdField; } set { this.fleetIdField = value; } }
        public string Name { get { return this.nameField; } set { this.nameField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class Vehicle {
        
        private string unitNumField;
        private int devIdField;
        
        public string UnitNum { get { return this.unitNumField; } set { this.unitNumField = value; } }
        public int DevId { get { return this.devIdField; } set { this.devIdField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class Route {
        
        private int idField;
        private int yardField;
        private RoutePoint[] routePointsField;
        private WayPoint[] wayPointsField;
        
        public int Id { get { return this.idField; } set { this.idField = value; } }
        public int Yard { get { return this.yardField; } set { this.yardField = value; } }
        public RoutePoint[] RoutePoints { get { return this.routePointsField; } set { this.routePointsField = value; } }
        public WayPoint[] WayPoints { get { return this.wayPointsField; } set { this.wayPointsField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class RoutePoint {
        
        private double latField;
        private double lonField;
        
        public double Lat { get { return this.latField; } set { this.latField = value; } }
        public double Lon { get { return this.lonField; } set { this.lonField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class WayPoint {
        
        private int orderField;
        private string nameField;
        private double latField;
        private double lonField;
        private bool doneField;
        
        public int Order { get { return this.orderField; } set { this.orderField = value; } }
        public string Name { get { return this.nameField; } set { this.nameField = value; } }
        public double Lat { get { return this.latField; } set { this.latField = value; } }
        public double Lon { get { return this.lonField; } set { this.lonField = value; } }
        public bool done { get { return this.doneField; } set { this.doneField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class DispatchStatus {
        
        private string unitNumField;
        private int routeIdField;
        private string driverField;
        private string operationsField;
        
        public string unitNum { get { return this.unitNumField; } set { this.unitNumField = value; } }
        public int routeId { get { return this.routeIdField; } set { this.routeIdField = value; } }
        public string driver { get { return this.driverField; } set { this.driverField = value; } }
        public string operations { get { return this.operationsField; } set { this.operationsField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class DeviceInfo {
        
        private System.DateTime serverDateField;
        private System.DateTime writeDateField;
        private int handcodeField;
        private double latitudeField;
        private double longitudeField;
        private int cOGField;
        private int sOGField;
        private bool ignitionOnField;
        private double roadTempField;
        private double airTempField;
        private System.DateTime spreadDateField;
        private double spreadDryField;
        private double spreadWetField;
        private bool spreadingField;
        private bool plowDownField;
        private bool wingDownField;
        private bool towDownField;
        private System.DateTime eCMDateField;
        private int vehicleSpeedField;
        private int engineRPMField;
        private int cellStrengthField;
        private bool modemOnlineField;
        
        public System.DateTime ServerDate { get { return this.serverDateField; } set { this.serverDateField = value; } }
        public System.DateTime WriteDate { get { return this.writeDateField; } set { this.writeDateField = value; } }
        public int Handcode { get { return this.handcodeField; } set { this.handcodeField = value; } }
        public double Latitude { get { return this.latitudeField; } set { this.latitudeField = value; } }
        public double Longitude { get { return this.longitudeField; } set { this.longitudeField = value; } }
        public int COG { get { return this.cOGField; } set { this.cOGField = value; } }
        public int SOG { get { return this.sOGField; } set { this.sOGField = value; } }
        public bool IgnitionOn { get { return this.ignitionOnField; } set { this.ignitionOnField = value; } }
        public double RoadTemp { get { return this.roadTempField; } set { this.roadTempField = value; } }
        public double AirTemp { get { return this.airTempField; } set { this.airTempField = value; } }
        public System.DateTime SpreadDate { get { return this.spreadDateField; } set { this.spreadDateField = value; } }
        public double SpreadDry { get { return this.spreadDryField; } set { this.spreadDryField = value; } }
        public double SpreadWet { get { return this.spreadWetField; } set { this.spreadWetField = value; } }
        public bool Spreading { get { return this.spreadingField; } set { this.spreadingField = value; } }
        public bool PlowDown { get { return this.plowDownField; } set { this.plowDownField = value; } }
        public bool WingDown { get { return this.wingDownField; } set { this.wingDownField = value; } }
        public bool TowDown { get { return this.towDownField; } set { this.towDownField = value; } }
        public System.DateTime ECMDate { get { return this.eCMDateField; } set { this.eCMDateField = value; } }
        public int VehicleSpeed { get { return this.vehicleSpeedField; } set { this.vehicleSpeedField = value; } }
        public int EngineRPM { get { return this.engineRPMField; } set { this.engineRPMField = value; } }
        public int CellStrength { get { return this.cellStrengthField; } set { this.cellStrengthField = value; } }
        public bool ModemOnline { get { return this.modemOnlineField; } set { this.modemOnlineField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class DriverEventInfo {
        
        private int outOfBoundsField;
        private int outOfOppField;
        private int speedEventsField;
        private int planField;
        private string routeNameField;
        private bool dispatchField;
        private string messageField;
        
        public int outOfBounds { get { return this.outOfBoundsField; } set { this.outOfBoundsField = value; } }
        public int outOfOpp { get { return this.outOfOppField; } set { this.outOfOppField = value; } }
        public int speedEvents { get { return this.speedEventsField; } set { this.speedEventsField = value; } }
        public int plan { get { return this.planField; } set { this.planField = value; } }
        public string routeName { get { return this.routeNameField; } set { this.routeNameField = value; } }
        public bool Dispatch { get { return this.dispatchField; } set { this.dispatchField = value; } }
        public string Message { get { return this.messageField; } set { this.messageField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class evntRecord {
        
        private System.DateTime eventTimeField;
        private int eventTypeField;
        private string eventMessageField;
        private double latField;
        private double lonField;
        private int routeIdField;
        private string driverField;
        private string truckField;
        private int handcodeField;
        private int dcdHCField;
        private string opsField;
        private int echField;
        
        public System.DateTime eventTime { get { return this.eventTimeField; } set { this.eventTimeField = value; } }
        public int EventType { get { return this.eventTypeField; } set { this.eventTypeField = value; } }
        public string eventMessage { get { return this.eventMessageField; } set { this.eventMessageField = value; } }
        public double lat { get { return this.latField; } set { this.latField = value; } }
        public double lon { get { return this.lonField; } set { this.lonField = value; } }
        public int routeId { get { return this.routeIdField; } set { this.routeIdField = value; } }
        public string driver { get { return this.driverField; } set { this.driverField = value; } }
        public string truck { get { return this.truckField; } set { this.truckField = value; } }
        public int handcode { get { return this.handcodeField; } set { this.handcodeField = value; } }
        public int dcdHC { get { return this.dcdHCField; } set { this.dcdHCField = value; } }
        public string Ops { get { return this.opsField; } set { this.opsField = value; } }
        public int ech { get { return this.echField; } set { this.echField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class HosEvent {
        
        private int codeField;
        private System.DateTime eventTimeField;
        private int handcodeField;
        private string user_nameField;
        
        public int code { get { return this.codeField; } set { this.codeField = value; } }
        public System.DateTime eventTime { get { return this.eventTimeField; } set { this.eventTimeField = value; } }
        public int handcode { get { return this.handcodeField; } set { this.handcodeField = value; } }
        public string user_name { get { return this.user_nameField; } set { this.user_nameField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class ReportData {
        
        private string reportTimeField;
        private bool sentField;
        private int chkWeatherField;
        private System.DateTime[] fromTimeField;
        private int[] percipitationTypeField;
        private int[] percipitationLvlField;
        private int[] windStrengthField;
        private int[] windDirectionField;
        private int[] visibilityField;
        private int[] cloudConditionField;
        private int[] fogLvlField;
        private int[] driftingField;
        private int[] roadConditionField;
        private System.DateTime[] updateTimeField;
        private string[] upDescField;
        private byte[] signitureField;
        private string highwayField;
        private string directionField;
        private string locTypeField;
        private string descriptionField;
        
        public string reportTime { get { return this.reportTimeField; } set { this.reportTimeField = value; } }
        public bool Sent { get { return this.sentField; } set { this.sentField = value; } }
        public int chkWeather { get { return this.chkWeatherField; } set { this.chkWeatherField = value; } }
        public System.DateTime[] fromTime { get { return this.fromTimeField; } set { this.fromTimeField = value; } }
        public int[] percipitationType { get { return this.percipitationTypeField; } set { this.percipitationTypeField = value; } }
        public int[] percipitationLvl { get { return this.percipitationLvlField; } set { this.percipitationLvlField = value; } }
        public int[] windStrength { get { return this.windStrengthField; } set { this.windStrengthField = value; } }
        public int[] windDirection { get { return this.windDirectionField; } set { this.windDirectionField = value; } }
        public int[] visibility { get { return this.visibilityField; } set { this.visibilityField = value; } }
        public int[] cloudCondition { get { return this.cloudConditionField; } set { this.cloudConditionField = value; } }
        public int[] fogLvl { get { return this.fogLvlField; } set { this.fogLvlField = value; } }
        public int[] drifting { get { return this.driftingField; } set { this.driftingField = value; } }
        public int[] roadCondition { get { return this.roadConditionField; } set { this.roadConditionField = value; } }
        public System.DateTime[] updateTime { get { return this.updateTimeField; } set { this.updateTimeField = value; } }
        public string[] upDesc { get { return this.upDescField; } set { this.upDescField = value; } }
        public byte[] Signiture { get { return this.signitureField; } set { this.signitureField = value; } }
        public string highway { get { return this.highwayField; } set { this.highwayField = value; } }
        public string direction { get { return this.directionField; } set { this.directionField = value; } }
        public string locType { get { return this.locTypeField; } set { this.locTypeField = value; } }
        public string description { get { return this.descriptionField; } set { this.descriptionField = value; } }
    }
}
