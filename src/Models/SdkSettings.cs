/*
 * Holds two string settings for the SDK: RoutePrefix and Version.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    public class SdkSettings
    {
        public string RoutePrefix { get; set; }
        
        public string Version { get; set; }
    }
}
