/*
 * Loads printer layouts from the API and resolves each layout's printer type before showing it.
 * GetPrinterLayoutsAsync empties PrinterLayouts and sends a GET to /PrinterLayouts through a
 * client built from the given uri. For each returned PrinterLayout it builds a view model, awaits
 * SetPrinterType with that layout's PrinterTypeId and then adds the view model. The setters of the
 * collection and the selection call NotifyPropertyChanged.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewPrinterLayoutsViewModel : BaseViewModel
    {
        public ViewPrinterLayoutsViewModel()
        {
            PrinterLayouts = new ObservableCollection<PrinterLayoutViewModel>();
        }

        private ObservableCollection<PrinterLayoutViewModel> _printerLayouts;

        public ObservableCollection<PrinterLayoutViewModel> PrinterLayouts
        {
            get { return _printerLayouts; }
            set
            {
                _printerLayouts = value;
                NotifyPropertyChanged(nameof(PrinterLayouts));
            }
        }

        private PrinterLayoutViewModel _selectedPrinterLayout;

        public PrinterLayoutViewModel SelectedPrinterLayout
        {
            get { return _selectedPrinterLayout; }
            set
            {
                _selectedPrinterLayout = value;
                NotifyPropertyChanged(nameof(SelectedPrinterLayout));
            }
        }

        internal async Task GetPrinterLayoutsAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/PrinterLayouts";

            // Emptied before the request, so a failed or non-success call leaves the list empty.
            PrinterLayouts.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<PrinterLayout> printerLayouts = JsonConvert.DeserializeObject<List<PrinterLayout>>(body);

                if (printerLayouts != null)
                foreach (var printerLayout in printerLayouts)
                {
                    var printerLayoutViewModel = new PrinterLayoutViewModel(printerLayout);
                    // Each call is awaited in turn: with 5 layouts this runs 5 SetPrinterType
                    // calls one after another. A layout joins the list only once its printer type
                    // has been set, so the list grows one entry per finished call.
                    await printerLayoutViewModel.SetPrinterType(printerLayout.PrinterTypeId,Properties.Settings.Default.API_URI);
                    PrinterLayouts.Add(printerLayoutViewModel);
                }
            }
        }
    }
}
