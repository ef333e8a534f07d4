/*
 * Wraps a Workstation model in a bindable view model. The constructor copies the model's identity,
 * naming, license and activity fields into properties. Each property setter stores its value and
 * raises a change notification under its own name, so edits made after construction reach any
 * bound view. The view model holds copied values, not the model itself: later changes to the
 * Workstation passed in are not reflected here, and changes made here are not written back to it.
 */
using ClientManager.Models;
using System;

namespace ClientManager.ViewModels
{
    public class WorkstationViewModel : BaseViewModel
    {
        private int _workstationId;
        private string _clientId;
        private int _inventoryGroupId;
        private string _workstationName;
        /// <summary>
        /// Kept as the raw string returned by the API; nothing in this class checks or parses it.
        /// </summary>
        private string _licenseToken;
        private bool _pos_Enabled;
        private bool _ho_Enabled;
        private bool _isTrialLicense;
        /// <summary>
        /// Nullable dates stay null when the API omits them or sends null, letting the view tell a
        /// missing date from a real one.
        /// </summary>
        private DateTime? _lastCommunicationDate;
        private DateTime? _trialStartDate;
        private DateTime? _trialEndDate;
        private string _machineName;
        private DateTime? _modifyDate;
        /// <summary>
        /// Unlike the other dates this one is not nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _createDate;
        private bool _validLicense;
        private bool _isWebModule;
        private bool _isTablet;

        /// <summary>
        /// Assumes a non-null workstation; a null argument throws NullReferenceException on the
        /// first read. Each assignment goes through a setter, so notifications are raised during
        /// construction as well.
        /// </summary>
        public WorkstationViewModel(Workstation workstation)
        {
            WorkstationId = workstation.WorkstationId;
            ClientId = workstation.ClientId;
            InventoryGroupId = workstation.InventoryGroupId;
            WorkstationName = workstation.WorkstationName;
            MachineName = workstation.MachineName;
            LicenseToken = workstation.LicenseToken;
            POS_Enabled = workstation.POS_Enabled;
            HO_Enabled = workstation.HO_Enabled;
            ValidLicense = workstation.ValidLicense;
            IsTrialLicense = workstation.IsTrialLicense;
            LastCommunicationDate = workstation.LastCommunicationDate;
            TrialStartDate = workstation.TrialStartDate;
            TrialEndDate = workstation.TrialEndDate;
            IsWebModule = workstation.IsWebModule;
            IsTablet = workstation.IsTablet;
        }
        
        public int WorkstationId
        {
            get => _workstationId;
            // Like every setter below, this one notifies even when the new value equals the old
            // one, so bound views refresh on any assignment.
            set { _workstationId = value; NotifyPropertyChanged(nameof(WorkstationId)); }
        }

        public string ClientId
        {
            get => _clientId;
            set { _clientId = value; NotifyPropertyChanged(nameof(ClientId)); }
        }

        public int InventoryGroupId
        {
            get => _inventoryGroupId;
            set { _inventoryGroupId = value; NotifyPropertyChanged(nameof(InventoryGroupId)); }
        }

        public string WorkstationName
        {
            get => _workstationName;
            set { _workstationName = value; NotifyPropertyChanged(nameof(WorkstationName)); }
        }

        public string MachineName
        {
            get => _machineName;
            set { _machineName = value; NotifyPropertyChanged(nameof(MachineName)); }
        }

        public string LicenseToken
        {
            get => _licenseToken;
            set { _licenseToken = value; NotifyPropertyChanged(nameof(LicenseToken)); }
        }

        public bool POS_Enabled
        {
            get => _pos_Enabled;
            set { _pos_Enabled = value; NotifyPropertyChanged(nameof(POS_Enabled)); }
        }

        public bool HO_Enabled
        {
            get => _ho_Enabled;
            set { _ho_Enabled = value; NotifyPropertyChanged(nameof(HO_Enabled)); }
        }

        /// <summary>
        /// Reflects the model's flag as delivered; this class never derives it from the trial dates
        /// or the token.
        /// </summary>
        public bool ValidLicense
        {
            get => _validLicense;
            set { _validLicense = value; NotifyPropertyChanged(nameof(ValidLicense)); }
        }

        public bool IsWebModule
        {
            get => _isWebModule;
            set { _isWebModule = value; NotifyPropertyChanged(nameof(IsWebModule)); }
        }

        public bool IsTrialLicense
        {
            get => _isTrialLicense;
            set { _isTrialLicense = value; NotifyPropertyChanged(nameof(IsTrialLicense)); }
        }

        public bool IsTablet
        {
            get => _isTablet;
            set { _isTablet = value; NotifyPropertyChanged(nameof(IsTablet)); }
        }

        public DateTime? LastCommunicationDate
        {
            get => _lastCommunicationDate;
            set { _lastCommunicationDate = value; NotifyPropertyChanged(nameof(LastCommunicationDate)); }
        }

        public DateTime? TrialStartDate
        {
            get => _trialStartDate;
            set { _trialStartDate = value; NotifyPropertyChanged(nameof(TrialStartDate)); }
        }

        /// <summary>
        /// No ordering against TrialStartDate is enforced; both dates are taken from the model
        /// unchanged.
        /// </summary>
        public DateTime? TrialEndDate
        {
            get => _trialEndDate;
            set { _trialEndDate = value; NotifyPropertyChanged(nameof(TrialEndDate)); }
        }
        
        public DateTime CreateDate
        {
            get => _createDate;
            set { _createDate = value; NotifyPropertyChanged(nameof(CreateDate)); }
        }
        
        public DateTime? ModifyDate
        {
            get => _modifyDate;
            set { _modifyDate = value; NotifyPropertyChanged(nameof(ModifyDate)); }
        }
    }
}
