/*
 * Holds the fields of one photo record, such as location, times, device and user identifiers, with
 * no logic.
 */
using System;

namespace JalriZo
{
	public class PhotoData
	{
		public  float GpsAccuracy;
		public 	int phone;
		public 	string truck;
		public 	DateTime imgCreated;
		public 	DateTime date;
		
		public 	double lat;
		public	double lon;
		public 	int ber;
		public	int speed;
		public 	string user;
		public	string customer;
		public	string unid;
        public string ObjKey;
	
		public string ciID;
	}
}
