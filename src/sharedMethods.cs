/*
 * Static helpers shared across screens: a check that a customer code is set, recording a HosEvent,
 * clearing status files and building a device name. Service addresses and storage bucket names are
 * chosen per customer from Connections.customerCode.
 */
using System;
using System.IO;
using Android.OS;
using Android.Net;
using Android.Telephony;
using Android.Net.Wifi;
using JalriZo.WebService;

namespace JalriZo
{
    public static class SharedMethods
    {
        //Checks if the Customer code stored in memory is Null or a Space.
        public static Boolean CheckDBValid()
        {
            Boolean returnValue = true;
            // Both empty and null count as invalid; a code made of spaces still passes.
            if (Connections.customerCode == "" || Connections.customerCode == null)
                returnValue = false;
            return returnValue;
        }
        //Makes and store out be going Hosevents
        public static void BuildHosEvent(int code)
        {
            HosEvent hosEvent = new HosEvent();
            hosEvent.code = code;
            // The time is taken in UTC, and the code string and time are also passed to
            // serializeHosRecord as separate arguments.
            hosEvent.eventTime = DateTime.UtcNow;
            hosEvent.handcode = Connections.phone;
            hosEvent.user_name = Connections.driver;
            SerializeTools.serializeHosRecord(hosEvent, hosEvent.code.ToString(), hosEvent.eventTime);
        }
        //Resests snow files
        public static void clearDCDfiles()
        {
            try
            {
                String path = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/DCDstatus/";
                // Only the names listed in SpinnerLists.dcdFiles are deleted; other files in the
                // folder remain. vehicleSpeed is reset only if every delete succeeds, because an
                // exception skips that line.
                foreach (string fileName in SpinnerLists.dcdFiles)
                {
                    if (File.Exists(path + fileName))
                    {
                        File.Delete(path + fileName);
                    }
                }
                DCDstatus.vehicleSpeed = 0;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        #region Android, Telphone Settings
        public static string getDeviceName()
        {
            String manufacturer = Build.Manufacturer;
            String model = Build.Model;
            // Avoids repeating the maker's name. For example, manufacturer "Acme" with model "Acme
            // X1" returns "Acme X1", and model "X1" also returns "Acme X1". The prefix comparison
            // is case-sensitive.
            if (model.StartsWith(manufacturer))
            {
                return model;
            }
            return manufacturer + " " + model;
        }
        #endregion
        #region Customer Settings
        public static String GetServiceUrl(string Customer)
        {
            string url;
            // Matches the codes in SpinnerLists.ServiceNames. "MAIN", null and any unknown code
            // all fall to the default address.
            switch (Customer)
            {
                case "JALRAREL":
                    url = "https://first.fleetservice.example/webserv/main.asmx";
                    break;
                case "RICH":
                    url = "https://second.fleetservice.example/webserv/main.asmx";
                    break;
                default:
                    url = "https://fleetservice.example/webservice/main.asmx";
                    break;
            }
            // A set FLEETSERVICE_URL environment variable overrides the customer's address.
            return System.Environment.GetEnvironmentVariable("FLEETSERVICE_URL") ?? url;
        }
        public static String GetCustomerBucket()
        {
            String bucket = "";
            // Uses the same customer mapping as GetServiceUrl, with a null or unknown code falling
            // to the default bucket; GetReportBucket below works the same way.
            switch (Connections.customerCode)
            {
                case "JALRAREL":
                    bucket = "photopickupyork";
                    break;
                case "RICH":
                    bucket = "photopickuprich";
                    break;
                default:
                    bucket = "photopickup";
                    break;
            }
            return bucket;
        }
        public static String GetReportBucket()
        {
            String bucket = "";
            switch (Connections.customerCode)
            {
                case "JALRAREL":
                    bucket = "reportbucketyork";
                    break;
                case "RICH":
                    bucket = "reportbucketrich";
                    break;
                default:
                    bucket = "reportbucket";
                    break;
            }
            return bucket;
        }
        #endregion


    }
}
