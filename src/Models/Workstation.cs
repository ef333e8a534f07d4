/*
 * Describes one workstation: license and trial state, enabled modes, last contact time and its
 * inventory group, both by id and as a nested object. Has no JSON attributes, so names serialize
 * as written.
 */
using Newtonsoft.Json;
using System;

namespace ClientManager.Models
{
    public class Workstation
    {
        public int WorkstationId { get; set; }

        public string ClientId { get; set; }

        public int InventoryGroupId { get; set; }
        /// <summary>
        /// Set independently of InventoryGroupId; nothing in this class keeps the two in step.
        /// </summary>
        public InventoryGroup InventoryGroup { get; set; }

        public string WorkstationName { get; set; }
        public string MachineName { get; set; }
        public string LicenseToken { get; set; }

        public bool POS_Enabled { get; set; }
        public bool HO_Enabled { get; set; }
        public bool ValidLicense { get; set; }
        public bool IsWebModule { get; set; }
        public bool IsTablet { get; set; }

        public bool IsTrialLicense { get; set; }

        public DateTime? LastCommunicationDate { get; set; }

        public DateTime? TrialStartDate { get; set; }
        public DateTime? TrialEndDate { get; set; }

        public DateTime CreateDate { get; set; }
        public DateTime? ModifyDate { get; set; }

    }
}
