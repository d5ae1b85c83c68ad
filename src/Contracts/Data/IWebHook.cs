/*
 * Web hook handler: CanHandle tests a request string, HandleRequest serves that string over raw
 * HttpListener objects and a database, and GetGuid identifies the hook.
 */
using System.IO;
using System.Net;
using System;

namespace Contracts.Data
{
    public interface IWebHook
    {
        bool CanHandle(string request_string);
        void HandleRequest(string request_string, string expected_api_key, HttpListenerRequest request, HttpListenerResponse resp, Stream stream, Contracts.Databases.IDatabase db);
        Guid GetGuid();
    }
}
