/*
 * Plain model with no JSON attributes, so properties serialize under their C# names.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class OrderStatus
    {
        public int Id { get; set; }
        public int EnumValue { get; set; }
        public string StatusName { get; set; }
    }
}
