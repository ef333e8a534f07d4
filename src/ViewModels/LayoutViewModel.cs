/*
 * Holds one saved layout in bindable form, either started fresh from a control name or copied from
 * a Layout model.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class LayoutViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts a layout with no saved data: LayoutId is 0 and LayoutName and LayoutXML are null;
        /// ReportDisplayName is an empty string when omitted.
        /// </summary>
        public LayoutViewModel(string controlName, string reportDisplayName = "") 
        {
            ControlName = controlName;
            ReportDisplayName = reportDisplayName;
        }
        public LayoutViewModel(Layout layout)
        {
          // A null layout returns early and leaves every property at its default, so ControlName
          // and ReportDisplayName are null, not empty as with the other constructor.
          if (layout == null) return;
          LayoutId = layout.LayoutId;
          LayoutName = layout.LayoutName;
          LayoutXML = layout.LayoutXML;
          ControlName = layout.ControlName;
          ReportDisplayName = layout.ReportDisplayName;
        }
        private int _layoutId;
        public int LayoutId
        {
            get { return _layoutId; }
            set
            {
                _layoutId = value;
                NotifyPropertyChanged("LayoutId");
            }
        }

        private string _layoutName;
        public string LayoutName
        {
            get { return _layoutName; }
            set
            {
                _layoutName = value;
                NotifyPropertyChanged("LayoutName");
            }
        }

        private string _controlName;
        public string ControlName
        {
            get { return _controlName; }
            set
            {
                _controlName = value;
                NotifyPropertyChanged("ControlName");
            }
        }
        
        private string _layoutXML;
        public string LayoutXML
        {
            get { return _layoutXML; }
            set
            {
                _layoutXML = value;
                NotifyPropertyChanged("LayoutXML");
            }
        }
        
        private string _reportDisplayName;
        public string ReportDisplayName
        {
            get { return _reportDisplayName; }
            set
            {
                _reportDisplayName = value;
                NotifyPropertyChanged("ReportDisplayName");
            }
        }
    }
}
