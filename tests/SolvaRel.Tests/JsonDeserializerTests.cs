using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SolvaRel.CommonControls.HelperClasses;
using Xunit;

namespace SolvaRel.Tests
{
    public class JsonDeserializerTests
    {
        public class Item
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void ReadsAListAndASingleItemFromFiles()
        {
            string list = Path.GetTempFileName(), single = Path.GetTempFileName();
            File.WriteAllText(list, "[{\"Name\":\"a\",\"Count\":1},{\"Name\":\"b\",\"Count\":2}]");
            File.WriteAllText(single, "{\"Name\":\"c\",\"Count\":3}");
            Assert.Equal(2, JsonDeserializer<Item>.DeserializeJsonFromPathList(list)[1].Count);
            Assert.Equal("c", JsonDeserializer<Item>.DeserializeJsonFromPath(single).Name);
        }

        [Fact]
        public void BadJsonStringGivesDefault()
        {
            Assert.Equal("d", JsonDeserializer<Item>.DeserializeJson("{\"Name\":\"d\"}").Name);
            Assert.Null(JsonDeserializer<Item>.DeserializeJson("{not json"));
        }

        [Fact]
        public void SerializeWritesTheObject()
        {
            Assert.Equal("{\"Name\":\"e\",\"Count\":5}", JsonDeserializer<Item>.Serialize(new Item { Name = "e", Count = 5 }));
        }

        [Fact]
        public void ReadsFromAUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = $"http://127.0.0.1:{port}/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task.Run(() =>
                {
                    var context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("{\"Name\":\"web\",\"Count\":9}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                Assert.Equal(9, JsonDeserializer<Item>.DeserializeJsonFromUrl(url).Count);
            }
        }
    }
}
