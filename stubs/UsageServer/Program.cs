// Stands in for the game's usage backend: stores install records {id, bundle, duid, platform} and hands out ids.
// Usage: dotnet run --project stubs/UsageServer -- [port=8085] [records-file=usage-records.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

class Record
{
    public int id;
    public string bundle;
    public string duid;
    public string platform;
}

static class Program
{
    static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };

    static int Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
        string file = args.Length > 1 ? args[1] : "usage-records.json";
        var records = File.Exists(file)
            ? JsonSerializer.Deserialize<List<Record>>(File.ReadAllText(file), json)
            : new List<Record>();

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Action<PosixSignalContext> stop = ctx => { ctx.Cancel = true; listener.Stop(); };
        using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, stop);
        using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, stop);
        Console.WriteLine("usage server on http://127.0.0.1:" + port + "/, records in " + Path.GetFullPath(file) + " (" + records.Count + ")");

        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { break; } // stopped
            var request = context.Request;
            int status = 200;
            string answer;
            try
            {
                if (request.HttpMethod == "POST")
                {
                    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    var record = JsonSerializer.Deserialize<Record>(body, json);
                    var stored = record.id < 0 ? null : records.FirstOrDefault(r => r.id == record.id);
                    if (stored == null)
                    {
                        if (record.id < 0) record.id = records.Count == 0 ? 1 : records.Max(r => r.id) + 1;
                        records.Add(record);
                        File.WriteAllText(file, JsonSerializer.Serialize(records, json));
                        stored = record;
                    }
                    answer = JsonSerializer.Serialize(stored, json);
                }
                else answer = JsonSerializer.Serialize(records, json);
            }
            catch (Exception e)
            {
                status = 400;
                answer = JsonSerializer.Serialize(e.Message);
            }
            Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " -> " + status + " " + answer);
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (HttpListenerException e) { Console.WriteLine("client gone: " + e.Message); }
        }
        Console.WriteLine("usage server stopped");
        return 0;
    }
}
