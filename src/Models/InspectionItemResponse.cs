/*
 * A stored inspection item with its beacon settings and its creation and update stamps.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;

    public class InspectionItemResponse
    {
        public int Id { get; set; }
        
        public int CompanyId { get; set;}

        public string Name { get; set; }
        
        public string Description { get; set; }

        public InspectionItemBeaconProps Beacon { get; set; }

        public DateTimeOffset TrCreated { get; set; }
        
        public int TrCreatorId { get; set; }
        
        /// <summary>
        /// TrUpdated and TrEditorId are non-nullable, so an item never edited still holds values
        /// for them, at least the type defaults.
        /// </summary>
        public DateTimeOffset TrUpdated { get; set; }
        
        public int TrEditorId  { get; set; }
    }
}
