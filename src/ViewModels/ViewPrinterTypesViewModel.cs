/*
 * Loads printer types from the API into a bindable ObservableCollection. GetPrinterTypesAsync
 * builds an HTTP client from the given uri, empties PrinterTypes and sends a GET to /PrinterTypes.
 * It then adds one PrinterTypeViewModel per returned PrinterType. PrinterTypes and
 * SelectedPrinterType report assignments through the base class's NotifyPropertyChanged.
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
    public class ViewPrinterTypesViewModel : BaseViewModel
    {
        public ViewPrinterTypesViewModel()
        {
            PrinterTypes = new ObservableCollection<PrinterTypeViewModel>();
        }

        private PrinterTypeViewModel _selectedPrinterType;
        private ObservableCollection<PrinterTypeViewModel> _printerTypes;

        public ObservableCollection<PrinterTypeViewModel> PrinterTypes
        {
            get { return _printerTypes; }
            set
            {
                _printerTypes = value;
                NotifyPropertyChanged(nameof(PrinterTypes));
            }
        }

        public PrinterTypeViewModel SelectedPrinterType
        {
            get { return _selectedPrinterType; }
            set
            {
                _selectedPrinterType = value;
                NotifyPropertyChanged(nameof(SelectedPrinterType));
            }
        }

        internal async Task GetPrinterTypesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/PrinterTypes";

            // Cleared before the request, so a non-success status or a failed call leaves no
            // printer types shown.
            PrinterTypes.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<PrinterType> printerTypes = JsonConvert.DeserializeObject<List<PrinterType>>(body);

                // A JSON null body deserializes to null and adds nothing. Otherwise the items keep
                // the server's order.
                if (printerTypes != null)
                    foreach (var printerType in printerTypes)
                        PrinterTypes.Add(new PrinterTypeViewModel(printerType));
            }
        }
    }
}
