/*
 * Wraps an S3 client from the AWS SDK, pointed at a service URL taken from the OBJSTORE_URL
 * environment variable or a default. Each method calls createClient first; it builds the client
 * once with the current keys and URL and then reuses it. For that reason, keys and URL must be set
 * before the first call, since later changes do not reach an existing client. The upload methods
 * put a byte array as an object and return true only on HTTP 200, storing exception text in
 * lastError. getURL returns a pre-signed link.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;
using Android.Util;

using System.Threading.Tasks;

namespace JalriZo
{

    class ObjStoreAndroid
    {
        #region Public Variables

        /// <summary>
        /// Read when the client is first built; changing it afterwards has no effect on that
        /// instance's client.
        /// </summary>
        public string theURL = System.Environment.GetEnvironmentVariable("OBJSTORE_URL") ?? "https://objc01.thinkon.com";

        #endregion Public Variables

        #region Variables

        /// <summary>
        /// Built by the first createClient call and reused by every later call.
        /// </summary>
        private AmazonS3Client _client = null;

        private string _accessKey = "YOUR_ACCESS_KEY";
        private string _secretKey = "YOUR_SECRET_KEY";

        /// <summary>
        /// Holds the text of the latest failure; a later successful call does not clear it.
        /// </summary>
        private string _lastError = string.Empty;

        #endregion Variables

        #region Public Methods

        #region Constructors

        public ObjStoreAndroid() { }
        public ObjStoreAndroid(string pAccKey, string pSecretKey)
        {
            _accessKey = pAccKey;
            _secretKey = pSecretKey;
        }

        #endregion Constructors

        #region public Properties

        public string accessKey
        {
            get { return this._accessKey; }
            set { this._accessKey = value; }
        }
        public string secretKey
        {
            get { return this._secretKey; }
            set { this._secretKey = value; }
        }

        public string lastError
        {
            get { return _lastError; }
        }

        #endregion public Properties

        #region Private Methods

        /// <summary>
        /// Uses the exception's message, or its inner exception's message when that is empty,
        /// prefixed by the caller's name, e.g. "getURL - " followed by the message.
        /// </summary>
        private void setLastError(AmazonS3Exception ex, string function)
        {
            _lastError = ex.Message;
            if (ex.Message == string.Empty)
            {
                _lastError = ex.InnerException.Message;
            }

            _lastError = function + " - " + _lastError;
        }

        /// <summary>
        /// Only AmazonS3Exception is caught here; any other exception propagates. Returns whether a
        /// client now exists.
        /// </summary>
        public bool createClient()
        {
            if (_client == null)
            {

                try
                {
                    var config = new AmazonS3Config();
                    config.ServiceURL = theURL;

                    _client = new AmazonS3Client(_accessKey, _secretKey, config);

                }
                catch (AmazonS3Exception e)
                {
                    setLastError(e, "createClient");
                }
            }

            return _client != null;
        }


        /// <summary>
        /// The parameter is replaced by a new list, so only the returned list holds the names.
        /// Errors are not caught here and surface through the returned task.
        /// </summary>
        public async Task<List<string>> GetBucketList(List<string> buckets)
        {
            createClient();
            buckets = new List<string>();
            var request = new Amazon.S3.Model.ListBucketsRequest();
            var response = await _client.ListBucketsAsync(request);

            foreach (var bucket in response.Buckets)
            {
                buckets.Add(bucket.BucketName);
            }
            return buckets;

        }

        /// <summary>
        /// Returns true once PutBucketAsync completes; any exception is rethrown, so false is never
        /// returned.
        /// </summary>
        public async Task<bool> CreateBucket(string bucketName)
        {
            bool result = false;
            createClient();
            PutBucketRequest request = new PutBucketRequest();
            request.BucketName = bucketName;

            try
            {
                var response = await _client.PutBucketAsync(request);
                result = true;

            }
            catch (Exception)
            {

                throw;
            }

            return result;
        }

        /// <summary>
        /// Uploads to the fixed bucket "photos" as image/jpeg. A non-200 status is written to the
        /// Android log and the shared message log. Exceptions are stored in lastError and give
        /// false.
        /// </summary>
        public async Task<bool> SendPictureObj(string objectName, Byte[] data)
        {
            createClient();
            bool result = false;
            try
            {
                PutObjectRequest request = new PutObjectRequest();
                request.BucketName = "photos";
                request.Key = objectName;
                // AutoCloseStream lets the SDK close this read-only stream over data once the
                // upload finishes.
                request.InputStream = new MemoryStream(data, false);
                request.AutoCloseStream = true;
                request.ContentType = "image/jpeg";


                PutObjectResponse RESPONSE = await _client.PutObjectAsync(request);

                if (RESPONSE.HttpStatusCode != System.Net.HttpStatusCode.OK)
                {
                    Android.Util.Log.Error("SendPictureObj", RESPONSE.HttpStatusCode.ToString());
                    Connections.messLog.Flush("Send Picture Obj: {0}", RESPONSE.HttpStatusCode.ToString());
                }
                result = RESPONSE.HttpStatusCode == System.Net.HttpStatusCode.OK;

            }
            catch (Exception e)
            {
                _lastError = e.ToString();
            }
            return result;

        }

        /// <summary>
        /// Same flow as SendPictureObj, but with the caller's bucket and no content type set.
        /// </summary>
        public async Task<bool> SendPictureData(string bucket, string objectName, Byte[] data)
        {
            createClient();
            bool result = false;
            try
            {
                PutObjectRequest request = new PutObjectRequest();
                request.BucketName = bucket;
                request.Key = objectName;
                request.InputStream = new MemoryStream(data, false);
                request.AutoCloseStream = true;


                PutObjectResponse RESPONSE = await _client.PutObjectAsync(request);

                if (RESPONSE.HttpStatusCode != System.Net.HttpStatusCode.OK)
                {
                    Android.Util.Log.Error("SendPictureData", RESPONSE.HttpStatusCode.ToString());
                    Connections.messLog.Flush("Send Picture Data: {0}", RESPONSE.HttpStatusCode.ToString());
                }
                result = RESPONSE.HttpStatusCode == System.Net.HttpStatusCode.OK;

            }
            catch (Exception e)
            {
                _lastError = e.ToString();
            }
            return result;

        }

        /// <summary>
        /// Same upload flow for log data; a non-200 status goes to the message log before the
        /// Android log.
        /// </summary>
        public async Task<bool> SendLogs(string bucket, string objectName, Byte[] data)
        {
            createClient();
            bool result = false;
            try
            {
                PutObjectRequest request = new PutObjectRequest();
                request.BucketName = bucket;
                request.Key = objectName;
                request.InputStream = new MemoryStream(data, false);
                request.AutoCloseStream = true;

                PutObjectResponse RESPONSE = await _client.PutObjectAsync(request);
                
                if (RESPONSE.HttpStatusCode != System.Net.HttpStatusCode.OK)
                {
                    Connections.messLog.Flush("Send Log Data: {0}", RESPONSE.HttpStatusCode.ToString());
                    Android.Util.Log.Error("SendLogData", RESPONSE.HttpStatusCode.ToString());
                }
                result = RESPONSE.HttpStatusCode == System.Net.HttpStatusCode.OK;

            }
            catch (Exception e)
            {
                _lastError = e.ToString();
            }
            return result;

        }

        /// <summary>
        /// The bucket name is lower-cased before signing. Only S3 exceptions are stored in
        /// lastError; on such a failure the empty string is returned.
        /// </summary>
        public string getURL(string bucket, string key)
        {
            string url = string.Empty;
            try
            {
                createClient();

                GetPreSignedUrlRequest request = new GetPreSignedUrlRequest();
                request.BucketName = bucket.ToLower();
                request.Key = key;
                request.Expires = DateTime.Now.AddYears(1000);
                url = _client.GetPreSignedURL(request);
            }
            catch (AmazonS3Exception e)
            {
                setLastError(e, "getURL");
            }

            return url;
        }

        #endregion Private Methods

        #endregion Methods
        /// <summary>
        /// Callback shape taking the store instance and an object key.
        /// </summary>
        public delegate void donePutObject(ObjStoreAndroid self, string key);
    }


}
