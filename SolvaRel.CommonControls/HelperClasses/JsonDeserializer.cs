using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace SolvaRel.CommonControls.HelperClasses
{
    public class JsonDeserializer<T>
    {
        public static T DeserializeJsonFromUrl(string url)
        {
            using (WebClient wc = new WebClient())
            {
                // Download failures throw from here, outside the try, so they reach the caller.
                var bytearray = wc.DownloadData(url);
                // The body is decoded as UTF-8 whatever charset the server reports.
                var json = Encoding.UTF8.GetString(bytearray);

                try
                {

                    return JsonConvert.DeserializeObject<T>(json);
                }
                catch (Exception)
                {
                    // Invalid JSON yields default(T): null for reference types, zero-valued for
                    // structs.
                    return default(T);
                }

            }
        }

        /// <summary>
        /// Neither path method catches anything, so read and parse errors propagate.
        /// </summary>
        public static List<T> DeserializeJsonFromPathList(string path)
        {
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
        }

        public static T DeserializeJsonFromPath(string path)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        public static T DeserializeJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch
            {
                return default(T);
            }
        }

        public static string Serialize(object json)
        {
            try
            {
                return JsonConvert.SerializeObject(json);
            }
            catch
            {
                return null;
            }

        }
    }
}
