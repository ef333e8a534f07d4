/*
 * Holds a bindable report definition: id, name, layout text, filter properties and two timestamps.
 * It can be built empty, from a ReportDefinition model, or as a copy of another instance of
 * itself. Each filling constructor assigns through the setters, so every value raises
 * NotifyPropertyChanged.
 */
using ClientManager.Models;
using System;

namespace ClientManager.ViewModels
{
    public class ReportDefinitionViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _reportName;
        private string _reportLayout;
        private string _filterProps;
        private DateTime _created;
        private DateTime _updated;

        // CONSTRUCTOR
        #region
        public ReportDefinitionViewModel()
        {
        }

        /// <summary>
        /// Copies all six fields from the model; a null model throws NullReferenceException.
        /// </summary>
        public ReportDefinitionViewModel(ReportDefinition reportDefinition)
        {
            this.Id = reportDefinition.Id;
            this.ReportName = reportDefinition.ReportName;
            this.ReportLayout = reportDefinition.ReportLayout;
            this.FilterProps = reportDefinition.FilterProps;
            this.Created = reportDefinition.Created;
            this.Updated = reportDefinition.Updated;
        }

        /// <summary>
        /// Copies another view model field by field into a new instance, so later edits to the copy
        /// leave the source unchanged. The strings are shared, but strings are immutable.
        /// </summary>
        public ReportDefinitionViewModel(ReportDefinitionViewModel reportDefinitionVM)
        {
            this.Id = reportDefinitionVM.Id;
            this.ReportName = reportDefinitionVM.ReportName;
            this.ReportLayout = reportDefinitionVM.ReportLayout;
            this.FilterProps = reportDefinitionVM.FilterProps;
            this.Created = reportDefinitionVM.Created;
            this.Updated = reportDefinitionVM.Updated;
        }
        #endregion

        // PROPERTIES
        public int Id
        {
            get => _id;
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }

        public string ReportName
        {
            get => _reportName;
            set { _reportName = value; this.NotifyPropertyChanged("ReportName"); }
        }
        public string ReportLayout
        {
            get => _reportLayout;
            set { _reportLayout = value; this.NotifyPropertyChanged("ReportLayout"); }
        }

        /// <summary>
        /// FilterProps is kept as an opaque string; nothing here parses or validates it.
        /// </summary>
        public string FilterProps
        {
            get => _filterProps;
            set { _filterProps = value; this.NotifyPropertyChanged("FilterProps"); }
        }

        /// <summary>
        /// Created and Updated are copied as given; the parameterless constructor leaves both at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Created
        {
            get => _created;
            set { _created = value; this.NotifyPropertyChanged("Created"); }
        }

        public DateTime Updated
        {
            get => _updated;
            set { _updated = value; this.NotifyPropertyChanged("Updated"); }
        }
    }
}
