namespace JalriZo.WebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class TPatrol511 {
        
        private int handCodeField;
        
        private System.DateTime fromDateField;
        
        private System.DateTime toDateField;
        
        private System.DateTime fromTimeField;
        
        private System.DateTime toTimeField;
        
        private int fromSegmentField;
        
        private int toSegmentField;
        
        private int pCPercipitationConditionsField;
        
        private string pCPercipitationConditionsANField;
        
        private int pCPercipitationField;
        
        private int pCPercipitationANField;
        
        private int aCWindField;
        
        private int aCWindANField;
        
        private string aCWindDirectionField;
        
        private int aCVisibilityField;
        
        private int aCVisibilityANField;
        
        private int aCSkyCloudConditionsField;
        
        private int aCSkyCloudConditionsANField;
        
        private int aCFogField;
        
        private int aCFogANField;
        
        private int aCDriftingField;
        
        private int aCDriftingANField;
        
        private int roadConditionsField;
        
        private int roadConditionsANField;
        
        public int HandCode {
            get {
                return this.handCodeField;
            }
            set {
                this.handCodeField = value;
            }
        }
        public System.DateTime FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        public System.DateTime ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
            }
        }
        
        public System.DateTime FromTime {
            get {
                return this.fromTimeField;
            }
            set {
                this.fromTimeField = value;
            }
        }
        
        public System.DateTime ToTime {
            get {
                return this.toTimeField;
            }
            set {
                this.toTimeField = value;
            }
        }
        
        public int FromSegment {
            get {
                return this.fromSegmentField;
            }
            set {
                this.fromSegmentField = value;
            }
        }
        
        public int ToSegment {
            get {
                return this.toSegmentField;
            }
            set {
                this.toSegmentField = value;
            }
        }
        
        public int PCPercipitationConditions {
            get {
                return this.pCPercipitationConditionsField;
            }
            set {
                this.pCPercipitationConditionsField = value;
            }
        }
        
        public string PCPercipitationConditionsAN {
            get {
                return this.pCPercipitationConditionsANField;
            }
            set {
                this.pCPercipitationConditionsANField = value;
            }
        }
        
        public int PCPercipitation {
            get {
                return this.pCPercipitationField;
            }
            set {
                this.pCPercipitationField = value;
            }
        }
        
        public int PCPercipitationAN {
            get {
                return this.pCPercipitationANField;
            }
            set {
                this.pCPercipitationANField = value;
            }
        }
        
        public int ACWind {
            get {
                return this.aCWindField;
            }
            set {
                this.aCWindField = value;
            }
        }
        
        public int ACWindAN {
            get {
                return this.aCWindANField;
            }
            set {
                this.aCWindANField = value;
            }
        }
        
        public string ACWindDirection {
            get {
                return this.aCWindDirectionField;
            }
            set {
                this.aCWindDirectionField = value;
            }
        }
        
        public int ACVisibility {
            get {
                return this.aCVisibilityField;
            }
            set {
                this.aCVisibilityField = value;
            }
        }
        
        public int ACVisibilityAN {
            get {
                return this.aCVisibilityANField;
            }
            set {
                this.aCVisibilityANField = value;
            }
        }
        
        public int ACSkyCloudConditions {
            get {
                return this.aCSkyCloudConditionsField;
            }
            set {
                this.aCSkyCloudConditionsField = value;
            }
        }
        
        public int ACSkyCloudConditionsAN {
            get {
                return this.aCSkyCloudConditionsANField;
            }
            set {
                this.aCSkyCloudConditionsANField = value;
            }
        }
        
        public int ACFog {
            get {
                return this.aCFogField;
            }
            set {
                this.aCFogField = value;
            }
        }
        
        public int ACFogAN {
            get {
                return this.aCFogANField;
            }
            set {
                this.aCFogANField = value;
            }
        }
        
        public int ACDrifting {
            get {
                return this.aCDriftingField;
            }
            set {
                this.aCDriftingField = value;
            }
        }
        
        public int ACDriftingAN {
            get {
                return this.aCDriftingANField;
            }
            set {
                this.aCDriftingANField = value;
            }
        }
        
        public int RoadConditions {
            get {
                return this.roadConditionsField;
            }
            set {
                this.roadConditionsField = value;
            }
        }
        
        public int RoadConditionsAN {
            get {
                return this.roadConditionsANField;
            }
            set {
                this.roadConditionsANField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class ACEData {
        
        private int devIdField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private System.DateTime uTCDateField;
        
        private int cOGField;
        
        private int sOGField;
        
        private int tempSurfaceField;
        
        private int tempAirField;
        
        private bool plowInpField;
        
        private bool wingInpField;
        
        private bool towInpField;
        
        private byte[] contIDField;
        
        private byte[] opIDField;
        
        private int spreadRateField;
        
        private int blastRateField;
        
        private int prewetRateField;
        
        private int spinnerWidthField;
        
        private byte matTypeField;
        
        private byte eventTypeField;
        
        private byte errorBitsField;
        
        private int vehSpeedField;
        
        private int inputsField;
        
        private int sysStateField;
        
        private int tripDistField;
        
        private int tripSolidField;
        
        private int tripLiquidField;
        
        private int servicedDistField;
        
        public int DevId {
            get {
                return this.devIdField;
            }
            set {
                this.devIdField = value;
            }
        }
        
        public double Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public double Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public System.DateTime UTCDate {
            get {
                return this.uTCDateField;
            }
            set {
                this.uTCDateField = value;
            }
        }
        
        public int COG {
            get {
                return this.cOGField;
            }
            set {
                this.cOGField = value;
            }
        }
        
        public int SOG {
            get {
                return this.sOGField;
            }
            set {
                this.sOGField = value;
            }
        }
        
        public int TempSurface {
            get {
                return this.tempSurfaceField;
            }
            set {
                this.tempSurfaceField = value;
            }
        }
        
        public int TempAir {
            get {
                return this.tempAirField;
            }
            set {
                this.tempAirField = value;
            }
        }
        
        public bool PlowInp {
            get {
                return this.plowInpField;
            }
            set {
                this.plowInpField = value;
            }
        }
        
        public bool WingInp {
            get {
                return this.wingInpField;
            }
            set {
                this.wingInpField = value;
            }
        }
        
        public bool TowInp {
            get {
                return this.towInpField;
            }
            set {
                this.towInpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ContID {
            get {
                return this.contIDField;
            }
            set {
                this.contIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] OpID {
            get {
                return this.opIDField;
            }
            set {
                this.opIDField = value;
            }
        }
        
        public int SpreadRate {
            get {
                return this.spreadRateField;
            }
            set {
                this.spreadRateField = value;
            }
        }
        
        public int BlastRate {
            get {
                return this.blastRateField;
            }
            set {
                this.blastRateField = value;
            }
        }
        
        public int PrewetRate {
            get {
                return this.prewetRateField;
            }
            set {
                this.prewetRateField = value;
            }
        }
        
        public int SpinnerWidth {
            get {
                return this.spinnerWidthField;
            }
            set {
                this.spinnerWidthField = value;
            }
        }
        
        public byte MatType {
            get {
                return this.matTypeField;
            }
            set {
                this.matTypeField = value;
            }
        }
        
        public byte EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        public byte ErrorBits {
            get {
                return this.errorBitsField;
            }
            set {
                this.errorBitsField = value;
            }
        }
        
        public int VehSpeed {
            get {
                return this.vehSpeedField;
            }
            set {
                this.vehSpeedField = value;
            }
        }
        
        public int Inputs {
            get {
                return this.inputsField;
            }
            set {
                this.inputsField = value;
            }
        }
        
        public int SysState {
            get {
                return this.sysStateField;
            }
            set {
                this.sysStateField = value;
            }
        }
        
        public int TripDist {
            get {
                return this.tripDistField;
            }
            set {
                this.tripDistField = value;
            }
        }
        
        public int TripSolid {
            get {
                return this.tripSolidField;
            }
            set {
                this.tripSolidField = value;
            }
        }
        
        public int TripLiquid {
            get {
                return this.tripLiquidField;
            }
            set {
                this.tripLiquidField = value;
            }
        }
        
        public int ServicedDist {
            get {
                return this.servicedDistField;
            }
            set {
                this.servicedDistField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class GPSData {
        
        private int devIdField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private System.DateTime uTCDateField;
        
        private int cOGField;
        
        private int sOGField;
        
        private bool tempValidField;
        
        private double tempSurfaceField;
        
        private double tempAirField;
        
        private int metersTravelledField;
        
        private bool plowInpField;
        
        private bool wingInpField;
        
        private bool towInpField;
        
        private bool movingField;
        
        private bool stoppedField;
        
        private int cellStrengthField;
        
        private System.DateTime iDateField;
        
        public int DevId {
            get {
                return this.devIdField;
            }
            set {
                this.devIdField = value;
            }
        }
        
        public double Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public double Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public System.DateTime UTCDate {
            get {
                return this.uTCDateField;
            }
            set {
                this.uTCDateField = value;
            }
        }
        
        public int COG {
            get {
                return this.cOGField;
            }
            set {
                this.cOGField = value;
            }
        }
        
        public int SOG {
            get {
                return this.sOGField;
            }
            set {
                this.sOGField = value;
            }
        }
        
        public bool TempValid {
            get {
                return this.tempValidField;
            }
            set {
                this.tempValidField = value;
            }
        }
        
        public double TempSurface {
            get {
                return this.tempSurfaceField;
            }
            set {
                this.tempSurfaceField = value;
            }
        }
        
        public double TempAir {
            get {
                return this.tempAirField;
            }
            set {
                this.tempAirField = value;
            }
        }
        
        public int MetersTravelled {
            get {
                return this.metersTravelledField;
            }
            set {
                this.metersTravelledField = value;
            }
        }
        
        public bool PlowInp {
            get {
                return this.plowInpField;
            }
            set {
                this.plowInpField = value;
            }
        }
        
        public bool WingInp {
            get {
                return this.wingInpField;
            }
            set {
                this.wingInpField = value;
            }
        }
        
        public bool TowInp {
            get {
                return this.towInpField;
            }
            set {
                this.towInpField = value;
            }
        }
        
        public bool Moving {
            get {
                return this.movingField;
            }
            set {
                this.movingField = value;
            }
        }
        
        public bool Stopped {
            get {
                return this.stoppedField;
            }
            set {
                this.stoppedField = value;
            }
        }
        
        public int CellStrength {
            get {
                return this.cellStrengthField;
            }
            set {
                this.cellStrengthField = value;
            }
        }
        
        public System.DateTime IDate {
            get {
                return this.iDateField;
            }
            set {
                this.iDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class NeoTerraSystemsGatewayData {
        
        private System.DateTime dtField;
        
        private double latField;
        
        private double lonField;
        
        private double speedField;
        
        private int directionField;
        
        private string unitIDField;
        
        private double odometerField;
        
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        public double Lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        public double Lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        public double Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        public int Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        public string UnitID {
            get {
                return this.unitIDField;
            }
            set {
                this.unitIDField = value;
            }
        }
        
        public double Odometer {
            get {
                return this.odometerField;
            }
            set {
                this.odometerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class TCPPacketBuffer {
        
        private int indexField;
        
        private bool takenField;
        
        private bool closedField;
        
        private bool dupCheckFlagField;
        
        private bool busyField;
        
        private bool timedOutField;
        
        private System.DateTime lastDateField;
        
        private string iPAddressField;
        
        private byte[] bufferField;
        
        private byte[] dataField;
        
        private byte[] sendBufField;
        
        private int dataLengthField;
        
        private int dataSizeField;
        
        private int devIdField;
        
        private byte blkCntField;
        
        private byte versField;
        
        private bool dataSizeReceivedField;
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public bool Taken {
            get {
                return this.takenField;
            }
            set {
                this.takenField = value;
            }
        }
        
        public bool Closed {
            get {
                return this.closedField;
            }
            set {
                this.closedField = value;
            }
        }
        
        public bool DupCheckFlag {
            get {
                return this.dupCheckFlagField;
            }
            set {
                this.dupCheckFlagField = value;
            }
        }
        
        public bool Busy {
            get {
                return this.busyField;
            }
            set {
                this.busyField = value;
            }
        }
        
        public bool TimedOut {
            get {
                return this.timedOutField;
            }
            set {
                this.timedOutField = value;
            }
        }
        
        public System.DateTime lastDate {
            get {
                return this.lastDateField;
            }
            set {
                this.lastDateField = value;
            }
        }
        
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Buffer {
            get {
                return this.bufferField;
            }
            set {
                this.bufferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SendBuf {
            get {
                return this.sendBufField;
            }
            set {
                this.sendBufField = value;
            }
        }
        
        public int DataLength {
            get {
                return this.dataLengthField;
            }
            set {
                this.dataLengthField = value;
            }
        }
        
        public int DataSize {
            get {
                return this.dataSizeField;
            }
            set {
                this.dataSizeField = value;
            }
        }
        
        public int DevId {
            get {
                return this.devIdField;
            }
            set {
                this.devIdField = value;
            }
        }
        
        public byte BlkCnt {
            get {
                return this.blkCntField;
            }
            set {
                this.blkCntField = value;
            }
        }
        
        public byte Vers {
            get {
                return this.versField;
            }
            set {
                this.versField = value;
            }
        }
        
        public bool DataSizeReceived {
            get {
                return this.dataSizeReceivedField;
            }
            set {
                this.dataSizeReceivedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lordero.ca/")]
    public class Response {
        
        private bool successField;
        
        private int errCodeField;
        
        private string errMessageField;
        
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }

        public int ErrCode {
            get {
                return this.errCodeField;
            }
            set {
                this.errCodeField = value;
            }
        }

        public string ErrMessage {
            get {
                return this.errMessageField;
            }
            set {
                this.errMessageField = value;
            }
        }
    }

}
