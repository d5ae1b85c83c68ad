/*
 * Default HTTP and HTTPS port numbers, 80 and 443.
 */
namespace Contracts
{
    public static class DefaultSettingValues
    {
        public const int HTTP_PORT = 80;
        public const int HTTPS_PORT = 443;
    }
}
