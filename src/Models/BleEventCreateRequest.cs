/*
 * Carries one BLE event record with Serial, Address, ReceivedTime, EventTime and Rssi, none of
 * them validated.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;

    public class BleEventCreateRequest
    {
        public long Serial { get; set; }
        
        public long Address { get; set; }

        public DateTimeOffset ReceivedTime { get; set; }
        
        public DateTimeOffset EventTime { get; set; }
        
        public int Rssi { get; set; }
    }
}
